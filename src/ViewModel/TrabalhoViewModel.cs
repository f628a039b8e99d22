/*
 * Solves the work of a constant force, W = F·d·cos θ, for work, force, displacement or angle, as
 * the option in tipo selects, on the Trabalho object held in trab. The constructor builds the
 * localized option list, the unit lists for work, force and distance, and each input's default
 * unit. Calcular converts the inputs it uses into joules, newtons and metres with factors from
 * Constantes.fatores, writes the solved value back into trab and formats it, after conversion into
 * unResultado, into resultado. The angle goes through the private degree and radian helpers around
 * Math.Cos and Math.Acos.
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
    /// Work of a force, W = F·d·cos θ, solved for the quantity chosen in tipo. The angle is
    /// entered and shown in degrees.
    /// </summary>
    public class TrabalhoViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the inputs and receives the solved quantity in place.
        /// </summary>
        private Trabalho _trab;
        /// <summary>
        /// Target unit of the last conversion; null until something sets it.
        /// </summary>
        private String _unResultado;
        private List<String> _lstUnResu;
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        private String _vis4;
        /// <summary>
        /// Its Valor, "0" to "4", selects the branch in Calcular; as an auto-property it raises no
        /// change event.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnTrab { get; set; }
        public List<String> lstUnForc { get; set; }
        public List<String> lstUnDist { get; set; }

        public TrabalhoViewModel()
        {
            // Names come from AppResources in the culture CrossMultilingual reports at
            // construction time.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtTrabalho", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtForca", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtDeslocamento", ci), Valor = "3" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtAngulo", ci), Valor = "4" });

            trab = new Trabalho();
            trab.ImageName = "ForcaTrabalho.gif";
            // Starting on the prompt entry means Calcular only alerts until an option is picked.
            tipo = lstOpcoes[0];

            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";

            lstUnTrab = new List<String>();
            // Inputs start in J, N and m, the units Calcular converts into, so their first factors
            // are same-unit entries.
            trab.unTrabalho = "J";
            lstUnTrab.Add("J"); lstUnTrab.Add("cal"); lstUnTrab.Add("KJ"); lstUnTrab.Add("Kcal");

            lstUnForc = new List<String>();
            trab.unForca = "N";
            lstUnForc.Add("N"); lstUnForc.Add("Kgf"); lstUnForc.Add("kN");

            lstUnDist = new List<String>();
            trab.unDistancia = "m";
            lstUnDist.Add("m"); lstUnDist.Add("Km"); lstUnDist.Add("cm");

            lstUnResu = new List<String>();
            // Only a placeholder; adding to a List raises no event, so new result units reach
            // listeners only by assigning a list through lstUnResu.
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// Null is ignored with no event, keeping the last chosen unit.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public Trabalho trab { get { return _trab; } set { _trab = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }
        public String vis4 { get { return _vis4; } set { _vis4 = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling setter's name.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] String caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// Math.Cos and Math.Acos work in radians while trab.angulo is in degrees; 60° becomes π/3
        /// ≈ 1.0472.
        /// </summary>
        private double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        /// <summary>
        /// Turns the Math.Acos result back into degrees; π/3 gives 60.
        /// </summary>
        private double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        public void Calcular()
        {
            // Returns before the model is touched or the final reassignment runs.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            // F = 10 N, d = 2 m and θ = 60° give 10 · 2 · 0.5 = 10 J before the factor from J to
            // unResultado.
            if (tipo.Valor == "1")//trabalho
            {
                Double fatTrab = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatForc = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unForca && f.unidadeFinal == "N").fatorConversao;
                Double fatDist = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unDistancia && f.unidadeFinal == "m").fatorConversao;
                // The cast to double needs angulo to hold a value; a null angle throws
                // InvalidOperationException here.
                trab.trabalho = (trab.forca * fatForc) * (trab.deslocamento * fatDist) * Math.Cos(DegreesToRadians((double)trab.angulo));
                resultado = (trab.trabalho * fatTrab).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "2")//força
            {
                // The raw displacement is tested for zero, ahead of any conversion.
                if (trab.deslocamento == 0)
                {
                    // The alert is not awaited; execution goes on to the model reassignment at the
                    // end.
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatTrab = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unTrabalho && f.unidadeFinal == "J").fatorConversao;
                    Double fatForc = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "N" && f.unidadeFinal == unResultado).fatorConversao;
                    Double fatDist = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unDistancia && f.unidadeFinal == "m").fatorConversao;
                    // F = W / (d·cos θ); W = 10 J, d = 2 m and θ = 60° give 10 / (2 · 0.5) = 10 N.
                    trab.forca = (trab.trabalho * fatTrab) / ((trab.deslocamento * fatDist) * Math.Cos(DegreesToRadians((double)trab.angulo)));
                    resultado = (trab.forca * fatForc).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "3")//deslocamento
            {
                if (trab.forca == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatTrab = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unTrabalho && f.unidadeFinal == "J").fatorConversao;
                    Double fatForc = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unForca && f.unidadeFinal == "N").fatorConversao;
                    Double fatDist = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;
                    // d = W / (F·cos θ); W = 10 J, F = 10 N and θ = 60° give 10 / (10 · 0.5) = 2
                    // m.
                    trab.deslocamento = (trab.trabalho * fatTrab) / ((trab.forca * fatForc) * Math.Cos(DegreesToRadians((double)trab.angulo)));
                    resultado = (trab.deslocamento * fatDist).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "4")//ângulo
            {
                // Both factors of the divisor F·d are tested, on their raw values.
                if (trab.forca == 0 || trab.deslocamento == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    // The angle has no unit list, so the result is shown in degrees as computed.
                    Double fatTrab = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unTrabalho && f.unidadeFinal == "J").fatorConversao;
                    Double fatForc = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unForca && f.unidadeFinal == "N").fatorConversao;
                    Double fatDist = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == trab.unDistancia && f.unidadeFinal == "m").fatorConversao;
                    // θ = acos(W / (F·d)); W = 10 J, F = 10 N and d = 2 m give acos(0.5) = 60°.
                    // Math.Acos returns NaN when the ratio is outside −1 to 1, and that NaN is
                    // what gets formatted.
                    trab.angulo = RadiansToDegrees(Math.Acos((double)((trab.trabalho * fatTrab) / ((trab.forca * fatForc) * (trab.deslocamento * fatDist)))));
                    resultado = trab.angulo.Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Setting a fresh Trabalho and then the original raises PropertyChanged for trab
            // twice, so listeners re-read its fields, the solved one included; trab ends as the
            // same object, also after the zero-value alerts.
            Trabalho tmp = trab;
            trab = new Trabalho();
            trab = tmp;
        }
    }
}
