/*
 * Backs a form built on Joule's law, Q = R·I²·t. The user picks whether to solve for heat,
 * current, resistance or time and enters the other three with their units. Calcular first converts
 * every input unit to J, A, Ω or s using factor pairs from Constantes.fatores. It then solves in
 * those base units and stores the answer in the shared Joule model, converting it into unResultado
 * for display. Zero divisors and a negative value under the square root raise alerts instead of
 * results.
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
    /// Joule's law, Q = R·I²·t, solved for the quantity chosen in tipo.
    /// </summary>
    public class JouleViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Model holding heat, current, resistance, time, their unit names and the image name;
        /// Calcular writes the solved quantity back here in base units.
        /// </summary>
        private Joule _joul;
        /// <summary>
        /// Unit the answer is converted into from J, A, Ω or s.
        /// </summary>
        private String _unResultado;
        /// <summary>
        /// Choices for the answer unit; starts with the single entry "Unidade".
        /// </summary>
        private List<String> _lstUnResu;
        /// <summary>
        /// Visibility flags as "True" or "False" strings; there are four input flags because the
        /// formula has four quantities, and Calcular only sets visResu.
        /// </summary>
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        private String _vis4;
        /// <summary>
        /// Selected option; its Valor, "0" to "4", picks the branch in Calcular, and "0" is the
        /// prompt.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnCalor { get; set; }
        public List<String> lstUnCorre { get; set; }
        public List<String> lstUnResis { get; set; }
        public List<String> lstUnTempo { get; set; }

        public JouleViewModel()
        {
            // Option names are localized from the AppResources set in the assembly holding
            // TranslateExtension, in CrossMultilingual's current culture.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            // The five Valor values must match the branch tests in Calcular; tipo starts on the
            // prompt at index 0.
            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtCalor", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtCorrenteEle", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtResistenciaEle", ci), Valor = "3" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtTempoVari", ci), Valor = "4" });

            joul = new Joule();
            joul.ImageName = "Joule.gif";
            tipo = lstOpcoes[0];

            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";

            lstUnCalor = new List<String>();
            // Each unit starts on the first entry of its list, so the input lookups resolve before
            // any user choice.
            joul.unCalor = "J";
            lstUnCalor.Add("J"); lstUnCalor.Add("cal"); lstUnCalor.Add("KJ"); lstUnCalor.Add("Kcal");

            lstUnCorre = new List<String>();
            joul.unCorrente = "A";
            lstUnCorre.Add("A"); lstUnCorre.Add("mA"); lstUnCorre.Add("kA");

            lstUnResis = new List<String>();
            joul.unResistencia = "Ω";
            lstUnResis.Add("Ω"); lstUnResis.Add("mΩ"); lstUnResis.Add("kΩ");

            lstUnTempo = new List<String>();
            joul.unTempo = "s";
            lstUnTempo.Add("s"); lstUnTempo.Add("h"); lstUnTempo.Add("min");

            lstUnResu = new List<String>();
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// A null assignment is ignored, keeping the last unit.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public Joule joul { get { return _joul; } set { _joul = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }
        public String vis4 { get { return _vis4; } set { _vis4 = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so each setter notifies under its
        /// own name.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] String caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        public void Calcular()
        {
            // The prompt option shows an unawaited alert and returns before any lookup.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            // All four input factors are computed once, up front, because every branch uses three
            // of them; only the answer factor depends on the branch.
            Double fatCalor = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == joul.unCalor && f.unidadeFinal == "J").fatorConversao;
            Double fatCorre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == joul.unCorrente && f.unidadeFinal == "A").fatorConversao;
            Double fatResis = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == joul.unResistencia && f.unidadeFinal == "Ω").fatorConversao;
            Double fatTempo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == joul.unTempo && f.unidadeFinal == "s").fatorConversao;

            // Heat is a product, so no zero check is needed; resistencia 4, corrente 5 and tempo 1
            // with factors of 1 give 4 · 25 · 1 = 100.
            if (tipo.Valor == "1")//calor
            {
                Double fatResu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J" && f.unidadeFinal == unResultado).fatorConversao;
                joul.calor = (joul.resistencia * fatResis) * Math.Pow((double)(joul.corrente * fatCorre), 2) * (joul.tempo * fatTempo);
                resultado = (joul.calor * fatResu).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "2")//corrente
            {
                // I = √(Q / (R·t)) divides by both resistance and time, so either being zero is
                // rejected.
                if (joul.resistencia == 0 || joul.tempo == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else if ((joul.calor * fatCalor) / ((joul.resistencia * fatResis) * (joul.tempo * fatTempo)) < 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorRaizes, "OK");
                }
                else
                {
                    Double fatResu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "A" && f.unidadeFinal == unResultado).fatorConversao;
                    // For example, calor 100, resistencia 4 and tempo 1 with factors of 1 give √25
                    // = 5.
                    joul.corrente = Math.Sqrt((double)((joul.calor * fatCalor) / ((joul.resistencia * fatResis) * (joul.tempo * fatTempo))));
                    resultado = (joul.corrente * fatResu).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "3")//resistência
            {
                // R = Q / (I²·t) divides by both current and time, so either being zero is
                // rejected.
                if (joul.corrente == 0 || joul.tempo == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatResu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Ω" && f.unidadeFinal == unResultado).fatorConversao;
                    // For example, calor 100, corrente 5 and tempo 1 with factors of 1 give 100 /
                    // 25 = 4.
                    joul.resistencia = (joul.calor * fatCalor) / (Math.Pow((double)(joul.corrente * fatCorre), 2) * (joul.tempo * fatTempo));
                    resultado = (joul.resistencia * fatResu).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "4")//tempo
            {
                // t = Q / (R·I²) divides by both resistance and current, so either being zero is
                // rejected.
                if (joul.resistencia == 0 || joul.corrente == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatResu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "s" && f.unidadeFinal == unResultado).fatorConversao;
                    // For example, calor 100, resistencia 4 and corrente 5 with factors of 1 give
                    // 100 / 100 = 1.
                    joul.tempo = (joul.calor * fatCalor) / ((joul.resistencia * fatResis) * Math.Pow((double)(joul.corrente * fatCorre), 2));
                    resultado = (joul.tempo * fatResu).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Swapping in a new instance and back raises PropertyChanged for joul twice, so
            // bindings re-read every model value, including the solved one.
            Joule tmp = joul;
            joul = new Joule();
            joul = tmp;
        }
    }
}
