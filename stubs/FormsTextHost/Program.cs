// Stand-in host: a console in place of the phone head that would load the app. It shows the page
// on top as text and reads one command a line from standard input (see TextScreen.Execute).
using System;

namespace FormsTextHost
{
    public static class Program
    {
        public static void Main()
        {
            TextScreen tela = Host.Start();
            Console.Write(tela.Render());
            string linha;
            while ((linha = Console.ReadLine()) != null)
            {
                if (Console.IsInputRedirected)
                    Console.WriteLine("> " + linha);
                Console.Write(tela.Execute(linha));
            }
        }
    }
}
