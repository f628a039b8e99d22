/*
 * Tela-driven theories for the Eletrodinâmica screens. Currents are in mA and resistances in kΩ,
 * and results are read back in kW, kV or KJ, so each row also exercises these prefixes.
 */
using Xunit;

namespace CalculadoraFisica.Tests
{
    /// <summary>Each formula screen solves each of its options from values in non-SI units.</summary>
    public class EletrodinamicaTests
    {
        /// <summary>
        /// P = R·I²: 2000 Ω × (0.5 A)² = 500 W = 0.5 kW; going back, √(500 / 2000) = 0.5 A = 500
        /// mA.
        /// </summary>
        [Theory]
        [InlineData("Potência elétrica", "kW", 0.5, "Resistência elétrica=2 kΩ", "Corrente elétrica=500 mA")]
        [InlineData("Resistência elétrica", "kΩ", 2, "Potência elétrica=0,5 kW", "Corrente elétrica=500 mA")]
        [InlineData("Corrente elétrica", "mA", 500, "Potência elétrica=0,5 kW", "Resistência elétrica=2 kΩ")]
        public void PotenciaEletrica(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Eletrodinâmica", "Potência Elétrica").Resolver(opcao, unidade, valores));

        /// <summary>
        /// U = R·I: 2000 Ω × 0.1 A = 200 V = 0.2 kV.
        /// </summary>
        [Theory]
        [InlineData("Resistência elétrica", "kΩ", 2, "Tensão elétrica=0,2 kV", "Corrente elétrica=100 mA")]
        [InlineData("Tensão elétrica", "kV", 0.2, "Resistência elétrica=2 kΩ", "Corrente elétrica=100 mA")]
        [InlineData("Corrente elétrica", "mA", 100, "Tensão elétrica=0,2 kV", "Resistência elétrica=2 kΩ")]
        public void ResistenciaEletrica(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Eletrodinâmica", "Resistência Elétrica").Resolver(opcao, unidade, valores));

        /// <summary>
        /// Q = R·I²·t: 10 Ω × (2 A)² × 60 s = 2400 J = 2.4 KJ; current, resistance and time are
        /// each recovered from that 2.4 KJ.
        /// </summary>
        [Theory]
        [InlineData("Quantidade de calor", "KJ", 2.4, "Corrente elétrica=2000 mA", "Resistência elétrica=0,01 kΩ", "Intervalo de tempo=1 min")]
        [InlineData("Corrente elétrica", "mA", 2000, "Quantidade de calor=2,4 KJ", "Resistência elétrica=0,01 kΩ", "Intervalo de tempo=1 min")]
        [InlineData("Resistência elétrica", "kΩ", 0.01, "Quantidade de calor=2,4 KJ", "Corrente elétrica=2000 mA", "Intervalo de tempo=1 min")]
        [InlineData("Intervalo de tempo", "min", 1, "Quantidade de calor=2,4 KJ", "Corrente elétrica=2000 mA", "Resistência elétrica=0,01 kΩ")]
        public void LeiDeJoule(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Eletrodinâmica", "Lei de Joule").Resolver(opcao, unidade, valores));
    }
}
