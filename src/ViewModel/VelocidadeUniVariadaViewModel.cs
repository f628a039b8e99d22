/*
 * Solves velocity in uniformly accelerated motion, v = v0 + a·t, for final velocity, initial
 * velocity, acceleration or time, as tipo selects, on the VelocidadeUniVariada object in
 * veloVariada. The constructor fills the localized option list, four unit lists and the model's
 * default units, and sets each visibility flag to "False". Calcular turns each input it uses into
 * m/s, m/s² or seconds with factors from Constantes.fatores, writes the solved quantity back into
 * the model, converts it into unResultado and formats it into resultado, setting visResu to
 * "True". The model is then reassigned so its change reaches listeners.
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
    /// Velocity in uniformly accelerated motion, v = v0 + a·t, solved for the quantity chosen in
    /// tipo.
    /// </summary>
    public class VelocidadeUniVariadaViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Model shared by inputs and result; Calcular replaces one of its fields per run.
        /// </summary>
        private VelocidadeUniVariada _veloVariada;
        /// <summary>
        /// Result unit and target of the last conversion; null until something sets it.
        /// </summary>
        private String _unResultado;
        private List<String> _lstUnResu;
        /// <summary>
        /// String flag, "False" at start and "True" once Calcular has written a result.
        /// </summary>
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        private String _vis4;
        /// <summary>
        /// Its Valor, "0" to "4", picks the branch in Calcular; setting it raises no change event.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnVelo { get; set; }
        public List<String> lstUnVeli { get; set; }
        public List<String> lstUnAcel { get; set; }
        public List<String> lstUnTemp { get; set; }

        public VelocidadeUniVariadaViewModel()
        {
            // Option names are read from AppResources in the culture CrossMultilingual reports
            // when the view model is built.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtVelocidade", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtVelocidadeIni", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtAceleracao", ci), Valor = "3" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtTempo", ci), Valor = "4" });

            veloVariada = new VelocidadeUniVariada();
            veloVariada.ImageName = "VeloUniformeVariado.gif";
            // Starting on the prompt entry means Calcular only alerts until an option is picked.
            tipo = lstOpcoes[0];

            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";

            lstUnVelo = new List<String>();
            veloVariada.unVelocidade = "m/s";
            lstUnVelo.Add("m/s"); lstUnVelo.Add("Km/h"); lstUnVelo.Add("Km/s");

            lstUnVeli = new List<String>();
            // Initial and final velocity have separate lists and units, so each one is converted
            // on its own factor.
            veloVariada.unVelocidadeIni = "m/s";
            lstUnVeli.Add("m/s"); lstUnVeli.Add("Km/h"); lstUnVeli.Add("Km/s");

            lstUnAcel = new List<String>();
            // Acceleration factors are looked up by the literal "m/s²", so its superscript must
            // match the table's key exactly.
            veloVariada.unAceleracao = "m/s²";
            lstUnAcel.Add("m/s²"); lstUnAcel.Add("Km/s²"); lstUnAcel.Add("Km/h²");

            lstUnTemp = new List<String>();
            veloVariada.unTempo = "s";
            lstUnTemp.Add("s"); lstUnTemp.Add("h"); lstUnTemp.Add("min");

            lstUnResu = new List<String>();
            // Only a placeholder; adding to a List raises no event, so other units reach listeners
            // only by assigning a new list through lstUnResu.
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// Null is ignored with no event, so the last chosen unit is kept.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public VelocidadeUniVariada veloVariada { get { return _veloVariada; } set { _veloVariada = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }
        public String vis4 { get { return _vis4; } set { _vis4 = value; RaisePropertyChange(); } }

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
            // Returns before the model is touched or the final reassignment runs.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            // v0 = 5 m/s, a = 2 m/s², t = 3 s and all factors 1 give v = 5 + 2·3 = 11 m/s.
            if (tipo.Valor == "1")//velocidade
            {
                // This factor runs from m/s to the result unit, opposite to the input factors;
                // each exact pair must exist in the table for the lookup to find it.
                Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatVeli = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unVelocidadeIni && f.unidadeFinal == "m/s").fatorConversao;
                Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unTempo && f.unidadeFinal == "s").fatorConversao;
                veloVariada.velocidade = (veloVariada.velocidadeInicial * fatVeli) + (veloVariada.aceleracao * fatAcel) * (veloVariada.tempo * fatTemp);
                // The fields are nullable: a null operand makes the result null and .Value throws
                // InvalidOperationException. N10 gives ten decimals with group separators.
                resultado = (veloVariada.velocidade * fatVelo).Value.ToString("N10");
                visResu = "True";
            }

            // v0 = v − a·t; v = 11 m/s, a = 2 m/s² and t = 3 s give 5 m/s.
            if (tipo.Valor == "2")//velocidade inicial
            {
                Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                Double fatVeli = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unTempo && f.unidadeFinal == "s").fatorConversao;
                veloVariada.velocidadeInicial = (veloVariada.velocidade * fatVelo) - (veloVariada.aceleracao * fatAcel) * (veloVariada.tempo * fatTemp);
                resultado = (veloVariada.velocidadeInicial * fatVeli).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "3")//aceleração
            {
                // The raw time divides below, so it is tested before any lookup; a null time does
                // not equal 0 and passes.
                if (veloVariada.tempo == 0)
                {
                    // The alert is not awaited; the method continues to the model reassignment at
                    // the end.
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                    Double fatVeli = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unVelocidadeIni && f.unidadeFinal == "m/s").fatorConversao;
                    Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s²" && f.unidadeFinal == unResultado).fatorConversao;
                    Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unTempo && f.unidadeFinal == "s").fatorConversao;
                    // a = (v − v0) / t; v = 11, v0 = 5 and t = 3 give 2 m/s².
                    veloVariada.aceleracao = ((veloVariada.velocidade * fatVelo) - (veloVariada.velocidadeInicial * fatVeli)) / (veloVariada.tempo * fatTemp);
                    resultado = (veloVariada.aceleracao * fatAcel).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "4")//tempo
            {
                // For time the divisor is the acceleration, so that is tested for zero.
                if (veloVariada.aceleracao == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                    Double fatVeli = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unVelocidadeIni && f.unidadeFinal == "m/s").fatorConversao;
                    Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == veloVariada.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                    Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "s" && f.unidadeFinal == unResultado).fatorConversao;
                    // t = (v − v0) / a; v = 11, v0 = 5 and a = 2 give 3 s, then the factor from s
                    // to unResultado applies.
                    veloVariada.tempo = ((veloVariada.velocidade * fatVelo) - (veloVariada.velocidadeInicial * fatVeli)) / (veloVariada.aceleracao * fatAcel);
                    resultado = (veloVariada.tempo * fatTemp).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Assigning a fresh model and then the original raises PropertyChanged for veloVariada
            // twice, so listeners re-read its fields, the solved one included; the object itself
            // is unchanged.
            VelocidadeUniVariada tmp = veloVariada;
            veloVariada = new VelocidadeUniVariada();
            veloVariada = tmp;
        }
    }
}
