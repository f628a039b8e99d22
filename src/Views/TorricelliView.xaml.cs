/*
 * Code-behind for a Xamarin.Forms page that edits a single TorricelliViewModel, created in the
 * constructor and set as the binding context. The handlers write straight into vm.torri and into
 * the view model's string visibility flags. AlterarOpcao picks which of four quantities is the
 * unknown. The sign buttons negate one input, and Calcular_OnClicked passes the work to
 * vm.Calcular.
 */
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    public partial class TorricelliView : ContentPage
    {
        TorricelliViewModel vm;
        public TorricelliView()
        {
            InitializeComponent();
            vm = new TorricelliViewModel();
            this.BindingContext = vm;
        }
        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The clicked button's ClassId is parsed as an int to pick the field whose sign flips.
            // A ClassId outside 0 to 3 changes nothing, and a non-numeric one throws
            // FormatException.
            int indice = Convert.ToInt32(((Button)sender).ClassId);
            switch (indice)
            {
                case 0:
                    // A null value stays null after the multiplication, so negating an empty field
                    // is harmless, while 5 becomes -5.
                    vm.torri.velocidade = vm.torri.velocidade * -1;
                    break;
                case 1:
                    vm.torri.velocidadeInicial = vm.torri.velocidadeInicial * -1;
                    break;
                case 2:
                    vm.torri.aceleracao = vm.torri.aceleracao * -1;
                    break;
                case 3:
                    vm.torri.distancia = vm.torri.distancia * -1;
                    break;
            }

            // The edits above change fields on the object without going through the torri setter.
            // Assigning null and then the same instance again sends both values through that
            // setter.
            var temp = vm.torri;
            vm.torri = null;
            vm.torri = temp;
        }
        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }
        public void AlterarOpcao(object sender, EventArgs e)
        {
            // Valor is compared as the text "0" to "4". Any other value leaves everything
            // unchanged.
            Opcoes opcao = (Opcoes)((Picker)sender).SelectedItem;
            if (opcao.Valor == "0")
            {
                // Option "0" is a reset: it hides every input, the result and the theme, clears
                // all four quantities and empties the unit list.
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.torri.velocidade = null;
                vm.torri.velocidadeInicial = null;
                vm.torri.aceleracao = null;
                vm.torri.distancia = null;
                // The same instance is passed back through the setter after its fields were edited
                // directly.
                vm.torri = vm.torri;
                vm.lstUnResu = new List<string>() ;
                vm.unResultado = "";
            }
            if (opcao.Valor == "1")
            {
                // Option "1" makes velocidade the unknown: its input (vis1) is hidden and nulled,
                // and the other three start at 0. Options 2 to 4 follow the same pattern for the
                // other quantities.
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                // The result stays hidden on every option change.
                vm.visResu = "False";
                vm.visTema = "True";
                vm.torri.velocidade = null;
                vm.torri.velocidadeInicial = 0;
                vm.torri.aceleracao = 0;
                vm.torri.distancia = 0;
                vm.torri = vm.torri;
                vm.lstUnResu = vm.lstUnVelo;
                vm.unResultado = "m/s";
            }
            if (opcao.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.torri.velocidade = 0;
                vm.torri.velocidadeInicial = null;
                vm.torri.aceleracao = 0;
                vm.torri.distancia = 0;
                vm.torri = vm.torri;
                vm.lstUnResu = vm.lstUnVeli;
                vm.unResultado = "m/s";
            }
            if (opcao.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.torri.velocidade = 0;
                vm.torri.velocidadeInicial = 0;
                vm.torri.aceleracao = null;
                vm.torri.distancia = 0;
                vm.torri = vm.torri;
                vm.lstUnResu = vm.lstUnAcel;
                vm.unResultado = "m/s²";
            }
            if (opcao.Valor == "4")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.torri.velocidade = 0;
                vm.torri.velocidadeInicial = 0;
                vm.torri.aceleracao = 0;
                vm.torri.distancia = null;
                vm.torri = vm.torri;
                vm.lstUnResu = vm.lstUnDist;
                vm.unResultado = "m";
            }
        }
    }
}
