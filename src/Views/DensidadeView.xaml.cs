/*
 * Code-behind for a density calculator page that creates its view model, binds the page to it and
 * forwards button and picker events to it. The picker chooses which of density, mass or volume is
 * the unknown. That unknown's input is hidden and set to null, while the other two are shown and
 * zeroed. The result unit list and unit label are then switched to match. Sign buttons negate a
 * single field, and dens is reassigned after each in-place change.
 */
using System;

using Xamarin.Forms;

namespace CalculadoraFisica.Views
{
    public partial class DensidadeView : ContentPage
    {
        public CalculadoraFisica.ViewModel.DensidadeViewModel vm;

        public DensidadeView ()
		{
			InitializeComponent();
            vm = new CalculadoraFisica.ViewModel.DensidadeViewModel();
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // ClassId picks the field: 0 is density, 1 is mass, 2 is volume, and any other number
            // changes nothing. A non-numeric ClassId throws, and a null one converts to 0.
            int indice = Convert.ToInt32(((Button)sender).ClassId);

            switch (indice)
            {
                case 0:
                    // Negation turns a mass of 5 into -5 and back again on a second click; a null
                    // value stays null.
                    vm.dens.densidade = vm.dens.densidade * -1;
                    break;
                case 1:
                    vm.dens.massa = vm.dens.massa * -1;
                    break;
                case 2:
                    vm.dens.volume = vm.dens.volume * -1;
                    break;
            }

            // Passing dens through null and back reassigns the same object, so the property sees a
            // new assignment.
            var aux = vm.dens;
            vm.dens = null;
            vm.dens = aux;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            // A null selection makes the Valor read below throw.
            var selectedItem = (CalculadoraFisica.Models.Opcoes)((Picker)sender).SelectedItem;

            // Option "0" hides every input and clears all values and units.
            if (selectedItem.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";

                vm.dens.densidade = null;
                vm.dens.massa = null;
                vm.dens.volume = null;

                vm.dens = vm.dens;

                vm.lstUnResu = new System.Collections.Generic.List<string>();
                vm.unResultado = "";
            }

            // Option "1" solves for density, so mass and volume become the inputs.
            if (selectedItem.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.dens.densidade = null;
                vm.dens.massa = 0;
                vm.dens.volume = 0;

                vm.dens = vm.dens;

                vm.lstUnResu = vm.lstUnDens;
                vm.unResultado = "Kg/m³";
            }

            if (selectedItem.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.dens.densidade = 0;
                vm.dens.massa = null;
                vm.dens.volume = 0;

                vm.dens = vm.dens;

                vm.lstUnResu = vm.lstUnMass;

                vm.unResultado = "Kg";
            }

            if (selectedItem.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.dens.densidade = 0;
                vm.dens.massa = 0;
                vm.dens.volume = null;

                vm.dens = vm.dens;

                vm.lstUnResu = vm.lstUnVolu;

                vm.unResultado = "m³";
            }
        }
    }
}
