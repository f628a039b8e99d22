/*
 * Lists an equation group through a bound view model and opens the page of each equation selected.
 */
using CalculadoraFisica.Models;
using CalculadoraFisica.ViewModel;


using Xamarin.Forms;

namespace CalculadoraFisica.Views
{
    public partial class EquacaoListagem : ContentPage
    {
        public EquacaoListagemViewModel vm;

        public EquacaoListagem(GrupoEquacao grp)
        {
            InitializeComponent();
            vm = new EquacaoListagemViewModel(grp);
            BindingContext = vm;
        }

        void HandleItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            Equacao equac = e.SelectedItem as Equacao;
            if (equac != null)
            {
                Navigation.PushAsync(equac.Pagina);
                // Clearing lets the same item be chosen again; the null selection this raises is
                // skipped by the check above.
                lTipoEquac.SelectedItem = null;
            }
        }

    }   
}
