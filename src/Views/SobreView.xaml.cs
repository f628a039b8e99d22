/*
 * Code-behind whose constructor builds the page from its XAML markup.
 */
using Xamarin.Forms;

namespace CalculadoraFisica.Views
{
    public partial class SobreView : ContentPage
    {
        public SobreView()
        {
            InitializeComponent();
        }
    }
}
