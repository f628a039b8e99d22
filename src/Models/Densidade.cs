/*
 * Holds nullable densidade, massa and volume values, each paired with a unit string of matching
 * name, plus an ImageName.
 */
namespace CalculadoraFisica.Models
{
    public class Densidade
    {
        public double? densidade { get; set; }
        public double? massa { get; set; }
        public double? volume { get; set; }
        public string ImageName { get; set; }
        public string unDensidade { get; set; }
        public string unMassa { get; set; }
        public string unVolume { get; set; }
    }
}
