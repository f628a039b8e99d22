/*
 * Holds a string ID with a Nome and an ImageName.
 */
namespace CalculadoraFisica.Models
{
    public class GrupoEquacao
    {
        public string ID { get; set; }
        public string Nome { get; set; }
        public string ImageName { get; set; }
    }
}
