using System;
using System.Collections.Generic;
using CalculadoraFisica.ViewModel;
using CalculadoraFisica.Models;
using Xamarin.Forms;
using CalculadoraFisica.Helpers;
using Plugin.Multilingual;
namespace CalculadoraFisica.Views
{
    /// <summary>
    /// Calcula o trabalho realizado de uma força.
    /// </summary>
    public partial class TrabalhoView : ContentPage
    {
        public TrabalhoViewModel vm;
        /// <summary>
        /// Inicializa o componenete TrabalhoView
        /// Cria e insere um TrabalhoViewModel no BindingContext
        /// </summary>
        public TrabalhoView()
        {
            InitializeComponent();
            // The view model has to exist before BindingContext is set, and the bindings in the
            // XAML read lstOpcoes, the vis* flags and trab from it.
            vm = new TrabalhoViewModel();
            BindingContext = vm;
        }
        /// <summary>
        /// Realiza a multiplicação de uma propriedade do <see cref="vm"/> por -1. Desta forma note que é necessário saber a propriedade
        /// pelo ClassID do botão, por conta disto o ClassID de cada está seguindo uma sequencia
        /// </summary>        
        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // ClassId comes from the XAML buttons: 0 is work, 1 force, 2 displacement and 3 angle.
            // Any other number matches no case, so nothing is flipped, and a ClassId that isn't a
            // number throws a FormatException.
            int key = Convert.ToInt32(((Button)sender).ClassId);

            /*Algoritmo para determinar qual botão realizou o evento e atualizar o valor da propriedade trab de vm.*/
            switch (key)
            {
                case 0:
                    // These values are nullable, so flipping the sign of an empty field leaves it
                    // null and no 0 appears.
                    vm.trab.trabalho = vm.trab.trabalho * (-1.0);
                    break;
                case 1:
                    vm.trab.forca = vm.trab.forca * (-1.0);
                    break;
                case 2:
                    vm.trab.deslocamento = vm.trab.deslocamento * (-1.0);
                    break;
                case 3:
                    vm.trab.angulo = vm.trab.angulo * (-1.0);
                    break;
            }
            // The sign has already been changed in place, so temp is the same object and only
            // exists to be assigned back.
            Trabalho temp = vm.trab;
            // Setting trab to null and then back to the same instance makes the trab property
            // change twice, so the entries bound to trab.* read the flipped value again.
            vm.trab = null;
            vm.trab = temp;
        }
        /// <summary>
        /// Realiza o cálculo do <see cref="vm"/>.
        /// </summary>        
        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            // The result, visResu and the unit conversion are all handled by the view model.
            vm.Calcular();
        }
        /// <summary>
        /// Realiza a escolha da equação a ser feita o cálculo.
        /// </summary>        
        public void AlterarOpcao(object sender, EventArgs e)
        {
            /*Realiza a obtenção do Opcoes do Objeto que realizou o evento. O Opcoes armazena o nome da opção com suas respectivas
             * informações como ImagemNome, Id, Valor e outros.*/
            Opcoes opcaoSel = (Opcoes)((Picker)sender).SelectedItem;
            //Verificar o valor do Opcoes e determinar as propriedades de vm de visibilidade e conteúdo.
            if (opcaoSel.Valor == "0")
            {
                //Determina que o único componente visivel é a imagem que informa ao usuario que ele deve informar os dados para o cálculo.
                vm.vis1 = "False";
                // Visibility is kept as the strings "True" and "False" because XAML binds them
                // directly to IsVisible.
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "False";
                // With Valor "0" no quantity is chosen, so every input is emptied and the result
                // unit list is left empty.
                vm.trab.trabalho = null;
                vm.trab.forca = null;
                vm.trab.deslocamento = null;
                vm.trab.angulo = null;
                // Assigning trab to itself publishes the field changes above to the bindings on
                // trab.*.
                vm.trab = vm.trab;
                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }
            if (opcaoSel.Valor == "1")
            {
                //Deixa visivel os componentes de entrada em que o usuario deverá informar a força, deslocamento e o ângulo bem como o valor do resultado após o cálculo.
                //Atualiza vm com valores automáticos.
                //Unidade do resultado(Picker) recebe a lista vm.lstUnTrab que armazena a lista de valor para ser utilizado no Picker.
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                // The quantity being solved for is set to null and its entry is hidden, while the
                // inputs start at 0. For example, solving for work leaves trabalho null and sets
                // force, displacement and angle to 0.
                vm.trab.trabalho = null;
                vm.trab.forca = 0.0;
                vm.trab.deslocamento = 0.0;
                vm.trab.angulo = 0.0;
                vm.trab = vm.trab;
                // The result picker's list follows the solved quantity, and unResultado is set
                // after the list so the default unit ("J" here) can be matched among its items.
                vm.lstUnResu = vm.lstUnTrab;
                vm.unResultado = "J";
            }
            if (opcaoSel.Valor == "2")
            {
                //Deixa visivel os componentes de entrada em que o usuario deverá informar o trabalho realizado o deslocamento e o ângulo bem como o valor do resultado após o cálculo
                //Atualiza vm com valores automáticos.
                //Unidade do resultado(Picker) recebe a lista vm.lstUnForc que armazena a lista de valor para ser utilizado no Picker.
                //Cada etapa segue a mesma lógica de atualização.
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.trab.trabalho = 0.0;
                vm.trab.forca = null;
                vm.trab.deslocamento = 0.0;
                vm.trab.angulo = 0.0;
                vm.trab = vm.trab;
                vm.lstUnResu = vm.lstUnForc;
                vm.unResultado = "N";
            }
            if (opcaoSel.Valor == "3")
            {
                //Deixa visivel os componentes de entrada em que o usuario deverá informar o trabalho realizado a força e o ângulo bem como o valor do resultado após o cálculo
                //Atualiza vm com valores automáticos.
                //Unidade do resultado(Picker) recebe a lista vm.lstUnDist que armazena a lista de valor para ser utilizado no Picker.
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.vis4 = "True";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.trab.trabalho = 0.0;
                vm.trab.forca = 0.0;
                vm.trab.deslocamento = null;
                vm.trab.angulo = 0.0;
                vm.trab = vm.trab;
                // Displacement results are given in the distance units, with "m" as the default.
                vm.lstUnResu = vm.lstUnDist;
                vm.unResultado = "m";
            }
            if (opcaoSel.Valor == "4")
            {
                //Deixa visivel os componentes de entrada em que o usuario deverá informar o trabalho realizado o deslocamento e a força bem como o valor do resultado após o cálculo
                //Atualiza vm com valores automáticos.
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.vis4 = "False";
                vm.visResu = "False";
                vm.visTema = "True";
                vm.trab.trabalho = 0.0;
                vm.trab.forca = 0.0;
                vm.trab.deslocamento = 0.0;
                vm.trab.angulo = null;
                vm.trab = vm.trab;
                // The angle has no unit list, so the result picker gets an empty list and no unit
                // is chosen.
                vm.unResultado = "";
                //Limpa a vm.lstUnResu para não realizar a conversão de valores ao nao realizar um cálculo.
                vm.lstUnResu = new List<string>();
            }
        }
    }
}
