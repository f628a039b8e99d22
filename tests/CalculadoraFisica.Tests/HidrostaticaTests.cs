/*
 * Tela-driven theories for the Hidrostática screens. They mix g/cm³, liters, cm, Km/s² and kPa, so
 * each answer passes through SI units.
 */
using Xunit;

namespace CalculadoraFisica.Tests
{
    /// <summary>Each formula screen solves each of its options from values in non-SI units.</summary>
    public class HidrostaticaTests
    {
        /// <summary>
        /// d = m/V: 0.5 kg / 0.002 m³ = 250 kg/m³ = 0.25 g/cm³.
        /// </summary>
        [Theory]
        [InlineData("Densidade", "g/cm³", 0.25, "Massa=500 g", "Volume=2 l")]
        [InlineData("Massa", "g", 500, "Densidade=0,25 g/cm³", "Volume=2 l")]
        [InlineData("Volume", "l", 2, "Densidade=0,25 g/cm³", "Massa=500 g")]
        public void Densidade(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Hidrostática", "Densidade").Resolver(opcao, unidade, valores));

        /// <summary>
        /// E = ρ·g·V: 1000 kg/m³ × 10 m/s² × 0.002 m³ = 20 N = 0.02 kN, where 0.01 Km/s² is 10
        /// m/s².
        /// </summary>
        [Theory]
        [InlineData("Empuxo", "kN", 0.02, "Densidade do fluido=1 g/cm³", "Aceleração da gravidade=0,01 Km/s²", "Volume=2 l")]
        [InlineData("Densidade do fluido", "g/cm³", 1, "Empuxo=0,02 kN", "Aceleração da gravidade=0,01 Km/s²", "Volume=2 l")]
        [InlineData("Aceleração da gravidade", "Km/s²", 0.01, "Empuxo=0,02 kN", "Densidade do fluido=1 g/cm³", "Volume=2 l")]
        [InlineData("Volume", "l", 2, "Empuxo=0,02 kN", "Densidade do fluido=1 g/cm³", "Aceleração da gravidade=0,01 Km/s²")]
        public void Empuxo(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Hidrostática", "Empuxo").Resolver(opcao, unidade, valores));

        /// <summary>
        /// p = ρ·g·h: 1000 kg/m³ × 10 m/s² × 5 m = 50000 Pa = 50 kPa.
        /// </summary>
        [Theory]
        [InlineData("Pressão", "kPa", 50, "Densidade do fluido=1 g/cm³", "Aceleração da gravidade=0,01 Km/s²", "Altura=500 cm")]
        [InlineData("Densidade do fluido", "g/cm³", 1, "Pressão=50 kPa", "Aceleração da gravidade=0,01 Km/s²", "Altura=500 cm")]
        [InlineData("Aceleração da gravidade", "Km/s²", 0.01, "Pressão=50 kPa", "Densidade do fluido=1 g/cm³", "Altura=500 cm")]
        [InlineData("Altura", "cm", 500, "Pressão=50 kPa", "Densidade do fluido=1 g/cm³", "Aceleração da gravidade=0,01 Km/s²")]
        public void PressaoHidrostatica(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Hidrostática", "Pressão Hidrostática").Resolver(opcao, unidade, valores));
    }
}
