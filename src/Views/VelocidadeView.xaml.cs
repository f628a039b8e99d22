/*
 * Code-behind for a page that works out one of average speed, distance or time from the other two.
 * It creates a VelocidadeViewModel and binds to it. A picker handler chooses the unknown quantity,
 * sets which fields show and which result units apply, and button handlers flip an input's sign or
 * ask the view model to calculate.
 */
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace CalculadoraFisica.Views
{
    public partial class VelocidadeView : ContentPage
    {
        public VelocidadeViewModel vm;

        public VelocidadeView()
        {
            InitializeComponent();
            vm = new VelocidadeViewModel();
            BindingContext = vm;
        }

        public void MenosMais_OnClicked(object sender, EventArgs e)
        {
            // The button's ClassId picks the field to negate: 0 velocity, 1 distance, 2 time. Any
            // other number changes nothing but still reaches the reassignment below, and a null
            // value stays null when negated.
            int indice = Convert.ToInt32(((Button)sender).ClassId);
            switch (indice)
            {
                case 0:
                    vm.veloMedia.velocidade = vm.veloMedia.velocidade * -1;
                    break;
                case 1:
                    vm.veloMedia.distancia = vm.veloMedia.distancia * -1;
                    break;
                case 2:
                    vm.veloMedia.tempo = vm.veloMedia.tempo * -1;
                    break;
            }  

            // Only members of the same object changed, so the property is set to null and then
            // back to that object, which runs its setter with two different values.
            VelocidadeMedia velo = vm.veloMedia;
            vm.veloMedia = null;
            vm.veloMedia = velo;
        }

        public void Calcular_OnClicked(object sender, EventArgs e)
        {
            vm.Calcular();
        }

        public void AlterarOpcao(object sender, EventArgs e)
        {
            Opcoes opc = (Opcoes)((Picker)sender).SelectedItem;
            // "0" hides every section and clears all three values. "1", "2" and "3" make velocity,
            // distance or time the unknown: it is set to null, the other two inputs are zeroed,
            // and the result units are chosen. Any other Valor leaves the page unchanged.
            if (opc.Valor == "0")
            {
                vm.visVelo = "False";
                vm.visDist = "False";
                vm.visTemp = "False";
                vm.visResu = "False";
                vm.visTema = "False";

                vm.veloMedia.velocidade = null;
                vm.veloMedia.distancia = null;
                vm.veloMedia.tempo = null;
                // Assigns the object to itself after changing its members.
                vm.veloMedia = vm.veloMedia;

                vm.lstUnResu = new List<string>();
                vm.unResultado = "";
            }else if (opc.Valor == "1")
            {
                vm.visTema = "True";
                vm.visVelo = "False";
                vm.visDist = "True";
                vm.visTemp = "True";
                vm.visResu = "False";

                vm.veloMedia.velocidade = null;
                vm.veloMedia.distancia = 0;
                vm.veloMedia.tempo = 0;
                vm.veloMedia = vm.veloMedia;

                vm.lstUnResu = vm.lstUnVelo;
                vm.unResultado = "m/s";
            }else if (opc.Valor == "2")
            {
                vm.visTema = "True";
                vm.visVelo = "True";
                vm.visDist = "False";
                vm.visTemp = "True";
                vm.visResu = "False";

                vm.veloMedia.distancia = null;
                vm.veloMedia.velocidade = 0;
                vm.veloMedia.tempo = 0;
                vm.veloMedia = vm.veloMedia;
                


                vm.lstUnResu = vm.lstUnDist;
                vm.unResultado = "m";
            }
            else if (opc.Valor == "3")
            {
                vm.visTema = "True";
                vm.visVelo = "True";
                vm.visDist = "True";
                vm.visTemp = "False";
                vm.visResu = "False";

                vm.veloMedia.tempo = null;
                vm.veloMedia.distancia = 0;
                vm.veloMedia.velocidade = 0;
                vm.veloMedia = vm.veloMedia;
                

                vm.lstUnResu = vm.lstUnTemp;
                vm.unResultado = "s";
            }
        }
    }
}
