/*
 * Backs a thermal-capacity calculator screen built on C = m·c. The constructor loads localized
 * option names and unit lists, and it sets every visibility flag to "False". Calcular uses tipo to
 * choose whether capacity, mass or specific heat is solved. It converts each input to J/K, Kg or
 * J/Kg.K through Constantes.fatores, then converts the answer into unResultado. The answer is
 * written back into cTerm and also shown as text in resultado. tipo and unResultado must be chosen
 * before Calcular runs, since both drive its factor lookups.
 */
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    public class CapacidadeTermicaViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills caller with the calling member's name when it is omitted; the
        /// setters below pass their names explicitly.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] string caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// Model holding the three quantities, their chosen units and the image name; Calcular
        /// reads its inputs from it and writes the solved quantity back into it.
        /// </summary>
        private CapacidadeTermica _cTerm;

        private string _unResultado;
        private List<string> _lstUnResu;

        /// <summary>
        /// Visibility flags are held as the strings "True" and "False" rather than bool; the
        /// constructor starts every one of them at "False".
        /// </summary>
        private string _visResu;
        private string _visTema;
        private string _resultado;

        private string _vis1;
        private string _vis2;
        private string _vis3;

        public CapacidadeTermica cTerm
        {
            get { return _cTerm; }
            set
            {
                _cTerm = value;
                RaisePropertyChange("cTerm");
            }
        }

        /// <summary>
        /// The selected calculation; its Valor, "0" to "3", picks the branch in Calcular. Setting
        /// it raises no change notification.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }

        public List<string> lstUnCpac { get; set; }
        public List<string> lstUnMass { get; set; }
        public List<string> lstUnEpec { get; set; }

        /// <summary>
        /// A null assignment is ignored, so a chosen result unit survives a null write. Before any
        /// choice it is still null, and the fatInic lookups in Calcular then search for a null
        /// target unit.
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

        /// <summary>
        /// Starts with only the "Unidade" entry; the notifying setter lets the whole list of result
        /// units be replaced.
        /// </summary>
        public List<string> lstUnResu
        {
            get { return _lstUnResu; }
            set
            {
                _lstUnResu = value;
                RaisePropertyChange("lstUnResu");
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

        public CapacidadeTermicaViewModel()
        {
            // Option names come from the CalculadoraFisica.AppResources resource in the assembly
            // that holds TranslateExtension, and they are looked up for the culture that
            // CrossMultilingual reports.
            ResourceManager rm = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            var ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            // Valor is the key that Calcular switches on; entry "0" is only a prompt and is
            // rejected there.
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtCapacidadeTerm", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtMassa", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtCalorEspecifico", ci), Valor = "3" });

            cTerm = new CapacidadeTermica();
            cTerm.ImageName = "CapTermica.gif";

            tipo = lstOpcoes[0];
            visResu = "False";
            visTema = "False";

            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnCpac = new List<string>();
            // Each default unit set on cTerm equals the first entry of its list, so the pickers
            // and the model start out in agreement.
            cTerm.unCapacidadeTerm = "J/K";
            lstUnCpac.Add("J/K");
            lstUnCpac.Add("J/ºC");
            lstUnCpac.Add("Kcal/ºC");
            lstUnCpac.Add("cal/ºC");
 
            lstUnMass = new List<string>();
            cTerm.unMassa = "Kg";
            lstUnMass.Add("Kg");
            lstUnMass.Add("g");
            lstUnMass.Add("mg");

            lstUnEpec = new List<string>();
            cTerm.unCalorEspec = "J/Kg.K";
            lstUnEpec.Add("J/Kg.K");
            lstUnEpec.Add("cal/g.ºC");
            lstUnEpec.Add("J/Kg.ºC");
            lstUnEpec.Add("J/g.ºC");

            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");
        }

        public void Calcular()
        {
            // With no quantity chosen, Calcular shows an alert and leaves before any lookup.
            // DisplayAlert is not awaited, so the method returns while the dialog is still
            // showing.
            if (tipo.Valor == "0")
            {
                App.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            if (tipo.Valor == "1")
            {
                // Factors are found by exact string match on both source and target unit. The
                // inputs go to the base units Kg and J/Kg.K, and fatInic carries the J/K result
                // into the chosen unit.
                double fatInic = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J/K" && f.unidadeFinal == unResultado).fatorConversao;
                double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cTerm.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                double fatCespe = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cTerm.unCalorEspec && f.unidadeFinal == "J/Kg.K").fatorConversao;

                // Computes C = m·c in base units. For example, massa 500 in g with a factor of
                // 0.001, and calorEspecifico 1 in cal/g.ºC with a factor of 4186, gives 0.5 · 4186
                // = 2093 J/K.
                cTerm.capacidade = (cTerm.massa * fatMass) * (cTerm.calorEspecifico * fatCespe);

                // The product is a nullable value, so .Value is read before formatting. N10 gives
                // ten decimals using the current culture's separators.
                resultado = (cTerm.capacidade * fatInic).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "2")
            {
                // Solves m = C / c, which divides by the entered specific heat, so zero is
                // rejected before its unit factor is applied. After the alert, control still
                // reaches the refresh at the end.
                if (cTerm.calorEspecifico == 0) { App.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK"); }
                else
                {
                    double fatCap = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cTerm.unCapacidadeTerm && f.unidadeFinal == "J/K").fatorConversao;
                    double fatInic = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Kg" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatCespe = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cTerm.unCalorEspec && f.unidadeFinal == "J/Kg.K").fatorConversao;

                    // Capacity is taken to J/K and specific heat to J/Kg.K, so the quotient is in
                    // Kg before fatInic converts it.
                    cTerm.massa = (cTerm.capacidade * fatCap) / (cTerm.calorEspecifico * fatCespe);

                    resultado = (cTerm.massa * fatInic).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "3")
            {
                // Solves c = C / m, so an entered mass of zero is rejected here.
                if (cTerm.massa == 0) { App.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK"); }
                else
                {
                    double fatCap = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cTerm.unCapacidadeTerm && f.unidadeFinal == "J/K").fatorConversao;
                    double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cTerm.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                    double fatInic = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J/Kg.K" && f.unidadeFinal == unResultado).fatorConversao;

                    // The quotient comes out in J/Kg.K, and fatInic converts it to the chosen
                    // unit.
                    cTerm.calorEspecifico = (cTerm.capacidade * fatCap) / (cTerm.massa * fatMass);

                    resultado = (cTerm.calorEspecifico * fatInic).Value.ToString("N10");
                    visResu = "True";
                }
            }
            // Setting cTerm to a new object and then back raises the cTerm change twice. This
            // makes bindings through cTerm re-read its members, so the quantity solved above
            // appears in its field. It also runs after the zero alerts.
            CapacidadeTermica cTTemp = cTerm;
            cTerm = new CapacidadeTermica();
            cTerm = cTTemp;
        }
    }

}
