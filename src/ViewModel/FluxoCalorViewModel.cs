/*
 * Backs a heat-flow calculator screen built on Φ = Q / Δt. The constructor loads localized option
 * names and unit lists and hides the result and option areas by setting their flags to "False".
 * Calcular uses tipo to decide whether flow, heat or time is solved. It converts the inputs to J,
 * J/s and s via Constantes.fatores, converts the answer to unResultado, and stores it in fCal. The
 * answer is also shown as text in resultado, with visResu set to "True". tipo and unResultado must
 * be chosen before Calcular runs.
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
    public class FluxoCalorViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChange([CallerMemberName] string caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// Model holding heat, flow, time, their units and the image name; Calcular reads inputs
        /// from it and overwrites the one quantity it solves.
        /// </summary>
        private FluxoCalor _fCal;

        private string _unResultado;
        private List<string> _lstUnResu;

        /// <summary>
        /// Visibility flags are strings that the view reads as "True" or "False"; all of them start
        /// at "False".
        /// </summary>
        private string _visResu;
        private string _visTema;
        private string _resultado;

        private string _vis1;
        private string _vis2;
        private string _vis3;

        public FluxoCalor fCal
        {
            get { return _fCal; }
            set
            {
                _fCal = value;
                RaisePropertyChange("fCal");
            }
        }

        /// <summary>
        /// The chosen calculation; its Valor, "0" to "3", selects the branch in Calcular, and
        /// assigning it raises no notification.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }

        public List<string> lstUnCalor { get; set; }
        public List<string> lstUnFluxo { get; set; }
        public List<string> lstUnTempo { get; set; }

        /// <summary>
        /// Null writes are dropped, so a chosen result unit is kept. Until one is chosen the value
        /// is null, and no factor matches it.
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
        /// Begins with only the "Unidade" placeholder; the notifying setter allows the whole list
        /// to be swapped.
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

        public FluxoCalorViewModel()
        {
            // Option names are read from CalculadoraFisica.AppResources, found through the
            // assembly of TranslateExtension, for the culture from CrossMultilingual.
            ResourceManager rm = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            var ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            // The Valor keys match the branches in Calcular; "0" is the prompt and triggers the
            // selection error there.
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtFluxoCalor", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtCalor", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtTempoVari", ci), Valor = "3" });

            fCal = new FluxoCalor();
            fCal.ImageName = "calFluxo.gif";

            tipo = lstOpcoes[0];
            visResu = "False";
            visTema = "False";

            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnCalor = new List<string>();
            // Each default unit equals the first entry of its list, so the model and the pickers
            // agree at start.
            fCal.unCalor = "J";
            lstUnCalor.Add("J");
            lstUnCalor.Add("cal");
            lstUnCalor.Add("KJ");
            lstUnCalor.Add("Kcal");
   
            lstUnFluxo = new List<string>();
            fCal.unFluxo = "J/s";
            lstUnFluxo.Add("J/s");
            lstUnFluxo.Add("cal/s");
            lstUnFluxo.Add("cal/min");
            lstUnFluxo.Add("Kcal/s");
            lstUnFluxo.Add("Kcal/h");

            lstUnTempo = new List<string>();
            fCal.unTempo = "s";
            lstUnTempo.Add("s");
            lstUnTempo.Add("h");
            lstUnTempo.Add("min");

            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");
        }

        public void Calcular()
        {
            // An alert is shown when no quantity is chosen, and the method stops before any
            // lookup. The alert task is not awaited.
            if (tipo.Valor == "0")
            {
                App.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            if (tipo.Valor == "1")
            {
                // Flow divides by the entered time, so zero is refused; the test uses the raw
                // number, before the unit factor.
                if (fCal.tempo == 0) { App.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK"); }
                else
                {
                    double fatInic = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J/s" && f.unidadeFinal == unResultado).fatorConversao;

                    double fatCalor = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fCal.unCalor && f.unidadeFinal == "J").fatorConversao;
                    double fatTempo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fCal.unTempo && f.unidadeFinal == "s").fatorConversao;

                    // Heat in J over time in s gives J/s. For example, calor 600 in J over tempo 2
                    // in min, with a min-to-s factor of 60, gives 600 / 120 = 5 J/s before
                    // fatInic.
                    fCal.fluxo = (fCal.calor * fatCalor) / (fCal.tempo * fatTempo);

                    // The result is nullable, so .Value is taken before N10 formats it to ten
                    // decimals in the current culture.
                    resultado = (fCal.fluxo * fatInic).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "2")
            {
                double fatFluxo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fCal.unFluxo && f.unidadeFinal == "J/s").fatorConversao;

                double fatInic = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J" && f.unidadeFinal == unResultado).fatorConversao;

                double fatTempo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fCal.unTempo && f.unidadeFinal == "s").fatorConversao;

                // Heat is flow times time with no divisor, so this branch has no zero check; the
                // product is in J before conversion.
                fCal.calor = (fCal.fluxo * fatFluxo) * (fCal.tempo * fatTempo);

                resultado = (fCal.calor * fatInic).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "3")
            {
                // Solves time as heat over flow, so an entered flow of zero is refused.
                if (fCal.fluxo == 0) { App.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK"); }
                else
                {
                    double fatFluxo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fCal.unFluxo && f.unidadeFinal == "J/s").fatorConversao;

                    double fatCalor = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fCal.unCalor && f.unidadeFinal == "J").fatorConversao;

                    double fatInic = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "s" && f.unidadeFinal == unResultado).fatorConversao;

                    // J divided by J/s leaves seconds, which fatInic then converts to the chosen
                    // time unit.
                    fCal.tempo = (fCal.calor * fatCalor) / (fCal.fluxo * fatFluxo);

                    resultado = (fCal.tempo * fatInic).Value.ToString("N10");
                    visResu = "True";
                }
            }
            // Reassigning fCal to a new object and then back fires the fCal change twice, so
            // bindings through fCal re-read the solved value. This also runs after a zero alert.
            FluxoCalor fCalTemp = fCal;
            fCal = new FluxoCalor();
            fCal = fCalTemp;
        }
    }

}
