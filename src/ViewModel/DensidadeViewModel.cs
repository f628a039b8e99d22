/*
 * Holds the state and logic behind a density calculator page that solves for density, mass or
 * volume. The constructor loads localized calculation options, fills the unit lists, picks default
 * units and hides the result. Calcular chooses a formula from the selected option, converts the
 * inputs to Kg, m³ and Kg/m³ using factors from Constantes.fatores, and converts the answer into
 * unResultado. Every property setter raises PropertyChanged so bound views refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using CalculadoraFisica.Models;
using CalculadoraFisica.Helpers;
using System.Resources;
using System.Globalization;
using Plugin.Multilingual;

namespace CalculadoraFisica.ViewModel
{
    public class DensidadeViewModel : INotifyPropertyChanged
    {
        private Densidade _dens;
        private String _unResultado;
        private List<String> _lstUnResu;
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnDens { get; set; }
        public List<String> lstUnMass { get; set; }
        public List<String> lstUnVolu { get; set; }

        public DensidadeViewModel()
        {
            // Option names are read from the AppResources resources in the assembly that holds
            // TranslateExtension, using the culture reported by CrossMultilingual.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            // The Valor strings "0" to "3" are the keys Calcular branches on, so their order and
            // values must stay in step with it.
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtDensidade", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtMassa", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtVolume", ci), Valor = "3" });

            dens = new Densidade();
            dens.ImageName = "densidade.gif";
            // Starts on the "select" entry, which Calcular rejects until the user picks a real
            // calculation.
            tipo = lstOpcoes[0];

            // Visibility flags are kept as the strings "True" and "False", not as booleans.
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnDens = new List<String>();
            dens.unDensidade = "Kg/m³";
            lstUnDens.Add("Kg/m³"); lstUnDens.Add("g/cm³"); lstUnDens.Add("g/l"); lstUnDens.Add("g/m³");

            lstUnMass = new List<String>();
            dens.unMassa = "Kg";
            lstUnMass.Add("Kg"); lstUnMass.Add("g"); lstUnMass.Add("mg");

            lstUnVolu = new List<String>();
            dens.unVolume = "m³";
            lstUnVolu.Add("m³"); lstUnVolu.Add("cm³"); lstUnVolu.Add("l");

            // The result unit list starts with the single entry "Unidade".
            lstUnResu = new List<String>();
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// Null assignments are ignored without raising a notification, so the last chosen result
        /// unit is kept.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public Densidade dens { get { return _dens; }set { _dens = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so the setters pass no argument.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] String caller = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        public void Calcular()
        {
            #region Verficação inicial
            // The "select" option stops here with an alert, so nothing is computed or shown.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }
            #endregion

            if (tipo.Valor == "1")//densidade
            {
                // Guards the division below; after the alert, control still falls through to the
                // refresh at the end.
                if (dens.volume == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    // The density is first computed in Kg/m³, so this factor converts out of Kg/m³
                    // into the chosen result unit. The mass and volume factors convert the inputs
                    // into Kg and m³. With factors of 0.001 for g to Kg and 0.000001 for cm³ to
                    // m³, 500 g over 250 cm³ gives 0.5 / 0.00025 = 2000 Kg/m³.
                    Double fatDens = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Kg/m³" && f.unidadeFinal == unResultado).fatorConversao;
                    Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == dens.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                    Double fatVolu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == dens.unVolume && f.unidadeFinal == "m³").fatorConversao;
                    dens.densidade = (dens.massa * fatMass) / (dens.volume * fatVolu);
                    Double? resu = (dens.densidade * fatDens);
                    // "N10" formats with ten decimal places and group separators in the current
                    // thread's culture.
                    resultado = resu.Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Mass only multiplies, so no zero check is needed.
            if (tipo.Valor == "2")//massa
            {
                Double fatDens = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == dens.unDensidade && f.unidadeFinal == "Kg/m³").fatorConversao;
                Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Kg" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatVolu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == dens.unVolume && f.unidadeFinal == "m³").fatorConversao;
                dens.massa = (dens.densidade * fatDens) * (dens.volume * fatVolu);
                Double? resu = (dens.massa * fatMass);
                resultado = resu.Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "3")//volume
            {
                // The density is the divisor here, so zero is rejected, like volume in the density
                // branch.
                if (dens.densidade == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatDens = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == dens.unDensidade && f.unidadeFinal == "Kg/m³").fatorConversao;
                    Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == dens.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                    // The volume is computed in m³, so this factor converts from m³ into the
                    // chosen result unit.
                    Double fatVolu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m³" && f.unidadeFinal == unResultado).fatorConversao;
                    dens.volume = (dens.massa * fatMass) / (dens.densidade * fatDens);
                    Double? resu = (dens.volume * fatVolu);
                    resultado = resu.Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Each assignment to dens raises PropertyChanged for "dens". The second assignment
            // puts the same object back, so bindings on dens are re-read and show the value just
            // stored in it.
            Densidade dns = dens;
            dens = new Densidade();
            dens = dns;
        }
    }
}
