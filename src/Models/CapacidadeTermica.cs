/*
 * Holds three nullable doubles, one unit string for each and an image name; no methods act on
 * them.
 */
namespace CalculadoraFisica.Models
{
    public class CapacidadeTermica
    {
        public double? capacidade { get; set; }

        public double? massa { get; set; }

        public double? calorEspecifico { get; set; }

        public string ImageName { get; set; }

        public string unCapacidadeTerm { get; set; }

        public string unMassa { get; set; }

        public string unCalorEspec { get; set; }
    }
}
