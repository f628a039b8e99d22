/*
 * Holds nullable indice, veloVacuo and veloMeio values plus an ImageName; only the two velo values
 * carry unit strings.
 */
namespace CalculadoraFisica.Models
{
    public class Refracao
    {
        public double? indice { get; set; }
        public double? veloVacuo { get; set; }
        public double? veloMeio { get; set; }
        public string ImageName { get; set; }
        public string unVeloMeio { get; set; }
        public string unVeloVacuo { get; set; }
    }
}
