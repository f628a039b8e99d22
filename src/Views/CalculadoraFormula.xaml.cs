/*
 * Page that binds to its own view model, opens an equation-listing page for the tapped group and
 * opens the about page from a handler.
 */
using CalculadoraFisica.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalculadoraFisica.ViewModel;

namespace CalculadoraFisica.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalculadoraFormula : ContentPage
    {
        public CalculadoraFormulaViewModel vm;

        public CalculadoraFormula()
        {
            InitializeComponent();

            vm = new CalculadoraFormulaViewModel();

            BindingContext = vm;

        }



        void HandleItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var selectedItem = e.SelectedItem as GrupoEquacao;

            // Casting gives null for a non-group item or a cleared selection, so neither
            // navigates.
            if (selectedItem != null)
            {
                Navigation.PushAsync(new EquacaoListagem(selectedItem));

                // Clearing the selection lets the same group be tapped again; the resulting null
                // event is ignored above.
                lEquac.SelectedItem = null;
            }
        }


        private void AbrirSobre(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new SobreView());
        }

    }
}
