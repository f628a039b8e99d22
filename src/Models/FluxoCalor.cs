/*
 * Holds three optional doubles, three unit strings and an image name, with no behavior of its own.
 */
namespace CalculadoraFisica.Models
{
    public class FluxoCalor
    {
        public double? fluxo { get; set; }

        public double? calor { get; set; }

        public double? tempo { get; set; }

        public string ImageName { get; set; }

        public string unCalor { get; set; }

        public string unFluxo { get; set; }

        public string unTempo { get; set; }
    }
}
