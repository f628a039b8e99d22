/*
 * Holds three nullable doubles, a unit string for each and an image name, with no logic attached.
 */
namespace CalculadoraFisica.Models
{
    public class VelocidadeMedia
    {
        public double? velocidade { get; set; }

        public double? tempo { get; set; }

        public double? distancia { get; set; }

        public string ImageName { get; set; }

        public string unVelocidade { get; set; }

        public string unTempo { get; set; }

        public string unDistancia { get; set; }
    }
}
