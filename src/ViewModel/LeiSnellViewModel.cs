/*
 * Backs a Snell's-law calculator screen, n1·sin θ1 = n2·sin θ2, with angles entered in degrees.
 * The user picks which index or angle to solve for and fills in the other three values in the
 * shared Snell model. Calcular writes the answer back into that model and into the formatted
 * resultado string. The constructor builds the localized option list and sets every visibility
 * flag to "False", and the setters raise PropertyChanged through RaisePropertyChange so bindings
 * refresh.
 */
using System.Collections.Generic;
using CalculadoraFisica.Models;
using System.Resources;
using System.Reflection;
using CalculadoraFisica.Helpers;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using Xamarin.Forms;
using Plugin.Multilingual;

namespace CalculadoraFisica.ViewModel
{
    public class LeiSnellViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds both refractive indices and both angles in degrees; inputs are read from it and
        /// the solved value is written back into it.
        /// </summary>
        private Snell _snell;
        /// <summary>
        /// Selected calculation: Valor "1" to "4" solves indice1, angulo1, indice2 or angulo2, and
        /// "0" is the prompt entry.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
       
        
        private string _visResu;
        private string _visTema;
        private string _resultado;
        private string _vis1;
        private string _vis2;
        private string _vis3;
        private string _vis4;


        public LeiSnellViewModel()
        {
            // Labels are read from AppResources in the culture chosen through CrossMultilingual.
            ResourceManager rsManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            var ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtIndice1", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtAngulo1", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtIndice2", ci), Valor = "3" });
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtAngulo2", ci), Valor = "4" });
            

            snell = new Snell();
            snell.ImageName = "LeiSnell.gif";

            // Because tipo starts on the prompt entry, Calcular shows an alert until another
            // option is chosen.
            tipo = lstOpcoes[0] ;
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";

           }

        public Snell snell
        {
            get { return _snell; }
            set
            {
                _snell = value;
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

        public string vis1
        {
            get { return _vis1; }
            set
            {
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

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters call this without
        /// arguments.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] string caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }
        /// <summary>
        /// Math.Sin and Math.Asin work in radians; for example, 30 degrees becomes 0.5236 and 180
        /// becomes pi.
        /// </summary>
        private double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        private double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }
        /// <summary>
        /// Here the zero checks show an alert but do not return, so the method still reaches the
        /// refresh at the end; only the prompt option returns early.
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

                // sin θ1 is the divisor for n1; it is zero at 0 or 180 degrees, which the check
                // below catches.
                double seno = Math.Sin(DegreesToRadians((double)snell.angulo1));
                  

                if (seno == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    // n1 = n2·sin θ2 / sin θ1; e.g. n2 = 1.5, θ2 = 30 and θ1 = 90 give 1.5·0.5/1 =
                    // 0.75.
                    snell.indice1 = snell.indice2 * Math.Sin(DegreesToRadians((double)snell.angulo2)) / seno;
                    resultado = ((double)snell.indice1).ToString("N10");
                    visResu = "True";
                }

            }
            if (tipo.Valor == "2")
            {
                
                if (snell.indice1 == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    // val is sin θ1. With n1 = 1, n2 = 1.5 and θ2 = 30 it is 0.75, and asin gives
                    // about 48.59 degrees.
                    var val = (snell.indice2 * Math.Sin(DegreesToRadians((double)snell.angulo2))) / snell.indice1;
                    
                    // Math.Asin returns NaN when val lies outside -1 to 1, and that NaN is what
                    // gets stored and formatted.
                    snell.angulo1 = RadiansToDegrees(Math.Asin((double)val));

                    resultado = ((double)snell.angulo1).ToString("N10");
                    visResu = "True";
                }

            }
            if (tipo.Valor == "3")
            {

                // Mirror of branch 1: sin θ2 is the divisor for n2 and is zero at 0 or 180
                // degrees.
                double seno = Math.Sin(DegreesToRadians((double)snell.angulo2));

                if (seno == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    snell.indice2 = (snell.indice1 * Math.Sin(DegreesToRadians((double)snell.angulo1))) / seno;
                    resultado = ((double)snell.indice2).ToString("N10");
                    visResu = "True";
                }

            }
            if (tipo.Valor == "4")
            {

                if (snell.indice2 == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                  
                    // Mirror of branch 2 with the indices swapped: sin θ2 = n1·sin θ1 / n2,
                    // converted back to degrees after asin.
                    var val =( snell.indice1 *  Math.Sin(DegreesToRadians((double)snell.angulo1)))/ snell.indice2;
                    snell.angulo2 =RadiansToDegrees( Math.Asin((double)val));

                    resultado = ((double)snell.angulo2).ToString("N10");
                    visResu = "True";
                }
            }

            // Reassigning snell through a new instance raises PropertyChanged for snell twice, so
            // bindings pick up the value written into the same object; this also runs after an
            // alert in branches 1 to 4.
            var aux =  snell;
            snell = new Snell();
            snell = aux;


        }
    }
}
