/*
 * Backs a kinetic-energy form built on E = m·v² / 2. The user picks whether to solve for energy,
 * mass or velocity and enters the other two with their units. Calcular converts the inputs to J,
 * Kg and m/s using factor pairs from Constantes.fatores and solves in those units. It keeps the
 * answer in the shared EnergiaCinetica model and converts it into unResultado for display. Zero
 * divisors and a negative value under the square root are turned into alerts instead of results.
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
    /// Kinetic energy, E = m·v² / 2, solved for the quantity chosen in tipo.
    /// </summary>
    public class EnergiaCineticaViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Model holding energy, mass, velocity, their unit names and the image name; Calcular
        /// stores the solved value here in base units.
        /// </summary>
        private EnergiaCinetica _energ;
        /// <summary>
        /// Unit the answer is converted into from J, Kg or m/s.
        /// </summary>
        private String _unResultado;
        /// <summary>
        /// Choices for the answer unit; starts with the single entry "Unidade".
        /// </summary>
        private List<String> _lstUnResu;
        /// <summary>
        /// Visibility flags are the strings "True" or "False"; only visResu is changed by Calcular.
        /// </summary>
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        /// <summary>
        /// Selected option; its Valor, "0" to "3", picks the branch in Calcular, and "0" is the
        /// prompt.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnEner { get; set; }
        public List<String> lstUnMass { get; set; }
        public List<String> lstUnVelo { get; set; }

        public EnergiaCineticaViewModel()
        {
            // Option names are localized from the AppResources set in the assembly that holds
            // TranslateExtension, in CrossMultilingual's current culture.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            // Valor values match the branch tests in Calcular; index 0 is the prompt tipo starts
            // on.
            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtEnergiaCinetica", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtMassa", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtVelocidade", ci), Valor = "3" });

            energ = new EnergiaCinetica();
            energ.ImageName = "EnergiaCinetica.gif";
            tipo = lstOpcoes[0];

            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnEner = new List<String>();
            // Each unit starts on the first entry of its list, so input lookups work before the
            // user changes a picker.
            energ.unEnergia = "J";
            lstUnEner.Add("J"); lstUnEner.Add("cal"); lstUnEner.Add("KJ"); lstUnEner.Add("Kcal");

            lstUnMass = new List<String>();
            energ.unMassa = "Kg";
            lstUnMass.Add("Kg"); lstUnMass.Add("g"); lstUnMass.Add("mg");

            lstUnVelo = new List<String>();
            energ.unVelocidade = "m/s";
            lstUnVelo.Add("m/s"); lstUnVelo.Add("Km/h"); lstUnVelo.Add("Km/s");

            lstUnResu = new List<String>();
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// Null assignments are ignored, keeping the last chosen unit.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public EnergiaCinetica energ { get { return _energ; } set { _energ = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName gives the calling property's name, so each setter raises its own
        /// change.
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

            // No division happens here, so there is no zero check.
            if (tipo.Valor == "1")//energia cinética
            {
                Double fatEner = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == energ.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == energ.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                // The inputs are nullable, so the velocity product is cast to double for Math.Pow;
                // massa 2 and velocidade 3 with factors of 1 give 2 · 9 / 2 = 9.
                energ.energia = (energ.massa * fatMass) * Math.Pow((double)(energ.velocidade * fatVelo), 2) / 2;
                resultado = (energ.energia * fatEner).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "2")//massa
            {
                // m = 2E / v² divides by the squared velocity, so zero is rejected.
                if (energ.velocidade == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatEner = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == energ.unEnergia && f.unidadeFinal == "J").fatorConversao;
                    Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Kg" && f.unidadeFinal == unResultado).fatorConversao;
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == energ.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                    // For example, energia 9 and velocidade 3 with factors of 1 give 2 · 9 / 9 =
                    // 2.
                    energ.massa = 2 * (energ.energia * fatEner) / Math.Pow((double)(energ.velocidade * fatVelo), 2);
                    resultado = (energ.massa * fatMass).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "3")//velocidade
            {
                // The factors are looked up before the checks because the negativity test below
                // needs the converted energy and mass.
                Double fatEner = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == energ.unEnergia && f.unidadeFinal == "J").fatorConversao;
                Double fatMass = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == energ.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;
                // v = √(2E / m) divides by the mass, so zero is rejected first.
                if (energ.massa == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else if (2 * (energ.energia * fatEner) / (energ.massa * fatMass) < 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorRaizes, "OK");
                }
                else
                {
                    // For example, energia 9 and massa 2 with factors of 1 give √(18 / 2) = 3.
                    energ.velocidade = Math.Sqrt((double)(2 * (energ.energia * fatEner) / (energ.massa * fatMass)));
                    resultado = (energ.velocidade * fatVelo).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Reassigning through a fresh instance raises PropertyChanged for energ twice, so
            // bindings re-read all model values, including the solved one.
            EnergiaCinetica tmp = energ;
            energ = new EnergiaCinetica();
            energ = tmp;
        }
    }
}
