/*
 * Solves the uniformly accelerated motion equation s = s0 + v0·t + a·t²/2 for whichever of its
 * five quantities the user picks. The constructor builds the localized list of choices and the
 * unit lists, and sets every input unit on mvuHorario to its base unit. Calcular branches on
 * tipo.Valor and converts each known input to metres, seconds, m/s or m/s² with factors looked up
 * in Constantes.fatores. It then solves for the unknown and stores it in base units on mvuHorario.
 * Last, it converts that value into unResultado, formats it into resultado and sets visResu to
 * "True". Every bindable property raises PropertyChanged through RaisePropertyChange, so the view
 * follows each change.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CalculadoraFisica.Models;
using System.Linq;
using System.Collections.Generic;
using Plugin.Multilingual;
using System.Reflection;
using System.Resources;
using CalculadoraFisica.Helpers;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    /// <summary>
    /// Visibility flags are strings holding "True" or "False" instead of bools, and each setter
    /// passes its property name to RaisePropertyChange explicitly.
    /// </summary>
    public class FuncaoHorariaMuvViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Calcular picks its branch from Valor on this option. The constructor starts it at
        /// lstOpcoes[0], whose Valor "0" makes Calcular show an alert and do nothing.
        /// </summary>
        public Opcoes tipo { get; set; }

        /// <summary>
        /// Holds the user's inputs and their units. Calcular also writes the solved quantity back
        /// here in base units, replacing whatever the user had typed into that field.
        /// </summary>
        private FuncaoHorariaMuv _mvuHorario;

        /// <summary>
        /// Calcular only ever sets this to "True", after a result has been written. Nothing in this
        /// class sets it back to "False" once a result has been shown.
        /// </summary>
        private string _visResu;

        private string _visTema;

        private string _resultado;

        private string _unResultado;

        /// <summary>
        /// Starts with the single entry "Unidade". Reassign the whole list through lstUnResu so
        /// that the binding is notified.
        /// </summary>
        private List<string> _lstUnResu;

        /// <summary>
        /// vis1 to vis5 are string visibility flags that the constructor sets to "False".
        /// </summary>
        private string _vis1;

        private string _vis2;

        private string _vis3;

        private string _vis4;

        private string _vis5;

        /// <summary>
        /// Valor "1" to "5" selects the unknown in Calcular: position, initial position, initial
        /// velocity, acceleration, time. Valor "0" is the prompt entry.
        /// </summary>
        public List<Opcoes> lstOpcoes { get; set; }

        /// <summary>
        /// The constructor fills each unit list, and the first entry of each one matches the
        /// default unit it sets on mvuHorario, so the picker and the model start out in agreement.
        /// </summary>
        public List<string> lstUnVelo { get; set; }
        public List<string> lstUnTemp { get; set; }

        public List<string> lstUnPosi { get; set; }

        public List<string> lstUnPosf { get; set; }

        public List<string> lstUnAcel { get; set; }

        public FuncaoHorariaMuvViewModel()
        {
            // The resource base name is the name of the assembly holding TranslateExtension plus
            // ".AppResources", and it is looked up in that same assembly.
            ResourceManager resourcesManager = new ResourceManager(typeof(TranslateExtension).GetTypeInfo().Assembly.GetName().Name + ".AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            // The labels are read once, in this culture, when the object is built. A later
            // language change does not relabel lstOpcoes.
            System.Globalization.CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resourcesManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resourcesManager.GetString("txtPosicao", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resourcesManager.GetString("txtPosicaoIni", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resourcesManager.GetString("txtVelocidadeIni", ci), Valor = "3" });
            lstOpcoes.Add(new Opcoes { Nome = resourcesManager.GetString("txtAceleracao", ci), Valor = "4" });
            lstOpcoes.Add(new Opcoes { Nome = resourcesManager.GetString("txtTempo", ci), Valor = "5" });

            // mvuHorario is set before any other step, because every step after it writes unit
            // defaults onto this object.
            mvuHorario = new FuncaoHorariaMuv();
            mvuHorario.ImageName = "Sovetao.gif"; 
            tipo = lstOpcoes[0];
            visResu = "False";
            visTema = "False";

            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";
            vis5 = "False";

            lstUnVelo = new List<string>();
            // Each default unit is written to the model alongside its list, and the base units
            // chosen here are the same ones Calcular converts into.
            mvuHorario.unVelocidade = "m/s";
            lstUnVelo.Add("m/s");
            lstUnVelo.Add("Km/h");
            lstUnVelo.Add("Km/s");

            lstUnTemp = new List<string>();
            mvuHorario.unTempo = "s";
            lstUnTemp.Add("s");
            lstUnTemp.Add("h");
            lstUnTemp.Add("min");

            lstUnAcel = new List<string>();
            mvuHorario.unAceleracao = "m/s²";
            lstUnAcel.Add("m/s²");
            lstUnAcel.Add("Km/s²");
            lstUnAcel.Add("Km/h²");

            lstUnPosi = new List<string>();
            mvuHorario.unPosicaoIni = "m";
            lstUnPosi.Add("m");
            lstUnPosi.Add("Km");
            lstUnPosi.Add("cm");

            lstUnPosf = new List<string>();
            mvuHorario.unPosicao = "m";
            lstUnPosf.Add("m");
            lstUnPosf.Add("Km");
            lstUnPosf.Add("cm");

            // This goes through the lstUnResu property setter, so subscribers hear about the
            // placeholder list.
            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");
        }
       
        public string unResultado
        {
            get { return _unResultado; }
            set
            {
                // A null value is ignored and the previous unit is kept. Every branch of Calcular
                // needs unResultado to look up the factor for its output.
                if (value != null)
                {
                    _unResultado = value;
                    RaisePropertyChange("unResultado");
                }
            }
        }

        public List<string> lstUnResu
        {
            get { return _lstUnResu; }
            set
            {
                _lstUnResu = value;
                RaisePropertyChange("lstUnResu");
            }
        }

        public FuncaoHorariaMuv mvuHorario
        {
            get { return _mvuHorario; }
            set
            {
                _mvuHorario = value;
                RaisePropertyChange("mvuHorario");
            }
        }

        public string visTema
        {
            get { return _visTema; }
            set
            {

                _visTema = value;
                RaisePropertyChange("visTema");
            }
        }

        public string resultado
        {
            get { return _resultado; }
            set
            {
                _resultado = value;
                RaisePropertyChange("resultado");
            }
        }

        public string visResu
        {
            get { return _visResu; }
            set
            {
                _visResu = value;
                RaisePropertyChange("visResu");
            }
        }

        public string vis1
        {
            get { return _vis1; }
            set
            {
                _vis1 = value;
                RaisePropertyChange("vis1");
            }
        }

        public string vis2
        {
            get { return _vis2; }
            set
            {
                _vis2 = value;
                RaisePropertyChange("vis2");
            }
        }

        public string vis3
        {
            get { return _vis3; }
            set
            {
                _vis3 = value;
                RaisePropertyChange("vis3");
            }
        }

        public string vis4
        {
            get { return _vis4; }
            set
            {
                _vis4 = value;
                RaisePropertyChange("vis4");
            }
        }

        public string vis5
        {
            get { return _vis5; }
            set
            {
                _vis5 = value;
                RaisePropertyChange("vis5");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setters pass explicit names, so the CallerMemberName default is not used here. The
        /// null-conditional call lets this run safely when no view has subscribed.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName]string caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// For each branch, the known inputs are converted from their chosen unit to base units.
        /// The unknown is solved in base units and stored on mvuHorario, then multiplied by the
        /// factor from the base unit to unResultado for display.
        /// </summary>
        public void Calcular()
        {
            if (tipo.Valor == "0")
            {
                // DisplayAlert returns a Task that is not awaited, so the method returns at once
                // while the alert is still open.
                Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }
            else if (tipo.Valor == "1")
            {

                // In this branch the position factor runs the other way, from "m" to unResultado,
                // because position is the output. All the other factors convert inputs into base
                // units.
                double facTempo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unTempo && f.unidadeFinal == "s").fatorConversao;
                double facPosicao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;
                double facPosicaoIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unPosicaoIni && f.unidadeFinal == "m").fatorConversao;
                double facVelocidade = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                double facAceleracao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;

                double? posicaoInicialConv = mvuHorario.posicaoInicial * facPosicaoIni;
                double? velocidadeInicialConv = mvuHorario.velocidadeInicial * facVelocidade;
                double? tempoConv = mvuHorario.tempo * facTempo;
                // s0 + v0·t, with every term in base units.
                double? semAceleracao = posicaoInicialConv + velocidadeInicialConv * tempoConv;

                double? aceleracaoConv = mvuHorario.aceleracao * facAceleracao;
                // The time conversion is recomputed inline instead of reusing tempoConv. Casting
                // the nullable product to double is required by Math.Pow.
                double? termoAceleracao = (aceleracaoConv * Math.Pow((double)(mvuHorario.tempo * facTempo), 2)) / 2;

                // Example: s0 = 5 m, v0 = 2 m/s, t = 3 s and a = 2 m/s² give 5 + 6 + 9 = 20 m.
                // That value is stored in metres, whatever unPosicao says.
                mvuHorario.posicao = semAceleracao + termoAceleracao;

                // "N10" formats with ten decimals and group separators in the current culture.
                resultado = ((double)(mvuHorario.posicao * facPosicao)).ToString("N10");
                visResu = "True";
            }
            else if (tipo.Valor == "2")
            {

                // In this branch the output is the initial position, so facPosicaoIni converts
                // from "m" to unResultado, and facPosicao converts the input from unPosicao to
                // metres.
                double facTempo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unTempo && f.unidadeFinal == "s").fatorConversao;
                double facPosicao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unPosicao && f.unidadeFinal == "m").fatorConversao;
                double facPosicaoIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;
                double facVelocidade = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                double facAceleracao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;

                double? posicaoConv = mvuHorario.posicao * facPosicao;
                double? velocidadeInicialConv = mvuHorario.velocidadeInicial * facVelocidade;
                double? tempoConv = mvuHorario.tempo * facTempo;
                // This rearranges the equation as s0 = s − v0·t − a·t²/2. With s = 20, v0 = 2, t =
                // 3 and a = 2 it gives 20 − 6 − 9 = 5 m.
                double? semVelocidadeInicial = posicaoConv - (velocidadeInicialConv * tempoConv);

                double? aceleracaoConv = mvuHorario.aceleracao * facAceleracao;
                double? termoAceleracao = ((aceleracaoConv * Math.Pow((double)(mvuHorario.tempo * facTempo), 2)) / 2);

                mvuHorario.posicaoInicial = semVelocidadeInicial - termoAceleracao;

                resultado = ((double)(mvuHorario.posicaoInicial * facPosicaoIni)).ToString("N10");
                visResu = "True";
            }
            else if (tipo.Valor == "3")
            {
                // The time is divided into below, so zero is rejected. The check uses the raw
                // value, which is zero in every unit.
                if (mvuHorario.tempo == 0)
                {
                    Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }
                else
                {
                    double facTempo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unTempo && f.unidadeFinal == "s").fatorConversao;
                    double facPosicao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unPosicao && f.unidadeFinal == "m").fatorConversao;
                    double facPosicaoIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unPosicaoIni && f.unidadeFinal == "m").fatorConversao;
                    // The output is velocity, so this factor converts from "m/s" to the chosen
                    // result unit.
                    double facVelocidadeIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;
                    double facAceleracao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;

                    double? posicaoConv = mvuHorario.posicao * facPosicao;
                    double? posicaoInicialConv = mvuHorario.posicaoInicial * facPosicaoIni;
                    double? deslocamento = posicaoConv - posicaoInicialConv;

                    double? aceleracaoConv = mvuHorario.aceleracao * facAceleracao;
                    double? termoAceleracao = ((aceleracaoConv * Math.Pow((double)(mvuHorario.tempo * facTempo), 2)) / 2);

                    double? numerador = deslocamento - termoAceleracao;
                    double? tempoConv = mvuHorario.tempo * facTempo;
                    // v0 = (s − s0 − a·t²/2) / t. With s = 20, s0 = 5, a = 2 and t = 3 it gives
                    // (15 − 9) / 3 = 2 m/s.
                    mvuHorario.velocidadeInicial = numerador / tempoConv;

                    resultado = ((double)(mvuHorario.velocidadeInicial * facVelocidadeIni)).ToString("N10");
                    visResu = "True";
                }
            }
            else if (tipo.Valor == "4")
            {

                // This branch has no return, but the else below keeps the calculation from running
                // when the time is zero.
                if (mvuHorario.tempo == 0)
                {
                    Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double facTempo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unTempo && f.unidadeFinal == "s").fatorConversao;
                    double facPosicao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unPosicao && f.unidadeFinal == "m").fatorConversao;
                    double facPosicaoIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unPosicaoIni && f.unidadeFinal == "m").fatorConversao;
                    double facVelocidade = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                    // The output is acceleration, so this factor converts from "m/s²" to
                    // unResultado.
                    double facAceleracao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s²" && f.unidadeFinal == unResultado).fatorConversao;

                    double? posicaoConv = mvuHorario.posicao * facPosicao;
                    double? posicaoInicialConv = mvuHorario.posicaoInicial * facPosicaoIni;
                    double? deslocamento = posicaoConv - posicaoInicialConv;

                    double? velocidadeInicialConv = mvuHorario.velocidadeInicial * facVelocidade;
                    double? tempoConv = mvuHorario.tempo * facTempo;
                    double? velocidadeIniXtempo = velocidadeInicialConv * tempoConv;

                    double? numerador = 2 * (deslocamento - velocidadeIniXtempo);
                    double denominador = Math.Pow((double)(mvuHorario.tempo * facTempo), 2);
                    // a = 2·(s − s0 − v0·t) / t². With s = 20, s0 = 5, v0 = 2 and t = 3 it gives
                    // 2·(15 − 6) / 9 = 2 m/s².
                    mvuHorario.aceleracao = numerador / denominador;

                    resultado = ((double)(mvuHorario.aceleracao * facAceleracao)).ToString("N10");
                    visResu = "True";
                }
            }
            else if (tipo.Valor == "5")
            {
                // The output is time, so facTempo converts from "s" to unResultado, unlike the
                // other branches, which use it to convert the input time.
                double facTempo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "s" && f.unidadeFinal == unResultado).fatorConversao;
                double facPosicao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unPosicao && f.unidadeFinal == "m").fatorConversao;
                double facPosicaoIni = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unPosicaoIni && f.unidadeFinal == "m").fatorConversao;
                double facVelocidade = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                double facAceleracao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvuHorario.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;

                // With no acceleration the equation is linear in t, and the quadratic formula
                // below would divide by 2·coefA = 0.
                if (mvuHorario.aceleracao == 0)
                {

                    // When both a and v0 are zero, t drops out of the equation and cannot be
                    // solved for.
                    if (mvuHorario.velocidadeInicial == 0)
                    {
                        Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                        return;
                    }
                    else
                    {
                        double? posicaoXfac = mvuHorario.posicao * facPosicao;
                        double? posicaoiniXfac = mvuHorario.posicaoInicial * facPosicaoIni;
                        double? deslocamento = posicaoXfac - posicaoiniXfac;

                        double? velocidadeIniXfac = mvuHorario.velocidadeInicial * facVelocidade;

                        // t = (s − s0) / v0. With s = 20, s0 = 5 and v0 = 5 it gives 3 s.
                        mvuHorario.tempo = deslocamento / velocidadeIniXfac;

                        resultado = ((double)(mvuHorario.tempo * facTempo)).ToString("N10");
                        visResu = "True";
                        return;
                    }
                }

                // The quadratic form is (a/2)·t² + v0·t + (s0 − s) = 0. coefA, coefB and coefC are
                // its coefficients, in base units.
                double? coefA = mvuHorario.aceleracao * facAceleracao / 2;

                double? coefB = mvuHorario.velocidadeInicial * facVelocidade;

                double? posicaoInicialConv = mvuHorario.posicaoInicial * facPosicaoIni;

                double? posicaoConv = mvuHorario.posicao * facPosicao;
                // coefC is s0 − s, so it is negative when the target lies ahead of the start.
                double? coefC = posicaoInicialConv - posicaoConv;

                // Discriminant Δ = b² − 4ac, in base units.
                double? deltaQuad = Math.Pow((double)coefB, 2) - (4 * coefA) * coefC;

                double t1, t2;

                // A negative discriminant means no real time reaches the target position.
                if (deltaQuad < 0)
                {
                    Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Error", Constantes.errorRaizes, "OK");
                    return;
                }

                // The exact double comparison only catches a discriminant that is precisely zero.
                // The single root −b / 2a is formatted with six decimals, like the two-root case.
                if (deltaQuad == 0)
                {
                    t1 = (-(double)coefB / (2 * (double)coefA));
                    resultado = (t1 * facTempo).ToString("N6");
                    visResu = "True";
                    return;
                }

                // t1 takes +√Δ and t2 takes −√Δ. Both roots are shown, negative ones included.
                // Example: a = 4, v0 = 2, s0 = 0, s = 24 gives coefA = 2, coefC = −24 and Δ = 4 +
                // 192 = 196. Then t1 = (−2 + 14) / 4 = 3 s and t2 = (−2 − 14) / 4 = −4 s.
                t1 = ((-(double)coefB + System.Math.Sqrt((double)(deltaQuad))) / (2 * (double)coefA));

                t2 = ((-(double)coefB - System.Math.Sqrt((double)(deltaQuad))) / (2 * (double)coefA));

                // Both roots are shown in one string labelled "t1=" and "t2=", each converted with
                // facTempo into the chosen unit.
                resultado = "t1=" + (t1 * facTempo).ToString("N6") + " t2=" + (t2 * facTempo).ToString("N6");
                visResu = "True";

            }
        }

    }

}
