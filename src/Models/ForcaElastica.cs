/*
 * Holds nullable forca, constElastica and elongacao values plus an ImageName; their units are
 * unForca, unConstante and unElongacao.
 */
namespace CalculadoraFisica.Models
{
    public class ForcaElastica
    {
        public double? forca { get; set; }
        public double? constElastica { get; set; }
        public double? elongacao { get; set; }
        public string ImageName { get; set; }
        public string unForca { get; set; }
        public string unConstante { get; set; }
        public string unElongacao { get; set; }
    }
}
