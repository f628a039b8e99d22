/*
 * The same Tela-driven theories for the Cinemática screens. Each row feeds fields in mixed units
 * such as Km, cm, min and Km/s², so every answer depends on conversion to SI and back. One Fact
 * also checks the text shown when the time comes from a quadratic.
 */
using Xunit;

namespace CalculadoraFisica.Tests
{
    /// <summary>Each formula screen solves each of its options from values in non-SI units.</summary>
    public class CinematicaTests
    {
        /// <summary>
        /// v = d/t: 0.1 Km / 10 s = 10 m/s = 36 Km/h; 72 Km/h × 0.5 h = 36 Km; 240 Km / 2 Km/s =
        /// 120 s = 2 min.
        /// </summary>
        [Theory]
        [InlineData("Velocidade", "Km/h", 36, "Distância=0,1 Km", "Tempo=10 s")]
        [InlineData("Distância", "Km", 36, "Velocidade=72 Km/h", "Tempo=0,5 h")]
        [InlineData("Tempo", "min", 2, "Velocidade=2 Km/s", "Distância=240 Km")]
        public void VelocidadeMedia(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Cinemática", "Velocidade Média").Resolver(opcao, unidade, valores));

        /// <summary>
        /// s = s0 + v·t: 500 m + 10 m/s × 120 s = 1700 m = 1.7 Km; for the Velocidade row, (3000 −
        /// 1000) m / 360 s = 5.56 m/s = 20 Km/h.
        /// </summary>
        [Theory]
        [InlineData("Posição", "Km", 1.7, "Posição inicial=50000 cm", "Velocidade=36 Km/h", "Intervalo de tempo=2 min")]
        [InlineData("Posição inicial", "cm", 170000, "Posição=2 Km", "Velocidade=18 Km/h", "Intervalo de tempo=1 min")]
        [InlineData("Velocidade", "Km/h", 20, "Posição=3 Km", "Posição inicial=1000 m", "Intervalo de tempo=0,1 h")]
        [InlineData("Intervalo de tempo", "min", 1, "Posição=1,2 Km", "Posição inicial=0 m", "Velocidade=72 Km/h")]
        public void MovimentoUniforme(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Cinemática", "Movimento Uniforme").Resolver(opcao, unidade, valores));

        /// <summary>
        /// a = Δv/Δt: 10 m/s / 5 s = 2 m/s². One m/s² is 3600² / 1000 = 12960 Km/h², giving 25920.
        /// Then 2 m/s² × 30 s = 60 m/s = 216 Km/h.
        /// </summary>
        [Theory]
        [InlineData("Aceleração", "Km/h²", 25920, "Variação da velocidade=36 Km/h", "Intervalo de tempo=5 s")]
        [InlineData("Variação da velocidade", "Km/h", 216, "Aceleração=0,002 Km/s²", "Intervalo de tempo=0,5 min")]
        [InlineData("Intervalo de tempo", "min", 1, "Aceleração=0,001 Km/s²", "Variação da velocidade=216 Km/h")]
        public void AceleracaoMedia(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Cinemática", "Aceleração Média").Resolver(opcao, unidade, valores));

        /// <summary>
        /// v = v0 + a·t: 10 m/s + 2 m/s² × 15 s = 40 m/s = 144 Km/h; the Tempo row gives (40 − 10)
        /// / 0.5 = 60 s = 1 min.
        /// </summary>
        [Theory]
        [InlineData("Velocidade", "Km/h", 144, "Velocidade inicial=0,01 Km/s", "Aceleração=0,002 Km/s²", "Tempo=0,25 min")]
        [InlineData("Velocidade inicial", "Km/h", 36, "Velocidade=144 Km/h", "Aceleração=0,002 Km/s²", "Tempo=15 s")]
        [InlineData("Aceleração", "Km/s²", 0.002, "Velocidade=144 Km/h", "Velocidade inicial=36 Km/h", "Tempo=0,25 min")]
        [InlineData("Tempo", "min", 1, "Velocidade=0,04 Km/s", "Velocidade inicial=36 Km/h", "Aceleração=0,0005 Km/s²")]
        public void FuncaoHorariaDaVelocidade(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Cinemática", "Função Horária da Velocidade").Resolver(opcao, unidade, valores));

        /// <summary>
        /// s = s0 + v0·t + a·t²/2: 2 m/s × 3 s + 4 m/s² × 9 / 2 = 24 m = 2400 cm. The last row has
        /// zero acceleration, so the time is linear: 2400 m / 20 m/s = 120 s.
        /// </summary>
        [Theory]
        [InlineData("Posição", "cm", 2400, "Posição inicial=0 m", "Velocidade inicial=7,2 Km/h", "Aceleração=0,004 Km/s²", "Tempo=0,05 min")]
        [InlineData("Posição inicial", "Km", 0.001, "Posição=2500 cm", "Velocidade inicial=7,2 Km/h", "Aceleração=0,004 Km/s²", "Tempo=3 s")]
        [InlineData("Velocidade inicial", "Km/h", 7.2, "Posição=0,024 Km", "Posição inicial=0 m", "Aceleração=0,004 Km/s²", "Tempo=3 s")]
        [InlineData("Aceleração", "Km/s²", 0.004, "Posição=24 m", "Posição inicial=0 m", "Velocidade inicial=7,2 Km/h", "Tempo=0,05 min")]
        [InlineData("Tempo", "min", 2, "Posição=3,4 Km", "Posição inicial=1000 m", "Velocidade inicial=72 Km/h", "Aceleração=0 m/s²")]
        public void FuncaoHorariaDaPosicao(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Cinemática", "Função Horária da Posição").Resolver(opcao, unidade, valores));

        /// <summary>
        /// With s = 24 m, v0 = 2 m/s and a = 4 m/s², 2t² + 2t − 24 = 0 has roots 3 and −4. Both are
        /// shown, the negative one included, with six decimals and a decimal comma.
        /// </summary>
        [Fact]
        public void FuncaoHorariaDaPosicaoShowsBothTimesOfTheQuadratic() =>
            Assert.Equal("t1=3,000000 t2=-4,000000", Tela.Abrir("Cinemática", "Função Horária da Posição")
                .Resolver("Tempo", "s", "Posição=0,024 Km", "Posição inicial=0 m", "Velocidade inicial=7,2 Km/h", "Aceleração=0,004 Km/s²"));

        /// <summary>
        /// v² = v0² + 2·a·d: 3² + 2 × 2 × 4 = 25, so v = 5 m/s = 18 Km/h; solving for d gives (25 −
        /// 9) / 4 = 4 m = 400 cm.
        /// </summary>
        [Theory]
        [InlineData("Velocidade", "Km/h", 18, "Velocidade inicial=10,8 Km/h", "Aceleração=0,002 Km/s²", "Distância=400 cm")]
        [InlineData("Velocidade inicial", "Km/h", 10.8, "Velocidade=18 Km/h", "Aceleração=0,002 Km/s²", "Distância=0,004 Km")]
        [InlineData("Aceleração", "Km/s²", 0.002, "Velocidade=18 Km/h", "Velocidade inicial=10,8 Km/h", "Distância=400 cm")]
        [InlineData("Distância", "cm", 400, "Velocidade=0,005 Km/s", "Velocidade inicial=10,8 Km/h", "Aceleração=0,002 Km/s²")]
        public void Torricelli(string opcao, string unidade, double esperado, params string[] valores) =>
            Tela.Confere(esperado, Tela.Abrir("Cinemática", "Equação de Torricelli").Resolver(opcao, unidade, valores));
    }
}
