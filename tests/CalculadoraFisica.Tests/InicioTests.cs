/*
 * Checks navigation from the start page: its title and entries, and each group's formula list. It
 * also checks that each formula screen opens with the same first two controls, and that the Sobre
 * entry leads to a page whose lines include the app name.
 */
using Xunit;

namespace CalculadoraFisica.Tests
{
    public class InicioTests
    {
        [Fact]
        public void StartPageListsTheSixGroups()
        {
            var tela = new Tela();
            Assert.Equal("Calculadora Física", tela.Titulo);
            // Sobre comes ahead of the six groups, seven entries in all, compared in order.
            Assert.Equal(new[] { "Sobre", "Calorimetria", "Cinemática", "Dinâmica", "Eletrodinâmica", "Hidrostática", "Óptica" },
                System.Array.ConvertAll(tela.Itens(), i => i.texto));
        }

        [Theory]
        [InlineData("Cinemática", "Velocidade Média", "Movimento Uniforme", "Aceleração Média", "Função Horária da Velocidade", "Função Horária da Posição", "Equação de Torricelli")]
        [InlineData("Dinâmica", "Força de Atrito", "Energia Cinética", "Força Resultante", "Trabalho de uma Força", "Força Elástica")]
        [InlineData("Eletrodinâmica", "Potência Elétrica", "Resistência Elétrica", "Lei de Joule")]
        [InlineData("Calorimetria", "Calor Latente", "Calor Sensível", "Capacidade Térmica", "Fluxo de Calor")]
        [InlineData("Hidrostática", "Densidade", "Empuxo", "Pressão Hidrostática")]
        [InlineData("Óptica", "Índice de Refração", "Lei de Snell", "Equação de Gauss")]
        public void GroupListsItsFormulasAndOpensTheirScreens(string grupo, params string[] formulas)
        {
            // Tapping a group opens a page titled with its name whose entries are its formulas, in
            // the order the row gives.
            var tela = new Tela().Toque(grupo);
            Assert.Equal(grupo, tela.Titulo);
            Assert.Equal(formulas, System.Array.ConvertAll(tela.Itens(), i => i.texto));

            foreach (string formula in formulas)
            {
                tela.Toque(formula);
                Assert.Contains("Selecione o cálculo", tela.Itens()[0].texto);
                Assert.Equal("Calcular", tela.Itens()[1].texto);
                // Going back returns to the group page so the next formula can be tapped from the
                // same list.
                tela.Comando("back");
            }
        }

        [Fact]
        public void AboutOpensFromTheToolbar()
        {
            // Sobre is reached by tapping its entry on the start page.
            var tela = new Tela().Toque("Sobre");
            Assert.Equal("Sobre", tela.Titulo);
            Assert.Contains("Calculadora Física", tela.Linhas);
        }
    }
}
