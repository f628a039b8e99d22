/*
 * Solves Torricelli's equation v² = v0² + 2·a·d for whichever of the four quantities the user
 * picks, as a bindable view model for a Xamarin.Forms page. The constructor builds the localized
 * picker options, the unit lists and the default units, and hides every result and input area by
 * setting the string flags to "False". Each public property raises PropertyChanged under its own
 * name when it is set, so bound controls refresh. Calcular reads the chosen option's Valor,
 * converts each input to m/s, m/s² or m through lookups in Constantes.fatores, solves the
 * equation, converts the answer into the unit in unResultado, and shows it formatted with ten
 * decimals. Each lookup expects the table to hold an entry for the exact unit pair, so unResultado
 * must be chosen before a calculation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

using CalculadoraFisica.Helpers;
using Plugin.Multilingual;

using System.Resources;
using System.Reflection;
using CalculadoraFisica.Models;

namespace CalculadoraFisica.ViewModel
{
    /// <summary>
    /// Visibility flags are the strings "True" and "False", not booleans, and the page binds to
    /// them as such.
    /// </summary>
    public class TorricelliViewModel : INotifyPropertyChanged
    {

        /// <summary>
        /// Holds the inputs and, after Calcular, the solved quantity stored in SI units whatever
        /// its unit field says.
        /// </summary>
        Torricelli _torri;
        string _visResu;
        string _visTema;
        string _resultado;
        string _unResultado;
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<string> lstUnVelo { get; set; }
        public List<string> lstUnVeli { get; set; }
        public List<string> lstUnDist { get; set; }
        public List<string> lstUnAcel { get; set; }

        List<string> _lstUnResu;
        string _vis1;
        string _vis2;
        string _vis3;
        string _vis4;

        public TorricelliViewModel()
        {
       // Display names come from the AppResources resource set in the assembly that holds
       // TranslateExtension, looked up in the culture the multilingual plugin reports as current.
       ResourceManager rman = new ResourceManager("CalculadoraFisica.AppResources",typeof(TranslateExtension).GetTypeInfo().Assembly);
          var lang = CrossMultilingual.Current.CurrentCultureInfo;
            lstOpcoes = new List<Opcoes>();

            // Valor "0" is only a prompt entry, and Calcular rejects it with an alert. Values "1"
            // to "4" select the unknown: final speed, initial speed, acceleration and distance.
            lstOpcoes.Add(new Opcoes { Nome = rman.GetString("txtSelecioneCalc", lang), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = rman.GetString("txtVelocidade", lang), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = rman.GetString("txtVelocidadeIni", lang), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = rman.GetString("txtAceleracao", lang), Valor = "3" });
            lstOpcoes.Add(new Opcoes { Nome = rman.GetString("txtDistancia", lang), Valor = "4" });

            torri = new Torricelli();
            torri.ImageName = "Torricelli.gif";
            // Starting on the prompt entry means a calculation cannot run until the user picks a
            // real option.
            tipo = lstOpcoes[0];
            visResu = "False";
            visTema = "False";

            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";

            lstUnVelo = new List<string>();
            // Each default unit string must match an entry in its list, and must appear as a
            // source unit in Constantes.fatores for the conversions in Calcular.
            torri.unVelocidade = "m/s";
            lstUnVelo.Add("m/s");
            lstUnVelo.Add("Km/h");
            lstUnVelo.Add("Km/s");

            lstUnVeli = new List<string>();
            torri.unVelocidadeIni = "m/s";
            lstUnVeli.Add("m/s");
            lstUnVeli.Add("Km/h");
            lstUnVeli.Add("Km/s");

            lstUnAcel = new List<string>();
            torri.unAceleracao = "m/s²";
            lstUnAcel.Add("m/s²");
            lstUnAcel.Add("Km/s²");
            lstUnAcel.Add("Km/h²");
            lstUnDist = new List<string>();
            // The default here is "m", although the list starts with "cm".
            torri.unDistancia = "m";
            lstUnDist.Add("cm");
            lstUnDist.Add("m");
            lstUnDist.Add("Km");
            // The result unit list starts with only a placeholder entry. unResultado is left null
            // here, so a lookup against it finds no entry until a unit is chosen.
            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");


        }


        public string unResultado
        {
            get
            {
                return _unResultado;
            }
            set
            {
                // A null value is ignored, so a picker that clears its selection leaves the
                // previous result unit and raises no change.
                if (value != null)
                {
                    _unResultado = value;
                    RaisePropertyChange();
                }
            }
        }

        public List<string> lstUnResu
        {
            get
            {
                return _lstUnResu;
            }
            set
            {
                _lstUnResu = value;
                RaisePropertyChange();
            }
        }
  
        public Torricelli torri
        {
            get
            {
                return _torri;
            }
            set
            {
                _torri = value;
                RaisePropertyChange();
            }
        }

        public string visTema
        {
            get
            {
                return _visTema;
            }
            set
            {
                _visTema = value;
                RaisePropertyChange();
            }
        }
        public string resultado
        {
            get
            {
                return _resultado;
            }
            set
            {
                _resultado = value;
                RaisePropertyChange();
            }
        }
        public string visResu
        {
            get
            {
                return _visResu;
            }
            set
            {
                _visResu = value;
                RaisePropertyChange();
            }
        }

        public string vis1
        {
            get
            {
                return _vis1;
            }
            set
            {
                _vis1 = value;
                RaisePropertyChange();
            }
        }
        public string vis2
        {
            get
            {
                return _vis2;
            }
            set
            {
                _vis2 = value;
                RaisePropertyChange();
            }
        }
        public string vis3
        {
            get
            {
                return _vis3;
            }
            set
            {
                _vis3 = value;
                RaisePropertyChange();
            }
        }

        public string vis4
        {
            get
            {
                return _vis4;
            }
            set
            {
                _vis4 = value;
                RaisePropertyChange();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the setter's property name, so each setter calls this without
        /// an argument. Nothing is raised when no handler is attached.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName]string caller = ""){
            if (PropertyChanged != null){
                PropertyChanged(this, new PropertyChangedEventArgs(caller));
            }
        }

        /// <summary>
        /// The four branches are separate ifs, but Valor matches at most one of them. visResu
        /// becomes "True" only when a branch reaches its end. An alert followed by return leaves
        /// resultado and torri unchanged.
        /// </summary>
        public void Calcular(){
            if (tipo.Valor == "0")
            {
                Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            if (tipo.Valor == "1")
            {
                // Every factor here converts the user's unit into SI. fatorResultadoFinal runs the
                // other way, from m/s into the chosen output unit.
                double fatorAceFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                double fatorDistFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unDistancia && f.unidadeFinal == "m").fatorConversao;
                double fatorResultadoFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;

                double fatorVelIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unVelocidadeIni && f.unidadeFinal == "m/s").fatorConversao;

                // Example with all factors 1: v0 = 10, a = 2, d = 25 gives 100 + 100 = 200, so v ≈
                // 14.1421356237.
                double radicando = Math.Pow((double)(torri.velocidadeInicial * fatorVelIni), 2) + (2 * (double)(torri.aceleracao * fatorAceFinal)) * (double)(torri.distancia * fatorDistFinal);
                // A negative radicand has no real square root, so only the alert is shown.
                if (radicando < 0) {
                    Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorRaizes, "OK");
                    return;
                }
                // The speed is stored in m/s, and only the displayed string is converted into
                // unResultado.
                torri.velocidade = Math.Sqrt(radicando);
                // N10 gives ten decimal places with group separators from the current culture, so
                // the string is for display, not for parsing back.
                resultado = ((double)(torri.velocidade * fatorResultadoFinal)).ToString("N10");
                visResu = "True";
            }
            // Solving for v0 = √(v² − 2ad). Example: v = 20, a = 2, d = 75 gives 400 − 300 = 100,
            // so v0 = 10.
            if (tipo.Valor == "2") {
                double fatorAceFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                double fatorDistFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unDistancia && f.unidadeFinal == "m").fatorConversao;

                double fatorVelFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                double fatorResultadoFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;

                double radicando = Math.Pow((double)(torri.velocidade * fatorVelFinal), 2) - (2 * (double)(torri.aceleracao * fatorAceFinal)) * (double)(torri.distancia * fatorDistFinal);
                if (radicando < 0) {
                    Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorRaizes, "OK");
                    return;
                }
                // As in the first branch, the stored value is in m/s and only the displayed text
                // uses the output unit.
                torri.velocidadeInicial = Math.Sqrt(radicando);
                resultado = ((double)(torri.velocidadeInicial * fatorResultadoFinal)).ToString("N10");
                visResu = "True";

            }
            if (tipo.Valor == "3") {
                // The check is made on the raw distance before conversion, since a zero distance
                // in any unit still makes the divisor 2d zero.
                if (torri.distancia == 0) {
                    Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }
                // In this branch the acceleration factor converts from m/s² into the output unit,
                // the reverse of its direction in the other branches.
                double fatorAceFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s²" && f.unidadeFinal == unResultado).fatorConversao;
                double fatorDistFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unDistancia && f.unidadeFinal == "m").fatorConversao;

                double fatorVelFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                double fatorVelIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unVelocidadeIni && f.unidadeFinal == "m/s").fatorConversao;

                // a = (v² − v0²) / 2d. Example: v = 20, v0 = 10, d = 75 gives 300 / 150 = 2 m/s².
                // A negative result means deceleration, and it is shown without any check.
                torri.aceleracao = ((Math.Pow((double)(torri.velocidade * fatorVelFinal), 2) - Math.Pow((double)(torri.velocidadeInicial * fatorVelIni), 2)) / (2 * (double)(torri.distancia * fatorDistFinal)));
                resultado = ((double)(torri.aceleracao * fatorAceFinal)).ToString("N10");
                visResu = "True";
            }
            if (tipo.Valor == "4") {
                // A zero acceleration would make the divisor 2a zero, so the alert is shown and
                // nothing is computed.
                if (torri.aceleracao == 0) {
                    Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }
                double fatorAceFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                // Here the distance factor converts from metres into the output unit, while the
                // other factors still convert the inputs into SI.
                double fatorDistFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;

                double fatorVelFinal = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                double fatorVelIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == torri.unVelocidadeIni && f.unidadeFinal == "m/s").fatorConversao;

                // d = (v² − v0²) / 2a. Example: v = 20, v0 = 10, a = 2 gives 300 / 4 = 75 m. A
                // sign mismatch between the numerator and a yields a negative distance, which is
                // displayed as it is.
                torri.distancia = ((Math.Pow((double)(torri.velocidade * fatorVelFinal), 2) - Math.Pow((double)(torri.velocidadeInicial * fatorVelIni), 2)) / (2 * (double)(torri.aceleracao * fatorAceFinal)));
                resultado = ((double)(torri.distancia * fatorDistFinal)).ToString("N10");
                visResu = "True";
            }

        }

   
    }
}
