/*
 * Backs a buoyancy calculator screen. The view binds to the option list, the unit lists and the
 * Empuxo instance, and the user picks which of the four quantities to solve for. Calcular then
 * fills in that quantity from the other three using force = density × gravity × displaced volume.
 * Known values are first converted to N, Kg/m³, m/s² or m³ with factors looked up in
 * Constantes.fatores by source and target unit, the unknown is solved in those units, and it is
 * shown converted to the unit in unResultado. Each public setter raises PropertyChanged under its
 * own name, and visibility flags are strings the view binds to.
 */
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using System.Linq;
using CalculadoraFisica.Helpers;
using System.Reflection;
using System.Resources;
using Plugin.Multilingual;
using CalculadoraFisica.Models;

namespace CalculadoraFisica.ViewModel
{
    public class EmpuxoViewModel : INotifyPropertyChanged
    {
        Empuxo _emp;

        string _unResultado;

        List<string> _lstUnResu;

        string _visResu;

        /// <summary>
        /// Currently selected calculation; its Valor string decides which branch of Calcular runs.
        /// </summary>
        public Opcoes tipo { get; set; }

        /// <summary>
        /// Entries are added in the order of their Valor codes, so lstOpcoes[0] is the placeholder
        /// with Valor "0".
        /// </summary>
        public List<Opcoes> lstOpcoes { get; set; }

        public List<string> lstUnEmpu { get; set; }

        public List<string> lstUnGrav { get; set; }

        public List<string> lstUnDens { get; set; }

        public List<string> lstUnVolu { get; set; }

        string _visTema;

        string _resultado;

        string _vis1, _vis2, _vis3, _vis4;

        public EmpuxoViewModel()
        {
            // Option names are read once here for the culture current at construction, so the list
            // keeps those texts even if the language changes later.
            ResourceManager resmgr = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);

            var ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();

            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtSelecioneCalc", ci), Valor = "0" });

            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtEmpuxo", ci), Valor = "1" });

            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtDensidadeFluido", ci), Valor = "2" });

            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtGravidade", ci), Valor = "3" });

            lstOpcoes.Add(new Opcoes { Nome = resmgr.GetString("txtVolume", ci), Valor = "4" });

            emp = new Empuxo();

            emp.ImageName = "Empuxo.gif";

            // Starting on the placeholder makes Calcular show an alert and stop until the user
            // picks one of the four quantities.
            tipo = lstOpcoes[0];

            // Flags hold the strings "True" or "False"; the result area stays hidden until a
            // calculation succeeds.
            visResu = "False";

            visTema = "False";

            vis1 = "False";

            vis2 = "False";

            vis3 = "False";

            vis4 = "False";

            lstUnEmpu = new List<string>();

            // Each default unit on emp equals the first entry of its matching list, so pickers and
            // model start in agreement.
            emp.unEmpuxo ="N";

            lstUnEmpu.Add("N");

            lstUnEmpu.Add("kN");

            lstUnEmpu.Add("Kgf");

            lstUnGrav = new List<string>();

            emp.unGravidade = "m/s²";

            lstUnGrav.Add("m/s²");

            lstUnGrav.Add("Km/s²");

            lstUnGrav.Add("Km/h²");

            lstUnDens = new List<string>();

            emp.unDensidade = "Kg/m³";

            lstUnDens.Add("Kg/m³");

            lstUnDens.Add("g/cm³");

            lstUnDens.Add("g/l");

            lstUnDens.Add("g/m³");

            lstUnVolu = new List<string>();

            emp.unVolume = "m³";

            lstUnVolu.Add("m³");

            lstUnVolu.Add("cm³");

            lstUnVolu.Add("l");

            // Starts with the single entry "Unidade"; unResultado must name a unit of whichever
            // quantity is being solved, because Calcular uses it as the target of the final
            // conversion.
            lstUnResu = new List<string>();

            lstUnResu.Add("Unidade");
        }

        public string unResultado
        {
            set
            {
                // Null assignments are dropped, keeping the last result unit and raising no
                // notification.
                if (value != null)
                {
                    _unResultado = value;

                    RaisePropertyChange();
                }
            }
            get { return _unResultado; }
        }

        public List<string> lstUnResu 
        {
            get
            {
                return _lstUnResu;
            }
            set
            {

                _lstUnResu = value;

                RaisePropertyChange();
            }
        }

        public Empuxo emp
        {
            set
            {

                _emp = value;

                RaisePropertyChange();

            }
            get
            {

                return _emp;
            }
        }

        public string visTema
        {
            set
            {

                _visTema = value;

                RaisePropertyChange();

            }
            get
            {

                return _visTema;
            }
        }

        public string resultado
        {
            set
            {

                _resultado = value;

                RaisePropertyChange();

            }
            get
            {

                return _resultado;
            }
        }

        public string visResu
        {
            set
            {

                _visResu = value;

                RaisePropertyChange();

            }
            get
            {

                return _visResu;
            }
        }

        public string vis1
        {
            set
            {

                _vis1 = value;

                RaisePropertyChange();

            }
            get
            {

                return _vis1;
            }
        }

        public string vis2
        {
            set
            {

                _vis2 = value;

                RaisePropertyChange();

            }
            get
            {

                return _vis2;
            }
        }

        public string vis3
        {
            set
            {

                _vis3 = value;

                RaisePropertyChange();

            }
            get
            {

                return _vis3;
            }
        }

        public string vis4
        {
            set
            {

                _vis4 = value;

                RaisePropertyChange();

            }
            get
            {

                return _vis4;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the calling property's name, so every setter notifies under
        /// its own name without passing a string.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] string caller = "")

        {

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        /// <summary>
        /// Each branch converts the three known values to base units, solves for the unknown,
        /// writes that base-unit value back onto emp, and shows it converted into unResultado.
        /// </summary>
        public void Calcular()
        {
            // The codes are compared one after another; after this early return only the branch
            // whose code equals Valor runs.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }


            if (tipo.Valor == "1")
            {


                // This factor runs from N to the chosen result unit, the reverse direction of the
                // three input factors below.
                double unEmpu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "N" && f.unidadeFinal == this.unResultado).fatorConversao;

                double unDens = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unDensidade && f.unidadeFinal == "Kg/m³").fatorConversao;

                double unGrav = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unGravidade && f.unidadeFinal == "m/s²").fatorConversao;

                double unVolu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unVolume && f.unidadeFinal == "m³").fatorConversao;

                double? valorDens = this.emp.densidade * unDens;


                double? valorGrav = this.emp.gravidade * unGrav;

                // Nothing is divided here, so this branch has no zero check. Example with every
                // looked-up factor equal to 1: 1000 Kg/m³ × 9.8 m/s² × 0.002 m³ = 19.6 N, which
                // stays on emp.empuxo in N while only the displayed text uses the result unit.
                this.emp.empuxo = valorDens * valorGrav * (this.emp.volumeDeslocado * unVolu);


                double? valorEmp = this.emp.empuxo * unEmpu;

                // N10 gives ten decimal places with the current culture's group and decimal
                // separators.
                resultado = valorEmp.Value.ToString("N10");

                visResu = "True";

            }

            if (tipo.Valor == "2")
            {
                // Gravity and volume form the divisor of density = force / (gravity × volume); a
                // zero in either shows an alert and leaves resultado and visResu as they were.
                if (this.emp.gravidade == 0 || this.emp.volumeDeslocado == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double unEmpu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unEmpuxo && f.unidadeFinal == "N").fatorConversao;

                    // The answer leaves Kg/m³ for the result unit, while the known force is
                    // brought into N.
                    double unDens = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "Kg/m³" && f.unidadeFinal == this.unResultado).fatorConversao;

                    double unGrav = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unGravidade && f.unidadeFinal == "m/s²").fatorConversao;

                    double unVolu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unVolume && f.unidadeFinal == "m³").fatorConversao;

                    // Example with all factors 1: 19.6 N / (9.8 m/s² × 0.002 m³) = 1000 Kg/m³.
                    this.emp.densidade = (this.emp.empuxo * unEmpu) / ((this.emp.gravidade * unGrav) * (this.emp.volumeDeslocado * unVolu));

                    double? valorDens = this.emp.densidade * unDens;

                    resultado = valorDens.Value.ToString("N10");

                    visResu = "True";
                }
                
            }

            if (tipo.Valor == "3")
            {
                // Density and volume form the divisor here, so a zero in either stops the
                // calculation with an alert.
                if (this.emp.densidade == 0 || this.emp.volumeDeslocado == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double unEmpu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unEmpuxo && f.unidadeFinal == "N").fatorConversao;

                    double unDens = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unDensidade && f.unidadeFinal == "Kg/m³").fatorConversao;

                    // Gravity is solved in m/s² and only then converted into the result unit.
                    double unGrav = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s²" && f.unidadeFinal == this.unResultado).fatorConversao;

                    double unVolu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unVolume && f.unidadeFinal == "m³").fatorConversao;

                    // Example with all factors 1: 19.6 / (1000 × 0.002) = 9.8 m/s², stored on
                    // emp.gravidade in m/s².
                    this.emp.gravidade = (this.emp.empuxo * unEmpu) / ((this.emp.densidade * unDens) * (this.emp.volumeDeslocado * unVolu));

                    double? valorGrav = this.emp.gravidade * unGrav;

                    resultado = valorGrav.Value.ToString("N10");

                    visResu = "True";
                }
            }

            if (tipo.Valor == "4")
            {
                // Density and gravity form the divisor when solving for volume, so both must be
                // non-zero.
                if (this.emp.densidade == 0 || this.emp.gravidade == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    double unEmpu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unEmpuxo && f.unidadeFinal == "N").fatorConversao;

                    double unDens = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unDensidade && f.unidadeFinal == "Kg/m³").fatorConversao;

                    double unGrav = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == this.emp.unGravidade && f.unidadeFinal == "m/s²").fatorConversao;

                    double unVolu = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m³" && f.unidadeFinal == this.unResultado).fatorConversao;

                    // Example with all factors 1: 19.6 / (1000 × 9.8) = 0.002 m³, kept in m³ on
                    // emp.volumeDeslocado.
                    this.emp.volumeDeslocado = (this.emp.empuxo * unEmpu) / ((this.emp.densidade * unDens) * (this.emp.gravidade * unGrav));

                    double? valorVolu = this.emp.volumeDeslocado * unVolu;

                    resultado = valorVolu.Value.ToString("N10");

                    visResu = "True";
                }
            
            }

            // Calcular changes fields inside emp rather than replacing it; assigning a fresh
            // Empuxo and then the original raises PropertyChanged for emp twice, so bindings to
            // emp's members are evaluated again and pick up the value just written.
            var e = this.emp;

            this.emp = new Empuxo();

            this.emp = e;
        }
    }
}
