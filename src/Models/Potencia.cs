/*
 * Holds nullable potencia, resistencia and corrente values, each with a matching unit string, plus
 * an ImageName.
 */
namespace CalculadoraFisica.Models
{
    public class Potencia
    {
        public double? potencia { get; set; }
        public double? resistencia { get; set; }
        public double? corrente { get; set; }
        public string ImageName { get; set; }
        public string unPotencia { get; set; }
        public string unCorrente { get; set; }
        public string unResistencia { get; set; }
    }
}
