/*
 * Pairs unidadeInicial and unidadeFinal strings with a non-nullable double that defaults to zero.
 */
namespace CalculadoraFisica.Models
{
    public class FatorConversao
    {
        public string unidadeInicial { get; set; }
        public string unidadeFinal { get; set; }
        public double fatorConversao { get; set; }
    }
}
