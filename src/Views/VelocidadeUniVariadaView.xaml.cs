/*
 * Code-behind for a Xamarin.Forms page that creates one VelocidadeUniVariadaViewModel and makes it
 * the binding context. The picker handler sets which of four inputs is visible, resets the
 * veloVariada fields and chooses the result unit. The sign buttons flip one field in place, and
 * the calculate button delegates to vm.Calcular.
 */
using System;
using System.Collections.Generic;
using CalculadoraFisica.ViewModel;
using CalculadoraFisica.Models;
using Xamarin.Forms;

namespace CalculadoraFisica.Views
{
	public partial class VelocidadeUniVariadaView : ContentPage
    {
        /// <summary>
        /// Created once in the constructor and shared by every handler below; the XAML bindings
        /// read it through BindingContext.
        /// </summary>
        VelocidadeUniVariadaViewModel vm;
		public VelocidadeUniVariadaView ()
		{
			InitializeComponent ();
            vm = new VelocidadeUniVariadaViewModel();
            BindingContext = vm;
		}
        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // ClassId selects the field: 0 velocidade, 1 velocidadeInicial, 2 aceleracao, 3 tempo.
            // Other numbers change nothing, and a non-numeric ClassId throws.
            int id = Convert.ToInt32(((Button)sender).ClassId);
            switch (id)
            {
                case 0:
                    // Multiplying by -1 flips the sign, so 4 becomes -4; a null field stays null.
                    vm.veloVariada.velocidade = vm.veloVariada.velocidade * -1;
                    break;
                case 1:
                    vm.veloVariada.velocidadeInicial = vm.veloVariada.velocidadeInicial * -1;
                    break;
                case 2:
                    vm.veloVariada.aceleracao = vm.veloVariada.aceleracao * -1;
                    break;
                case 3:
                    vm.veloVariada.tempo = vm.veloVariada.tempo * -1;
                    break;
            }
            Models.VelocidadeUniVariada veloV = vm.veloVariada;
            // Setting null and then the same object back runs the veloVariada setter with a
            // changed value first, so a setter that ignores unchanged values still sees the edit.
            vm.veloVariada = null;
            vm.veloVariada = veloV;
        }
        public void Calcular_OnClicked(object sender,EventArgs e)
        {
            vm.Calcular();
        }
        public void AlterarOpcao(object sender,EventArgs e)
        {
            var pk = (Opcoes)((Picker)sender).SelectedItem;
            // Option "0" hides every input and the result, and clears all four fields and the unit
            // choice.
            if (pk.Valor == "0")
            {
                vm.vis1 = "False"; vm.vis2 = "False"; vm.vis3 = "False"; vm.vis4 = "False"; vm.visResu = "False"; vm.visTema = "False";
                vm.veloVariada.velocidade = null;
                vm.veloVariada.velocidadeInicial = null;
                vm.veloVariada.aceleracao = null;
                vm.veloVariada.tempo = null;
                // Reassigning the same instance runs the setter again after its fields were edited
                // in place.
                vm.veloVariada = vm.veloVariada;
                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            // Options "1" to "4" each hide one input (vis1 for velocidade through vis4 for tempo),
            // null that field and zero the other three. For example, "3" hides vis3, nulls
            // aceleracao and sets the unit to "m/s²".
            if (pk.Valor=="1")
            {
                vm.vis1 = "False";vm.vis2="True";vm.vis3="True";vm.vis4="True";vm.visResu="False";vm.visTema="True";
                vm.veloVariada.velocidade = null;
                vm.veloVariada.velocidadeInicial = 0;
                vm.veloVariada.aceleracao = 0;
                vm.veloVariada.tempo = 0;
                vm.veloVariada = vm.veloVariada;
                vm.lstUnResu = vm.lstUnVelo;vm.unResultado = "m/s";
            }
            if (pk.Valor == "2")
            {
                vm.vis1 = "True";vm.vis2 = "False";vm.vis3 = "True";vm.vis4 = "True";vm.visResu = "False";vm.visTema = "True";
                vm.veloVariada.velocidade = 0;
                vm.veloVariada.velocidadeInicial = null;
                vm.veloVariada.aceleracao = 0;
                vm.veloVariada.tempo = 0;
                vm.veloVariada = vm.veloVariada;
                vm.lstUnResu = vm.lstUnVeli;
                vm.unResultado = "m/s";
            }
            if (pk.Valor == "3")
            {
                vm.vis1 = "True"; vm.vis2 = "True"; vm.vis3 = "False"; vm.vis4 = "True"; vm.visResu = "False"; vm.visTema = "True";
                vm.veloVariada.velocidade = 0;
                vm.veloVariada.velocidadeInicial = 0;
                vm.veloVariada.aceleracao = null;
                vm.veloVariada.tempo = 0;
                vm.veloVariada = vm.veloVariada;
                vm.lstUnResu = vm.lstUnAcel;
                vm.unResultado = "m/s²";
            }
            if (pk.Valor == "4")
            {
                vm.vis1 = "True"; vm.vis2 = "True"; vm.vis3 = "True"; vm.vis4 = "False"; vm.visResu = "False"; vm.visTema = "True";
                vm.veloVariada.velocidade = 0;
                vm.veloVariada.velocidadeInicial = 0;
                vm.veloVariada.aceleracao = 0;
                vm.veloVariada.tempo = null;
                vm.veloVariada = vm.veloVariada;
                vm.lstUnResu = vm.lstUnTemp;
                vm.unResultado = "s";
            }
        }
    }
}
