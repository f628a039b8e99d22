/*
 * Backs a thin-lens calculator screen built on the Gauss relation 1/f = 1/o + 1/i. The user picks
 * whether to solve for the lens, object or image distance and enters the other two with their
 * units. Calcular writes the answer into the shared Gaus model and into the formatted resultado
 * string. The constructor fills the localized option list and the three unit pickers and sets
 * every visibility flag to "False". Input distances are converted to metres with factors from
 * Constantes.fatores, the unknown is solved in metres, and the result is then converted from
 * metres into unResultado.
 */
using System.Collections.Generic;
using CalculadoraFisica.Models;
using System.Resources;
using System.Reflection;
using CalculadoraFisica.Helpers;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Plugin.Multilingual;

namespace CalculadoraFisica.ViewModel
{
    public class LeiGausViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the entered and computed distances and their unit codes; it is exposed through the
        /// gaus property, so replacing it notifies bindings.
        /// </summary>
        private Gaus _gaus;
        /// <summary>
        /// Currently selected calculation; its Valor ("0" to "3") picks the branch in Calcular. As
        /// an auto property it raises no change notification.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        /// <summary>
        /// Target unit for the result; each solving branch uses it as unidadeFinal when looking up
        /// the metre-to-result factor.
        /// </summary>
        private string _unResultado;
      
        public List<string> lstUnLente { get; set; }
        public List<string> lstUnObjeto { get; set; }
        public List<string> lstUnImagem { get; set; }
        
        private  List<string> _lstUnResu;
        /// <summary>
        /// Visibility flags are kept as the strings "True" and "False" rather than as bool.
        /// </summary>
        private string _visResu;
        private string _visTema;
        private string _resultado;
        private string _vis1;
        private string _vis2;
        private string _vis3;



        public LeiGausViewModel()
        {
            // Localized labels come from the AppResources resource set in the assembly containing
            // TranslateExtension, read in the culture chosen through CrossMultilingual, which is
            // passed explicitly to each GetString call.
            ResourceManager rsManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            var ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            // Entry "0" is only a prompt: Calcular rejects it with an alert, and because tipo
            // starts on it, the user must pick 1, 2 or 3 first.
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtLente", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtObjeto", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes() { Nome = rsManager.GetString("txtImagem2", ci), Valor = "3" });
            
            // Each unit field of gaus is set to metres below, which is also one of the picker
            // entries, so the pickers start on "m".
            gaus = new Gaus();
            gaus.ImageName = "LeiGaus.gif";

            tipo = lstOpcoes[0] ;
            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";

            lstUnLente = new List<string>();             
            gaus.unLente = "m";
            lstUnLente.Add("cm");
            lstUnLente.Add("m");
            lstUnLente.Add("Km");

            lstUnObjeto = new List<string>();
            gaus.unObjeto = "m";
            lstUnObjeto.Add("cm");
            lstUnObjeto.Add("m");
            lstUnObjeto.Add("Km");

            lstUnImagem = new List<string>();
            gaus.unImagem = "m";
            lstUnImagem.Add("cm");
            lstUnImagem.Add("m");
            lstUnImagem.Add("Km");

            // The result-unit list starts with the single placeholder entry "Unidade"; nothing in
            // this class adds other units to it.
            lstUnResu = new List<string>();
            lstUnResu.Add( "Unidade");
        }
        /// <summary>
        /// Null assignments are ignored, so the last non-null unit is kept and no change event
        /// fires for them.
        /// </summary>
        public string unResultado
        {
            get { return _unResultado; }
            set
            {
                if (value != null)
                {
                    _unResultado = value;
                    RaisePropertyChange();
            }
        }
        }
    public List<string> lstUnResu
        {
            get { return _lstUnResu; }
            set
            {
                _lstUnResu = value;
                RaisePropertyChange();
            }
        }

        public Gaus gaus
        {
            get { return _gaus; }
            set
            {
                _gaus = value;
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

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills caller with the name of the property whose setter calls this, so
        /// setters pass no argument.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] string caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// Solves for the quantity chosen in tipo. Each branch checks for zero inputs and a zero
        /// reciprocal sum before dividing, and returns early with an alert, leaving resultado and
        /// visResu unchanged.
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
                // In this branch the lens factor converts from metres into unResultado because it
                // scales the output, while the object and image factors convert their own units
                // into metres for the inputs; gaus.unLente is not read here.
                double? unLente = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;
                double? unObjeto = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == gaus.unObjeto && f.unidadeFinal == "m").fatorConversao;
                double? unImagem = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == gaus.unImagem && f.unidadeFinal == "m").fatorConversao;

                // Checked before the reciprocals below, which would otherwise divide by zero.
                if (gaus.distImagem == 0 || gaus.distObjeto == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }

                double? div1 = 1 / (gaus.distObjeto * unObjeto);
                double? div2 = 1 / (gaus.distImagem * unImagem);
                double? div3 = div1 + div2;

                // div3 is zero when the object and image distances are equal and opposite, e.g. 2
                // and -2 m, in which case 1/div3 would be undefined.
                if (div3 == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }


                // Stored in metres. With both inputs already in metres: 1/2 + 1/3 = 0.8333, so
                // distLente = 1.2, and res is 1.2 times the metre-to-result factor.
                gaus.distLente = 1 / div3;

                var res = gaus.distLente * unLente;

                // N10 gives ten decimal places with group separators in the current culture, e.g.
                // 1.2000000000.
                resultado = ((double)res).ToString("N10");
                visResu = "True";

            }
            if (tipo.Valor == "2")
            {
                //Conversão
                double? unLente = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == gaus.unLente && f.unidadeFinal == "m").fatorConversao;
                // Here the object factor maps metres to unResultado for the output, while the lens
                // and image inputs are converted into metres.
                double? unObjeto = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao ;
                double? unImagem = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == gaus.unImagem && f.unidadeFinal == "m").fatorConversao ;

                if (gaus.distLente == 0 || gaus.distImagem == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }

             
                var div1 = 1 / (gaus.distLente * unLente);
                var div2 = 1 / (gaus.distImagem * unImagem);
      
                // Rearranged as 1/o = 1/f - 1/i. With f = 1.2 m and i = 3 m, 0.8333 - 0.3333 =
                // 0.5, so distObjeto = 2 m; the difference is zero when f equals i.
                double? div3 = div1 - div2;

                if (div3 == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }


                gaus.distObjeto = 1 / div3;


                var res = gaus.distObjeto * unObjeto;

                resultado = ((double)res).ToString("N10");
                visResu = "True";

            }
            if (tipo.Valor == "3")
            {
                double? unLente = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == gaus.unLente && f.unidadeFinal == "m").fatorConversao;
                double? unObjeto = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == gaus.unObjeto && f.unidadeFinal == "m").fatorConversao;
                // The image factor now maps metres to the result unit, while the lens and object
                // inputs convert into metres.
                double? unImagem = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;

                if (gaus.distLente == 0 || gaus.distObjeto == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }

              
                var div1 = 1 / (gaus.distLente * unLente);
                var div2 = 1 / (gaus.distObjeto * unObjeto);
                // 1/i = 1/f - 1/o; with f = 1.2 m and o = 2 m this is 0.3333, so distImagem = 3 m
                // before conversion into unResultado.
                var div3 = div1 - div2;

                if (div3 == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                    return;
                }


                gaus.distImagem = 1 / div3;


                var res = gaus.distImagem * unImagem;

                resultado = ((double)res).ToString("N10");
                visResu = "True";

            }


            // Setting gaus to a new instance and then back raises PropertyChanged for gaus twice,
            // so bindings re-read the distance written in place above while the same object is
            // kept.
            var aux = gaus;
            gaus = new Gaus();
            gaus = aux;


        }
    }
}
