/*
 * Code-behind for a uniform-motion calculator page. It creates one view model as the binding
 * context, and its handlers edit that model's fields directly. The picker handler picks which of
 * four quantities is the unknown and resets the inputs. The sign buttons negate one input, and the
 * calculate button hands off to the view model. After an edit, mvu is assigned back to the view
 * model so that bindings on it can refresh.
 */
using System;
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using Xamarin.Forms;

namespace CalculadoraFisica.Views
{
    public partial class MovimentoUniformeView : ContentPage
    {
        MovimentoUniformeViewModel vm;

        public MovimentoUniformeView()
        {
            InitializeComponent();

            vm = new MovimentoUniformeViewModel();
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The button's ClassId picks the field to negate. Values 0 to 3 map to the four
            // inputs, and any other number only re-assigns mvu. A non-numeric ClassId makes
            // Convert.ToInt32 throw.
            int i = Convert.ToInt32(((Button)sender).ClassId);

            switch (i)
            {
                case 0:
                    // A field holding 5 becomes -5. A null field stays null under a nullable
                    // multiply.
                    vm.mvu.posicao *= -1;
                    break;
                case 1:
                    vm.mvu.posicaoInicial *= -1;
                    break;
                case 2:
                    vm.mvu.velocidade *= -1;
                    break;
                case 3:
                    vm.mvu.tempo *= -1;
                    break;
            }
            var temp = vm.mvu;
            // The same object passes through the mvu setter twice, first as null. A setter that
            // skips unchanged values still sees a change.
            vm.mvu = null;
            vm.mvu = temp;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            // The page only triggers the computation. The view model reads mvu itself.
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            Opcoes op = (CalculadoraFisica.Models.Opcoes)((Picker)sender).SelectedItem;
            // Valor is compared as a string. Option "0" resets the page: every flag becomes
            // "False", every input becomes null, and the result unit list is emptied.
            if (op.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.mvu.posicao = null;
                vm.mvu.posicaoInicial = null;
                vm.mvu.velocidade = null;
                vm.mvu.tempo = null;
                // This hands the same instance back to the setter without the null step used in
                // the sign handler.
                vm.mvu = vm.mvu;
                vm.lstUnResu = new System.Collections.Generic.List<string>();
                vm.unResultado = "";
            }
            // Options 1 to 4 each set one input to null with its flag "False" and start the other
            // three at 0. The result unit list and label then follow that unknown. For example,
            // option 3 leaves velocidade null with unit "m/s".
            if (op.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.mvu.posicao = null;
                vm.mvu.posicaoInicial = 0;
                vm.mvu.velocidade = 0;
                vm.mvu.tempo = 0;
                vm.mvu = vm.mvu;
                vm.lstUnResu = vm.lstUnPosF;
                vm.unResultado = "m";
            }
            if (op.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.mvu.posicao = 0;
                vm.mvu.posicaoInicial = null;
                vm.mvu.velocidade = 0;
                vm.mvu.tempo = 0;
                vm.mvu = vm.mvu;
                vm.lstUnResu = vm.lstUnPosI;
                vm.unResultado = "m";
            }
            if (op.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.mvu.posicao = 0;
                vm.mvu.posicaoInicial = 0;
                vm.mvu.velocidade = null;
                vm.mvu.tempo = 0;
                vm.mvu = vm.mvu;
                vm.lstUnResu = vm.lstUnVelo;
                vm.unResultado = "m/s";
            }
            if (op.Valor == "4")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.mvu.posicao = 0;
                vm.mvu.posicaoInicial = 0;
                vm.mvu.velocidade = 0;
                vm.mvu.tempo = null;
                vm.mvu = vm.mvu;
                vm.lstUnResu = vm.lstUnTemp;
                vm.unResultado = "s";
            }
        }
    }
}
