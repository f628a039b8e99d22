/*
 * Data holder with five nullable doubles, five unit strings and an image name; it performs no
 * calculation.
 */
namespace CalculadoraFisica.Models
{
    public class FuncaoHorariaMuv
    {
        public double? posicaoInicial { get; set; }

        public double? posicao { get; set; }

        public double? velocidadeInicial { get; set; }

        public double? tempo { get; set; }

        public double? aceleracao { get; set; }

        /// <summary>
        /// The unit strings are separate from the numbers: nothing here links or checks them
        /// against each other.
        /// </summary>
        public string ImageName { get; set; }

        public string unPosicao { get; set; }

        public string unPosicaoIni { get; set; }

        public string unVelocidade { get; set; }

        public string unAceleracao { get; set; }

        public string unTempo { get; set; }
    }
}
