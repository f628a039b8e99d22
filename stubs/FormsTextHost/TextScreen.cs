// Stand-in for the screen of a phone: shows the page on top of the app's navigation stack as text
// and acts on it as a user's taps and typing would. Only what the app's pages use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsTextHost
{
    public class TextScreen
    {
        private readonly Application app;
        private readonly List<object> acoes = new List<object>();
        private readonly StringBuilder saida = new StringBuilder();

        public TextScreen(Application app)
        {
            this.app = app;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, MostrarAlerta);
        }

        public Page CurrentPage => app.MainPage is NavigationPage nav ? nav.CurrentPage : app.MainPage;

        /// <summary>
        /// Runs one command: "N" taps button, row or toolbar item N, "N text" types into entry N or
        /// picks the item of picker N that reads text, "back" pops the page. Returns what the
        /// screen shows after it, alerts first.
        /// </summary>
        public string Execute(string comando)
        {
            comando = comando.Trim();
            int espaco = comando.IndexOf(' ');
            string numero = espaco < 0 ? comando : comando.Substring(0, espaco);
            string texto = espaco < 0 ? "" : comando.Substring(espaco + 1);

            if (comando == "back")
                CurrentPage.Navigation.PopAsync();
            else if (!int.TryParse(numero, out int n) || n < 1 || n > acoes.Count)
                saida.AppendLine("? unknown command: " + comando);
            else
                Acionar(acoes[n - 1], texto);

            return Render();
        }

        private void Acionar(object alvo, string texto)
        {
            switch (alvo)
            {
                case Button botao:
                    botao.SendClicked();
                    break;
                case ToolbarItem item:
                    ((IMenuItemController)item).Activate();
                    break;
                case Entry entrada:
                    entrada.Text = texto;
                    break;
                case Picker picker:
                    int indice = picker.Items.IndexOf(texto);
                    if (indice < 0)
                        saida.AppendLine("? no item reads: " + texto);
                    else
                        picker.SelectedIndex = indice;
                    break;
                case KeyValuePair<ListView, object> linha:
                    linha.Key.SelectedItem = linha.Value;
                    break;
            }
        }

        public string Render()
        {
            Page pagina = CurrentPage;
            app.MainPage.IsPlatformEnabled = true;
            pagina.IsPlatformEnabled = true;

            acoes.Clear();
            saida.AppendLine("== " + pagina.Title + " ==");
            foreach (ToolbarItem item in pagina.ToolbarItems)
                Numerar(item, item.Text);
            Mostrar(pagina);

            string tela = saida.ToString();
            saida.Clear();
            return tela;
        }

        private void Mostrar(Element elemento)
        {
            if (elemento is VisualElement visual && !visual.IsVisible)
                return;

            switch (elemento)
            {
                case ContentPage pagina:
                    Mostrar(pagina.Content);
                    break;
                case Label rotulo:
                    if (!string.IsNullOrEmpty(rotulo.Text))
                        saida.AppendLine(rotulo.Text);
                    break;
                case Entry entrada:
                    Numerar(entrada, "entry: " + entrada.Text);
                    break;
                case Picker picker:
                    Numerar(picker, "picker: " + (picker.SelectedIndex < 0 ? "" : picker.Items[picker.SelectedIndex]) + " {" + string.Join(" | ", picker.Items) + "}");
                    break;
                case Button botao:
                    Numerar(botao, botao.Text);
                    break;
                case TableView tabela:
                    foreach (TableSection secao in tabela.Root)
                        foreach (ViewCell celula in secao.OfType<ViewCell>())
                            Mostrar(celula.View);
                    break;
                case ListView lista:
                    foreach (object item in lista.ItemsSource ?? new object[0])
                    {
                        // A row shows only the Label texts of its cell, read from a cell built
                        // afresh on each render, where a real ListView draws the whole cell.
                        var celula = (ViewCell)lista.ItemTemplate.CreateContent();
                        celula.BindingContext = item;
                        Numerar(new KeyValuePair<ListView, object>(lista, item), string.Join(" ", Rotulos(celula.View)));
                    }
                    break;
                case Layout layout:
                    foreach (Element filho in ((ILayoutController)layout).Children)
                        Mostrar(filho);
                    break;
            }
        }

        private static IEnumerable<string> Rotulos(Element elemento)
        {
            if (elemento is Label rotulo)
                return new[] { rotulo.Text };
            if (elemento is Layout layout)
                return ((ILayoutController)layout).Children.SelectMany(Rotulos);
            return Enumerable.Empty<string>();
        }

        private void Numerar(object alvo, string texto)
        {
            acoes.Add(alvo);
            saida.AppendLine("[" + acoes.Count + "] " + texto);
        }

        private void MostrarAlerta(Page remetente, AlertArguments alerta)
        {
            Element e = remetente;
            while (e != null && !(e is Application))
                e = e.Parent;
            if (e != app)
                return;

            saida.AppendLine("! " + alerta.Title + ": " + alerta.Message);
            // Every alert from this app is answered at once with true, as if its accept button
            // were tapped, where a real DisplayAlert waits for the user's choice.
            alerta.SetResult(true);
        }
    }
}
