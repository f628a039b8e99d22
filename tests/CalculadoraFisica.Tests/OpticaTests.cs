/*
 * Each theory solves every option of one optics screen from one shared set of values, then checks
 * the shown number against the expected one.
 */
using Xunit;

namespace CalculadoraFisica.Tests
{
    /// <summary>Each formula screen solves each of its options from values in non-SI units.</summary>
    public class OpticaTests
    {
        /// <summary>
        /// The rows share one case, n = 300000 / 200000 = 1,5; the index has no unit, so its row
        /// passes null for the result unit.
        /// </summary>
        [Theory]
        [InlineData("Índice de refração", null, 1.5, "Velocidade no vácuo=300000 Km/s", "Velocidade no meio=200000 Km/s")]
        [InlineData("Velocidade no vácuo", "Km/s", 300000, "Índice de refração=1,5", "Velocidade no meio=200000 Km/s")]
        [InlineData("Velocidade no meio", "Km/s", 200000, "Índice de refração=1,5", "Velocidade no vácuo=300000 Km/s")]
        public void IndiceDeRefracao(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Óptica", "Índice de Refração").Resolver(opcao, unidade, valores));

        /// <summary>
        /// All rows share 1,5 · sin 30° = 0,75 = 1 · sin θ, so θ = asin 0,75 ≈ 48,59°; every value
        /// is unitless, hence the null unit.
        /// </summary>
        [Theory]
        [InlineData("Índice de refração 1", 1.5, "Ângulo de incidência (graus)=30", "Índice de refração 2=1", "Ângulo de refração (graus)=48,590377890729144")]
        [InlineData("Ângulo de incidência (graus)", 30, "Índice de refração 1=1,5", "Índice de refração 2=1", "Ângulo de refração (graus)=48,590377890729144")]
        [InlineData("Índice de refração 2", 1, "Índice de refração 1=1,5", "Ângulo de incidência (graus)=30", "Ângulo de refração (graus)=48,590377890729144")]
        [InlineData("Ângulo de refração (graus)", 48.590377890729144, "Índice de refração 1=1,5", "Ângulo de incidência (graus)=30", "Índice de refração 2=1")]
        public void LeiDeSnell(string opcao, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Óptica", "Lei de Snell").Resolver(opcao, null, valores));

        /// <summary>
        /// One case, 1/20 = 1/30 + 1/60; rows mix m and cm (0,6 m, 0,2 m), so each answer in cm
        /// also checks unit conversion.
        /// </summary>
        [Theory]
        [InlineData("Distância focal", "cm", 20, "Distância do objeto=30 cm", "Distância da imagem=60 cm")]
        [InlineData("Distância do objeto", "cm", 30, "Distância focal=20 cm", "Distância da imagem=0,6 m")]
        [InlineData("Distância da imagem", "cm", 60, "Distância focal=0,2 m", "Distância do objeto=30 cm")]
        public void EquacaoDeGauss(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Óptica", "Equação de Gauss").Resolver(opcao, unidade, valores));
    }
}
