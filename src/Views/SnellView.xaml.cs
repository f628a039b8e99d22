/*
 * Code-behind for a Snell's law page that creates a LeiSnellViewModel as its binding context, and
 * whose event handlers edit that view model's Snell values and visibility flags in place. A picker
 * handler chooses which of the four quantities (indice1, angulo1, indice2, angulo2) is the
 * unknown: it hides that input, nulls it and zeroes the others. Sign buttons negate one quantity,
 * and the calculate button hands off to vm.Calcular. After changing Snell fields, the handlers
 * assign vm.snell again so the edited object goes back through its setter.
 */
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SnellView : ContentPage
    {
        /// <summary>
        /// Created once in the constructor and shared by every handler.
        /// </summary>
        public LeiSnellViewModel vm;

        public SnellView()   
        {
            InitializeComponent();

            vm= new LeiSnellViewModel();
            this.BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {            
            // The pressed button's ClassId picks the field: 0 is indice1, 1 is angulo1, 2 is
            // indice2 and 3 is angulo2, and any other number changes nothing. A null ClassId
            // converts to 0, and a non-numeric one throws.
            int num = Convert.ToInt32(((Button)sender).ClassId);
            
            switch (num)
            {
                case 0:
                    // Negates the value, so 1.5 becomes -1.5; a null value stays null.
                    vm.snell.indice1 = vm.snell.indice1 * (-1);                 
                    break;

                case 1:
                    vm.snell.angulo1 = vm.snell.angulo1 * (-1);
                    break;

                case 2:
                    vm.snell.indice2 = vm.snell.indice2 * (-1);
                    break;

                case 3:
                    vm.snell.angulo2 = vm.snell.angulo2 * (-1);
                    break;
            }                        
           
            // Passes the same instance through the vm.snell setter via null, so the setter is
            // called with a different value each time rather than with the object it already
            // holds.
            Snell temp = vm.snell;
            vm.snell = null;
            vm.snell = temp;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            Picker selectedPicker = (Picker)sender;
            // Valor is compared as a string, so a value outside "0" to "4" leaves the page
            // unchanged.
            Opcoes optSelecionada = (Opcoes)selectedPicker.SelectedItem;

            if (optSelecionada.Valor == "0")
            {
                // Option 0 means no unknown is chosen: every input and the result are hidden, and
                // every value is cleared.
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.snell.indice1 = null;
                vm.snell.angulo1 = null;
                vm.snell.indice2 = null;
                vm.snell.angulo2 = null;
                // Self-assignment sends the edited instance back through the setter.
                vm.snell = vm.snell;
            }

            if (optSelecionada.Valor == "1")
            {
                // Each of options 1 to 4 hides the input whose flag matches the unknown (vis1 for
                // indice1 through vis4 for angulo2), nulls that quantity, starts the other three
                // at 0 and hides any earlier result.
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.snell.indice1 = null;
                vm.snell.angulo1 = 0;
                vm.snell.indice2 = 0;
                vm.snell.angulo2 = 0;
                vm.snell = vm.snell;
            }

            if (optSelecionada.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.snell.indice1 = 0;
                vm.snell.angulo1 = null;
                vm.snell.indice2 = 0;
                vm.snell.angulo2 = 0;
                vm.snell = vm.snell;
            }

            if (optSelecionada.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.snell.indice1 = 0;
                vm.snell.angulo1 = 0;
                vm.snell.indice2 = null;
                vm.snell.angulo2 = 0;
                vm.snell = vm.snell;
            }

            if (optSelecionada.Valor == "4")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.snell.indice1 = 0;
                vm.snell.angulo1 = 0;
                vm.snell.indice2 = 0;
                vm.snell.angulo2 = null;
                vm.snell = vm.snell;
            }
        }
    }    
}
