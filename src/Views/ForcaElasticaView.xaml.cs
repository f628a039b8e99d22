/*
 * A Xamarin.Forms page for elastic force calculations that creates a ForcaElasticaViewModel and
 * binds it as the page's BindingContext. Button handlers either flip the sign of one input or call
 * vm.Calcular. The picker handler chooses which of force, elastic constant and elongation is the
 * unknown by setting visibility strings, nulling that value, zeroing the others and picking the
 * result unit list and label. All handlers act on the shared vm field.
 */
using CalculadoraFisica.ViewModel.Dinamica;
using System;
using Xamarin.Forms;
using CalculadoraFisica.Models;

namespace CalculadoraFisica.Views
{
    public partial class ForcaElasticaView : ContentPage
    {
        public ForcaElasticaViewModel vm;
        public ForcaElasticaView()
        {
            InitializeComponent();
            vm = new ForcaElasticaViewModel();
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The button's ClassId picks the field to negate: 0 is force, 1 is the constant and 2
            // is elongation. Other numbers do nothing, and a non-numeric ClassId throws.
            var ind = Convert.ToInt32(((Button)sender).ClassId);

            switch (ind)
            {
                case 0:
                    vm.forca.forca = vm.forca.forca * -1;
                    break;
                case 1:
                    vm.forca.constElastica = vm.forca.constElastica * -1;
                    break;
                case 2:
                    vm.forca.elongacao = vm.forca.elongacao * -1;
                    break;
                default:
                    break;
            }

            // Going through null makes vm.forca take two different values instead of being
            // assigned its own reference, even though only a sub-field was edited in place.
            var temp = vm.forca;
            vm.forca = null;
            vm.forca = temp;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            // This expects the picker's selected item to be an Opcoes whose Valor is "0" to "3".
            var opcao = (Opcoes)((Picker)sender).SelectedItem;
            // "0" hides every input, the result and the theme, and clears all three values and the
            // units.
            if (opcao.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";

                vm.forca.forca = null;
                vm.forca.constElastica = null;
                vm.forca.elongacao = null;
                vm.forca = vm.forca;
                vm.lstUnResu = new System.Collections.Generic.List<string>();
                vm.unResultado = "";
            }
            // "1" solves for force, so the constant and elongation inputs show and start at 0,
            // force becomes null and the unit is "N".
            if (opcao.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.forca.forca = null;
                vm.forca.constElastica = 0;
                vm.forca.elongacao = 0;
                vm.forca = vm.forca;
                vm.lstUnResu = vm.lstUnForc;
                vm.unResultado = "N";
            }
            // "2" solves for the constant, showing force and elongation with the unit "N/m".
            if (opcao.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.forca.forca = 0;
                vm.forca.constElastica = null;
                vm.forca.elongacao = 0;
                vm.forca = vm.forca;
                vm.lstUnResu = vm.lstUnCons;
                vm.unResultado = "N/m";
            }
            // "3" solves for elongation, showing force and constant with the unit "m".
            if (opcao.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.forca.forca = 0;
                vm.forca.constElastica = 0;
                vm.forca.elongacao = null;
                vm.forca = vm.forca;
                vm.lstUnResu = vm.lstUnEnlo;
                vm.unResultado = "m";
            }
        }
    }
}
