/*
 * Code-behind for a pressure page that creates a PressaoViewModel as its binding context and
 * passes button and picker events to it. The sign buttons flip one field of the view model's press
 * object, chosen by the button's ClassId, then reassign press. The picker picks one quantity to
 * find: it hides that quantity's input and the result, sets it to null, sets the other three to
 * zero, and loads that quantity's unit list and unit label. Calcular_OnClicked then hands the work
 * to the view model.
 */
using System;
using System.Collections.Generic;
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    public partial class PressaoView : ContentPage
    {
        public PressaoViewModel vm;
        public PressaoView()
        {
            InitializeComponent();
            // The view model must exist before it becomes BindingContext, and the handlers below
            // read it through this field.
            vm = new PressaoViewModel();
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // ClassId holds a digit mapping 0 to pressao, 1 to densidade, 2 to gravidade and 3 to
            // altura. Any other number changes no field but still reassigns press below.
            int id = Convert.ToInt32(((Button)sender).ClassId);
            switch (id)
            {
                case 0:
                    // These fields accept null, and a null value times -1 stays null, so flipping
                    // an empty field leaves it empty.
                    vm.press.pressao = vm.press.pressao * -1;
                    break;
                case 1:
                    vm.press.densidade = vm.press.densidade * -1;
                    break;
                case 2:
                    vm.press.gravidade = vm.press.gravidade * -1;
                    break;
                case 3:
                    vm.press.altura = vm.press.altura * -1;
                    break;
            }
            Pressao pre = vm.press;
            // Clearing press and then restoring the same instance gives its setter a real change
            // of value after the in-place edit above.
            vm.press = null;
            vm.press = pre;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            Opcoes opc = (Opcoes)((Picker)sender).SelectedItem;
            // Option "0" resets the page: every input and the result are hidden, all four
            // quantities are null, and the unit list and label are empty.
            if (opc.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.press.pressao = null;
                vm.press.densidade = null;
                vm.press.gravidade = null;
                vm.press.altura = null;
                // Self-assignment after editing the fields, so press's setter runs with the
                // updated object.
                vm.press = vm.press;
                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            // Option "1": pressao becomes the null unknown with its input hidden, the other three
            // start at 0, and the result uses the pressure units with "Pa" preselected.
            if (opc.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.press.pressao = null;
                vm.press.densidade = 0;
                vm.press.gravidade = 0;
                vm.press.altura = 0;
                vm.press = vm.press;
                vm.lstUnResu = vm.lstUnPres;
                vm.unResultado = "Pa";
            }
            if (opc.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.press.pressao = 0;
                vm.press.densidade = null;
                vm.press.gravidade = 0;
                vm.press.altura = 0;
                vm.press = vm.press;
                vm.lstUnResu = vm.lstUnDens;
                vm.unResultado = "Kg/m³";
            }
            if (opc.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.press.pressao = 0;
                vm.press.densidade = 0;
                vm.press.gravidade = null;
                vm.press.altura = 0;
                vm.press = vm.press;
                vm.lstUnResu = vm.lstUnGrav;
                vm.unResultado = "m/s²";
            }
            // Each of options "2" to "4" follows the same pattern for densidade, gravidade or
            // altura, with that quantity's units list and label.
            if (opc.Valor == "4")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.press.pressao = 0;
                vm.press.densidade = 0;
                vm.press.gravidade = 0;
                vm.press.altura = null;
                vm.press = vm.press;
                vm.lstUnResu = vm.lstUnAltu;
                vm.unResultado = "m";
            }
        }
    }
}
