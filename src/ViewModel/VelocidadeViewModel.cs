/*
 * Solves average speed, v = d / t, for speed, distance or time, as the option in tipo selects, on
 * the VelocidadeMedia object in veloMedia. The constructor builds the localized list of three
 * calculations plus a prompt, the unit lists and each input's default unit, and sets the
 * visibility flags to "False". Calcular brings the inputs it uses into m/s, metres and seconds
 * with factors from Constantes.fatores, writes the answer into the model, converts it into
 * unResultado and formats it into resultado. Branches that divide test their raw divisor for zero
 * and show an alert instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    /// <summary>
    /// Average speed, v = d / t, solved for the quantity chosen in tipo.
    /// </summary>
    public class VelocidadeViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the inputs and receives the solved quantity in place.
        /// </summary>
        private VelocidadeMedia _veloMedia;
        /// <summary>
        /// Target unit of the last conversion; null until something sets it.
        /// </summary>
        private String _unResultado;
        private List<String> _lstUnResu;
        private String _visResu;
        private String _visTema;
        private String _resultado;
        /// <summary>
        /// One string flag per input quantity, set to "False" by the constructor; Calcular does not
        /// change them.
        /// </summary>
        private String _visVelo;
        private String _visDist;
        private String _visTemp;
        /// <summary>
        /// Its Valor, "0" to "3", picks the branch in Calcular; setting it raises no change event.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnVelo { get; set; }
        public List<String> lstUnDist { get; set; }
        public List<String> lstUnTemp { get; set; }

        public VelocidadeViewModel()
        {
            // Option names come from AppResources in the culture CrossMultilingual reports at
            // construction time.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtVelocidade", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtDistancia", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtTempo", ci), Valor = "3" });

            veloMedia = new VelocidadeMedia();
            veloMedia.ImageName = "VeloMedia.gif";
            // Starting on the prompt entry means Calcular only alerts until an option is picked.
            tipo = lstOpcoes[0];

            visResu = "False";
            visTema = "False";
            visVelo = "False";
            visDist = "False";
            visTemp = "False";

            lstUnVelo = new List<String>();
            // Inputs start in m/s, m and s, the units Calcular converts into.
            veloMedia.unVelocidade = "m/s";
            lstUnVelo.Add("m/s"); lstUnVelo.Add("Km/h"); lstUnVelo.Add("Km/s");

            lstUnDist = new List<String>();
            veloMedia.unDistancia = "m";
            lstUnDist.Add("m"); lstUnDist.Add("Km"); lstUnDist.Add("cm");

            lstUnTemp = new List<String>();
            veloMedia.unTempo = "s";
            lstUnTemp.Add("s"); lstUnTemp.Add("h"); lstUnTemp.Add("min");

            lstUnResu = new List<String>();
            // Only a placeholder; adding to a List raises no event, so other units reach listeners
            // only through lstUnResu's setter.
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// Null is ignored with no event, keeping the last chosen unit.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public VelocidadeMedia veloMedia { get { return _veloMedia; } set { _veloMedia = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String visVelo { get { return _visVelo; } set { _visVelo = value; RaisePropertyChange(); } }
        public String visDist { get { return _visDist; } set { _visDist = value; RaisePropertyChange(); } }
        public String visTemp { get { return _visTemp; } set { _visTemp = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling setter's name.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] String caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        public void Calcular()
        {
            // Returns before the model is touched or re-announced.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            if (tipo.Valor == "1")//velocidade
            {
                // Time is the divisor here and is tested raw, before conversion; a null time does
                // not equal 0 and passes.
                if (veloMedia.tempo == 0)
                {
                    // The alert is not awaited, so the method goes on to the model reassignment at
                    // the end.
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;
                    Double fatDist = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloMedia.unDistancia && f.unidadeFinal == "m").fatorConversao;
                    Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloMedia.unTempo && f.unidadeFinal == "s").fatorConversao;
                    // d = 100 m and t = 20 s with factors of 1 give 5 m/s, then converted from m/s
                    // into unResultado.
                    veloMedia.velocidade = (veloMedia.distancia * fatDist) / (veloMedia.tempo * fatTemp);
                    // A null operand leaves the product null and .Value throws
                    // InvalidOperationException; N10 gives ten decimals with group separators.
                    resultado = (veloMedia.velocidade * fatVelo).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "2")//distancia
            {
                Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloMedia.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                Double fatDist = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloMedia.unTempo && f.unidadeFinal == "s").fatorConversao;
                // 5 m/s for 20 s gives 100 m, then the factor from m to unResultado applies.
                veloMedia.distancia = (veloMedia.velocidade * fatVelo) * (veloMedia.tempo * fatTemp);
                resultado = (veloMedia.distancia * fatDist).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "3")//tempo
            {
                // For time the divisor is the speed, so that is tested for zero.
                if (veloMedia.velocidade == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloMedia.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                    Double fatDist = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloMedia.unDistancia && f.unidadeFinal == "m").fatorConversao;
                    Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "s" && f.unidadeFinal == unResultado).fatorConversao;
                    // 100 m at 5 m/s gives 20 s, then the factor from s to unResultado applies.
                    veloMedia.tempo = (veloMedia.distancia * fatDist) / (veloMedia.velocidade * fatVelo);
                    resultado = (veloMedia.tempo * fatTemp).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Reassigning the model raises PropertyChanged, so the entries show the value written
            // above.
            VelocidadeMedia tmp = veloMedia;
            veloMedia = new VelocidadeMedia();
            veloMedia = tmp;
        }
    }
}
