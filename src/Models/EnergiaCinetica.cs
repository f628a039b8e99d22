/*
 * Holds nullable energia, massa and velocidade values, each with a matching unit string, plus an
 * ImageName.
 */
namespace CalculadoraFisica.Models
{
    public class EnergiaCinetica
    {
        public double? energia { get; set; }
        public double? massa { get; set; }
        public double? velocidade { get; set; }
        public string ImageName { get; set; }
        public string unEnergia { get; set; }
        public string unMassa { get; set; }
        public string unVelocidade { get; set; }
    }
}
