/*
 * Code-behind for a page that solves for acceleration, velocity or time, bound to the
 * AceleracaoViewModel built in the constructor. A picker chooses which quantity is unknown. Its
 * handler sets the view model's visibility flags as strings, nulls the unknown, zeroes the two
 * inputs and picks the result unit list. Sign buttons negate one field, and the calculate button
 * hands off to the view model.
 */
using CalculadoraFisica.Models;
using System;
using CalculadoraFisica.ViewModel;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Views
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AcelaracaoView : ContentPage
	{
        public AceleracaoViewModel vm;
        public AcelaracaoView()
        {
            InitializeComponent();

            vm = new AceleracaoViewModel();

            this.BindingContext = vm;

        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // ClassId "0", "1" and "2" select acceleration, velocity and time. Other numbers fall
            // to default and change nothing. A null ClassId converts to 0, and non-numeric text
            // throws.
            int numero = Convert.ToInt32(btn.ClassId);
            switch (numero)
            {
                case 0:
                    // These fields accept null. Multiplying null by -1 stays null, so a field that
                    // the picker cleared remains cleared.
                    vm.aceleraMedia.aceleracao = vm.aceleraMedia.aceleracao * -1;
                    break;
                case 1:
                    vm.aceleraMedia.velocidade = vm.aceleraMedia.velocidade * -1;
                    break;
                case 2:
                    vm.aceleraMedia.tempo = vm.aceleraMedia.tempo * -1;
                    break;
                default:
                    break;
            }

            // Going through null means the setter receives two different values in a row, so
            // whatever it does on change runs even though the same object returns.
            Aceleracao temp = vm.aceleraMedia;
            vm.aceleraMedia = null;
            vm.aceleraMedia = temp;




        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            Picker picker = (Picker)sender;

            // The cast assumes the picker's items are Opcoes. Valor values outside "0" to "3"
            // leave the page untouched.
            Opcoes selecionado = (Opcoes)picker.SelectedItem;


            if(selecionado.Valor == "0")
            {
                vm.vis1 = "False";
                vm.vis2 = "False";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "False";

                vm.aceleraMedia.aceleracao = null;
                vm.aceleraMedia.velocidade = null;
                vm.aceleraMedia.tempo = null;
                // Unlike the null swap in MenosMais_OnClicked, this passes the same reference
                // back. Whether anything is signalled depends on the setter.
                vm.aceleraMedia = vm.aceleraMedia;
                vm.lstUnResu = new List<String>() {  };
                vm.unResultado = "";
            }

            // The unknown gets null and its entry is hidden, while the two visible inputs start at
            // 0. Options "2" and "3" repeat this for velocity (m/s) and time (s).
            if (selecionado.Valor == "1")
            {
                vm.vis1 = "False";
                vm.vis2 = "True";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.aceleraMedia.aceleracao = null;
                vm.aceleraMedia.velocidade = 0;
                vm.aceleraMedia.tempo = 0;
                vm.aceleraMedia = vm.aceleraMedia;
                vm.lstUnResu = vm.lstUnAcel;
                vm.unResultado = "m/s²";
            }

            if (selecionado.Valor == "2")
            {
                vm.vis1 = "True";
                vm.vis2 = "False";
                vm.vis3 = "True";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.aceleraMedia.aceleracao = 0;
                vm.aceleraMedia.velocidade = null;
                vm.aceleraMedia.tempo = 0;
                vm.aceleraMedia = vm.aceleraMedia;
                vm.lstUnResu = vm.lstUnVelo;
                vm.unResultado = "m/s";
            }

            if (selecionado.Valor == "3")
            {
                vm.vis1 = "True";
                vm.vis2 = "True";
                vm.vis3 = "False";
                vm.visResu = "False";
                vm.visTema = "True";

                vm.aceleraMedia.aceleracao = 0;
                vm.aceleraMedia.velocidade = 0;
                vm.aceleraMedia.tempo = null;
                vm.aceleraMedia = vm.aceleraMedia;
                vm.lstUnResu = vm.lstUnTemp;
                vm.unResultado = "s";
            }

        }
    }
}
