/*
 * Code-behind for a page that works with four quantities named calor, corrente, resistencia and
 * tempo, held in vm.joul. The constructor creates one JouleViewModel and makes it the binding
 * context, so every handler here edits the same state the page shows. Sign buttons flip one
 * quantity's sign, and a picker chooses which quantity is the unknown: its field is hidden and set
 * to null, the others are reset to 0, and the result unit list and symbol are chosen. The
 * calculate button hands the work to vm.Calcular.
 */
using System;
using System.Collections.Generic;
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JouleView : ContentPage
    {
        public JouleViewModel vm;

        public JouleView()
        {
            InitializeComponent();

            vm = new JouleViewModel();

            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // ClassId is a string, so a null ClassId converts to 0 and a non-numeric one throws;
            // ids other than 0 to 3 change nothing but still reach the refresh below.
            var ind = Convert.ToInt32(((Button)sender).ClassId);

            switch (ind)
            {
                case 0:
                    // A null value stays null after multiplying by -1, while 5 becomes -5.
                    vm.joul.calor = vm.joul.calor * -1;
                    break;
                case 1:
                    vm.joul.corrente = vm.joul.corrente * -1;
                    break;
                case 2:
                    vm.joul.resistencia = vm.joul.resistencia * -1;
                    break;
                case 3:
                    vm.joul.tempo = vm.joul.tempo * -1;
                    break;
            }

            // Setting joul to null and then back gives the property a different value before the
            // same object returns, so a setter that reacts only to changes still reacts.
            var _joul = vm.joul;
            vm.joul = null;
            vm.joul = _joul;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            // A null SelectedItem gives a null opcao, and the Valor check below then throws.
            var opcao = (Opcoes)((Picker)sender).SelectedItem;


            // Option "0" hides every field, the theme area and the result, and clears all four
            // values and the units.
            if (opcao.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.joul.calor = null;
                vm.joul.corrente = null;
                vm.joul.resistencia = null;
                vm.joul.tempo = null;
                // This assigns the same object after its fields were changed in place.
                vm.joul = vm.joul;
                vm.lstUnResu = new List<string>() { };
                vm.unResultado = "";
            }

            if (opcao.Valor == "1")
            {
                // Options "1" to "4" share one pattern: the unknown's field (vis1 to vis4) is
                // hidden and set to null, and the other three are shown and reset to 0.
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.joul.calor = null;
                vm.joul.corrente = 0;
                vm.joul.resistencia = 0;
                vm.joul.tempo = 0;
                vm.joul = vm.joul;
                // The result's unit list and symbol match the quantity being solved for, here heat
                // in joules.
                vm.lstUnResu = vm.lstUnCalor;
                vm.unResultado = "J";

            }

            if (opcao.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.joul.calor = 0;
                vm.joul.corrente = null;
                vm.joul.resistencia = 0;
                vm.joul.tempo = 0;
                vm.joul = vm.joul;
                vm.lstUnResu = vm.lstUnCorre;

                vm.unResultado = "A";
            }

            if (opcao.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.joul.calor = 0;
                vm.joul.corrente = 0;
                vm.joul.resistencia = null;
                vm.joul.tempo = 0;
                vm.joul = vm.joul;
                vm.lstUnResu = vm.lstUnResis;
                vm.unResultado = "Ω";
            }

            if (opcao.Valor == "4")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.joul.calor = 0;
                vm.joul.corrente = 0;
                vm.joul.resistencia = 0;
                vm.joul.tempo = null;
                vm.joul = vm.joul;
                vm.lstUnResu = vm.lstUnTempo;

                vm.unResultado = "s";
            }
        }
    }
}
