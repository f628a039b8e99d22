/*
 * Code-behind for a page that solves for one unknown among five numeric inputs: position, initial
 * position, initial velocity, acceleration and time, with results in m, m/s, m/s² or s. The
 * constructor builds one view model and binds the page to it, and every handler edits that shared
 * instance. A picker handler picks the unknown: it hides that input, shows the rest, zeroes the
 * known values, sets the unknown to null and swaps in the result's unit list and unit text. Sign
 * buttons negate one input, and the calculate button hands off to the view model.
 */
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using System;
using Xamarin.Forms;

namespace CalculadoraFisica.Views
{
	public partial class FuncaoHorariaMvuView : ContentPage
	{
        /// <summary>
        /// Created once in the constructor and used as the page's BindingContext, so changes made
        /// here reach the bound controls.
        /// </summary>
        FuncaoHorariaMuvViewModel vm;
        

        public FuncaoHorariaMvuView()
		{
			InitializeComponent ();
            vm = new FuncaoHorariaMuvViewModel();
            this.BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The button's ClassId picks the field: 0 position, 1 initial position, 2 initial
            // velocity, 3 acceleration, 4 time. A ClassId that is not a number makes
            // Convert.ToInt32 throw, and any other number matches no case, so nothing changes.
            int codigo = Convert.ToInt32( ((Button)sender).ClassId);

            switch (codigo)
            {
                case 0:
                    // These values are nullable, so negating a null unknown leaves it null; for
                    // example, 5 becomes -5 and -5 becomes 5.
                    vm.mvuHorario.posicao = vm.mvuHorario.posicao * -1;
                    break;
                case 1:
                    vm.mvuHorario.posicaoInicial = vm.mvuHorario.posicaoInicial * -1;
                    break;
                case 2:
                    vm.mvuHorario.velocidadeInicial = vm.mvuHorario.velocidadeInicial * -1;
                    break;
                case 3:
                    vm.mvuHorario.aceleracao = vm.mvuHorario.aceleracao * -1;
                    break;
                case 4:
                    vm.mvuHorario.tempo = vm.mvuHorario.tempo * -1;
                    break;
            }

            // Assigning null and then the same instance sends the property through a changed
            // value, so controls bound to its fields can refresh after the in-place negation.
            var mvuHorario = vm.mvuHorario;
            vm.mvuHorario = null;
            vm.mvuHorario = mvuHorario;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            // Works from the zeros and the single null that AlterarOpcao left in the shared model.
            vm.Calcular();
            
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            // The cast assumes the picker holds Opcoes items, and Valor is compared as a string,
            // "0" to "5".
            Opcoes selectedItem = (Opcoes)((Picker)sender).SelectedItem;

            // Option "0" is the empty state: every input, the result and the theme section are
            // hidden, every value is null and the unit list is empty.
            if (selectedItem.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.vis4 = "False";
                vm.vis5 = "False";

                vm.visResu = "False";
                vm.visTema = "False";

                vm.mvuHorario.posicao = null;
                vm.mvuHorario.posicaoInicial = null;
                vm.mvuHorario.velocidadeInicial = null;
                vm.mvuHorario.aceleracao = null;
                vm.mvuHorario.tempo = null;
                // Sends the same instance back through the property setter after its fields were
                // changed in place.
                vm.mvuHorario = vm.mvuHorario;

                vm.lstUnResu = new System.Collections.Generic.List<string>();
                vm.unResultado = "";
            }

            // In each option from "1" to "5", the hidden visN flag matches the field set to null.
            // For "1", vis1 is "False" and position is null, so position is the unknown and its
            // units are offered.
            if (selectedItem.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.vis5 = "True";

                vm.visResu = "False";
                vm.visTema = "True";

                vm.mvuHorario.posicao = null;
                vm.mvuHorario.posicaoInicial = 0;
                vm.mvuHorario.velocidadeInicial = 0;
                vm.mvuHorario.aceleracao = 0;
                vm.mvuHorario.tempo = 0;
                vm.mvuHorario = vm.mvuHorario;

                vm.lstUnResu = vm.lstUnPosf;
                vm.unResultado = "m";
            }

            if (selectedItem.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.vis5 = "True";

                // visResu is set to "False" on every selection, so a result from the previous
                // choice is not left showing.
                vm.visResu = "False";
                vm.visTema = "True";

                vm.mvuHorario.posicao = 0;
                vm.mvuHorario.posicaoInicial = null;
                vm.mvuHorario.velocidadeInicial = 0;
                vm.mvuHorario.aceleracao = 0;
                vm.mvuHorario.tempo = 0;
                vm.mvuHorario = vm.mvuHorario;

                vm.lstUnResu = vm.lstUnPosi;
                vm.unResultado = "m";
            }

            if (selectedItem.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.vis4 = "True";
                vm.vis5 = "True";

                vm.visResu = "False";
                vm.visTema = "True";

                vm.mvuHorario.posicao = 0;
                vm.mvuHorario.posicaoInicial = 0;
                vm.mvuHorario.velocidadeInicial = null;
                vm.mvuHorario.aceleracao = 0;
                vm.mvuHorario.tempo = 0;
                vm.mvuHorario = vm.mvuHorario;

                vm.lstUnResu = vm.lstUnVelo;
                vm.unResultado = "m/s";
            }

            if (selectedItem.Valor == "4")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "False";
                vm.vis5 = "True";

                vm.visResu = "False";
                vm.visTema = "True";

                vm.mvuHorario.posicao = 0;
                vm.mvuHorario.posicaoInicial = 0;
                vm.mvuHorario.velocidadeInicial = 0;
                // Acceleration is the unknown here, so its input is hidden and the unit list
                // switches to acceleration units.
                vm.mvuHorario.aceleracao = null;
                vm.mvuHorario.tempo = 0;
                vm.mvuHorario = vm.mvuHorario;

                vm.lstUnResu = vm.lstUnAcel;
                vm.unResultado = "m/s"+ (char)0x00B2;
                //Acrescenta um expoente
            }

            if (selectedItem.Valor == "5")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.vis5 = "False";

                vm.visResu = "False";
                vm.visTema = "True";

                vm.mvuHorario.posicao = 0;
                vm.mvuHorario.posicaoInicial = 0;
                vm.mvuHorario.velocidadeInicial = 0;
                vm.mvuHorario.aceleracao = 0;
                // Time is the unknown, so the result list switches to time units with "s" as the
                // default text.
                vm.mvuHorario.tempo = null;
                vm.mvuHorario = vm.mvuHorario;

                vm.lstUnResu = vm.lstUnTemp;
                vm.unResultado = "s";
            }
        }
    }

}
