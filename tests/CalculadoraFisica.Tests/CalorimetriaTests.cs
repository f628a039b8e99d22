/*
 * xUnit theories that open each Calorimetria formula screen with Tela.Abrir and give Resolver the
 * option to solve, the unit wanted and the other fields as "name=value unit" strings with a
 * decimal comma. Tela.Confere then checks the answer. The rows of a theory share one physical
 * case, so each solved variable must give back the value the other rows feed in.
 */
using Xunit;

namespace CalculadoraFisica.Tests
{
    /// <summary>Each formula screen solves each of its options from values in non-SI units.</summary>
    public class CalorimetriaTests
    {
        /// <summary>
        /// Q = m·L: 500 g × 80 cal/g = 40000 cal = 167472 J at 4.1868 J/cal, so 167.472 kJ; per
        /// gram, 167472 / 500 = 334.944 J/g.
        /// </summary>
        [Theory]
        [InlineData("Quantidade de calor", "KJ", 167.472, "Massa=500 g", "Calor latente=80 cal/g")]
        [InlineData("Massa", "g", 500, "Quantidade de calor=167,472 KJ", "Calor latente=80 cal/g")]
        [InlineData("Calor latente", "J/g", 334.944, "Quantidade de calor=167,472 KJ", "Massa=500 g")]
        public void CalorLatente(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Calorimetria", "Calor Latente").Resolver(opcao, unidade, valores));

        /// <summary>
        /// Q = m·c·ΔT: 2000 g × 4.186 J/g.ºC × 10 ºC = 83720 J = 83.72 kJ; the Massa row gives ΔT
        /// as 10 K, equal to 10 ºC as a difference.
        /// </summary>
        [Theory]
        [InlineData("Quantidade de calor", "KJ", 83.72, "Massa=2000 g", "Calor específico=4,186 J/g.ºC", "Variação de temperatura=10 ºC")]
        [InlineData("Massa", "g", 2000, "Quantidade de calor=83,72 KJ", "Calor específico=4,186 J/g.ºC", "Variação de temperatura=10 K")]
        [InlineData("Calor específico", "J/g.ºC", 4.186, "Quantidade de calor=83,72 KJ", "Massa=2000 g", "Variação de temperatura=10 ºC")]
        [InlineData("Variação de temperatura", "ºC", 10, "Quantidade de calor=83,72 KJ", "Massa=2000 g", "Calor específico=4,186 J/g.ºC")]
        public void CalorSensivel(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Calorimetria", "Calor Sensível").Resolver(opcao, unidade, valores));

        /// <summary>
        /// C = m·c: 2 kg × 4186 J/Kg.K = 8372 J/ºC; the other rows state c per gram as 4.186
        /// J/g.ºC.
        /// </summary>
        [Theory]
        [InlineData("Capacidade térmica", "J/ºC", 8372, "Massa=2 Kg", "Calor específico=4186 J/Kg.K")]
        [InlineData("Massa", "g", 2000, "Capacidade térmica=8372 J/ºC", "Calor específico=4,186 J/g.ºC")]
        [InlineData("Calor específico", "J/g.ºC", 4.186, "Capacidade térmica=8372 J/ºC", "Massa=2000 g")]
        public void CapacidadeTermica(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Calorimetria", "Capacidade Térmica").Resolver(opcao, unidade, valores));

        /// <summary>
        /// Φ = Q/Δt: 4186.8 J / 100 s = 41.868 W = 10 cal/s; then 10 cal/s × 120 s = 1200 cal =
        /// 5024.16 J = 5.02416 kJ.
        /// </summary>
        [Theory]
        [InlineData("Fluxo de calor", "cal/s", 10, "Quantidade de calor=4,1868 KJ", "Intervalo de tempo=100 s")]
        [InlineData("Quantidade de calor", "KJ", 5.02416, "Fluxo de calor=10 cal/s", "Intervalo de tempo=2 min")]
        [InlineData("Intervalo de tempo", "min", 2, "Fluxo de calor=10 cal/s", "Quantidade de calor=5,02416 KJ")]
        public void FluxoDeCalor(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Calorimetria", "Fluxo de Calor").Resolver(opcao, unidade, valores));
    }
}
