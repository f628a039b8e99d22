/*
 * Holds nullable pressao, densidade, gravidade and altura values, each with a matching unit
 * string, plus an ImageName; any value may stay unset.
 */
namespace CalculadoraFisica.Models
{
    public class Pressao
    {
        public double? pressao { get; set; }
        public double? densidade { get; set; }
        public double? gravidade { get; set; }
        public double? altura { get; set; }
        public string ImageName { get; set; }
        public string unPressao { get; set; }
        public string unDensidade { get; set; }
        public string unGravidade { get; set; }
        public string unAltura { get; set; }
    }
}
