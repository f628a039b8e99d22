/*
 * Backs an average-acceleration form. The user picks whether to solve for acceleration, velocity
 * change or time change, then enters the other two values with their units. Calcular converts each
 * input to a base unit (m/s², m/s, s) using factor pairs looked up in Constantes.fatores by
 * initial and final unit. It runs the formula in those base units, stores the answer in the shared
 * Aceleracao model, and converts it from its base unit into unResultado for display. Calcular
 * reads tipo and unResultado, so both need to be set first; tipo starts on the prompt option.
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
    /// Average acceleration, a = Δv / Δt, solved for the quantity chosen in tipo.
    /// </summary>
    public class AceleracaoViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Model holding the three quantities, their unit names and the image name; Calcular reads
        /// inputs from it and writes the solved quantity back into it in base units.
        /// </summary>
        private Aceleracao _aceleraMedia;
        /// <summary>
        /// Target unit of the final conversion from the answer's base unit; every lookup for the
        /// answer pairs a base unit with this value.
        /// </summary>
        private String _unResultado;
        /// <summary>
        /// Choices for the answer unit; starts with the single entry "Unidade".
        /// </summary>
        private List<String> _lstUnResu;
        /// <summary>
        /// Visibility flags are kept as the strings "True" or "False"; Calcular changes only
        /// visResu, to "True" once an answer exists.
        /// </summary>
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        /// <summary>
        /// Selected option; its Valor string, "0" to "3", picks the branch in Calcular, and "0" is
        /// the prompt entry.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnAcel { get; set; }
        public List<String> lstUnVelo { get; set; }
        public List<String> lstUnTemp { get; set; }

        public AceleracaoViewModel()
        {
            // Option names come from the AppResources resource set in the assembly that holds
            // TranslateExtension, in the culture CrossMultilingual reports; GetString returns null
            // for a missing key.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            // The Valor values match the branch tests in Calcular, and index 0 is the prompt that
            // tipo starts on, so reordering or renumbering breaks the dispatch.
            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtAceleracao", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtVelocidadeVari", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtTempoVari", ci), Valor = "3" });

            aceleraMedia = new Aceleracao();
            aceleraMedia.ImageName = "Acelaracao.gif";
            tipo = lstOpcoes[0];

            // Every flag starts hidden, so the result area appears only after a successful
            // Calcular.
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnAcel = new List<String>();
            // Each model unit starts on the first entry of its list, so Calcular's input lookups
            // have a unit before the user picks one.
            aceleraMedia.unAceleracao = "m/s²";
            lstUnAcel.Add("m/s²"); lstUnAcel.Add("Km/s²"); lstUnAcel.Add("Km/h²");

            lstUnVelo = new List<String>();
            aceleraMedia.unVelocidade = "m/s";
            lstUnVelo.Add("m/s"); lstUnVelo.Add("Km/h"); lstUnVelo.Add("Km/s");

            lstUnTemp = new List<String>();
            aceleraMedia.unTempo = "s";
            lstUnTemp.Add("s"); lstUnTemp.Add("h"); lstUnTemp.Add("min");

            lstUnResu = new List<String>();
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// Null assignments are ignored and the last unit is kept; any other value raises
        /// PropertyChanged.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public Aceleracao aceleraMedia { get { return _aceleraMedia; } set { _aceleraMedia = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter notifies under its
        /// own name without passing it.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] String caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        public void Calcular()
        {
            // With the prompt option selected, an alert is shown and nothing is computed;
            // DisplayAlert is not awaited, so the method returns at once.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            if (tipo.Valor == "1")//aceleração
            {
                // Solving a = Δv / Δt divides by the time, and a zero divisor would give infinity
                // in floating point, so an alert replaces the calculation.
                if (aceleraMedia.tempo == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    // fatAcel converts from m/s² into the answer unit, while fatVelo and fatTemp
                    // bring the inputs into m/s and s.
                    Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s²" && f.unidadeFinal == unResultado).fatorConversao;
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == aceleraMedia.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                    Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == aceleraMedia.unTempo && f.unidadeFinal == "s").fatorConversao;
                    // The model keeps the base-unit value, and only the displayed string is
                    // converted; for example, velocidade 20 and tempo 4 with factors of 1 give 20
                    // / 4 = 5.
                    aceleraMedia.aceleracao = (aceleraMedia.velocidade * fatVelo) / (aceleraMedia.tempo * fatTemp);
                    // N10 formats with ten decimals and the current culture's separators, so 5
                    // shows as "5.0000000000" under en-US.
                    resultado = (aceleraMedia.aceleracao * fatAcel).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // The velocity change is a product, so no zero check is needed; aceleracao 5 and tempo
            // 4 with factors of 1 give 20.
            if (tipo.Valor == "2")//variação da velocidade
            {
                Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == aceleraMedia.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == aceleraMedia.unTempo && f.unidadeFinal == "s").fatorConversao;
                aceleraMedia.velocidade = (aceleraMedia.aceleracao * fatAcel) * (aceleraMedia.tempo * fatTemp);
                resultado = (aceleraMedia.velocidade * fatVelo).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "3")//variação do tempo
            {
                // Solving Δt = Δv / a divides by the acceleration, so zero is rejected.
                if (aceleraMedia.aceleracao == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == aceleraMedia.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == aceleraMedia.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                    Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "s" && f.unidadeFinal == unResultado).fatorConversao;
                    // For example, velocidade 20 and aceleracao 5 with factors of 1 give tempo 4.
                    aceleraMedia.tempo = (aceleraMedia.velocidade * fatVelo) / (aceleraMedia.aceleracao * fatAcel);
                    resultado = (aceleraMedia.tempo * fatTemp).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Assigning a fresh instance and then the original raises PropertyChanged for
            // aceleraMedia twice, so bindings on its members re-read every value, including the
            // one just solved.
            Aceleracao tmp = aceleraMedia;
            aceleraMedia = new Aceleracao();
            aceleraMedia = tmp;
        }
    }
}
