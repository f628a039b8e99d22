/*
 * Holds nullable atrito, coeficiente and forca values with an ImageName; unit strings exist for
 * atrito and forca, not coeficiente.
 */
namespace CalculadoraFisica.Models
{
    public class Atrito
    {
        public double? atrito { get; set; }
        public double? coeficiente { get; set; }
        public double? forca { get; set; }
        public string ImageName { get; set; }
        public string unAtrito { get; set; }
        public string unForca { get; set; }
    }
}
