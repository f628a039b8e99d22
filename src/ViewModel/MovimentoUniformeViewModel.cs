/*
 * Solves uniform motion, s = s0 + v·t, for position, initial position, speed or time, as the
 * option in tipo selects, working on the one MovimentoUniforme object held in mvu. The constructor
 * builds the localized option list, the unit lists and each input's default unit, and sets every
 * visibility flag to "False". Calcular converts each input it uses into metres, m/s or seconds
 * with factors looked up in Constantes.fatores, writes the solved value back into mvu, then
 * converts that value into unResultado and formats it into resultado. Each notifying setter raises
 * PropertyChanged under its own name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using Xamarin.Forms;

namespace CalculadoraFisica.ViewModel
{
    /// <summary>
    /// Uniform motion, s = s0 + v·t, solved for the quantity chosen in tipo.
    /// </summary>
    public class MovimentoUniformeViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds both the inputs and the solved quantity; Calcular overwrites one of its fields in
        /// place on each run.
        /// </summary>
        private MovimentoUniforme _mvu;
        /// <summary>
        /// Unit the answer is shown in, and the target of the last conversion in Calcular; it stays
        /// null until something sets it.
        /// </summary>
        private String _unResultado;
        private List<String> _lstUnResu;
        /// <summary>
        /// Visibility is kept as the strings "True" and "False"; this one starts at "False" and
        /// Calcular sets it to "True" after writing a result.
        /// </summary>
        private String _visResu;
        private String _visTema;
        private String _resultado;
        private String _vis1;
        private String _vis2;
        private String _vis3;
        private String _vis4;
        /// <summary>
        /// Its Valor, "0" to "4", picks the branch in Calcular; as a plain auto-property it raises
        /// no change event when set.
        /// </summary>
        public Opcoes tipo { get; set; }
        public List<Opcoes> lstOpcoes { get; set; }
        public List<String> lstUnPosF { get; set; }
        public List<String> lstUnPosI { get; set; }
        public List<String> lstUnVelo { get; set; }
        public List<String> lstUnTemp { get; set; }

        public MovimentoUniformeViewModel()
        {
            // Option names come from the AppResources set in the culture CrossMultilingual
            // reports, so the list keeps the language that was current when the view model was
            // built.
            ResourceManager resManager = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

            lstOpcoes = new List<Opcoes>();
            // Entry "0" is a prompt, not a calculation; Calcular answers it with an alert only.
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtSelecioneCalc", ci), Valor = "0" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtPosicao", ci), Valor = "1" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtPosicaoIni", ci), Valor = "2" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtVelocidade", ci), Valor = "3" });
            lstOpcoes.Add(new Opcoes { Nome = resManager.GetString("txtTempoVari", ci), Valor = "4" });

            mvu = new MovimentoUniforme();
            mvu.ImageName = "MVU.gif";
            // Starting on the prompt means Calcular only alerts until another option is chosen.
            tipo = lstOpcoes[0];

            visResu = "False";
            visTema = "False";
            vis1 = "False";
            vis2 = "False";
            vis3 = "False";
            vis4 = "False";

            lstUnPosF = new List<String>();
            // Inputs start in m, m/s and s, the same units Calcular converts into, so their first
            // factors are the same-unit entries of the table.
            mvu.unPosFinal = "m";
            lstUnPosF.Add("m"); lstUnPosF.Add("Km"); lstUnPosF.Add("cm");

            lstUnPosI = new List<String>();
            mvu.unPosInicial = "m";
            lstUnPosI.Add("m"); lstUnPosI.Add("Km"); lstUnPosI.Add("cm");

            lstUnVelo = new List<String>();
            mvu.unVelocidade = "m/s";
            lstUnVelo.Add("m/s"); lstUnVelo.Add("Km/h"); lstUnVelo.Add("Km/s");

            lstUnTemp = new List<String>();
            mvu.unTempo = "s";
            lstUnTemp.Add("s"); lstUnTemp.Add("h"); lstUnTemp.Add("min");

            lstUnResu = new List<String>();
            // Holds only a placeholder; adding to a List raises no event, so other result units
            // reach listeners only by assigning a new list through lstUnResu.
            lstUnResu.Add("Unidade");
        }

        /// <summary>
        /// A null value is ignored and raises no event, so the last chosen unit is kept.
        /// </summary>
        public String unResultado { get { return _unResultado; } set { if (value != null) { _unResultado = value; RaisePropertyChange(); } } }
        public List<String> lstUnResu { get { return _lstUnResu; } set { _lstUnResu = value; RaisePropertyChange(); } }
        public MovimentoUniforme mvu { get { return _mvu; } set { _mvu = value; RaisePropertyChange(); } }
        public String visTema { get { return _visTema; } set { _visTema = value; RaisePropertyChange(); } }
        public String resultado { get { return _resultado; } set { _resultado = value; RaisePropertyChange(); } }
        public String visResu { get { return _visResu; } set { _visResu = value; RaisePropertyChange(); } }
        public String vis1 { get { return _vis1; } set { _vis1 = value; RaisePropertyChange(); } }
        public String vis2 { get { return _vis2; } set { _vis2 = value; RaisePropertyChange(); } }
        public String vis3 { get { return _vis3; } set { _vis3 = value; RaisePropertyChange(); } }
        public String vis4 { get { return _vis4; } set { _vis4 = value; RaisePropertyChange(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so each setter reports itself
        /// without a string literal.
        /// </summary>
        protected void RaisePropertyChange([CallerMemberName] String caller = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
        }

        public void Calcular()
        {
            // Returns before the model is touched or the final reassignment runs.
            if (tipo.Valor == "0")
            {
                Application.Current.MainPage.DisplayAlert("Error", Constantes.errorSelecione, "OK");
                return;
            }

            // With s0 = 2 m, v = 3 m/s, t = 4 s and all factors 1, s = 2 + 3·4 = 14 m, then
            // multiplied by the factor from m to unResultado.
            if (tipo.Valor == "1")//posição
            {
                // The result factor runs from the base unit to the chosen one, the opposite
                // direction of the three input factors; each exact pair, a unit to itself
                // included, must be in the table for the lookup to find it.
                Double fatPosF = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatPosI = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unPosInicial && f.unidadeFinal == "m").fatorConversao;
                Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unTempo && f.unidadeFinal == "s").fatorConversao;
                mvu.posicao = (mvu.posicaoInicial * fatPosI) + (mvu.velocidade * fatVelo) * (mvu.tempo * fatTemp);
                // The model fields are nullable, so a null operand makes the sum null and .Value
                // then throws InvalidOperationException; N10 gives ten decimal places with group
                // separators.
                resultado = (mvu.posicao * fatPosF).Value.ToString("N10");
                visResu = "True";
            }

            // Rearranged as s0 = s − v·t; s = 14 m, v = 3 m/s and t = 4 s give 2 m.
            if (tipo.Valor == "2")//posição inicial
            {
                Double fatPosF = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unPosFinal && f.unidadeFinal == "m").fatorConversao;
                Double fatPosI = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m" && f.unidadeFinal == unResultado).fatorConversao;
                Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unTempo && f.unidadeFinal == "s").fatorConversao;
                mvu.posicaoInicial = (mvu.posicao * fatPosF) - (mvu.velocidade * fatVelo) * (mvu.tempo * fatTemp);
                resultado = (mvu.posicaoInicial * fatPosI).Value.ToString("N10");
                visResu = "True";
            }

            if (tipo.Valor == "3")//velocidade
            {
                // Time is the divisor below and is tested raw, before conversion; a null time is
                // not equal to 0 and passes this test.
                if (mvu.tempo == 0)
                {
                    // DisplayAlert is not awaited, so the method goes on to the model reassignment
                    // at the end while the alert shows.
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatPosF = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unPosFinal && f.unidadeFinal == "m").fatorConversao;
                    Double fatPosI = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unPosInicial && f.unidadeFinal == "m").fatorConversao;
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "m/s" && f.unidadeFinal == unResultado).fatorConversao;
                    Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unTempo && f.unidadeFinal == "s").fatorConversao;
                    // v = (s − s0) / t; s = 14 m, s0 = 2 m and t = 4 s give 3 m/s before
                    // conversion into unResultado.
                    mvu.velocidade = ((mvu.posicao * fatPosF) - (mvu.posicaoInicial * fatPosI)) / (mvu.tempo * fatTemp);
                    resultado = (mvu.velocidade * fatVelo).Value.ToString("N10");
                    visResu = "True";
                }
            }

            if (tipo.Valor == "4")//tempo
            {
                // In this branch the divisor is the speed, so that is what is tested for zero.
                if (mvu.velocidade == 0)
                {
                    Application.Current.MainPage.DisplayAlert("Error", Constantes.errorZero, "OK");
                }
                else
                {
                    Double fatPosF = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unPosFinal && f.unidadeFinal == "m").fatorConversao;
                    Double fatPosI = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unPosInicial && f.unidadeFinal == "m").fatorConversao;
                    Double fatVelo = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == mvu.unVelocidade && f.unidadeFinal == "m/s").fatorConversao;
                    Double fatTemp = Constantes.fatores.FirstOrDefault(f => f.unidadeInicial == "s" && f.unidadeFinal == unResultado).fatorConversao;
                    // t = (s − s0) / v; s = 14 m, s0 = 2 m and v = 3 m/s give 4 s, then the factor
                    // from s to unResultado applies.
                    mvu.tempo = ((mvu.posicao * fatPosF) - (mvu.posicaoInicial * fatPosI)) / (mvu.velocidade * fatVelo);
                    resultado = (mvu.tempo * fatTemp).Value.ToString("N10");
                    visResu = "True";
                }
            }

            // Assigning a fresh model and then the original raises PropertyChanged for mvu twice,
            // so listeners re-read its fields, the solved one included; mvu ends as the same
            // object. This also runs after the zero-value alerts.
            MovimentoUniforme tmp = mvu;
            mvu = new MovimentoUniforme();
            mvu = tmp;
        }
    }
}
