using System.Collections.Generic;
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using Plugin.Multilingual;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AtritoView : ContentPage
    {
        public AtritoViewModel vm;

        //construtor padrão do arquivo que cria a tela na inicialização
        public AtritoView()
        {
            //chama os pontos de apoio no arquivo xaml
            InitializeComponent();

            //cria a instancia da viewmodel
            vm = new AtritoViewModel();

            //carrega a classe de apoio no arquivo xaml
            BindingContext = vm;
        }

        //evento que inverte o sinal do valor informado
        public void MenosMais_OnClicked(object sender, System.EventArgs e)
        {
            //converte o valor do objeto
            int indice = System.Convert.ToInt32(((Button)sender).ClassId);
            // ClassId is 0, 1 or 2 on the three [+/-] buttons in the XAML; any other value flips
            // nothing but still refreshes fat.
            switch (indice)
            {
                //atrito
                case 0:
                    // Multiplying a null value by -1 leaves it null, so flipping the field being
                    // solved for has no effect.
                    vm.fat.atrito = vm.fat.atrito * -1;
                    break;
                //coeficiente
                case 1:
                    vm.fat.coeficiente = vm.fat.coeficiente * -1;
                    break;
                //força normal
                case 2:
                    vm.fat.forca = vm.fat.forca * -1;
                    break;
            }

            // Reassigning the same instance through null makes the view model raise a change for
            // fat, so the bound entries reread the flipped value; assigning the same reference
            // directly may not refresh them.
            Atrito fat = vm.fat;
            vm.fat = null;
            vm.fat = fat;
        }

        //evento que aciona o submit dos daos
        public void Calcular_OnClicked(object sender, System.EventArgs e)
        {
            vm.Calcular();
        }

        //método que altera quais entyrs serão apresentadas na faixada calculo baseado na opção de calculo da seleçãod a combo
        public void AlterarOpcao(object sender, System.EventArgs e)
        {
            //recebe a opção da combo
            Opcoes o = (Opcoes) ((Picker) sender).SelectedItem;

            #region Nenhum calculo selecionado

            //esconde todos os campos e limpa os valores
            if (o.Valor == "0")
            {
                // Visibility flags are strings because the XAML binds them straight to IsVisible.
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";


                vm.fat.atrito = null;
                vm.fat.coeficiente = null;
                vm.fat.forca = null;
                // Self-assignment only re-raises the change notification so the cleared entries
                // refresh on screen.
                vm.fat = vm.fat;

                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }

            #endregion

            #region Calcular a força de atrito

            //rotina de calcular a força de atrito
            if (o.Valor == "1")
            {
                // vis1, vis2 and vis3 match the friction force, coefficient and normal force rows;
                // the solved quantity's row is hidden.
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                // The result label stays hidden after every option change until a new calculation
                // is made.
                vm.visResu = "False";
                vm.visTema = "True";

                // The quantity being solved for is set to null while the two inputs start at 0;
                // this null marks which value Calcular must produce.
                vm.fat.atrito = null;
                vm.fat.coeficiente = 0;
                vm.fat.forca = 0;
                vm.fat = vm.fat;

                vm.lstUnResu = vm.lstUnAtrito;
                vm.unResultado = "N";
            }

            #endregion

            #region Calcular o coefieciente de atrito

            //rotina de calculo do coeficiente de atrito
            if (o.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.fat.atrito = 0;
                vm.fat.coeficiente = null;
                vm.fat.forca = 0;
                vm.fat = vm.fat;

                // The coefficient has no unit, so the result unit list is left empty.
                vm.unResultado = "";
                vm.lstUnResu = new List<string>();
            }

            #endregion

            #region Calcular a força normal

            //rotina de calcular a força normal
            if (o.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.fat.atrito = 0;
                vm.fat.coeficiente = 0;
                vm.fat.forca = null;
                vm.fat = vm.fat;

                vm.lstUnResu = vm.lstUnForca;
                vm.unResultado = "N";
            }

            #endregion
        }
    }
}
