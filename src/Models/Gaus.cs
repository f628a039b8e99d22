/*
 * Holds nullable distLente, distObjeto and distImagem values plus an ImageName, with unit strings
 * unLente, unObjeto and unImagem.
 */
namespace CalculadoraFisica.Models
{
    public class Gaus
    {
        public double? distLente { get; set; }
        public double? distObjeto { get; set; }
        public double? distImagem { get; set; }
        public string ImageName { get; set; }
        public string unLente { get; set; }
        public string unObjeto { get; set; }
        public string unImagem { get; set; }
    }
}
