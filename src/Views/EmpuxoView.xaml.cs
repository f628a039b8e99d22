/*
 * Code-behind for a buoyancy page that creates one EmpuxoViewModel, makes it the page's binding
 * context, and passes button and picker events to it. The picker handler picks which of four
 * quantities is the unknown: it hides that quantity's input, shows the other three, sets the
 * unknown to null and the rest to 0, and chooses the result unit list and label. A sign button
 * negates one input picked by its ClassId. Calcular_OnClicked hands the work to vm.Calcular.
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
    public partial class EmpuxoView : ContentPage
    {
        public EmpuxoViewModel vm;
        public EmpuxoView()
        {
            InitializeComponent();
            // One view model per page instance, kept in a public field.
            vm = new EmpuxoViewModel();
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // ClassId 0 to 3 maps to empuxo, densidade, gravidade, volumeDeslocado. Any other
            // number negates nothing but still reassigns emp.
            var indice = Convert.ToInt32(((Button)sender).ClassId);
            // The fields are nullable, so a null unknown stays null after *= -1, while 9.8 becomes
            // -9.8.
            if(indice == 0) vm.emp.empuxo *= -1;
            if(indice == 1) vm.emp.densidade *= -1;
            if(indice == 2) vm.emp.gravidade *= -1;
            if(indice == 3) vm.emp.volumeDeslocado *= -1;
            var temp = vm.emp;
            // Setting null and then the same object makes the emp setter see two different values
            // instead of one identical assignment.
            vm.emp = null;
            vm.emp = temp;
        }
        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }
        public void AlterarOpcao(object sender, EventArgs e)
        {
            // Valor is compared as a string, so values other than "0" to "4" change nothing.
            Opcoes op = (Opcoes)picker.SelectedItem;
            //seleciono a variavel a ser calculada
            //0-Nada Selecionado
            //1-Empuxo
            //2-Densidade do Fluido
            //3-Gravidade Local
            //4-Volume deslocado

            if (op.Valor == "0")//0-Nada Selecionado
            {
                // With no unknown chosen, every input, the result and the tema area are hidden,
                // and all four fields are cleared.
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                vm.emp.empuxo = null;
                vm.emp.densidade = null;
                vm.emp.gravidade = null;
                vm.emp.volumeDeslocado = null;
                // Self-assignment runs the emp setter again after its fields were changed in
                // place.
                vm.emp = vm.emp;
                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            if (op.Valor == "1")//1-Empuxo
            {
                // vis1 to vis4 pair with empuxo, densidade, gravidade and volumeDeslocado. Only
                // the unknown's flag is "False".
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.emp.empuxo = null;
                vm.emp.densidade = 0;
                vm.emp.gravidade = 0;
                vm.emp.volumeDeslocado = 0;
                vm.emp = vm.emp;
                // The result uses the thrust unit list, labelled in newtons.
                vm.lstUnResu = vm.lstUnEmpu;
                vm.unResultado = "N";
            }

            if (op.Valor == "2")//2-Densidade do Fluido
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.emp.empuxo = 0;
                vm.emp.densidade = null;
                vm.emp.gravidade = 0;
                vm.emp.volumeDeslocado = 0;
                vm.emp = vm.emp;
                // Density result defaults to kg per cubic metre.
                vm.lstUnResu = vm.lstUnDens;
                vm.unResultado = "Kg/m³";
            }

            if (op.Valor == "3")//3-Gravidade Local
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.emp.empuxo = 0;
                vm.emp.densidade = 0;
                vm.emp.gravidade = null;
                vm.emp.volumeDeslocado = 0;
                vm.emp = vm.emp;
                // Gravity result defaults to metres per second squared.
                vm.lstUnResu = vm.lstUnGrav;
                vm.unResultado = "m/s²";
            }
            if (op.Valor == "4")//4-Volume deslocado
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.emp.empuxo = 0;
                vm.emp.densidade = 0;
                vm.emp.gravidade = 0;
                vm.emp.volumeDeslocado = null;
                vm.emp = vm.emp;
                vm.lstUnResu = vm.lstUnVolu;
                // Volume result defaults to cubic metres.
                vm.unResultado = "m³";
            }
        }
    }
}
