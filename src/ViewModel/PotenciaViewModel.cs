/*
 * Computes one of three quantities of the relation P = R·I² for a bound view: electric power,
 * resistance or current, chosen through the option in tipo. The constructor fills the option list
 * from localized resources and sets up the unit lists, with the first entry of each as the model's
 * default unit. Calcular converts each input to W, A or Ω with factors from Constantes.fatores,
 * applies the formula, then converts the answer into the unit in unResultado. Every change goes
 * out through PropertyChanged so bound controls refresh.
 */
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    public class PotenciaViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Single model shared with the view: Calcular reads the inputs from it and writes the
        /// computed quantity back into it.
        /// </summary>
        private Potencia _pot;
        /// <summary>
        /// Selected calculation; Calcular branches on its Valor, "0" to "3", and the constructor
        /// points it at the placeholder lstOpcoes[0].
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        /// <summary>
        /// Unit choices for each input; the constructor also assigns the first entry of each list
        /// as the model's current unit.
        /// </summary>
        public List<string> lstUnPoten { get; set; }
        public List<string> lstUnCorre { get; set; }
        public List<string> lstUnResis { get; set; }

        private string _unResultado;
        /// <summary>
        /// Target unit for the result, used as the final unit of the conversion factor in Calcular;
        /// a null value is ignored, so the last chosen unit stays in place.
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

        private List<string> _lstUnResu;
        /// <summary>
        /// Unit list for the result picker; the constructor seeds it with just "Unidade", and the
        /// setter notifies so replacing the whole list refreshes bindings.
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

        public Potencia pot
        {
            get
            {
                return _pot;
            }
            set
            {
                _pot = value;
                RaisePropertyChange("pot");
            }
        }

        private string _visTema;
        /// <summary>
        /// Visibility flags here are the strings "True" and "False", not bools; within this class
        /// visTema, vis1, vis2 and vis3 are set only by the constructor.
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
        /// Computed value as text, formatted by Calcular with "N10": ten decimals and group
        /// separators of the current culture.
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
        /// Set to "True" after a completed calculation; Calcular never sets it back to "False".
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

        public PotenciaViewModel()
        {
            // Resources are read from the assembly that holds TranslateExtension, so the option
            // names come from the same localized strings as the rest of the UI.
            var assembly = typeof(TranslateExtension).GetTypeInfo().Assembly;
            ResourceManager resource = new ResourceManager("CalculadoraFisica.AppResources", assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;
            lstOpcoes = new List<Opcoes>();
            // Valor "0" is a prompt entry, not a calculation: choosing it makes Calcular show
            // errorSelecione and stop.
            lstOpcoes.Add(new Opcoes() { Nome = resource.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes() { Nome = resource.GetString("txtPotencia", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes() { Nome = resource.GetString("txtResistenciaEle", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes() { Nome = resource.GetString("txtCorrenteEle", ci), Valor = "3" });

            pot = new Potencia();
            // Image shown with the formula; it is set on the model, so it travels with pot.
            pot.ImageName = "Potencia.gif";

            tipo = lstOpcoes[0];
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnPoten = new List<string>();
            pot.unPotencia = "W";
            lstUnPoten.Add("W");
            lstUnPoten.Add("kW");

            lstUnCorre = new List<string>();
            pot.unCorrente = "A";
            lstUnCorre.Add("A");
            lstUnCorre.Add("mA");
            lstUnCorre.Add("kA");

            lstUnResis = new List<string>();
            pot.unResistencia = "Ω";
            lstUnResis.Add("Ω");
            lstUnResis.Add("mΩ");
            lstUnResis.Add("kΩ");

            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChange([CallerMemberName] string caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// The branch is picked from tipo.Valor; each branch looks up factors by (initial unit,
        /// final unit) pairs, taking fatorConversao of the first matching entry in
        /// Constantes.fatores.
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
                // Inputs go to base units (unit → A, unit → Ω), while the result goes from the
                // base unit to unResultado, so the pairs are built in opposite directions.
                double fatPoten = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "W" && f.unidadeFinal == unResultado).fatorConversao;
                double fatCorre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == pot.unCorrente && f.unidadeFinal == "A").fatorConversao;
                double fatResis = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == pot.unResistencia && f.unidadeFinal == "Ω").fatorConversao;
                // P = R·I² in base units; e.g. 2 Ω and 3 A, with both factors 1, give 2 · 3² = 18
                // W before conversion to the result unit.
                pot.potencia = (pot.resistencia * fatResis) * Math.Pow((double)(pot.corrente * fatCorre), 2);
                var res = (pot.potencia * fatPoten);
                resultado = ((double)res).ToString("N10");
                visResu = "True";
            }
            if (tipo.Valor == "2")
            {
                // Current is the divisor in R = P/I², so zero is rejected with an alert; because
                // tipo.Valor matches one branch only, no calculation runs afterwards.
                if (pot.corrente == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatPot = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == pot.unPotencia && f.unidadeFinal == "W").fatorConversao;
                    double fatCorre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == pot.unCorrente && f.unidadeFinal == "A").fatorConversao;
                    double fatRes = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Ω" && f.unidadeFinal == unResultado).fatorConversao;
                    // R = P/I²; e.g. 18 W at 3 A, with factors 1, gives 18 / 9 = 2 Ω.
                    pot.resistencia = (pot.potencia * fatPot) / Math.Pow((double)(pot.corrente * fatCorre), 2);
                    var res = (pot.resistencia * fatRes);
                    resultado = ((double)res).ToString("N10");
                    visResu = "True";
                }
            }
            if (tipo.Valor == "3")
            {
                // Resistance is the divisor in P/R, so zero is rejected before the square root.
                if (pot.resistencia == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatPoten = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == pot.unPotencia && f.unidadeFinal == "W").fatorConversao;
                    double fatCorre = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "A" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatResis = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == pot.unResistencia && f.unidadeFinal == "Ω").fatorConversao;
                    // I = √(P/R); e.g. 18 W over 2 Ω gives √9 = 3 A. A negative ratio makes
                    // Math.Sqrt return NaN, which is then shown as the result.
                    pot.corrente = Math.Sqrt((double)((pot.potencia * fatPoten) / (pot.resistencia * fatResis)));
                    var res = (pot.corrente * fatCorre);
                    resultado = ((double)res).ToString("N10");
                    visResu = "True";
                }
            }
            // Assigning pot, even back to the same object, raises the "pot" notification, so views
            // bound through pot read the newly computed field.
            Potencia p = pot;
            pot = new Potencia();
            pot = p;
        }

    }
}
