/*
 * Code-behind for a page where the user picks which of four values (calor, massa, calorEspecifico,
 * temperatura) is unknown, enters the rest and asks the view model to compute it. The constructor
 * creates the view model, and every handler reads and writes that single instance through vm. The
 * picker handler sets visibility strings, the result unit list and the starting field values. The
 * sign buttons negate one field in place and then reassign cSen so the page picks up the change.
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
    public partial class CalorSensivelView : ContentPage
    {
        /// <summary>
        /// Created once in the constructor and used as the binding context, so handlers and
        /// bindings share the same object.
        /// </summary>
        public CalorSensivelViewModel vm;

        public CalorSensivelView()
        {
            InitializeComponent();
            vm = new CalorSensivelViewModel();
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            var btn = (Button) sender;
            // ClassId must hold an integer: 0 to 3 select calor, massa, calorEspecifico and
            // temperatura, the same order as vis1 to vis4. Text that is not a number throws a
            // FormatException.
            int id = Convert.ToInt32(btn.ClassId);

            switch (id)
            {
                case 0:
                    // A value of 5 becomes -5. A null value stays null, because nullable
                    // arithmetic gives null.
                    vm.cSen.calor = vm.cSen.calor*-1;
                    break;
                case 1:
                    vm.cSen.massa = vm.cSen.massa*-1;
                    break;
                case 2:
                    vm.cSen.calorEspecifico = vm.cSen.calorEspecifico*-1;
                    break;
                case 3:
                    vm.cSen.temperatura = vm.cSen.temperatura*-1;
                    break;
            }

            // The field was changed inside cSen without assigning cSen itself, so it is cleared
            // and set back to the same instance to trigger the cSen setter again.
            CalorSensivel sen = vm.cSen;
            vm.cSen = null;
            vm.cSen = sen;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            // Inputs are not checked here before the view model computes the result.
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            // An empty selection would make opcao null, and reading Valor would then throw.
            var opcao = (Opcoes) ((Picker) sender).SelectedItem;
            // Option "0" hides every input and the result, clears all four values and leaves no
            // result units.
            if (opcao.Valor == "0")
            {
                this.vm.vis1 = "False";
                this.vm.vis2 = "False";
                this.vm.vis3 = "False";
                this.vm.vis4 = "False";
                this.vm.visResu = "False";
                this.vm.visTema = "False";

                this.vm.cSen.calor = null;
                this.vm.cSen.calorEspecifico = null;
                this.vm.cSen.massa = null;
                this.vm.cSen.temperatura = null;
                this.vm.cSen = this.vm.cSen;

                this.vm.lstUnResu = new List<string>();
                this.vm.unResultado = "";
            }
            if (opcao.Valor == "1")
            {
                // In options "1" to "4", the hidden input is the unknown and is set to null. The
                // other three are set to 0 so they start blank, and the result units match the
                // unknown (calor uses J).
                this.vm.vis1 = "False";
                this.vm.vis2 = "True";
                this.vm.vis3 = "True";
                this.vm.vis4 = "True";
                this.vm.visResu = "False";
                this.vm.visTema = "True";

                this.vm.cSen.calor = null;
                this.vm.cSen.calorEspecifico = 0;
                this.vm.cSen.massa = 0;
                this.vm.cSen.temperatura = 0;
                // Assigning cSen to itself tells the page to read the fields that were just reset.
                this.vm.cSen = this.vm.cSen;

                this.vm.lstUnResu = this.vm.lstUnCalo;
                this.vm.unResultado = "J";
            }
            if (opcao.Valor == "2")
            {
                this.vm.vis1 = "True";
                this.vm.vis2 = "False";
                this.vm.vis3 = "True";
                this.vm.vis4 = "True";
                this.vm.visResu = "False";
                this.vm.visTema = "True";

                this.vm.cSen.calor = 0;
                this.vm.cSen.calorEspecifico = 0;
                this.vm.cSen.massa = null;
                this.vm.cSen.temperatura = 0;
                this.vm.cSen = this.vm.cSen;

                this.vm.lstUnResu = this.vm.lstUnMass;
                this.vm.unResultado = "Kg";
            }
            if (opcao.Valor == "3")
            {
                this.vm.vis1 = "True";
                this.vm.vis2 = "True";
                this.vm.vis3 = "False";
                this.vm.vis4 = "True";
                this.vm.visResu = "False";
                this.vm.visTema = "True";

                this.vm.cSen.calor = 0;
                this.vm.cSen.calorEspecifico = null;
                this.vm.cSen.massa = 0;
                this.vm.cSen.temperatura = 0;
                this.vm.cSen = this.vm.cSen;

                this.vm.lstUnResu = this.vm.lstUnEpec;
                this.vm.unResultado = "J/Kg.K";
            }
            if (opcao.Valor == "4")
            {
                this.vm.vis1 = "True";
                this.vm.vis2 = "True";
                this.vm.vis3 = "True";
                this.vm.vis4 = "False";
                this.vm.visResu = "False";
                this.vm.visTema = "True";

                this.vm.cSen.calor = 0;
                this.vm.cSen.calorEspecifico = 0;
                this.vm.cSen.massa = 0;
                this.vm.cSen.temperatura = null;
                this.vm.cSen = this.vm.cSen;

                // Option "4" makes temperatura the unknown, so its unit list is used and K is the
                // default unit.
                this.vm.lstUnResu = this.vm.lstUnTemp;
                this.vm.unResultado = "K";
            }
        }
    }
}
