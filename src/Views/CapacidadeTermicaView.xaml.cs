/*
 * Code-behind for a page that works with thermal capacity, mass and specific heat. The constructor
 * creates one view model and makes it the binding context, and every handler then edits that
 * shared vm. A picker choice decides which of the three values is left empty and hidden, zeroes
 * the other two and picks the result units. Sign buttons flip one value, and the calculate button
 * hands off to vm.Calcular.
 */
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    public partial class CapacidadeTermicaView : ContentPage
    {
        /// <summary>
        /// This is the same instance the constructor sets as BindingContext, so the handlers' edits
        /// act on the object the page is bound to.
        /// </summary>
        public CapacidadeTermicaViewModel vm;

        public CapacidadeTermicaView()
        {
            InitializeComponent();
            vm = new CapacidadeTermicaViewModel();
            BindingContext = vm;
        }
        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The button's ClassId picks the field: 0 is capacidade, 1 is massa and 2 is
            // calorEspecifico. Any other integer changes nothing, and a non-integer ClassId makes
            // Convert.ToInt32 throw.
            int valor = Convert.ToInt32(((Button)sender).ClassId);
            CapacidadeTermica cTerm;
            switch (valor)
            {

                case 0:
                    {
                        // A null value stays null after the multiplication.
                        vm.cTerm.capacidade = vm.cTerm.capacidade * -1;
                        break;
                    }
                case 1:
                    {
                        vm.cTerm.massa = vm.cTerm.massa * -1;
                        break;
                    }
                case 2:
                    {
                        vm.cTerm.calorEspecifico = vm.cTerm.calorEspecifico * -1;
                        break;
                    }    

            }
            // Setting cTerm to null and back makes the setter see a changed value twice, even
            // though the object is the same.
            cTerm = vm.cTerm;
            vm.cTerm = null;
            vm.cTerm = cTerm;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            Opcoes opcao = (Opcoes)((Picker)sender).SelectedItem;
            // Each option leaves the unknown quantity null and hides its entry. For example, "2"
            // hides vis2, nulls massa, zeroes the other two values and uses lstUnMass with "Kg"
            // for the result.
            if (opcao.Valor == "0")
            {
                // Option "0" clears all three values, hides every section, and empties the result
                // unit list and the unit text.
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.cTerm.capacidade = null;
                vm.cTerm.massa = null;
                vm.cTerm.calorEspecifico = null;
                // Reassigns the same object so the setter runs after the field edits.
                vm.cTerm = vm.cTerm;
                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            if (opcao.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.cTerm.capacidade = null;
                vm.cTerm.massa = 0;
                vm.cTerm.calorEspecifico = 0;
                vm.cTerm = vm.cTerm;
                vm.lstUnResu = vm.lstUnCpac;
                vm.unResultado = "J/K";
            }
            if (opcao.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.cTerm.capacidade = 0;
                vm.cTerm.massa = null;
                vm.cTerm.calorEspecifico = 0;
                vm.cTerm = vm.cTerm;
                vm.lstUnResu = vm.lstUnMass;
                vm.unResultado = "Kg";
            }
            if (opcao.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.cTerm.capacidade = 0;
                vm.cTerm.massa = 0;
                vm.cTerm.calorEspecifico = null;
                vm.cTerm = vm.cTerm;
                vm.lstUnResu = vm.lstUnEpec;
                vm.unResultado = "J/Kg.K";
            }
        }
    }
}
