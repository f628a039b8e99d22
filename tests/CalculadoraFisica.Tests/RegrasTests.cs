/*
 * Drives every formula screen through the Tela facade and checks the shared rules. Screens are
 * opened by group and formula name, an option is picked, and fields are filled or flipped. The
 * tests then read back either the alert text from Calcule or the rendered items. Items are (texto,
 * numero) pairs: texto holds prefixes such as "picker:" and "entry:", and numero is the handle
 * passed to Comando. Picker parses a picker item's text into its selected value and its list, so
 * options and units can be compared without touching Tela internals.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace CalculadoraFisica.Tests
{
    /// <summary>The rules every formula screen rests on: alerts, units and the sign flip.</summary>
    public class RegrasTests
    {
        /// <summary>
        /// Exact alert strings, compared verbatim, so any change to the wording shown by the
        /// screens must be mirrored here.
        /// </summary>
        private const string ErroZero = "! Error: Não é possível dividir por zero.";
        private const string ErroRaiz = "! Error: Não existe raiz quadrada real de número negativo.";

        /// <summary>
        /// One row per formula screen, shared by the theories that must hold on every screen. A new
        /// screen needs a row here to be covered.
        /// </summary>
        public static IEnumerable<object[]> Telas => new[]
        {
            new[] { "Cinemática", "Velocidade Média" }, new[] { "Cinemática", "Movimento Uniforme" },
            new[] { "Cinemática", "Aceleração Média" }, new[] { "Cinemática", "Função Horária da Velocidade" },
            new[] { "Cinemática", "Função Horária da Posição" }, new[] { "Cinemática", "Equação de Torricelli" },
            new[] { "Dinâmica", "Força de Atrito" }, new[] { "Dinâmica", "Energia Cinética" },
            new[] { "Dinâmica", "Força Resultante" }, new[] { "Dinâmica", "Trabalho de uma Força" },
            new[] { "Dinâmica", "Força Elástica" }, new[] { "Eletrodinâmica", "Potência Elétrica" },
            new[] { "Eletrodinâmica", "Resistência Elétrica" }, new[] { "Eletrodinâmica", "Lei de Joule" },
            new[] { "Calorimetria", "Calor Latente" }, new[] { "Calorimetria", "Calor Sensível" },
            new[] { "Calorimetria", "Capacidade Térmica" }, new[] { "Calorimetria", "Fluxo de Calor" },
            new[] { "Hidrostática", "Densidade" }, new[] { "Hidrostática", "Empuxo" },
            new[] { "Hidrostática", "Pressão Hidrostática" }, new[] { "Óptica", "Índice de Refração" },
            new[] { "Óptica", "Lei de Snell" }, new[] { "Óptica", "Equação de Gauss" },
        };

        /// <summary>
        /// Takes the choices from the first item's picker and drops its first entry, leaving only
        /// the real calculation choices.
        /// </summary>
        private static string[] Opcoes(Tela tela) => Picker(tela.Itens()[0].texto).itens.Skip(1).ToArray();

        /// <summary>
        /// Parses text shaped like "picker: m/s {m/s | Km/h}" into ("m/s", ["m/s", "Km/h"]).
        /// </summary>
        private static (string selecionado, string[] itens) Picker(string texto)
        {
            int chave = texto.IndexOf('{');
            // An empty list "{}" splits to a single empty string, which is then turned into an
            // empty array.
            string[] itens = texto.Substring(chave + 1).TrimEnd('}').Split(" | ");
            // The selection starts after the eight characters of "picker: " and stops before the
            // space that precedes '{'.
            return (texto.Substring(8, chave - 9), itens[0] == "" ? new string[0] : itens);
        }

        [Theory]
        [MemberData(nameof(Telas))]
        public void NoChoiceHidesTheFieldsAndAlertsOnCalcular(string grupo, string formula)
        {
            var tela = Tela.Abrir(grupo, formula);
            // Choosing a real option first and then going back to the placeholder checks that
            // leaving an option hides its fields again.
            tela.Opcao(Opcoes(tela)[0]).Opcao("Selecione o cálculo");
            Assert.Equal(2, tela.Itens().Length);
            Assert.Equal("! Error: Selecione o que deseja calcular.", tela.Calcule());
        }

        [Theory]
        [InlineData("Cinemática", "Velocidade Média", "Velocidade", "Tempo")]
        [InlineData("Cinemática", "Movimento Uniforme", "Velocidade", "Intervalo de tempo")]
        [InlineData("Cinemática", "Aceleração Média", "Aceleração", "Intervalo de tempo")]
        [InlineData("Cinemática", "Função Horária da Velocidade", "Aceleração", "Tempo")]
        [InlineData("Cinemática", "Função Horária da Posição", "Velocidade inicial", "Aceleração", "Tempo")]
        [InlineData("Cinemática", "Equação de Torricelli", "Aceleração", "Distância")]
        [InlineData("Dinâmica", "Força de Atrito", "Coeficiente de atrito", "Força normal")]
        [InlineData("Dinâmica", "Energia Cinética", "Massa", "Velocidade")]
        [InlineData("Dinâmica", "Força Resultante", "Massa", "Aceleração")]
        [InlineData("Dinâmica", "Trabalho de uma Força", "Força", "Deslocamento", "Ângulo (graus)")]
        [InlineData("Dinâmica", "Força Elástica", "Constante elástica", "Elongação")]
        [InlineData("Eletrodinâmica", "Potência Elétrica", "Resistência elétrica", "Corrente elétrica")]
        [InlineData("Eletrodinâmica", "Resistência Elétrica", "Resistência elétrica", "Corrente elétrica")]
        [InlineData("Eletrodinâmica", "Lei de Joule", "Corrente elétrica", "Resistência elétrica", "Intervalo de tempo")]
        [InlineData("Calorimetria", "Calor Latente", "Massa", "Calor latente")]
        [InlineData("Calorimetria", "Calor Sensível", "Massa", "Calor específico", "Variação de temperatura")]
        [InlineData("Calorimetria", "Capacidade Térmica", "Massa", "Calor específico")]
        [InlineData("Calorimetria", "Fluxo de Calor", "Fluxo de calor", "Intervalo de tempo")]
        [InlineData("Hidrostática", "Densidade", "Densidade", "Volume")]
        [InlineData("Hidrostática", "Empuxo", "Densidade do fluido", "Aceleração da gravidade", "Volume")]
        [InlineData("Hidrostática", "Pressão Hidrostática", "Densidade do fluido", "Aceleração da gravidade", "Altura")]
        [InlineData("Óptica", "Índice de Refração", "Índice de refração", "Velocidade no meio")]
        [InlineData("Óptica", "Lei de Snell", "Índice de refração 1", "Ângulo de incidência (graus)", "Índice de refração 2", "Ângulo de refração (graus)")]
        [InlineData("Óptica", "Equação de Gauss", "Distância focal", "Distância do objeto", "Distância da imagem")]
        public void ZeroDivisorAlerts(string grupo, string formula, params string[] opcoes)
        {
            // Resolver gets no unit and no values, so every field stays unset, and each listed
            // option is expected to divide by one of them.
            var tela = Tela.Abrir(grupo, formula);
            foreach (string opcao in opcoes)
                Assert.Equal(ErroZero, tela.Resolver(opcao, null));
        }

        /// <summary>
        /// One field is filled and then negated so that the value under the square root turns
        /// negative. For example, solving the velocity in Energia Cinética takes 2·E/m, and with E
        /// flipped to −100 J and m = 2 kg that is −100.
        /// </summary>
        [Theory]
        [InlineData("Dinâmica", "Energia Cinética", "Velocidade", "Energia cinética", "Energia cinética=0,1 KJ", "Massa=2000 g")]
        [InlineData("Eletrodinâmica", "Lei de Joule", "Corrente elétrica", "Quantidade de calor", "Quantidade de calor=2,4 KJ", "Resistência elétrica=0,01 kΩ", "Intervalo de tempo=1 min")]
        [InlineData("Cinemática", "Equação de Torricelli", "Velocidade", "Aceleração", "Velocidade inicial=10,8 Km/h", "Aceleração=2", "Distância=400 cm")]
        [InlineData("Cinemática", "Função Horária da Posição", "Tempo", "Aceleração", "Posição=0,024 Km", "Posição inicial=0 m", "Velocidade inicial=7,2 Km/h", "Aceleração=0,004 Km/s²")]
        public void NegativeRadicandAlerts(string grupo, string formula, string opcao, string negativo, params string[] valores) =>
            Assert.Equal(ErroRaiz, Tela.Abrir(grupo, formula).Preencha(opcao, null, valores).Inverta(negativo).Calcule());

        /// <summary>
        /// 2 kg × 4186 J/kg·K gives 8372. It is shown with a dot as the thousands separator, a
        /// comma for decimals and ten decimal places.
        /// </summary>
        [Fact]
        public void ResultIsShownWithTenDecimalsInTheChosenUnit() =>
            Assert.Equal("8.372,0000000000", Tela.Abrir("Calorimetria", "Capacidade Térmica")
                .Resolver("Capacidade térmica", "J/ºC", "Massa=2 Kg", "Calor específico=4186 J/Kg.K"));

        [Theory]
        [MemberData(nameof(Telas))]
        public void SignFlipNegatesItsOwnField(string grupo, string formula)
        {
            var tela = Tela.Abrir(grupo, formula);
            // Only the first two options are checked on each screen.
            foreach (string opcao in Opcoes(tela).Take(2))
            {
                tela.Opcao(opcao);
                int campos = tela.Itens().Count(i => i.texto == "[+/-]");
                for (int k = 0; k < campos; k++)
                {
                    // The items are read again on every pass instead of reusing one earlier list.
                    var itens = tela.Itens();
                    int botao = itens.Where(i => i.texto == "[+/-]").ElementAt(k).numero;
                    // Types k into the item right after the k-th [+/-] button, then presses that
                    // button, so the field should end up showing −k.
                    tela.Comando(botao + 1 + " " + (k + 1)).Comando(botao.ToString());
                }
                string[] entradas = tela.Itens().Where(i => i.texto.StartsWith("entry:")).Select(i => i.texto).ToArray();
                // Entries must read −1, −2, … in button order, which shows that each button
                // flipped only its own field.
                Assert.Equal(Enumerable.Range(1, campos).Select(k => "entry: -" + k), entradas);
            }
        }

        /// <summary>
        /// Each option's result picker offers the units of the quantity solved for, starting on the
        /// same unit as that quantity's input picker, and every unit offered converts.
        /// </summary>
        [Theory]
        [MemberData(nameof(Telas))]
        public void ResultUnitsFollowTheOptionAndAllConvert(string grupo, string formula)
        {
            var tela = Tela.Abrir(grupo, formula);
            string[] opcoes = Opcoes(tela);
            foreach (string opcao in opcoes)
            {
                tela.Opcao(opcao);
                var itens = tela.Itens();
                // Item 1 is the result unit picker when the option has one; otherwise the result
                // side counts as no units at all.
                var resultado = itens[1].texto.StartsWith("picker:") ? Picker(itens[1].texto) : ("", new string[0]);

                // Moving to another option turns the quantity just solved for into an input, so
                // its own unit picker can be read.
                tela.Opcao(opcoes.First(o => o != opcao));
                // The third item under that quantity's label is expected to be its unit picker. If
                // the label has none, the default tuple has a null texto, which is why it is
                // checked for null.
                var entrada = tela.Itens(tela.Rotulo(opcao)).Skip(2).FirstOrDefault();
                var unidades = entrada.texto != null && entrada.texto.StartsWith("picker:") ? Picker(entrada.texto) : ("", new string[0]);
                Assert.Equal(unidades.Item1, resultado.Item1);
                Assert.Equal(unidades.Item2, resultado.Item2);
            }
            foreach (string opcao in opcoes)
            {
                tela.Opcao(opcao);
                foreach (var campo in tela.Itens().Where(i => i.texto.StartsWith("entry:")))
                    tela.Comando(campo.numero + " 1");
                // Skip(1) leaves out the option picker so that only the unit pickers are walked
                // through.
                foreach (var picker in tela.Itens().Skip(1).Where(i => i.texto.StartsWith("picker:")).ToArray())
                    foreach (string unidade in Picker(picker.texto).itens)
                        Assert.NotNull(tela.Comando(picker.numero + " " + unidade).Calcule());
            }
        }
    }
}
