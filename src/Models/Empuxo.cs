/*
 * Holds nullable empuxo, densidade, gravidade and volumeDeslocado values with an ImageName; each
 * has its unit string, and volumeDeslocado's is unVolume.
 */
namespace CalculadoraFisica.Models
{
    public class Empuxo
    {
        public double? empuxo { get; set; }
        public double? densidade { get; set; }
        public double? gravidade { get; set; }
        public double? volumeDeslocado { get; set; }
        public string ImageName { get; set; }
        public string unEmpuxo { get; set; }
        public string unDensidade { get; set; }
        public string unGravidade { get; set; }
        public string unVolume { get; set; }
    }
}
