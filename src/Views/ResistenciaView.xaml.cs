/*
 * Code-behind for a Xamarin.Forms page that solves for one of resistance, voltage or current. It
 * builds a view model, makes it the binding context, and forwards button and picker events to it.
 * Sign buttons edit the shared model object in place, and the picker chooses which quantity is
 * unknown.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace CalculadoraFisica.Views
{
    public partial class ResistenciaView : ContentPage
    {
        /// <summary>
        /// Same instance as the BindingContext, so edits made here reach the bound controls.
        /// </summary>
        public ViewModel.ResistenciaViewModel vm;
        public ResistenciaView()
        {
            InitializeComponent();

            vm = new ViewModel.ResistenciaViewModel();
            this.BindingContext = vm;
        }

        public void MenosMais_OnClicked(Object sender, EventArgs e)
        {
            // ClassId must hold an integer: 0 is resistance, 1 voltage, 2 current. Any other
            // number changes nothing, and non-numeric text makes Convert throw.
            int indice = Convert.ToInt32(((Button)sender).ClassId);

            switch (indice)
            {
                case 0:
                    vm.rest.resistencia = vm.rest.resistencia * -1;
                    break;
                case 1:
                    vm.rest.tensao = vm.rest.tensao * -1;
                    break;
                case 2:
                    vm.rest.corrente = vm.rest.corrente * -1;
                    break;
            }

            Models.Resistencia novo = vm.rest;

            // The fields were edited inside the same object, so going through null hands the rest
            // setter a different value before the object returns.
            vm.rest = null;
            vm.rest = novo;
        }

        public void Calcular_OnClicked(Object sender, EventArgs e)
        {
            // Computation lives entirely in the view model.
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {

            var selectedValue = (Models.Opcoes)((Picker)sender).SelectedItem;

            // Option 0 hides everything and clears all values. Options 1–3 hide the unknown's
            // input, null it, zero the other two and pick its unit list. For example, "2" makes
            // voltage the result, in V.
            if (selectedValue.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.rest.resistencia = null;
                vm.rest.tensao = null;
                vm.rest.corrente = null;
                // The same reference goes back through the setter after its fields changed in
                // place.
                vm.rest = vm.rest;
                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            if (selectedValue.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.rest.resistencia = null;
                vm.rest.tensao = 0;
                vm.rest.corrente = 0;
                vm.rest = vm.rest;
                vm.lstUnResu = vm.lstUnResis;
                vm.unResultado = "Ω";
            }
            if (selectedValue.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.rest.resistencia = 0;
                vm.rest.tensao = null;
                vm.rest.corrente = 0;
                vm.rest = vm.rest;
                vm.lstUnResu = vm.lstUnTensa;
                vm.unResultado = "V";
            }
            if (selectedValue.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.rest.resistencia = 0;
                vm.rest.tensao = 0;
                vm.rest.corrente = null;
                vm.rest = vm.rest;
                vm.lstUnResu = vm.lstUnCorre;
                vm.unResultado = "A";
            }
        }

    }
}
