/*
 * Code-behind for a latent-heat page: it creates a view model, makes it the page's binding
 * context, and passes button and picker events to it. The picker handler picks which of three
 * quantities is the unknown. It hides that input, clears it to null, zeroes the other two and sets
 * the result units. The sign buttons negate one stored value in place.
 */
using CalculadoraFisica.ViewModel;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalorLatenteView : ContentPage
    {
        public CalorLatenteViewModel vm;

        public CalorLatenteView()
        {
            InitializeComponent();
            #region[ViewModel]
            vm = new CalorLatenteViewModel();
            BindingContext = vm;
            #endregion
        }
        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            var button = (Button)sender;
            // ClassId selects the field: 0 is calor, 1 is massa, 2 is calorTroca. Any other number
            // changes nothing, and a null ClassId converts to 0.
            var numb = Convert.ToInt32(button.ClassId);
            switch (numb)
            {
                case 0:
                    // Multiplying by -1 flips the sign, so 5 becomes -5; a null value stays null.
                    vm.cLat.calor = vm.cLat.calor * -1;
                    break;
                case 1:
                    vm.cLat.massa = vm.cLat.massa * -1;
                    break;
                case 2:
                    vm.cLat.calorTroca = vm.cLat.calorTroca * -1;
                    break;
            }
            var temp = vm.cLat;
            // Setting cLat to null before restoring the same object means its setter sees a
            // different value and then the original, not an identical reference.
            vm.cLat = null;
            vm.cLat = temp;
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            var item = (Models.Opcoes)picker.SelectedItem;

            // Option "0" hides every input and the result and clears all values and units. Values
            // outside "0" to "3" leave the page unchanged.
            if (item.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.cLat.calor = null;
                vm.cLat.massa = null;
                vm.cLat.calorTroca = null;
                // Self-assignment re-runs the cLat setter after the fields change.
                vm.cLat = vm.cLat;
                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            // Option "1" makes calor the unknown: its input is hidden and null, massa and
            // calorTroca start at 0, and the result is in J.
            if (item.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.cLat.calor = null;
                vm.cLat.massa = 0;
                vm.cLat.calorTroca = 0;
                vm.cLat = vm.cLat;
                vm.lstUnResu = vm.lstUnCalo;
                vm.unResultado = "J";
            }
            if (item.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.cLat.calor = 0;
                vm.cLat.massa = null;
                vm.cLat.calorTroca = 0;
                vm.cLat = vm.cLat;
                vm.lstUnResu = vm.lstUnMass;
                vm.unResultado = "Kg";
            }
            if (item.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.cLat.calor = 0;
                vm.cLat.massa = 0;
                vm.cLat.calorTroca = null;
                vm.cLat = vm.cLat;
                vm.lstUnResu = vm.lstUnLate;
                vm.unResultado = "J/Kg";
            }
        }
    }
}
