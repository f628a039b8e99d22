/*
 * Pairs a Nome, an ImageName and a Grupo string with a Xamarin.Forms Page instance.
 */
using Xamarin.Forms;

namespace CalculadoraFisica.Models
{
    public class Equacao
    {
        public string Nome { get; set; }
        public string ImageName { get; set; }
        public string Grupo { get; set; }
        public Page Pagina { get; set; }
    }
}
