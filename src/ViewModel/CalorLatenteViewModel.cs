/*
 * Backs a latent-heat calculator screen. The user picks which of heat, mass or latent heat to
 * solve for, enters the other two values with their units, and Calcular computes the missing one
 * from Q = m·L. Inputs and the computed value live in the shared CalorLatente instance cLat, while
 * tipo holds the chosen option and unResultado the target unit. Each input is first converted to
 * J, Kg or J/Kg with factors looked up in Constantes.fatores. The result is then converted from
 * that base unit into unResultado and published as a formatted string in resultado.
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
    public class CalorLatenteViewModel : INotifyPropertyChanged
    {
        CalorLatente _cLat;
        string _unResultado;
        List<String> _lstUnResu;
        string _visResu;
        string _visTema;
        string _resultado;
        string _vis1;
        string _vis2;
        string _vis3;

        public Opcoes tipo { get; set; }

        public List<Opcoes> lstOpcoes { get; set; }

        public List<string> lstUnCalo { get; set; }

        public List<string> lstUnMass { get; set; }

        public List<string> lstUnLate { get; set; }

        /// <summary>
        /// Builds the option list and the unit lists, and puts cLat and the visibility flags into
        /// their starting state.
        /// </summary>
        public CalorLatenteViewModel()
        {
            // Option names are read from the app resources in the culture reported by
            // CrossMultilingual, so they follow the chosen language.
            ResourceManager rm = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;
            lstOpcoes = new List<Opcoes>();
            // Valor is the code Calcular switches on; "0" is the prompt entry and Calcular rejects
            // it with an alert.
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtCalor", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtMassa", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = rm.GetString("txtCalorLatente", ci), Valor = "3" });
            cLat = new CalorLatente();
            cLat.ImageName = "CalLatente.gif";
            // Starting on the prompt entry means Calcular does nothing useful until the user
            // chooses a calculation.
            tipo = lstOpcoes[0];
            // Visibility flags are strings holding "True" or "False"; visResu turns "True" once a
            // result is computed.
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            lstUnCalo = new List<string>();
            // Each default unit on cLat matches the first entry of its list, so the model and the
            // list agree before the user picks anything.
            cLat.unCalor = "J";
            lstUnCalo.Add("J");
            lstUnCalo.Add("cal");
            lstUnCalo.Add("KJ");
            lstUnCalo.Add("Kcal");
            lstUnMass = new List<string>();
            cLat.unMassa = "Kg";
            lstUnMass.Add("Kg");
            lstUnMass.Add("g");
            lstUnMass.Add("mg");
            lstUnLate = new List<string>();
            cLat.unCalorLatente = "J/Kg";
            lstUnLate.Add("J/Kg");
            lstUnLate.Add("J/g");
            lstUnLate.Add("cal/Kg");
            lstUnLate.Add("Kcal/Kg");
            lstUnLate.Add("cal/g");
            lstUnLate.Add("Kcal/g");
            // The result unit list holds only the "Unidade" entry; unResultado takes the target
            // unit used in the conversion lookups.
            lstUnResu = new List<string>();
            lstUnResu.Add("Unidade");
        }

        public string unResultado
        {
            get { return _unResultado; }
            set
            {
                // A null value is ignored, so the last chosen unit is kept when the selection is
                // cleared.
                if (value != null)
                {
                    _unResultado = value;
                    RaisePropertyChange();
                }
            }
        }

        public List<String> lstUnResu
        {
            get { return _lstUnResu; }
            set
            {
                _lstUnResu = value;
                RaisePropertyChange();
            }
        }

        public CalorLatente cLat
        {
            get { return _cLat; }
            set
            {
                _cLat = value;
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

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter can call this
        /// without arguments.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] string caller = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(caller));
            }
        }
        #endregion

        /// <summary>
        /// Solves for the quantity chosen in tipo. When a divisor is zero, an alert is shown and
        /// resultado and visResu keep their old values.
        /// </summary>
        public void Calcular()
        {
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            if (tipo.Valor == "1") //Calcular o Calor
            {
                // Converts from joules into the chosen result unit, applied after the heat is
                // computed in J.
                double fatorJ = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "J" && f.unidadeFinal == unResultado).fatorConversao;
                double fatorMassa = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cLat.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                double fatorCalorLatente = Constantes.fatores.FirstOrDefault(f =>
                    f.unidadeInicial == cLat.unCalorLatente && f.unidadeFinal == "J/Kg").fatorConversao;
                // Heat in J is mass in Kg times latent heat in J/Kg; with all factors equal to 1,
                // a mass of 2 and a latent heat of 334000 give 668000.
                cLat.calor = ((cLat.massa * fatorMassa) * (cLat.calorTroca * fatorCalorLatente));
                // N10 formats with ten decimal places and group separators in the current culture.
                resultado = ((double)(cLat.calor * fatorJ)).ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "2") //Calcular a Massa
            {
                // The raw latent heat is checked before conversion because it is the divisor
                // below.
                if (cLat.calorTroca == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double FatorCalor = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cLat.unCalor && f.unidadeFinal == "J").fatorConversao;
                    double FatorMassa = Constantes.fatores.FirstOrDefault(f =>
                        f.unidadeInicial == "Kg" && f.unidadeFinal == unResultado).fatorConversao;
                    double fatorCalorLatente = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cLat.unCalorLatente && f.unidadeFinal == "J/Kg").fatorConversao;
                    // Mass in Kg is heat in J divided by latent heat in J/Kg; with all factors
                    // equal to 1, 668000 and 334000 give 2.
                    cLat.massa = ((cLat.calor * FatorCalor) / (cLat.calorTroca * fatorCalorLatente));
                    resultado = ((double)(cLat.massa * FatorMassa)).ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "3") //Calcular Calor Latente
            {
                // The raw mass is checked because it divides the heat below.
                if (cLat.massa == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double fatorJ = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cLat.unCalor && f.unidadeFinal == "J").fatorConversao;
                    double fatorMassa = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == cLat.unMassa && f.unidadeFinal == "Kg").fatorConversao;
                    double fatorCalorLatente = Constantes.fatores.FirstOrDefault(f =>
                        f.unidadeInicial == "J/Kg" && f.unidadeFinal == unResultado).fatorConversao;
                    // Latent heat in J/Kg is heat in J divided by mass in Kg; with all factors
                    // equal to 1, 668000 and 2 give 334000.
                    cLat.calorTroca = ((cLat.calor * fatorJ) / (cLat.massa * fatorMassa));
                    resultado = ((double)(cLat.calorTroca * fatorCalorLatente)).ToString("N10");
                    visResu = "True";
                }
            }

            // Each assignment raises PropertyChanged for cLat, so bound views read its fields
            // again, including the value just computed.
            CalorLatente newCalATemp = cLat;
            cLat = new CalorLatente();
            cLat = newCalATemp;
        }
    }
}
