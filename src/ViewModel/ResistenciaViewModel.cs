/*
 * Computes resistance, voltage or current from Ohm's law V = R·I, based on the option selected in
 * tipo, for a bound view. The constructor loads the localized option names and fills the voltage,
 * current and resistance unit lists, setting the first entry of each as the model's unit. Calcular
 * takes each input to V, A or Ω with factors from Constantes.fatores, solves for the chosen
 * quantity, and converts it into the unit held in unResultado. Property setters raise
 * PropertyChanged so the bound page stays current.
 */
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    public class ResistenciaViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Model shared with the view; Calcular reads the inputs from it and writes the solved
        /// quantity back into it.
        /// </summary>
        private Resistencia _rest;

        /// <summary>
        /// Backing field for the result unit; stays null until the view sets it, as the constructor
        /// does not set it.
        /// </summary>
        private string _unResultado;
        /// <summary>
        /// Selected calculation; Valor "0" is the prompt entry, "1" resistance, "2" voltage, "3"
        /// current, matching the list order in the constructor.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<string> lstUnResis { get; set; }
        public List<string> lstUnCorre { get; set; }
        public List<string> lstUnTensa { get; set; }
        private List<string> _lstUnResu;
        /// <summary>
        /// The result unit picker's list; it starts with the single entry "Unidade", and assigning
        /// a new list notifies the view.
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
                RaisePropertyChange("lstUnResu");
            }
        }
        /// <summary>
        /// A null value is dropped rather than stored, so the factor lookups in Calcular keep the
        /// last non-null unit.
        /// </summary>
        public string unResultado
        {
            get
            {
                return _unResultado;
            }
            set
            {
                if (value != null)
                {
                    _unResultado = value;
                    RaisePropertyChange("unResultado");
                }
            }
        }

        public Resistencia rest
        {
            get
            {
                return _rest;
            }
            set
            {
                _rest = value;
                RaisePropertyChange("rest");
            }
        }

        private string _visTema;
        /// <summary>
        /// Flags are held as the strings "True" and "False"; in this class visTema, vis1, vis2 and
        /// vis3 are only set by the constructor.
        /// </summary>
        public string visTema
        {
            get
            {
                return _visTema;
            }
            set
            {
                _visTema = value;
                RaisePropertyChange("visTema");
            }
        }

        private string _resultado;
        /// <summary>
        /// Text form of the answer, written by Calcular with "N10": ten decimal places, grouped per
        /// the current culture.
        /// </summary>
        public string resultado
        {
            get { return _resultado; }
            set
            {
                _resultado = value;
                RaisePropertyChange("resultado");
            }
        }
        private string _visResu;
        /// <summary>
        /// Becomes "True" once a branch finishes its calculation; nothing here resets it.
        /// </summary>
        public string visResu
        {
            get
            {
                return _visResu;
            }
            set
            {
                _visResu = value;
                RaisePropertyChange("visResu");
            }
        }

        private string _vis1;
        public string vis1
        {
            get
            {
                return _vis1;
            }
            set
            {
                _vis1 = value;
                RaisePropertyChange("vis1");
            }
        }

        private string _vis2;
        public string vis2
        {
            get
            {
                return _vis2;
            }
            set
            {
                _vis2 = value;
                RaisePropertyChange("vis2");
            }
        }

        private string _vis3;
        public string vis3
        {
            get
            {
                return _vis3;
            }
            set
            {
                _vis3 = value;
                RaisePropertyChange("vis3");
            }
        }

        public ResistenciaViewModel()
        {
            // The ResourceManager reads "CalculadoraFisica.AppResources" from the assembly of
            // TranslateExtension, in the culture CrossMultilingual reports.
            var assembly = typeof(TranslateExtension).GetTypeInfo().Assembly;
            ResourceManager resource = new ResourceManager("CalculadoraFisica.AppResources", assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;
            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes() { Nome = resource.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes() { Nome = resource.GetString("txtResistenciaEle", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes() { Nome = resource.GetString("txtTensao", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes() { Nome = resource.GetString("txtCorrenteEle", ci), Valor = "3" });

            rest = new Resistencia();
            rest.ImageName = "Resistencia.gif";

            // Starts on the prompt entry, so calling Calcular before a choice only shows
            // errorSelecione.
            tipo = lstOpcoes[0];
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnTensa = new List<string>();
            // Each default unit equals the first item of its list, so the model's unit and the
            // picker's list agree.
            rest.unTensao = "V";
            lstUnTensa.Add("V");
            lstUnTensa.Add("mV");
            lstUnTensa.Add("kV");

            lstUnCorre = new List<string>();
            rest.unCorrente = "A";
            lstUnCorre.Add("A");
            lstUnCorre.Add("mA");
            lstUnCorre.Add("kA");

            lstUnResis = new List<string>();
            rest.unResistencia = "Ω";
            lstUnResis.Add("Ω");
            lstUnResis.Add("mΩ");
            lstUnResis.Add("kΩ");

            lstUnResu = new List<string>();
            // A lone "Unidade" entry fills the result picker until another list is assigned.
            lstUnResu.Add("Unidade");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the caller's name when no argument is given; the setters here
        /// pass their names explicitly.
        /// </summary>
        protected void RaisePropertyChange([System.Runtime.CompilerServices.CallerMemberName] string caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// Branches on tipo.Valor; each factor is fatorConversao of the first entry in
        /// Constantes.fatores whose initial and final units match.
        /// </summary>
        public void Calcular()
        {
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }
            if (tipo.Valor == "1")
            {
                // Current divides the voltage in R = V/I, so zero stops the calculation with
                // errorZero; no other branch can match afterwards.
                if (rest.corrente == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }

                else
                {
                    // The result factor runs from Ω to unResultado, while input factors run from
                    // the chosen unit to V or A.
                    double fatResis = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Ω" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatCorre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == rest.unCorrente && f.unidadeFinal == "A").fatorConversao;
                    double fatTensao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == rest.unTensao && f.unidadeFinal == "V").fatorConversao;
                    // R = V/I in base units; e.g. 12 V over 3 A, with factors 1, gives 4 Ω.
                    rest.resistencia = ((rest.tensao * fatTensao) / (rest.corrente * fatCorre));
                    var res = (rest.resistencia * fatResis);
                    resultado = ((double)res).ToString("N10");
                    visResu = "True";
                }
            }
            if (tipo.Valor == "2")
            {

                // No zero check here: voltage is a product, so a zero input just gives 0.
                double fatResis = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == rest.unResistencia && f.unidadeFinal == "Ω").fatorConversao;
                double fatCorre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == rest.unCorrente && f.unidadeFinal == "A").fatorConversao;
                double fatTensao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "V" && f.unidadeFinal == unResultado).fatorConversao;
                // V = R·I; e.g. 4 Ω times 3 A, with factors 1, gives 12 V before conversion to
                // unResultado.
                rest.tensao = ((rest.resistencia * fatResis) * (rest.corrente * fatCorre));
                var res = (rest.tensao * fatTensao);
                resultado = ((double)res).ToString("N10");
                visResu = "True";
            }
            if (tipo.Valor == "3")
            {
                // Resistance divides the voltage in I = V/R, so zero is refused with an alert.
                if (rest.resistencia == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }

                else
                {
                    double fatResis = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == rest.unResistencia && f.unidadeFinal == "Ω").fatorConversao;
                    double fatCorre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "A" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatTensao = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == rest.unTensao && f.unidadeFinal == "V").fatorConversao;
                    // I = V/R; e.g. 12 V over 4 Ω, with factors 1, gives 3 A.
                    rest.corrente = ((rest.tensao * fatTensao) / (rest.resistencia * fatResis));
                    var res = (double)rest.corrente * fatCorre;
                    resultado = res.ToString("N10");
                    visResu = "True";
                }

            }
            // Reassigning rest, even to the same object, raises the "rest" notification, so
            // bindings through rest re-read the value just written.
            Resistencia r = rest;
            rest = new Resistencia();
            rest = r;
        }
    }
}
