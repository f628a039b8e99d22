/*
 * Holds nullable trabalho, forca, deslocamento and angulo values plus an ImageName; units exist
 * for the first three, and deslocamento's is unDistancia.
 */
namespace CalculadoraFisica.Models
{
    public class Trabalho
    {
        public double? trabalho { get; set; }
        public double? forca { get; set; }
        public double? deslocamento { get; set; }
        public double? angulo { get; set; }
        public string ImageName { get; set; }
        public string unTrabalho { get; set; }
        public string unForca { get; set; }
        public string unDistancia { get; set; }
    }
}
