/*
 * Groups four nullable doubles with four unit strings and an image name; no code here computes or
 * validates.
 */
namespace CalculadoraFisica.Models
{
    public class Torricelli
    {
        public double? velocidadeInicial { get; set; }

        public double? velocidade { get; set; }

        public double? aceleracao { get; set; }

        public double? distancia { get; set; }

        /// <summary>
        /// ImageName is a plain string, and a null or empty value is not rejected.
        /// </summary>
        public string ImageName { get; set; }

        public string unVelocidadeIni { get; set; }

        public string unVelocidade { get; set; }

        public string unAceleracao { get; set; }

        public string unDistancia { get; set; }
    }
}
