/*
 * Backs a friction form built on Fat = μ·N. The user picks whether to solve for the friction
 * force, the coefficient or the normal force and enters the other two. Calcular brings the forces
 * into newtons using factor pairs from Constantes.fatores and solves in those units. It stores the
 * answer in the shared Atrito model and converts it from newtons into unResultado, except for the
 * coefficient, which has no unit. tipo and unResultado should be set before Calcular runs.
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
    /// Friction force, Fat = μ·N, solved for the quantity chosen in tipo.
    /// </summary>
    public class AtritoViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Model holding the friction force, coefficient, normal force, their unit names and the
        /// image name; Calcular writes the solved value back into it in newtons, or unitless for
        /// the coefficient.
        /// </summary>
        private Atrito _fat;
        /// <summary>
        /// Unit the force answers are converted into; only the coefficient branch does not use it.
        /// </summary>
        private String _unResultado;
        /// <summary>
        /// Choices for the answer unit; starts with the single entry "Unidade".
        /// </summary>
        private List<String> _lstUnResu;
        /// <summary>
        /// Visibility flags are strings, "True" or "False"; Calcular sets only visResu, to "True"
        /// after an answer.
        /// </summary>
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        /// <summary>
        /// Selected option; its Valor, "0" to "3", chooses the branch in Calcular, and "0" is the
        /// prompt entry.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnAtrito { get; set; }
        public List<String> lstUnForca { get; set; }

        public AtritoViewModel()
        {
            // Option names are localized from the AppResources set in the assembly holding
            // TranslateExtension, in CrossMultilingual's current culture.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            // Valor values must stay aligned with the branch tests in Calcular; index 0 is the
            // prompt tipo starts on.
            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtForcaAtrito", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtCoefAtrito", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtForcaNormal", ci), Valor = "3" });

            fat = new Atrito();
            fat.ImageName = "ForcaAtrito.gif";
            tipo = lstOpcoes[0];

            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnAtrito = new List<String>();
            // Both force units start on "N", the first entry of their lists, so the lookups have a
            // unit before any user choice.
            fat.unAtrito = "N";
            lstUnAtrito.Add("N"); lstUnAtrito.Add("Kgf"); lstUnAtrito.Add("kN");

            lstUnForca = new List<String>();
            fat.unForca = "N";
            lstUnForca.Add("N"); lstUnForca.Add("Kgf"); lstUnForca.Add("kN");

            lstUnResu = new List<String>();
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// A null assignment is ignored and the previous unit is kept.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public Atrito fat { get { return _fat; } set { _fat = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so each setter notifies under its
        /// own name.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] String caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        public void Calcular()
        {
            // The prompt option shows an alert and stops; the alert is not awaited.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            // Friction is a product, so no zero check is needed; coeficiente 0.5 and forca 10 with
            // a factor of 1 give atrito 5.
            if (tipo.Valor == "1")//força de atrito
            {
                Double fatAtrito = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "N" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatForca = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fat.unForca && f.unidadeFinal == "N").fatorConversao;
                fat.atrito = fat.coeficiente * (fat.forca * fatForca);
                resultado = (fat.atrito * fatAtrito).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "2")//coeficiente de atrito
            {
                // μ = Fat / N divides by the normal force, so zero is rejected instead of
                // producing infinity.
                if (fat.forca == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    // The coefficient has no unit, so the result is shown as computed.
                    Double fatAtrito = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fat.unAtrito && f.unidadeFinal == "N").fatorConversao;
                    Double fatForca = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fat.unForca && f.unidadeFinal == "N").fatorConversao;
                    // For example, atrito 5 and forca 10 with factors of 1 give coeficiente 0.5.
                    fat.coeficiente = (fat.atrito * fatAtrito) / (fat.forca * fatForca);
                    resultado = fat.coeficiente.Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "3")//força normal
            {
                // N = Fat / μ divides by the coefficient, so zero is rejected.
                if (fat.coeficiente == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatAtrito = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == fat.unAtrito && f.unidadeFinal == "N").fatorConversao;
                    Double fatForca = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "N" && f.unidadeFinal == unResultado).fatorConversao;
                    // The coefficient is used as entered, with no conversion; atrito 5 and
                    // coeficiente 0.5 give forca 10.
                    fat.forca = (fat.atrito * fatAtrito) / fat.coeficiente;
                    resultado = (fat.forca * fatForca).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Setting a new instance and then the original raises PropertyChanged for fat twice,
            // so bound fields re-read the model, including the solved value.
            Atrito tmp = fat;
            fat = new Atrito();
            fat = tmp;
        }
    }
}
