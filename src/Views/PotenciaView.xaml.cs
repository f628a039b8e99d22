/*
 * Code-behind for a power calculation page that creates one PotenciaViewModel, makes it the
 * binding context and passes each UI event to it. Sign buttons negate one of the three stored
 * quantities, and the calculate button calls the view model. The picker chooses which quantity is
 * unknown: it hides that input, clears it to null, zeroes the other two and sets the result's unit
 * list and symbol. Every handler dereferences vm.pot, so it must not be null.
 */
using System;
using System.Collections.Generic;
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using Xamarin.Forms;

namespace CalculadoraFisica.Views {
    
    
    public partial class PotenciaView : ContentPage {
        
        /// <summary>
        /// Created once in the constructor and used by all handlers; it is also the page's
        /// BindingContext.
        /// </summary>
        public PotenciaViewModel vm;
        
        public PotenciaView() {
            InitializeComponent();
            vm = new PotenciaViewModel();
            BindingContext = vm;
        }
        
        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The button's ClassId picks the quantity: 0 is potencia, 1 is resistencia and 2 is
            // corrente. A non-numeric ClassId throws, and any other number leaves all values
            // unchanged.
            int id = Convert.ToInt32(((Button)sender).ClassId);

            switch (id)
            {
                case 0:
                    // Multiplying by -1 flips the sign, so 12 becomes -12, and a null value stays
                    // null.
                    vm.pot.potencia = vm.pot.potencia * -1;
                    break;

                case 1:
                    vm.pot.resistencia = vm.pot.resistencia * -1;
                    break;

                case 2:
                    vm.pot.corrente = vm.pot.corrente * -1;
                    break;
            }

            var p = vm.pot;
            // Going through null before restoring the same object means the setter receives a
            // different value twice, not the same reference.
            vm.pot = null;
            vm.pot = p;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            var opcao = (Opcoes)((Picker)sender).SelectedItem;

            // Option 0 hides every input and the result and clears all three values, so no unknown
            // is chosen.
            if (opcao.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.pot.potencia = null;
                vm.pot.resistencia = null;
                vm.pot.corrente = null;
                vm.pot = vm.pot;
                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }

            // Options 1 to 3 follow one pattern: the unknown's entry is hidden and set to null,
            // the two inputs start at 0, the result stays hidden until calculating, and the unit
            // list and symbol are set, here watts.
            if (opcao.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.pot.potencia = null;
                vm.pot.resistencia = 0;
                vm.pot.corrente = 0;
                vm.pot = vm.pot;
                vm.lstUnResu = vm.lstUnPoten;
                vm.unResultado = "W";
            }

            if (opcao.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.pot.potencia = 0;
                vm.pot.resistencia = null;
                vm.pot.corrente = 0;
                vm.pot = vm.pot;
                vm.lstUnResu = vm.lstUnResis;
                vm.unResultado = "Ω";
            }

            if (opcao.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.pot.potencia = 0;
                vm.pot.resistencia = 0;
                vm.pot.corrente = null;
                vm.pot = vm.pot;
                vm.lstUnResu = vm.lstUnCorre;
                vm.unResultado = "A";
            }
        }
    }
}
