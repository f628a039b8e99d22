/*
 * Holds nullable forca, massa and aceleracao values, each with a matching unit string, plus an
 * ImageName.
 */
namespace CalculadoraFisica.Models
{
    public class Forca
    {
        public double? forca { get; set; }
        public double? massa { get; set; }
        public double? aceleracao { get; set; }
        public string ImageName { get; set; }
        public string unForca { get; set; }
        public string unMassa { get; set; }
        public string unAceleracao { get; set; }
    }
}
