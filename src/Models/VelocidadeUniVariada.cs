/*
 * Four nullable doubles, four unit strings and an image name make up this data holder; it has no
 * methods.
 */
namespace CalculadoraFisica.Models
{
    public class VelocidadeUniVariada
    {
        /// <summary>
        /// Like the other three numbers, this may be null, so it can stay unset.
        /// </summary>
        public double? velocidadeInicial { get; set; }

        public double? velocidade { get; set; }

        public double? aceleracao { get; set; }

        public double? tempo { get; set; }

        public string ImageName { get; set; }

        public string unVelocidadeIni { get; set; }

        public string unVelocidade { get; set; }

        public string unAceleracao { get; set; }

        public string unTempo { get; set; }
    }
}
