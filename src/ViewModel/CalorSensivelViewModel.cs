/*
 * Backs a sensible-heat calculator screen, solving Q = m·c·ΔT for heat, mass, specific heat or
 * temperature variation, whichever the user picks in tipo. The constructor builds the localized
 * option list and the unit lists, and sets each unit on cSen to the first entry of its list.
 * Properties with backing fields raise PropertyChanged through RaisePropertyChange so bound views
 * refresh. Calcular converts the inputs with factors from Constantes.fatores, writes the solved
 * value back onto cSen, formats it into resultado in the chosen unit, and then reassigns cSen to
 * force a refresh.
 */
using System.ComponentModel;
using CalculadoraFisica.Models;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CalculadoraFisica.Helpers;
using System.Linq;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace CalculadoraFisica.ViewModel
{
    public class CalorSensivelViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the calculation inputs and the solved value; Calcular overwrites the one field
        /// selected by tipo.
        /// </summary>
        private CalorSensivel _cSen;
        /// <summary>
        /// Result unit name, used in Calcular for the lookup that goes from the base unit to this
        /// unit.
        /// </summary>
        private string _unResultado;
        private List<string> _lstUnResu;

        /// <summary>
        /// Current choice; Calcular branches on its Valor string, "0" to "4", which follows the
        /// order in which lstOpcoes is filled.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<string> lstUnCalo { get; set; }
        public List<string> lstUnMass { get; set; }
        public List<string> lstUnEpec { get; set; }
        public List<string> lstUnTemp { get; set; }

        private string _visResu;
        private string _visTema;
        public CalorSensivelViewModel()
        {
            // Localized labels come from the AppResources set in the assembly that contains
            // TranslateExtension, read for the multilingual plugin's current culture.
            ResourceManager resourceManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = Plugin.Multilingual.CrossMultilingual.Current.CurrentCultureInfo;
            lstOpcoes = new List<Opcoes>();
            // Entry "0" is a prompt, not a calculation; Calcular shows an error if it is still
            // selected.
            lstOpcoes.Add(new Opcoes() { Nome = resourceManager.GetString("txtSelecioneCalc", ci), Valor = "0"});
            lstOpcoes.Add(new Opcoes() { Nome = resourceManager.GetString("txtCalor", ci), Valor = "1"});
            lstOpcoes.Add(new Opcoes() { Nome = resourceManager.GetString("txtMassa", ci), Valor = "2"});
            lstOpcoes.Add(new Opcoes() { Nome = resourceManager.GetString("txtCalorEspecifico", ci), Valor = "3"});
            lstOpcoes.Add(new Opcoes() { Nome = resourceManager.GetString("txtTemperaturaVari", ci), Valor = "4"});
            cSen = new CalorSensivel();
            cSen.ImageName = "CalSensivel.gif";
            // Starts on the prompt entry, so nothing is computed until the user chooses a
            // calculation.
            tipo = lstOpcoes[0];
            // Visibility flags are the strings "True" and "False"; the result area starts hidden
            // and Calcular sets visResu to "True" after a successful calculation.
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";
            lstUnCalo = new List<string>();
            // Each default unit on cSen equals the first entry of its list, so the pickers and the
            // model agree at start.
            cSen.unCalor = "J";
            lstUnCalo.Add("J");
            lstUnCalo.Add("cal");
            lstUnCalo.Add("KJ");
            lstUnCalo.Add("Kcal");
            lstUnMass = new List<string>();
            cSen.unMassa = "Kg";
            lstUnMass.Add("Kg");
            lstUnMass.Add("g");
            lstUnMass.Add("mg");
            lstUnEpec = new List<string>();
            cSen.unCalorEspec = "J/Kg.K";
            lstUnEpec.Add("J/Kg.K");
            lstUnEpec.Add("cal/g.ºC");
            lstUnEpec.Add("J/Kg.ºC");
            lstUnEpec.Add("J/g.ºC");
            lstUnTemp = new List<string>();
            cSen.unTemperatura = "K";
            lstUnTemp.Add("K");
            lstUnTemp.Add("ºC");
            // Starts with one placeholder entry; the property setter raises PropertyChanged, so a
            // replacement list reaches the view.
            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");
        }
        public string unResultado
        {
            get { return _unResultado; }
            set
            {
                // Null assignments are dropped and raise no notification, so the previous unit
                // stays in use.
                if (value != null)
                {
                    _unResultado = value;
                    RaisePropertyChange();
                }
            }
        }
        public List<string> lstUnResu
        {
            get { return _lstUnResu; }
            set
            {
                _lstUnResu = value;
                RaisePropertyChange();
            }
        }
        public CalorSensivel cSen
        {
            get { return _cSen; }
            set
            {
                _cSen = value;
                RaisePropertyChange();
            }
        }
        public string visTema
        {
            get { return _visTema; }
            set
            {
                _visTema = value;
                RaisePropertyChange();
            }
        }
        private string _resultado;
        public string resultado
        {
            get { return _resultado; }
            set
            {
                _resultado = value;
                RaisePropertyChange();
            }
        }
        public string visResu
        {
            get { return _visResu; }
            set
            {
                _visResu = value;
                RaisePropertyChange();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills caller with the calling property's name, so setters pass no
        /// argument; nothing happens when there are no subscribers.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName]string caller = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(caller));
        }

        private string _vis1;
        private string _vis2;
        private string _vis3;
        private string _vis4;
        public string vis1 {
            get { return _vis1; }
            set {
                _vis1 = value;
                RaisePropertyChange();
            }
        }
        public string vis2
        {
            get { return _vis2; }
            set
            {
                _vis2 = value;
                RaisePropertyChange();
            }
        }
        public string vis3
        {
            get { return _vis3; }
            set
            {
                _vis3 = value;
                RaisePropertyChange();
            }
        }
        public string vis4
        {
            get { return _vis4; }
            set
            {
                _vis4 = value;
                RaisePropertyChange();
            }
        }

        /// <summary>
        /// The branches exclude each other by tipo.Valor. Each one converts the inputs to base
        /// units (J, Kg, J/Kg.K, K) with factors looked up by unidadeInicial and unidadeFinal
        /// pairs, solves for the unknown in base units and stores it on cSen. Only the displayed
        /// resultado is converted to unResultado.
        /// </summary>
        public void Calcular()
        {
            // Returns before any lookup while the prompt entry is selected, so neither the result
            // nor the final refresh happens.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }
            if (tipo.Valor == "1")
            {
                // Lookup direction matters: inputs go from their own unit to the base unit, while
                // the result goes from the base unit J to unResultado.
                double fatorConv = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J" && f.unidadeFinal == unResultado).fatorConversao;
                double fatorConvM = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                double fatorConvCalEsp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unCalorEspec && f.unidadeFinal == "J/Kg.K").fatorConversao;
                double fatorConvTempr = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unTemperatura && f.unidadeFinal == "K").fatorConversao;
                // The temperature factor is added to the temperature, while the other factors
                // multiply. Example with factors 1 and offset 0: massa 2, calorEspecifico 4 and
                // temperatura 10 give calor 80 J.
                cSen.calor = cSen.massa * fatorConvM * (cSen.calorEspecifico * fatorConvCalEsp) * (cSen.temperatura + fatorConvTempr);
                // The stored calor stays in J and only the text is scaled; N10 formats it with ten
                // decimals and group separators for the current culture.
                resultado = ((double)cSen.calor*fatorConv).ToString("N10");
                visResu = "True";
            }
            if (tipo.Valor == "2")
            {
                // Only the raw inputs are checked for zero before dividing. On failure an alert is
                // shown and the method falls through to the final refresh with resultado
                // unchanged.
                if(cSen.calorEspecifico == 0 || cSen.temperatura == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorConv = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unCalor && f.unidadeFinal == "J").fatorConversao;
                    double fatorConvM = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Kg" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatorConvCalEsp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unCalorEspec && f.unidadeFinal == "J/Kg.K").fatorConversao;
                    double fatorConvTempr = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unTemperatura && f.unidadeFinal == "K").fatorConversao;
                    // m = Q / (c·ΔT) in base units; for example, calor 80, calorEspecifico 4 and
                    // temperatura 10, with factors 1 and offset 0, give massa 2 Kg.
                    cSen.massa = cSen.calor * fatorConv / (cSen.calorEspecifico * fatorConvCalEsp * (cSen.temperatura + fatorConvTempr));
                    // The Kg value is scaled to unResultado only for display.
                    resultado = ((double)cSen.massa * fatorConvM).ToString("N10");
                    visResu = "True";
                }
            }
            if (tipo.Valor == "3")
            {
                // Mass and temperature are the divisors here, so those two raw inputs are checked
                // for zero.
                if (cSen.massa == 0 || cSen.temperatura == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorConv = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unCalor && f.unidadeFinal == "J").fatorConversao;
                    double fatorConvM = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                    double fatorConvCalEsp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J/Kg.K" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatorConvTempr = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unTemperatura && f.unidadeFinal == "K").fatorConversao;
                    // c = Q / (m·ΔT) in J/Kg.K; for example, calor 80, massa 2 and temperatura 10,
                    // with unit factors, give 4.
                    cSen.calorEspecifico = cSen.calor * fatorConv / (cSen.massa * fatorConvM * (cSen.temperatura + fatorConvTempr));
                    resultado = ((double)cSen.calorEspecifico * fatorConvCalEsp).ToString("N10");
                    visResu = "True";
                }
            }
            if (tipo.Valor == "4")
            {
                // Mass and specific heat are the divisors for the temperature branch, so those two
                // are checked.
                if(cSen.massa == 0 || cSen.calorEspecifico == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorConv = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unCalor && f.unidadeFinal == "J").fatorConversao;
                    double fatorConvM = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                    double fatorConvCalEsp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cSen.unCalorEspec && f.unidadeFinal == "J/Kg.K").fatorConversao;
                    double fatorConvTempr = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "K" && f.unidadeFinal == unResultado).fatorConversao;
                    // ΔT = Q / (c·m) in K, stored on cSen without any offset.
                    cSen.temperatura = cSen.calor * fatorConv / (cSen.calorEspecifico * fatorConvCalEsp * (cSen.massa * fatorConvM));
                    // For display, the factor from K to unResultado is added rather than
                    // multiplied, as with the temperature input.
                    resultado = ((double)(cSen.temperatura + fatorConvTempr)).ToString("N10");
                    visResu = "True";
                }
            }
            //para atualizar os valores e imagem
            CalorSensivel cSenTemp = cSen;
            // Each of the two assignments raises PropertyChanged for cSen, so bindings reread the
            // fields Calcular changed and the image; the temporary new instance is then discarded.
            cSen = new CalorSensivel();
            cSen = cSenTemp;
        }
    }
}
