/*
 * Data holder of four nullable doubles, four unit strings and an image name; nothing here checks
 * or computes values.
 */
namespace CalculadoraFisica.Models
{
    public class CalorSensivel
    {
        public double? calor { get; set; }

        public double? massa { get; set; }

        public double? calorEspecifico { get; set; }

        /// <summary>
        /// Like the other three numbers, this can be null, so it may stay unset.
        /// </summary>
        public double? temperatura { get; set; }

        public string ImageName { get; set; }

        public string unCalor { get; set; }

        public string unMassa { get; set; }

        public string unCalorEspec { get; set; }

        public string unTemperatura { get; set; }
    }
}
