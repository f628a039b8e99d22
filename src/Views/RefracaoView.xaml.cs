/*
 * Code-behind for a refraction calculator page: it creates a RefracaoViewModel as the binding
 * context, and its handlers edit that view model's refra values, visibility strings and
 * result-unit fields. A picker chooses which of indice, veloVacuo or veloMeio is the unknown, and
 * the Calcular button then calls vm.Calcular. After editing refra in place, each handler assigns
 * it back to vm.refra so that its setter runs again.
 */
using CalculadoraFisica.ViewModel;
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using CalculadoraFisica.Models;

namespace CalculadoraFisica.Views
	{
    public partial class RefracaoView : ContentPage
    {
        public RefracaoViewModel vm;

        public RefracaoView()
        {
            InitializeComponent();
            vm = new RefracaoViewModel();
            BindingContext = this.vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The button's ClassId picks the field: 0 is indice, 1 is veloVacuo and 2 is veloMeio.
            // Any other number changes nothing, and a non-numeric ClassId makes Convert.ToInt32
            // throw.
            int num = Convert.ToInt32(((Button)sender).ClassId);
            switch(num)
            {
                case 0:
                    // Multiplying by -1 flips the sign, so 1.5 becomes -1.5. A null value stays
                    // null under lifted nullable arithmetic.
                    vm.refra.indice = vm.refra.indice * -1;
                    break;
                case 1:
                    vm.refra.veloVacuo = vm.refra.veloVacuo * -1;
                    break;
                case 2:
                    vm.refra.veloMeio = vm.refra.veloMeio * -1;
                    break;
            }

            Refracao temp = vm.refra;
            // Assigning null and then the same object runs the setter twice with different values,
            // rather than once with an identical reference.
            vm.refra = null;
            vm.refra = temp;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            // A null selection makes item.Valor throw.
            Opcoes item = (Opcoes)(((Picker)sender).SelectedItem);
            // Option 0 hides every section and nulls all three values. Options 1 to 3 null the
            // unknown, zero the other two and show the inputs for those two.
            if (item.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";

                vm.refra.indice = null;
                vm.refra.veloVacuo = null;
                vm.refra.veloMeio = null;

                vm.refra = vm.refra;

                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            if (item.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.refra.indice = null;
                // Option 1 leaves indice as the unknown, with an empty unit list and no unit text.
                vm.refra.veloVacuo = 0;
                vm.refra.veloMeio = 0;

                vm.refra = vm.refra;

                vm.unResultado = "";
                vm.lstUnResu  = new List<string>();
            }
            if (item.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.refra.indice = 0;
                vm.refra.veloVacuo = null;
                vm.refra.veloMeio = 0;

                vm.refra = vm.refra;

                vm.lstUnResu = vm.lstUnVacuo;
                vm.unResultado = "m/s";
            }
            if (item.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.refra.indice = 0;
                vm.refra.veloVacuo = 0;
                vm.refra.veloMeio = null;

                vm.refra = vm.refra;

                vm.lstUnResu = vm.lstUnMeio;
                vm.unResultado = "m/s";
            }
        }
    }
}
