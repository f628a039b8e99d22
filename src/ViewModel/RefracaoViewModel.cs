/*
 * Backs a refraction calculator built on n = c / v. The user chooses to solve for the index, the
 * speed in vacuum or the speed in the medium, and Calcular writes the answer to resultado. The
 * constructor loads localized option names, the speed unit lists and m/s defaults on a Refracao
 * model held in refra. Input speeds are converted to m/s through Constantes.fatores before use. A
 * computed speed is converted from m/s to unResultado for display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    public class RefracaoViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        private Refracao _refra;

        /// <summary>
        /// Valor "0" is the prompt, "1" the index, "2" the vacuum speed and "3" the medium speed,
        /// matching the branches in Calcular.
        /// </summary>
        public Models.Opcoes tipo { get; set; }
        public List<Models.Opcoes> lstOpcoes { get; set; }
        private string _unResultado;
        private List<string> _lstUnResu;
        private string _visResu;
        private string _visTema;
        private string _resultado;
        private string _vis1;
        private string _vis2;
        private string _vis3;
        public List<string> lstUnVacuo { get; set; }
        public List<string> lstUnMeio { get; set; }

        public RefracaoViewModel()
        {
            ResourceManager resmgr;
            // Option names are read from the AppResources resource set in the culture that
            // CrossMultilingual reports.
            resmgr = new ResourceManager("CalculadoraFisica.AppResources",
                typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Models.Opcoes>();

            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtRefracao", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtVeloVacu", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtVeloMeio", ci), Valor = "3" });

            refra = new Refracao();
            refra.ImageName = "LeiRefracao.gif";
            // Start on the prompt, with the result panel and the flagged sections hidden.
            tipo = lstOpcoes[0];
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            lstUnVacuo = new List<string>();
            // Both speed inputs default to m/s, the unit that every calculation converts to.
            refra.unVeloVacuo = "m/s";
            lstUnVacuo.Add("m/s");
            lstUnVacuo.Add("Km/h");
            lstUnVacuo.Add("Km/s");
            lstUnMeio = new List<string>();
            refra.unVeloMeio = "m/s";
            lstUnMeio.Add("m/s");
            lstUnMeio.Add("Km/h");
            lstUnMeio.Add("Km/s");
            // The result-unit list begins with the single entry "Unidade".
            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// The unit a computed speed is converted into. Null assignments are ignored, so the last
        /// chosen unit is kept.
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

        public Refracao refra
        {
            get { return _refra; }
            set
            {
                _refra = value;
                RaisePropertyChange("refra");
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
        protected void RaisePropertyChange([System.Runtime.CompilerServices.CallerMemberName] string caller = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// Runs the branch named by tipo.Valor. A zero divisor shows an alert and keeps the
        /// previous resultado. Every path except the prompt ends by refreshing refra.
        /// </summary>
        public void Calcular()
        {
            // With the prompt selected, alert and return without touching refra.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            if (tipo.Valor == "1")
            {
                // The medium speed is the divisor, so zero is rejected.
                if (refra.veloMeio == 0)
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                else
                {
                    double fatorVaco = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == refra.unVeloVacuo && f.unidadeFinal == "m/s").fatorConversao;
                    double fatorMeio = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == refra.unVeloMeio && f.unidadeFinal == "m/s").fatorConversao;

                    // Both speeds are in m/s here. For example, 3e8 over 2e8 gives an index of
                    // 1.5.
                    refra.indice = (refra.veloVacuo * fatorVaco) / 
                                     (refra.veloMeio * fatorMeio);

                    // The index has no unit, so it is shown without any conversion, with ten
                    // decimals.
                    resultado = ((double)refra.indice).ToString("N10");

                    visResu = "True";
                    
                }
            }

            // This branch only multiplies, so it has no zero check. For example, n = 1.5 and a
            // medium speed of 2e8 m/s give 3e8 m/s.
            if (tipo.Valor == "2")
            {                
                double fatorVaco = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;
                double fatorMeio = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == refra.unVeloMeio && f.unidadeFinal == "m/s").fatorConversao;

                // veloVacuo is stored in m/s; only the displayed text is converted to unResultado.
                refra.veloVacuo = (refra.indice) * (refra.veloMeio * fatorMeio);
                resultado = ((double)(refra.veloVacuo * fatorVaco)).ToString("N10");
               
                visResu = "True";
            }

            if (tipo.Valor == "3")
            {
                // The index is the divisor below, so zero is rejected.
                if (refra.indice == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorVaco = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == refra.unVeloVacuo && f.unidadeFinal == "m/s").fatorConversao;
                    double fatorMeio = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;

                    // v = c / n in m/s. For example, 3e8 over 1.5 gives 2e8.
                    refra.veloMeio = ((refra.veloVacuo * fatorVaco) / 
                                        (refra.indice));
                    resultado = ((double)(refra.veloMeio * fatorMeio)).ToString("N10");
                   
                    visResu = "True";
                }
            }
            // Assigning refra twice raises PropertyChanged("refra") twice with the same final
            // instance. Bindings through refra then re-read the value just computed.
            var aux = refra;
            refra = new Refracao();
            refra = aux;
        }
    }
}
