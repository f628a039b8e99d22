/*
 * Pairs a Nome string with a Valor string; both are null until set.
 */
namespace CalculadoraFisica.Models
{
    public class Opcoes
    {
        public string Nome { get; set; }
        public string Valor { get; set; }
    }
}
