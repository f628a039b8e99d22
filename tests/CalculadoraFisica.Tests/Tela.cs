/*
 * Drives the host's text screen for the tests: each command returns the new screen text, which is
 * split into lines and searched for labels, numbered items, alerts and the result. Higher steps
 * build on Comando: Abrir taps a group and a formula, Preencha picks the option and units and
 * types values, Calcule taps Calcular and reads the outcome, and Confere compares numbers. Tests
 * run one at a time because each Tela sets the process-wide default culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using FormsTextHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalculadoraFisica.Tests
{
    /// <summary>
    /// Drives the app as its user does, through the host's text screen: taps, typing and picks by
    /// what the screen shows.
    /// </summary>
    public class Tela
    {
        /// <summary>
        /// Comma is the decimal separator here, so typed values like "1,5" and shown results use
        /// it.
        /// </summary>
        public static readonly CultureInfo Cultura = new CultureInfo("pt-BR");

        private readonly TextScreen screen;

        private string texto;

        public string Texto
        {
            get { return texto; }
            // Setting the text also rebuilds Linhas, stripping '\r' so lines compare exactly with
            // labels.
            private set { texto = value; Linhas = value.Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); }
        }

        public string[] Linhas { get; private set; }

        public Tela()
        {
            // Set before the host starts, so any culture it reads at startup is already pt-BR.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = Cultura;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = Cultura;
            screen = Host.Start();
            Texto = screen.Render();
        }

        public static Tela Abrir(string grupo, string formula) => new Tela().Toque(grupo).Toque(formula);

        public Tela Comando(string comando)
        {
            Texto = screen.Execute(comando);
            // Any command fails the test when the returned screen contains "? " anywhere.
            Assert.DoesNotContain("? ", Texto);
            return this;
        }

        /// <summary>
        /// For example "== Lei de Snell ==" gives "Lei de Snell".
        /// </summary>
        public string Titulo => Linhas[0].Trim('=', ' ');

        /// <summary>
        /// Keeps the "! " prefix; null when no such line.
        /// </summary>
        public string Alerta => Linhas.FirstOrDefault(l => l.StartsWith("! "));

        /// <summary>The result label: the plain line above the "Variáveis" heading.</summary>
        public string Resultado
        {
            get
            {
                int i = Array.IndexOf(Linhas, "Variáveis");
                // IndexOf gives -1 when the heading is absent, and i > 0 also guards i - 1; a
                // numbered line above means no result is shown.
                return i > 0 && !Linhas[i - 1].StartsWith("[") ? Linhas[i - 1] : null;
            }
        }

        /// <summary>Numbered lines from the line after <paramref name="de"/>: (number, text).</summary>
        public (int numero, string texto)[] Itens(int de = -1) =>
            Linhas.Skip(de + 1).Select(l => Regex.Match(l, @"^\[(\d+)\] (.*)$")).Where(m => m.Success)
                .Select(m => (int.Parse(m.Groups[1].Value), m.Groups[2].Value)).ToArray();

        public int Rotulo(string rotulo)
        {
            int i = Array.IndexOf(Linhas, rotulo);
            Assert.True(i >= 0, "no label " + rotulo + " in\n" + Texto);
            return i;
        }

        /// <summary>
        /// Search starts after line de, so the first match below a label belongs to it; First
        /// throws when nothing matches.
        /// </summary>
        private int Numero(Func<string, bool> condicao, int de = -1) => Itens(de).First(i => condicao(i.texto)).numero;

        public Tela Toque(string texto) => Comando(Numero(t => t == texto).ToString());

        public Tela Opcao(string nome) => Comando(Numero(t => t.StartsWith("picker:")) + " " + nome);

        /// <summary>
        /// Takes the second numbered item of the whole screen, so it relies on the result-unit
        /// picker being listed second.
        /// </summary>
        public Tela UnidadeResultado(string unidade) => Comando(Itens()[1].numero + " " + unidade);

        public Tela Digite(string rotulo, string valor) => Comando(Numero(t => t.StartsWith("entry:"), Rotulo(rotulo)) + " " + valor);

        public Tela Unidade(string rotulo, string unidade) => Comando(Numero(t => t.StartsWith("picker:"), Rotulo(rotulo)) + " " + unidade);

        public Tela Inverta(string rotulo) => Comando(Numero(t => t == "[+/-]", Rotulo(rotulo)).ToString());

        /// <summary>
        /// Picks the option and the result unit (none where null), types each "Rótulo=valor unidade",
        /// presses Calcular and returns the alert shown, or else the result.
        /// </summary>
        public string Resolver(string opcao, string unidade, params string[] valores) => Preencha(opcao, unidade, valores).Calcule();

        public Tela Preencha(string opcao, string unidade, params string[] valores)
        {
            Opcao(opcao);
            if (unidade != null)
                UnidadeResultado(unidade);
            foreach (string v in valores)
            {
                // "Distância da imagem=0,6 m" splits into the label, "0,6" and "m"; labels must
                // hold no '=' and values no space.
                string[] partes = v.Split('=');
                string[] valor = partes[1].Split(' ');
                Digite(partes[0], valor[0]);
                if (valor.Length > 1)
                    Unidade(partes[0], valor[1]);
            }
            return this;
        }

        /// <summary>
        /// An alert, when present, wins over the result line.
        /// </summary>
        public string Calcule() => Toque("Calcular").Alerta ?? Resultado;

        /// <summary>The shown number equals the expected one to nine significant digits.</summary>
        public static void Confere(double esperado, string mostrado)
        {
            double valor = double.Parse(mostrado, Cultura);
            // Relative tolerance: for 48,590377890729144 about 4,9e-8 is allowed; an expected 0
            // needs an exact match.
            Assert.True(Math.Abs(valor - esperado) <= 1e-9 * Math.Abs(esperado), "expected " + esperado + ", shown " + mostrado);
        }
    }
}
