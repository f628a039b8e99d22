/*
 * Code-behind for a Xamarin.Forms calculator page relating heat flux, heat and time, whose view
 * model is created once and used as the binding context. Picker choices decide which quantity is
 * the unknown: it is set to null, the other two are reset to 0 and shown, and the result unit list
 * and label change. Sign buttons negate one quantity, and the calculate button defers to the view
 * model.
 */
using System;
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace CalculadoraFisica.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FluxoCalorView : ContentPage
    {
        public FluxoCalorViewModel vm;
        public FluxoCalorView()
        {
            InitializeComponent();
            vm = new FluxoCalorViewModel { };
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, System.EventArgs e)
        {
            // ClassId picks the field: 0 flux, 1 heat, 2 time, and other numbers change nothing. A
            // null ClassId converts to 0, and non-numeric text throws FormatException.
            int button_id = Convert.ToInt32(((Button)sender).ClassId);
            switch (button_id)
            {
                case 0:
                    // Negating a null nullable value leaves it null, so an unknown quantity stays
                    // empty.
                    vm.fCal.fluxo = vm.fCal.fluxo * (-1);
                    break;
                case 1:
                    vm.fCal.calor = vm.fCal.calor * (-1);
                    break;

                case 2:
                    vm.fCal.tempo = vm.fCal.tempo * (-1);
                    break;
            }
            FluxoCalor fCal = vm.fCal;
            // Assigning null and then the same object makes the property change value twice, so a
            // setter that skips equal values still runs.
            vm.fCal = null;
            vm.fCal = fCal;
        }

        public void Calcular_OnClicked(object sender, System.EventArgs e)
        {
            vm.Calcular();


        }

        public void AlterarOpcao(object sender, System.EventArgs e)
        {
            var picker = (Picker)sender;
            Opcoes selectedValue = (Opcoes)picker.SelectedItem;
            // The Valor strings are compared independently, so a value outside "0" to "3" leaves
            // every field and flag unchanged.
            if (selectedValue.Valor == "0")
            { //desativa

                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.fCal.fluxo = null;
                vm.fCal.calor = null;
                vm.fCal.tempo = null;
                // Self-assignment passes the edited object back through the property setter after
                // its fields are changed in place.
                vm.fCal = vm.fCal;
                vm.lstUnResu = new System.Collections.Generic.List<string>();
                vm.unResultado = "";
            }
            if (selectedValue.Valor == "1")
            { // fluxo


                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.fCal.fluxo = null;
                vm.fCal.calor = 0;
                vm.fCal.tempo = 0;
                vm.fCal = vm.fCal;
                vm.lstUnResu = vm.lstUnFluxo;
                vm.unResultado = "J/s";

            }
            if (selectedValue.Valor == "2")
            {// Calor

                // For "2" (heat), vis2 is hidden while vis1 and vis3 stay visible, so only the
                // fields other than heat can be entered.
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.fCal.fluxo = 0;
                vm.fCal.calor = null;
                vm.fCal.tempo = 0;
                vm.fCal = vm.fCal;
                vm.lstUnResu = vm.lstUnCalor;
                vm.unResultado = "J";

            }
            if (selectedValue.Valor == "3")
            {// tempo

                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.fCal.fluxo = 0;
                vm.fCal.calor = 0;
                vm.fCal.tempo = null;
                vm.fCal = vm.fCal;
                vm.lstUnResu = vm.lstUnTempo;
                vm.unResultado = "s";
            }
        }
    }
}
