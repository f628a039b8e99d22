/*
 * Xamarin.Forms page for the kinetic energy calculator, with its view model as binding context.
 * The picker handler chooses which of energia, massa and velocidade is the unknown: it sets the
 * visibility flags, nulls that field, zeroes the other two and picks the result units. The sign
 * buttons flip one field, and the calculate button hands off to the view model.
 */
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    public partial class EnergiaCineticaView : ContentPage
    {
        /// <summary>
        /// Created in the constructor and shared by every handler on this page.
        /// </summary>
        public EnergiaCineticaViewModel vm;

        public EnergiaCineticaView()
        {
            InitializeComponent();
            vm = new EnergiaCineticaViewModel();
            this.BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null ClassId into 0 and throws on non-numeric text; a tag
            // outside 0–2 changes nothing, but the reassignment below still runs.
            int tag = Convert.ToInt32(((Button)sender).ClassId);
            switch (tag)
            {
                case 0:
                    // The fields are nullable, so negating a null value leaves it null.
                    vm.energ.energia *= -1;
                    break;
                case 1:
                    vm.energ.massa *= -1;
                    break;
                case 2:
                    vm.energ.velocidade *= -1;
                    break;
            }
            // Passing through null before restoring the same instance means the property really
            // changes value, so bindings see a change even if assigning an equal value would be
            // ignored.
            EnergiaCinetica temp = vm.energ;
            vm.energ = null;
            vm.energ = temp;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            Opcoes opcao = (Opcoes)((Picker)sender).SelectedItem;
            // "0" clears everything: all inputs and the result are hidden, the values are nulled
            // and there are no result units.
            if (opcao.Valor == "0")
            {
                vm.vis1= "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";

                vm.energ.energia = null;
                vm.energ.massa = null;
                vm.energ.velocidade = null;
                vm.energ = vm.energ;

                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            // For each choice, the unknown field is nulled and its input hidden, while the two
            // known fields start at 0; here energia is unknown, giving results in J.
            if (opcao.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.energ.energia = null;
                vm.energ.massa = 0;
                vm.energ.velocidade = 0;
                vm.energ = vm.energ;

                vm.lstUnResu = vm.lstUnEner;
                vm.unResultado = "J";
            }
            if (opcao.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.energ.energia = 0;
                vm.energ.massa = null;
                vm.energ.velocidade = 0;
                vm.energ = vm.energ;

                vm.lstUnResu = vm.lstUnMass;
                vm.unResultado = "Kg";
            }

            // Velocidade is the unknown, so its input is hidden and the results are in m/s.
            if (opcao.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.energ.energia = 0;
                vm.energ.massa = 0;
                vm.energ.velocidade = null;
                vm.energ = vm.energ;

                vm.lstUnResu = vm.lstUnVelo;
                vm.unResultado = "m/s";
            }
        }
    }
}
