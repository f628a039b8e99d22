/*
 * Holds nullable resistencia, tensao and corrente values, each with a matching unit string, plus
 * an ImageName.
 */
namespace CalculadoraFisica.Models
{
    public class Resistencia
    {
        public double? resistencia { get; set; }
        public double? tensao { get; set; }
        public double? corrente { get; set; }
        public string ImageName { get; set; }
        public string unResistencia { get; set; }
        public string unCorrente { get; set; }
        public string unTensao { get; set; }
    }
}
