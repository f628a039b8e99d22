/*
 * Backs a Hooke's-law calculator screen. The user picks whether to solve for force, spring
 * constant or elongation, enters the other two values with their units, and Calcular writes the
 * answer. The constructor fills in localized option names, the unit lists and default units on a
 * ForcaElastica model held in forca. Calcular converts the two inputs to N, N/m and m through
 * Constantes.fatores and applies F = k·x or its rearrangement. It stores the result on the model
 * in the base unit, then converts it to unResultado for the text in resultado.
 */
using System;
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Xamarin.Forms;
using System.Collections.Generic;
using Plugin.Multilingual;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace CalculadoraFisica.ViewModel.Dinamica
{
    public class ForcaElasticaViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        private ForcaElastica _forca;

        /// <summary>
        /// The selected entry of lstOpcoes; its Valor, "0" to "3", chooses the branch that Calcular
        /// runs. This is a plain auto-property, so changing it raises no PropertyChanged.
        /// </summary>
        public Models.Opcoes tipo { get; set; }
        public List<Models.Opcoes> lstOpcoes { get; set; }
        private string _unResultado;
        private List<string> _lstUnResu;
        /// <summary>
        /// The visibility fields hold the strings "True" and "False", not bool values.
        /// </summary>
        private string _visResu;
        private string _visTema;
        private string _resultado;
        private string _vis1;
        private string _vis2;
        private string _vis3;
        public List<string> lstUnForc { get; set; }
        public List<string> lstUnCons { get; set; }
        public List<string> lstUnEnlo { get; set; }

        public ForcaElasticaViewModel()
        {
            // Option names come from the AppResources resource set in the culture that
            // CrossMultilingual reports.
            ResourceManager resmgr;
            resmgr = new ResourceManager("CalculadoraFisica.AppResources",
                typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Models.Opcoes>();

            // Entry "0" is a prompt, not a calculation; Calcular refuses to compute while it is
            // selected.
            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtForca", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtHooke", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtElongacao", ci), Valor = "3" });

            forca = new ForcaElastica();
            forca.ImageName = "Hooke.gif";

            // Start on the prompt, with the result panel and every other flagged section hidden.
            tipo = lstOpcoes[0];
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnForc = new List<string>();

            // Each default input unit is also an entry of its picker list.
            forca.unForca = "N";
            lstUnForc.Add("N");
            lstUnForc.Add("Kgf");
            lstUnForc.Add("kN");

            lstUnCons = new List<string>();

            forca.unConstante = "N/m";
            lstUnCons.Add("N/m");
            lstUnCons.Add("N/cm");
            lstUnCons.Add("N/Km");
            lstUnCons.Add("Kgf/m");
            lstUnCons.Add("Kgf/cm");
            lstUnCons.Add("Kgf/Km");

            lstUnEnlo = new List<string>();

            // The default elongation unit is m, although cm is listed first.
            forca.unElongacao = "m";
            lstUnEnlo.Add("cm");
            lstUnEnlo.Add("m");
            lstUnEnlo.Add("Km");

            // The result-unit list starts with the single entry "Unidade".
            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");


        }

        /// <summary>
        /// The target unit for the answer. Calcular looks up the factor from the base unit (N, N/m
        /// or m) to this value. Null assignments are dropped, so the previous unit is kept.
        /// </summary>
        public string unResultado
        {
            get { return _unResultado; }
            set
            {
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

        public ForcaElastica forca
        {
            get { return _forca; }
            set
            {
                _forca = value;
                RaisePropertyChange("forca");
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When no argument is passed, CallerMemberName fills caller with the calling member's
        /// name; the setters here pass their names explicitly.
        /// </summary>
        protected void RaisePropertyChange([System.Runtime.CompilerServices.CallerMemberName] string caller = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// Solves for the quantity chosen in tipo, and only one branch matches. A zero divisor
        /// shows an alert and leaves resultado and visResu as they were.
        /// </summary>
        public void Calcular()
        {
            // With the prompt selected, alert and return before the refresh at the end.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            if (tipo.Valor == "1")
            {
                // Example with every factor equal to 1: k = 50 N/m and x = 0.2 m give forca = 10.
                double fatorForca = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "N" && f.unidadeFinal == unResultado).fatorConversao;
                double fatorConst = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unConstante && f.unidadeFinal == "N/m").fatorConversao;
                double fatorElog = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unElongacao && f.unidadeFinal == "m").fatorConversao;

                // forca.forca keeps the value in N; only resultado carries the conversion to
                // unResultado.
                forca.forca = (forca.constElastica * fatorConst) *
                    (forca.elongacao * fatorElog);

                // The cast to decimal throws OverflowException for values outside decimal's range
                // or not a number. N10 formats with group separators and ten decimals in the
                // current culture.
                resultado = ((decimal)(forca.forca * fatorForca)).ToString("N10");
                
                visResu = "True";
            }

            if (tipo.Valor == "2")
            {
                // Elongation is the divisor below, so zero is rejected.
                if (forca.elongacao == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorForca = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unForca && f.unidadeFinal == "N").fatorConversao;
                    double fatorCte = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "N/m" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatorElog = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unElongacao && f.unidadeFinal == "m").fatorConversao;

                    // k = F / x in N/m. For example, 10 N over 0.2 m gives 50, which stays on the
                    // model before conversion.
                    forca.constElastica = ((forca.forca * fatorForca) /
                                          (forca.elongacao * fatorElog));
                    decimal cte = (decimal)(forca.constElastica * fatorCte);
                    resultado = cte.ToString("N10");
                    
                    visResu = "True";
                }
            }

            if (tipo.Valor == "3")
            {
                if (forca.constElastica == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorForca = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unForca && f.unidadeFinal == "N").fatorConversao;
                    double fatorCte = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unConstante && f.unidadeFinal == "N/m").fatorConversao;
                    double fatorElog = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;

                    // x = F / k in m. For example, 10 N over 50 N/m gives 0.2.
                    forca.elongacao = ((forca.forca * fatorForca) /
                                          (forca.constElastica * fatorCte));
                    resultado = ((decimal)(forca.elongacao * fatorElog)).ToString("N10");
                    
                    visResu = "True";
                }
            }
            // Assigning forca twice raises PropertyChanged("forca") twice and ends on the same
            // instance. Bindings that go through forca then re-read its members, including the
            // field just computed.
            var aux = forca;
            forca = new ForcaElastica();
            forca = aux;
        }
    }
}
