/*
 * Backs a form built on Newton's second law, F = m·a. The user picks whether to solve for force,
 * mass or acceleration and enters the other two with their units. Calcular converts the inputs to
 * N, Kg and m/s² using factor pairs from Constantes.fatores and solves in those units. It writes
 * the answer into the shared Forca model in base units and converts it into unResultado for the
 * displayed string. tipo and unResultado should be set before calling Calcular.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    /// <summary>
    /// Newton's second law, F = m·a, solved for the quantity chosen in tipo.
    /// </summary>
    public class ForcaViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Model holding force, mass, acceleration, their unit names and the image name; the solved
        /// quantity is written back here in base units.
        /// </summary>
        private Forca _forca;
        /// <summary>
        /// Unit the answer is converted into from N, Kg or m/s².
        /// </summary>
        private String _unResultado;
        /// <summary>
        /// Choices for the answer unit; starts with the single entry "Unidade".
        /// </summary>
        private List<String> _lstUnResu;
        /// <summary>
        /// Visibility flags stored as "True" or "False"; Calcular only sets visResu to "True" after
        /// an answer.
        /// </summary>
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        /// <summary>
        /// Selected option; its Valor, "0" to "3", chooses the Calcular branch, and "0" is the
        /// prompt.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnForc { get; set; }
        public List<String> lstUnMass { get; set; }
        public List<String> lstUnAcel { get; set; }

        public ForcaViewModel()
        {
            // Localized option names come from the AppResources set in the assembly holding
            // TranslateExtension, using CrossMultilingual's current culture.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            // Valor values must match the branch tests in Calcular; tipo starts on the prompt at
            // index 0.
            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtForca", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtMassa", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtAceleracao", ci), Valor = "3" });

            forca = new Forca();
            forca.ImageName = "2LeiNewton.gif";
            tipo = lstOpcoes[0];

            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnForc = new List<String>();
            // Each unit defaults to the first entry of its list, so the input lookups have a unit
            // before the user picks one.
            forca.unForca = "N";
            lstUnForc.Add("N"); lstUnForc.Add("Kgf"); lstUnForc.Add("kN");

            lstUnMass = new List<String>();
            forca.unMassa = "Kg";
            lstUnMass.Add("Kg"); lstUnMass.Add("g"); lstUnMass.Add("mg");

            lstUnAcel = new List<String>();
            forca.unAceleracao = "m/s²";
            lstUnAcel.Add("m/s²"); lstUnAcel.Add("Km/s²"); lstUnAcel.Add("Km/h²");

            lstUnResu = new List<String>();
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// Null assignments are ignored and the previous unit is kept.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public Forca forca { get { return _forca; } set { _forca = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName passes the calling property's name, so setters notify under their own
        /// names.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] String caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        public void Calcular()
        {
            // The prompt option shows an unawaited alert and returns without computing.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            // Force is a product, so no zero check is needed; massa 2 and aceleracao 3 with
            // factors of 1 give 6.
            if (tipo.Valor == "1")//força
            {
                Double fatForc = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "N" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                // Mass and acceleration are each converted to Kg and m/s² before multiplying, so
                // the product is in newtons.
                forca.forca = (forca.massa * fatMass) * (forca.aceleracao * fatAcel);
                resultado = (forca.forca * fatForc).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "2")//massa
            {
                // m = F / a divides by the acceleration, so zero is rejected instead of giving
                // infinity.
                if (forca.aceleracao == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatForc = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unForca && f.unidadeFinal == "N").fatorConversao;
                    Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Kg" && f.unidadeFinal == unResultado).fatorConversao;
                    Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unAceleracao && f.unidadeFinal == "m/s²").fatorConversao;
                    // For example, forca 6 and aceleracao 3 with factors of 1 give massa 2.
                    forca.massa = (forca.forca * fatForc) / (forca.aceleracao * fatAcel);
                    resultado = (forca.massa * fatMass).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "3")//aceleração
            {
                // a = F / m divides by the mass, so zero is rejected.
                if (forca.massa == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatForc = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unForca && f.unidadeFinal == "N").fatorConversao;
                    Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == forca.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                    Double fatAcel = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s²" && f.unidadeFinal == unResultado).fatorConversao;
                    // For example, forca 6 and massa 2 with factors of 1 give aceleracao 3.
                    forca.aceleracao = (forca.forca * fatForc) / (forca.massa * fatMass);
                    resultado = (forca.aceleracao * fatAcel).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Assigning a new instance and then the original raises PropertyChanged for forca
            // twice, so bindings re-read the model, including the solved value.
            Forca tmp = forca;
            forca = new Forca();
            forca = tmp;
        }
    }
}
