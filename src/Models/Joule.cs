/*
 * Holds nullable calor, corrente, resistencia and tempo values, each with a matching unit string,
 * plus an ImageName. Being nullable lets any of them stay unset.
 */
namespace CalculadoraFisica.Models
{
    public class Joule
    {
        public double? calor { get; set; }
        public double? corrente { get; set; }
        public double? resistencia { get; set; }
        public double? tempo { get; set; }
        public string ImageName { get; set; }
        public string unCalor { get; set; }
        public string unCorrente { get; set; }
        public string unResistencia { get; set; }
        public string unTempo { get; set; }
    }
}
