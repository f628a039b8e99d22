/*
 * Builds a catalog of physics equation entries and narrows it to one group for display. Each entry
 * pairs a title looked up in the app's resources for the current culture, an image file name, a
 * short group code and a newly built page view. The constructor must call InicializarLista before
 * filtering. Filtering keeps only entries whose Grupo code equals the selected group's ID, so
 * those IDs have to use the same codes as the list: "Cin", "Din", "Ele", "Cal", "Hid" or "Opt".
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using CalculadoraFisica.Views;
using Plugin.Multilingual;

namespace CalculadoraFisica.ViewModel
{
    public class EquacaoListagemViewModel
    {
        /// <summary>
        /// After construction this holds only the selected group's entries, not the full catalog,
        /// because the constructor replaces it with the filtered list.
        /// </summary>
        public List<Equacao> lstEquacao
        {
            get;set;
        }
        /// <summary>
        /// Holds the group's display name (GrupoEquacao.Nome), not the ID code used for filtering.
        /// </summary>
        public string grupo
        {
            get; set;
        }


        /// <summary>
        /// Order matters here: lstEquacao is null until InicializarLista runs, and calling Where on
        /// a null list would throw ArgumentNullException. A null grupoEquacao throws at the Nome
        /// access, after the whole catalog has already been built.
        /// </summary>
        public EquacaoListagemViewModel(GrupoEquacao grupoEquacao){
            InicializarLista();

            this.grupo = grupoEquacao.Nome;
            // String == is an ordinal, case-sensitive comparison, so an ID of "cin" matches
            // nothing and gives an empty list. For example, an ID of "Ele" keeps three entries:
            // power, resistance and Joule. Where keeps insertion order, so the order of the Add
            // calls below is the on-screen order within each group.
            this.lstEquacao = this.lstEquacao.Where((Equacao e) => e.Grupo == grupoEquacao.ID).ToList();
        }


        /// <summary>
        /// Each call rebuilds all 24 entries (6 Cin, 5 Din, 3 Ele, 4 Cal, 3 Hid, 3 Opt) and creates
        /// a page view for every one, even for groups the constructor then throws away. Calling
        /// this again from outside resets lstEquacao to the full, unfiltered list.
        /// </summary>
        public void InicializarLista()
        {

            // Titles come from the "CalculadoraFisica.AppResources" resource set in the assembly
            // that contains TranslateExtension. GetString returns null when a key is absent, so a
            // mistyped key gives an entry with a null Nome rather than an exception.
            ResourceManager  rsm = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            // The culture is read once per rebuild, so titles stay in the language that was active
            // then until InicializarLista runs again.
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            // A fresh list replaces any earlier one, so repeated calls never pile up duplicate
            // entries.
            lstEquacao = new List<Equacao>();

            // Kinematics entries use the code "Cin". A new entry only appears under a group if its
            // Grupo string exactly matches that group's ID.
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titVelocidade", ci),
                    ImageName = "VeloMedia.gif",
                    Grupo = "Cin",
                    Pagina = new VelocidadeView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titMovUni", ci),
                    ImageName = "MVU.gif",
                    Grupo = "Cin",
                    Pagina = new MovimentoUniformeView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titAceleracao", ci),
                    Grupo = "Cin",
                    ImageName = "Acelaracao.gif",
                    Pagina = new AcelaracaoView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("txtFuncHrVelo", ci),
                    Grupo = "Cin",
                    ImageName = "VeloUniformeVariado.gif",
                    Pagina = new VelocidadeUniVariadaView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("txtFuncHoraria", ci),
                    Grupo = "Cin",
                    ImageName = "Sovetao.gif",
                    Pagina = new FuncaoHorariaMvuView()
                }
            );
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("txtTorricelli", ci),
                    Grupo = "Cin",
                    ImageName = "Torricelli.gif",
                    Pagina = new TorricelliView()
                }
            );

            //DINÂMICA
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titAtrito", ci),
                    ImageName = "ForcaAtrito.gif",
                    Grupo = "Din",
                    Pagina = new AtritoView()
                }
            );


            // Dynamics entries use the code "Din". The filter ignores the comment headers, so an
            // entry placed under the wrong header still lands in the group its Grupo value names.
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titCinetica", ci),
                    ImageName = "EnergiaCinetica.gif",
                    Grupo = "Din",
                    Pagina = new EnergiaCineticaView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titForca", ci),
                    Grupo = "Din",
                    ImageName = "2LeiNewton.gif",
                    Pagina = new ForcaView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titTrabalho", ci),
                    Grupo = "Din",
                    ImageName = "ForcaTrabalho.gif",
                    Pagina = new TrabalhoView()
                }
            );


            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("tForcaElastica", ci),
                    Grupo = "Din",
                    ImageName = "Hooke.gif",
                    Pagina = new ForcaElasticaView()
                }
            );




            //ELETRICIDADE

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titPotenciaEle", ci),
                    ImageName = "Potencia.gif",
                    Grupo = "Ele",
                    Pagina = new PotenciaView()
                }
            );

            // Electricity entries use the code "Ele". Each view is constructed here, so any work a
            // view's constructor does runs once per entry on every rebuild.
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titResistenciaEle", ci),
                    ImageName = "Resistencia.gif",
                    Grupo = "Ele",
                    Pagina = new ResistenciaView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titJoule", ci),
                    Grupo = "Ele",
                    ImageName = "Joule.gif",
                    Pagina = new JouleView()
                }
            );

            //TERMICA
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titCalorLatente", ci),
                    ImageName = "CalLatente.gif",
                    Grupo = "Cal",
                    Pagina = new CalorLatenteView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titCalorSensivel", ci),
                    ImageName = "CalSensivel.gif",
                    Grupo = "Cal",
                    Pagina = new CalorSensivelView()
                }
            );

            // Thermal entries use the code "Cal". Nome is the only localized field: ImageName is a
            // fixed file name that every culture shares.
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titCapacTerm", ci),
                    Grupo = "Cal",
                    ImageName = "CapTermica.gif",
                    Pagina = new CapacidadeTermicaView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titFluxoCalor", ci),
                    Grupo = "Cal",
                    ImageName = "calFluxo.gif",
                    Pagina = new FluxoCalorView()
                }
            );



            //HIDROSTÁTICA
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titDensidade", ci),
                    ImageName = "densidade.gif",
                    Grupo = "Hid",
                    Pagina = new DensidadeView()
                }
            );

            // Hydrostatics entries use the code "Hid". The Grupo value, not the title key, decides
            // which group an entry joins.
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titEmpuxo", ci),
                    ImageName = "Empuxo.gif",
                    Grupo = "Hid",
                    Pagina = new EmpuxoView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titPressao", ci),
                    Grupo = "Hid",
                    ImageName = "pressaohidro.gif",
                    Pagina = new PressaoView()
                }
            );

            //Ótica
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titRefracao", ci),
                    ImageName = "LeiRefracao.gif",
                    Grupo = "Opt",
                    Pagina = new RefracaoView()
                }
            );

            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titSnell", ci),
                    ImageName = "LeiSnell.gif",
                    Grupo = "Opt",
                    Pagina = new SnellView()
                }
            );

            // Optics entries use the code "Opt". This is the last Add, so it ends up last in the
            // list whenever "Opt" is the selected group.
            lstEquacao.Add(
                new Equacao()
                {
                    Nome = rsm.GetString("titGaus", ci),
                    Grupo = "Opt",
                    ImageName = "LeiGaus.gif",
                    Pagina = new GausView()
                }
            );


        }


    }
}
