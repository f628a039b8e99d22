/*
 * Builds the fixed list of physics equation groups, each pairing a short ID and an image file name
 * with a display name read from the app's string resources. All names come from one resource
 * lookup in the culture the multilingual plugin reports when the constructor runs.
 */
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    public class CalculadoraFormulaViewModel
    {
        public List<GrupoEquacao> lstGrupos { get; set; }

        public CalculadoraFormulaViewModel()
        {
            // Looks up resources under this base name in the assembly holding TranslateExtension;
            // GetString returns null for a key missing from every fallback culture.
            var resourceManager = new System.Resources.ResourceManager("CalculadoraFisica.AppResources",
            typeof(TranslateExtension).GetTypeInfo().Assembly);
            // Read once, so a later language change does not update names already in the list.
            System.Globalization.CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            // Groups keep the order of the Add calls below.
            lstGrupos = new List<GrupoEquacao>();
            lstGrupos.Add(new GrupoEquacao { ID = "Cal", Nome = resourceManager.GetString("tCalorimetria", ci), ImageName = "Calorimetria.png"});
            lstGrupos.Add(new GrupoEquacao { ID = "Cin", Nome = resourceManager.GetString("tCinematica", ci), ImageName = "cinematica.png" });
            lstGrupos.Add(new GrupoEquacao { ID = "Din", Nome = resourceManager.GetString("tDinamica", ci), ImageName = "Dinamica.png" });
            lstGrupos.Add(new GrupoEquacao { ID = "Ele", Nome = resourceManager.GetString("tEletrodinamica", ci), ImageName = "Eletrodinamica.png" });
            lstGrupos.Add(new GrupoEquacao { ID = "Hid", Nome = resourceManager.GetString("tHidrostatica", ci), ImageName = "Hidrostatica.png" });
            lstGrupos.Add(new GrupoEquacao { ID = "Opt", Nome = resourceManager.GetString("tOptica", ci), ImageName = "Optica.png" });
        }
    }
}
