/*
 * Plain data holder of three nullable doubles, a unit string for each and an image name; it has no
 * logic of its own.
 */
namespace CalculadoraFisica.Models
{
    public class Aceleracao
    {
        public double? velocidade { get; set; }

        public double? tempo { get; set; }

        public double? aceleracao { get; set; }

        public string ImageName { get; set; }

        public string unVelocidade { get; set; }

        public string unTempo { get; set; }

        public string unAceleracao { get; set; }
    }
}
