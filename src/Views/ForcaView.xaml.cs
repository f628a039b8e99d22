/*
 * Code-behind for a page that solves for force, mass or acceleration. The constructor creates a
 * ForcaViewModel and binds the page to it, and each handler then edits that model directly. The
 * picker handler picks the unknown quantity: it sets the visibility strings, resets the three
 * values and chooses the result unit list. The sign buttons negate one value, and the calculate
 * button hands off to vm.Calcular.
 */
using CalculadoraFisica.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalculadoraFisica.Models;
using System;
using System.Collections.Generic;
namespace CalculadoraFisica.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForcaView : ContentPage
    {
        public ForcaViewModel vm;


        public ForcaView()
        {
            InitializeComponent();
            vm = new ForcaViewModel();
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The button's ClassId picks the value to negate: 0 is force, 1 is mass and 2 is
            // acceleration. Any other number changes nothing, and a non-numeric ClassId makes
            // Convert.ToInt32 throw.
            int id = Convert.ToInt32(((Button)sender).ClassId);

            switch (id)
            {
                case 0:
                    // A null value times -1 stays null, so an empty field stays empty.
                    vm.forca.forca = (vm.forca.forca * -1);
                    break;
                case 1:
                    vm.forca.massa = (vm.forca.massa * -1);
                    break;
                case 2:
                    vm.forca.aceleracao = (vm.forca.aceleracao * -1);
                    break;
            }

            // The negation above edits the object's field in place, so vm.forca is set to null and
            // back to make the forca setter run with a changed value.
            var temp = vm.forca;
            vm.forca = null;
            vm.forca = temp;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            var opcao = (Opcoes)picker.SelectedItem;

            // Option "0" hides every input and the result, nulls all three values and empties the
            // result units. The other options hide the unknown quantity, set it to null and start
            // the other two at 0. For example, "1" hides the force input, shows mass and
            // acceleration, and sets force units with "N".
            if (opcao.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.forca.forca = null;
                vm.forca.massa = null;
                vm.forca.aceleracao = null;
                // Assigning forca to itself runs its setter again after the field edits above.
                vm.forca = vm.forca;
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
                vm.forca.forca = null;
                vm.forca.massa = 0;
                vm.forca.aceleracao = 0;
                vm.forca = vm.forca;
                // The result list now refers to the same list object as lstUnForc, not a copy.
                vm.lstUnResu = vm.lstUnForc;
                vm.unResultado = "N";


            }
            if (opcao.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.forca.forca = 0;
                vm.forca.massa = null;
                vm.forca.aceleracao = 0;
                vm.forca = vm.forca;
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
                vm.forca.forca = 0;
                vm.forca.massa = 0;
                vm.forca.aceleracao = null;
                vm.forca = vm.forca;
                vm.lstUnResu = vm.lstUnAcel;
                vm.unResultado = "m/s²";
            }
        }
    }
}
