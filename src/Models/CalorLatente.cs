/*
 * Carries three nullable doubles, one unit string per number and an image name, with no validation
 * or computation.
 */
namespace CalculadoraFisica.Models
{
    public class CalorLatente
    {
        public double? calor { get; set; }

        public double? massa { get; set; }

        public double? calorTroca { get; set; }

        public string ImageName { get; set; }

        public string unCalor { get; set; }

        public string unMassa { get; set; }

        public string unCalorLatente { get; set; }
    }

}
