/*
 * Computes hydrostatic pressure, fluid density, gravity or height from the other three values
 * using pressure = density × gravity × height. The constructor builds a localized list of
 * calculation choices, fills the unit lists and sets the default units on a shared Pressao
 * instance. Calcular reads which choice is selected in tipo and converts each input to Pa, Kg/m³,
 * m/s² or m using factors from Constantes.fatores. It then solves for the chosen quantity,
 * converts the answer to the unit in unResultado and publishes it as text. Every bound property
 * raises PropertyChanged through RaisePropertyChange, so the view refreshes when Calcular assigns
 * results.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Resources;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using Xamarin.Forms;
using CalculadoraFisica.Helpers;
using System.Runtime.CompilerServices;

namespace CalculadoraFisica.ViewModel
{
    /// <summary>
    /// Bindable state for the pressure calculator screen; inputs, units and results are all read
    /// and written through properties.
    /// </summary>
    public class PressaoViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the three input values, their units and the computed quantity; Calcular writes the
        /// solved value back into it.
        /// </summary>
        private Pressao _press;
        private string _unResultado;
        private List<string> _lstUnResu;
        private string _visResu;
        private string _visTema;
        private string _resultado;
        private string _vis1;
        private string _vis2;
        private string _vis3;
        private string _vis4;
        /// <summary>
        /// The selected calculation; its Valor string, "0" to "4", decides which branch of Calcular
        /// runs.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<string> lstUnPres { get; set; }
        public List<string> lstUnGrav { get; set; }
        public List<string> lstUnDens { get; set; }
        public List<string> lstUnAltu { get; set; }
        /// <summary>
        /// Labels come from the AppResources resource file in the culture that Plugin.Multilingual
        /// reports, so option names follow the app language.
        /// </summary>
        public PressaoViewModel()
        {
            //localização atual
            var ci = CrossMultilingual.Current.CurrentCultureInfo;
            //para pega o recurso
            ResourceManager resmgr = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            // The Valor strings here must match the literals tested in Calcular; the entry with
            // "0" is only a prompt and asks for no calculation.
            lstOpcoes = new List<Opcoes>()
            {
                new Opcoes(){ Nome= resmgr.GetString("txtSelecioneCalc",ci), Valor = "0"},
                new Opcoes(){ Nome= resmgr.GetString("txtPressao",ci), Valor = "1"},
                new Opcoes(){ Nome= resmgr.GetString("txtDensidadeFluido",ci), Valor = "2"},
                new Opcoes(){ Nome= resmgr.GetString("txtGravidade",ci), Valor = "3"},
                new Opcoes(){ Nome= resmgr.GetString("txtAltura",ci), Valor = "4"},
            };
            press = new Pressao();
            press.ImageName = "pressaohidro.gif";
            // Starting on the prompt entry means Calcular shows errorSelecione until the user
            // picks a real calculation.
            tipo = lstOpcoes[0];
            // Visibility flags are the strings "True" and "False" rather than bools, so bindings
            // receive text.
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";

            lstUnPres = new List<string>();
            // Each default unit is one of the entries in its own list, so a picker bound to both
            // starts on a valid item.
            press.unPressao = "Pa";
            lstUnPres.Add("Pa");
            lstUnPres.Add("atm");
            lstUnPres.Add("kgf/cm²");
            lstUnPres.Add("kgf/m²");
            lstUnPres.Add("mmHg");
            lstUnPres.Add("Bar");
            lstUnPres.Add("kPa");

            lstUnGrav = new List<string>();
            press.unGravidade = "m/s²";
            lstUnGrav.Add("m/s²");
            lstUnGrav.Add("Km/s²");
            lstUnGrav.Add("Km/h²");
            lstUnDens = new List<string>();

            press.unDensidade = "Kg/m³";
            lstUnDens.Add("Kg/m³");
            lstUnDens.Add("g/cm³");
            lstUnDens.Add("g/l");
            lstUnDens.Add("g/m³");
            lstUnAltu = new List<string>();

            // The default height unit is "m", the second entry, because the list is ordered cm, m,
            // Km.
            press.unAltura = "m";
            lstUnAltu.Add("cm");
            lstUnAltu.Add("m");
            lstUnAltu.Add("Km");
            // The result unit list holds only a placeholder here, and unResultado stays null until
            // something assigns a unit.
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
                // A null value is ignored and raises no notification, so the last chosen result
                // unit survives a picker clearing its selection.
                if (value != null)
                {
                    _unResultado = value;
                    RaisePropertyChange();
                }
            }
        }
        /// <summary>
        /// Unlike the other unit lists, replacing this one notifies the view, so it can be swapped
        /// when the calculation type changes.
        /// </summary>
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
        /// <summary>
        /// Assigning press raises a "press" change, which makes bindings reread the nested fields
        /// such as pressao or altura.
        /// </summary>
        public Pressao press
        {
            get
            {
                return _press;
            }
            set
            {
                _press = value;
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
        /// CallerMemberName fills caller with the name of the property whose setter made the call,
        /// so setters pass no argument.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] string caller = "")
        {
            PropertyChanged?.
            Invoke(this, new PropertyChangedEventArgs(caller));
        }
        /// <summary>
        /// Each branch converts inputs to SI, solves for one quantity, stores it in SI on press,
        /// and displays it in the unResultado unit.
        /// </summary>
        public void Calcular()
        {
            // With the prompt still selected, an alert is shown and nothing is computed.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }
            //caculo de pressao
            if (tipo.Valor == "1")
            {
                // Inputs convert toward SI units, and the result converts from Pa toward
                // unResultado, so each factor is looked up by its from and to unit pair.
                double fatorConvPre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Pa" && f.unidadeFinal == unResultado).fatorConversao;
                double fatorConvDen = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unDensidade && f.unidadeFinal == "Kg/m³").fatorConversao;
                double fatorConvGra = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unGravidade && f.unidadeFinal == "m/s²").fatorConversao;
                double fatorConvAlt = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unAltura && f.unidadeFinal == "m").fatorConversao;


                // With factors of 1, density 1000, gravity 9.8 and height 10 give 1000 × 9.8 × 10
                // = 98000 Pa.
                press.pressao = ((press.densidade * fatorConvDen) * (press.gravidade * fatorConvGra)) * (press.altura * fatorConvAlt);
                // press.pressao stays in Pa; only the displayed text is converted, formatted with
                // ten decimals in the current culture's number format.
                resultado = ((double)(press.pressao * fatorConvPre)).ToString("N10");
                visResu = "True";
            }
            //caculo de densidade
            if (tipo.Valor == "2")
            {
                // Gravity and height are the divisors in the density formula, so either being zero
                // stops the calculation; visResu is left unchanged.
                if (press.gravidade == 0 || press.altura == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorConvPre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unPressao && f.unidadeFinal == "Pa").fatorConversao;
                    double fatorConvDen = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Kg/m³" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatorConvGra = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unGravidade && f.unidadeFinal == "m/s²").fatorConversao;
                    double fatorConvAlt = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unAltura && f.unidadeFinal == "m").fatorConversao;


                    // Density = pressure / (gravity × height), all in SI; for example 98000 / (9.8
                    // × 10) = 1000 Kg/m³.
                    press.densidade = (press.pressao * fatorConvPre) / ((press.gravidade * fatorConvGra) * (press.altura * fatorConvAlt));
                    resultado = ((double)(press.densidade * fatorConvDen)).ToString("N10");
                    visResu = "True";
                }
            }
            //caculo da gravidade
            if (tipo.Valor == "3")
            {
                // Density and height are the divisors in this formula, so zero in either blocks
                // it.
                if (press.densidade == 0 || press.altura == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {


                    double fatorConvPre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unPressao && f.unidadeFinal == "Pa").fatorConversao;
                    double fatorConvDen = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unDensidade && f.unidadeFinal == "Kg/m³").fatorConversao;
                    double fatorConvGra = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s²" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatorConvAlt = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unAltura && f.unidadeFinal == "m").fatorConversao;


                    // Gravity = pressure / (density × height); for example 98000 / (1000 × 10) =
                    // 9.8 m/s².
                    press.gravidade = (press.pressao * fatorConvPre) / ((press.densidade * fatorConvDen) * (press.altura * fatorConvAlt));
                    resultado = ((double)(press.gravidade * fatorConvGra)).ToString("N10");
                    visResu = "True";
                }
            }
            //caculo da altura
            if (tipo.Valor == "4")
            {
                // Density and gravity are the divisors when solving for height.
                if (press.densidade == 0 || press.gravidade == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorConvPre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unPressao && f.unidadeFinal == "Pa").fatorConversao;
                    double fatorConvDen = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unDensidade && f.unidadeFinal == "Kg/m³").fatorConversao;
                    double fatorConvGra = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == press.unGravidade && f.unidadeFinal == "m/s²").fatorConversao;
                    double fatorConvAlt = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;


                    // Height = pressure / (density × gravity); for example 98000 / (1000 × 9.8) =
                    // 10 m.
                    press.altura = (press.pressao * fatorConvPre) / ((press.densidade * fatorConvDen) * (press.gravidade * fatorConvGra));
                    resultado = ((double)(press.altura * fatorConvAlt)).ToString("N10");
                    visResu = "True";
                }
            }
            // press ends up as the same object it was before, but each assignment through the
            // setter raises PropertyChanged for "press", so views bound to its fields show the
            // newly solved value.
            var pressTemp = press;
            press = new Pressao();
            press = pressTemp;
        }
    }
}
