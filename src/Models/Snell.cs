/*
 * Holds nullable indice1, indice2, angulo1 and angulo2 values plus an ImageName, with no unit
 * strings at all.
 */
namespace CalculadoraFisica.Models
{
    public class Snell
    {
        public double? indice1 { get; set; }
        public double? indice2 { get; set; }
        public double? angulo1 { get; set; }
        public double? angulo2 { get; set; }
        public string ImageName { get; set; }
    }
}
