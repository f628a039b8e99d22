/*
 * Code-behind for a Gauss lens-equation page. The constructor binds a LeiGausViewModel, and each
 * handler edits its gaus distances, visibility strings and result units. The picker chooses which
 * distance is unknown: that one is set to null and the other two to 0. A sign button negates one
 * distance, and the calculate button delegates to vm.Calcular.
 */
using System;
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GausView : ContentPage
    {
        /// <summary>
        /// The only state the page holds; every handler reads and writes through it.
        /// </summary>
        public LeiGausViewModel vm;
                
		public GausView ()
		{             
			InitializeComponent();            
            vm = new LeiGausViewModel();
            BindingContext = vm;
            
        }

        public void MenosMais_OnClicked (object sender, EventArgs e)
        {
            // ClassId is set in XAML: 0 is the lens, 1 the object and 2 the image distance. Other
            // numbers change nothing, and non-numeric text throws.
            int indice = Convert.ToInt32(((Button)sender).ClassId);
            switch (indice)
            {
                case 0:
                    // Negating flips the sign, for example 5 becomes -5; a null distance stays
                    // null.
                    vm.gaus.distLente = vm.gaus.distLente * -1;
                    break;
                case 1:
                    vm.gaus.distObjeto = vm.gaus.distObjeto * -1;
                    break;
                case 2:
                    vm.gaus.distImagem = vm.gaus.distImagem * -1;
                    break;
            }
            
            // Clearing vm.gaus and then restoring it means a setter that ignores an unchanged
            // value still sees a change.
            var tempGaus = vm.gaus;
            vm.gaus= null;
            vm.gaus = tempGaus;
        }

        public void Calcular_OnClicked (object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao (object sender, EventArgs e)
        {
            
            // Valor is compared as text; any value other than "0" to "3" leaves the page as it
            // was.
            Opcoes op = (Opcoes) ((Picker)sender).SelectedItem;
            if (op.Valor == "0")
            {
                // Option "0" hides every field and clears all distances and units.
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";                
                //Variaveis focais

                vm.gaus.distLente = null;
                vm.gaus.distObjeto = null;
                vm.gaus.distImagem = null;
                vm.gaus = vm.gaus;

                vm.lstUnResu = new System.Collections.Generic.List<string>();
                vm.unResultado = "";

            }           
            
            if (op.Valor == "1")
            {
                // Each option hides the input for the unknown distance, here the lens, and takes
                // its result units from the matching list.
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                //Variaveis focais

                vm.gaus.distLente = null;
                vm.gaus.distObjeto = 0;
                vm.gaus.distImagem = 0;
                vm.gaus = vm.gaus;

                vm.lstUnResu = vm.lstUnLente;
                vm.unResultado = "m";
            }

            if (op.Valor== "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                //Variaveis focais
                vm.gaus.distLente = 0;
                vm.gaus.distObjeto = null;
                vm.gaus.distImagem = 0;
                vm.gaus = vm.gaus;
                vm.lstUnResu = vm.lstUnObjeto;
                vm.unResultado = "m";
            }

            if (op.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                //Variaveis focais
                vm.gaus.distLente = 0;
                vm.gaus.distObjeto = 0;
                vm.gaus.distImagem = null;
                vm.gaus = vm.gaus;
                vm.lstUnResu = vm.lstUnImagem;
                vm.unResultado = "m";
            }
            
        }

        

    }
}
