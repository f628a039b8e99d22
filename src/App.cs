using CalculadoraFisica.Views;
using Xamarin.Forms;

namespace CalculadoraFisica
{
    /// <summary>
    /// The application a platform head loads; it opens on the list of formula groups.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new CalculadoraFormula());
        }
    }
}
