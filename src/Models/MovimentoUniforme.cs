/*
 * Holds four nullable doubles and four unit strings plus an image name; because the doubles are
 * nullable, any number can be left unset.
 */
namespace CalculadoraFisica.Models
{
    public class MovimentoUniforme
    {
        public double? posicaoInicial { get; set; }

        public double? posicao { get; set; }

        public double? velocidade { get; set; }

        public double? tempo { get; set; }

        public string unVelocidade { get; set; }

        public string unTempo { get; set; }

        public string unPosInicial { get; set; }

        public string unPosFinal { get; set; }

        public string ImageName { get; set; }
    }
}
