/*
 * Tela-driven theories for the Dinâmica screens. Rows that solve a dimensionless field, the
 * friction coefficient or the angle in degrees, pass null as the unit. Other rows convert through
 * units such as kN, Kgf, cm and Km/s².
 */
using Xunit;

namespace CalculadoraFisica.Tests
{
    /// <summary>Each formula screen solves each of its options from values in non-SI units.</summary>
    public class DinamicaTests
    {
        /// <summary>
        /// F = μ·N: 0.5 × 2000 N = 1000 N, and 1000 / 9.81 = 101.9367991845056, so this row expects
        /// 9.81 N per Kgf in the conversion.
        /// </summary>
        [Theory]
        [InlineData("Força de atrito", "Kgf", 101.9367991845056, "Coeficiente de atrito=0,5", "Força normal=2 kN")]
        [InlineData("Coeficiente de atrito", null, 0.3, "Força de atrito=0,3 kN", "Força normal=1 kN")]
        [InlineData("Força normal", "kN", 2, "Força de atrito=0,5 kN", "Coeficiente de atrito=0,25")]
        public void ForcaDeAtrito(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Dinâmica", "Força de Atrito").Resolver(opcao, unidade, valores));

        /// <summary>
        /// E = m·v²/2: 2 kg × (10 m/s)² / 2 = 100 J = 0.1 KJ, and 0.01 Km/s is the same 10 m/s.
        /// </summary>
        [Theory]
        [InlineData("Energia cinética", "KJ", 0.1, "Massa=2000 g", "Velocidade=36 Km/h")]
        [InlineData("Massa", "g", 2000, "Energia cinética=0,1 KJ", "Velocidade=0,01 Km/s")]
        [InlineData("Velocidade", "Km/h", 36, "Energia cinética=0,1 KJ", "Massa=2000 g")]
        public void EnergiaCinetica(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Dinâmica", "Energia Cinética").Resolver(opcao, unidade, valores));

        /// <summary>
        /// F = m·a: 2 kg × 3 m/s² = 6 N = 0.006 kN.
        /// </summary>
        [Theory]
        [InlineData("Força", "kN", 0.006, "Massa=2000 g", "Aceleração=0,003 Km/s²")]
        [InlineData("Massa", "g", 2000, "Força=0,006 kN", "Aceleração=0,003 Km/s²")]
        [InlineData("Aceleração", "Km/s²", 0.003, "Força=0,006 kN", "Massa=2000 g")]
        public void SegundaLeiDeNewton(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Dinâmica", "Força Resultante").Resolver(opcao, unidade, valores));

        /// <summary>
        /// W = F·d·cos θ: 100 N × 20 m × cos 60º = 1000 J = 1 KJ; the angle row needs cos θ = 1000
        /// / 2000 = 0.5, which is 60 degrees.
        /// </summary>
        [Theory]
        [InlineData("Trabalho", "KJ", 1, "Força=0,1 kN", "Deslocamento=2000 cm", "Ângulo (graus)=60")]
        [InlineData("Força", "kN", 0.1, "Trabalho=1 KJ", "Deslocamento=0,02 Km", "Ângulo (graus)=60")]
        [InlineData("Deslocamento", "cm", 2000, "Trabalho=1 KJ", "Força=0,1 kN", "Ângulo (graus)=60")]
        [InlineData("Ângulo (graus)", null, 60, "Trabalho=1 KJ", "Força=0,1 kN", "Deslocamento=2000 cm")]
        public void TrabalhoDeUmaForca(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Dinâmica", "Trabalho de uma Força").Resolver(opcao, unidade, valores));

        /// <summary>
        /// F = k·x: 2 N/cm × 50 cm = 100 N = 0.1 kN.
        /// </summary>
        [Theory]
        [InlineData("Força", "kN", 0.1, "Constante elástica=2 N/cm", "Elongação=50 cm")]
        [InlineData("Constante elástica", "N/cm", 2, "Força=0,1 kN", "Elongação=50 cm")]
        [InlineData("Elongação", "cm", 50, "Força=0,1 kN", "Constante elástica=2 N/cm")]
        public void LeiDeHooke(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Dinâmica", "Força Elástica").Resolver(opcao, unidade, valores));
    }
}
