/*
 * Holds app-wide data in static fields: three error messages, read once from the app's resource
 * strings in the culture the multilingual plugin reports, and a table of unit conversion factors.
 * The resource manager and culture are created first, and the messages are then read through them,
 * all during the class's one-time static initialization. For each physical quantity the table
 * lists an identity pair plus pairs to or from one base unit, each giving the number to multiply
 * by. Unit names are exact strings with mixed case, such as Km beside kA and kgf/cm² beside Kgf,
 * and with the characters ², ³, º and Ω. Any code comparing against them with ordinary string
 * equality needs the same spelling.
 */
using CalculadoraFisica.Helpers;
using CalculadoraFisica.Models;
using Plugin.Multilingual;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace CalculadoraFisica
{
    /// <summary>
    /// Every field is initialized when the class is first touched, in the order written, and is
    /// never recomputed. If anything in that run throws, such as a resource lookup, the runtime
    /// wraps it in a TypeInitializationException. Every later access to any member then fails the
    /// same way, which makes a bad resource name surface far from its cause.
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Resources are sought in the assembly that defines TranslateExtension, under the base
        /// name CalculadoraFisica.AppResources. Both must match where the compiled resource file
        /// lands, or the GetString calls below throw MissingManifestResourceException. This field
        /// and ci must stay above the three messages: static initializers run top to bottom, and a
        /// message declared above them would call GetString on a still-null resmgr.
        /// </summary>
        public static ResourceManager resmgr = new ResourceManager("CalculadoraFisica.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly);
        /// <summary>
        /// The culture is read once, at class initialization. Changing the app language later
        /// updates the plugin but not this field or the three messages built from it. They keep the
        /// language that was active when Constantes was first used until the process restarts.
        /// </summary>
        public static CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;

        /// <summary>
        /// GetString returns null rather than throwing when a key is absent, so a misspelled key
        /// leaves the message null. When the culture has no entry, the lookup falls back through
        /// parent cultures to the neutral resources. The keys are spelled differently from the
        /// field names, so renaming a field does not affect the lookup.
        /// </summary>
        public static string errorZero = resmgr.GetString("erroZero", ci);
        /// <summary>
        /// Like the other messages, this is a plain public static field rather than a constant or
        /// read-only value, so any code can overwrite it at run time and every later reader sees
        /// the new text.
        /// </summary>
        public static string errorSelecione = resmgr.GetString("erroSelecione", ci);
        public static string errorRaizes = resmgr.GetString("erroRaiz", ci);

        /// <summary>
        /// In each entry, a value in unidadeInicial times fatorConversao gives the value in
        /// unidadeFinal. For example, 2 h × 3600 = 7200 s, and 1 Km/h² × 7.716049e-05 ≈ 1000/3600²
        /// m/s², the inverse of the m/s² → Km/h² entry 12960. Only pairs to or from one base unit
        /// per quantity are listed, so there is no Km → cm entry. Divisions keep a double operand
        /// on purpose: (double)18/5 is 3.6 and 1/4186800.0 is about 2.39e-07, while 18/5 and
        /// 1/4186800 would be integer divisions giving 3 and 0. The three temperature pairs hold 0,
        /// not a multiplier.
        /// </summary>
        public static List<FatorConversao> fatores = new List<FatorConversao>()
        {
             new FatorConversao(){unidadeInicial = "m", unidadeFinal="m", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "m", unidadeFinal="Km", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "m", unidadeFinal="cm", fatorConversao = 100},
             new FatorConversao(){unidadeInicial = "Km", unidadeFinal="m", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "cm", unidadeFinal="m", fatorConversao = 0.01},

             new FatorConversao(){unidadeInicial = "s", unidadeFinal="s", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "min", unidadeFinal="s", fatorConversao = 60},
             new FatorConversao(){unidadeInicial = "h", unidadeFinal="s", fatorConversao = 3600},
             new FatorConversao(){unidadeInicial = "s", unidadeFinal="min", fatorConversao = 0.016666666667},
             new FatorConversao(){unidadeInicial = "s", unidadeFinal="h", fatorConversao = 0.00027777777778},

             new FatorConversao(){unidadeInicial = "m/s", unidadeFinal="m/s", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "m/s", unidadeFinal="Km/h", fatorConversao = (double)18/5},
             new FatorConversao(){unidadeInicial = "m/s", unidadeFinal="Km/s", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "Km/h", unidadeFinal="m/s", fatorConversao = 0.277777777778},
             new FatorConversao(){unidadeInicial = "Km/s", unidadeFinal="m/s", fatorConversao = 1000},

             new FatorConversao(){unidadeInicial = "m/s²", unidadeFinal="m/s²", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "Km/h²", unidadeFinal="m/s²", fatorConversao = 7.716049e-05},
             new FatorConversao(){unidadeInicial = "Km/s²", unidadeFinal="m/s²", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "m/s²", unidadeFinal="Km/h²", fatorConversao = 12960},
             new FatorConversao(){unidadeInicial = "m/s²", unidadeFinal="Km/s²", fatorConversao = 0.001},

             new FatorConversao(){unidadeInicial = "J", unidadeFinal="J", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "cal", unidadeFinal="J", fatorConversao = 4.1868},
             new FatorConversao(){unidadeInicial = "KJ", unidadeFinal="J", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "Kcal", unidadeFinal="J", fatorConversao = 4186.7999},
             new FatorConversao(){unidadeInicial = "J", unidadeFinal="KJ", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "J", unidadeFinal="cal", fatorConversao = 1/4.1868},
             new FatorConversao(){unidadeInicial = "J", unidadeFinal="Kcal", fatorConversao = 1/4186.7999},

             new FatorConversao(){unidadeInicial = "Kg", unidadeFinal="Kg", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "g", unidadeFinal="Kg", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "mg", unidadeFinal="Kg", fatorConversao = 0.000001},
             new FatorConversao(){unidadeInicial = "Kg", unidadeFinal="g", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "Kg", unidadeFinal="mg", fatorConversao = 1000000},

             new FatorConversao(){unidadeInicial = "K", unidadeFinal="K", fatorConversao = 0},
             new FatorConversao(){unidadeInicial = "ºC", unidadeFinal="K", fatorConversao = 0},
             new FatorConversao(){unidadeInicial = "K", unidadeFinal="ºC", fatorConversao = 0},

             new FatorConversao(){unidadeInicial = "J/Kg.K", unidadeFinal="J/Kg.K", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "cal/g.ºC", unidadeFinal="J/Kg.K", fatorConversao = 4186.7999},
             new FatorConversao(){unidadeInicial = "J/Kg.ºC", unidadeFinal="J/Kg.K", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "J/g.ºC", unidadeFinal="J/Kg.K", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "J/Kg.K", unidadeFinal="cal/g.ºC", fatorConversao = 1/4186.7999},
             new FatorConversao(){unidadeInicial = "J/Kg.K", unidadeFinal="J/Kg.ºC", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "J/Kg.K", unidadeFinal="J/g.ºC", fatorConversao = 0.001},

             new FatorConversao(){unidadeInicial = "J/K", unidadeFinal="J/K", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "J/ºC", unidadeFinal="J/K", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "Kcal/ºC", unidadeFinal="J/K", fatorConversao = 4186.8},
             new FatorConversao(){unidadeInicial = "cal/ºC", unidadeFinal="J/K", fatorConversao = 4.1868},
             new FatorConversao(){unidadeInicial = "J/K", unidadeFinal="J/ºC", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "J/K", unidadeFinal="Kcal/ºC", fatorConversao = 1/4186.7999},
             new FatorConversao(){unidadeInicial = "J/K", unidadeFinal="cal/ºC", fatorConversao = 1/4.1868},

             new FatorConversao(){unidadeInicial = "J/Kg", unidadeFinal="J/Kg", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "J/g", unidadeFinal="J/Kg", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "cal/Kg", unidadeFinal="J/Kg", fatorConversao = 4.1868},
             new FatorConversao(){unidadeInicial = "Kcal/Kg", unidadeFinal="J/Kg", fatorConversao = 4186.8},
             new FatorConversao(){unidadeInicial = "cal/g", unidadeFinal="J/Kg", fatorConversao = 4186.8},
             new FatorConversao(){unidadeInicial = "Kcal/g", unidadeFinal="J/Kg", fatorConversao = 4186800},
             new FatorConversao(){unidadeInicial = "J/Kg", unidadeFinal="J/g", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "J/Kg", unidadeFinal="cal/Kg", fatorConversao = 1/4.1868},
             new FatorConversao(){unidadeInicial = "J/Kg", unidadeFinal="Kcal/Kg", fatorConversao = 1/4186.7999},
             new FatorConversao(){unidadeInicial = "J/Kg", unidadeFinal="cal/g", fatorConversao = 1/4186.7999},
             new FatorConversao(){unidadeInicial = "J/Kg", unidadeFinal="Kcal/g", fatorConversao = 1/4186800.0},

             new FatorConversao(){unidadeInicial = "J/s", unidadeFinal="J/s", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "cal/s", unidadeFinal="J/s", fatorConversao = 4.1868},
             new FatorConversao(){unidadeInicial = "cal/min", unidadeFinal="J/s", fatorConversao = 0.06978},
             new FatorConversao(){unidadeInicial = "Kcal/s", unidadeFinal="J/s", fatorConversao = 4186.7999},
             new FatorConversao(){unidadeInicial = "Kcal/h", unidadeFinal="J/s", fatorConversao = 1.163},
             new FatorConversao(){unidadeInicial = "J/s", unidadeFinal="cal/s", fatorConversao = 1/4.1868},
             new FatorConversao(){unidadeInicial = "J/s", unidadeFinal="cal/min", fatorConversao = 14.3307},
             new FatorConversao(){unidadeInicial = "J/s", unidadeFinal="Kcal/s", fatorConversao = 1/4186.7999},
             new FatorConversao(){unidadeInicial = "J/s", unidadeFinal="Kcal/h", fatorConversao = 1/1.1630},

             new FatorConversao(){unidadeInicial = "A", unidadeFinal="A", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "mA", unidadeFinal="A", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "kA", unidadeFinal="A", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "A", unidadeFinal="mA", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "A", unidadeFinal="kA", fatorConversao = 0.001},

             new FatorConversao(){unidadeInicial = "Ω", unidadeFinal="Ω", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "mΩ", unidadeFinal="Ω", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "kΩ", unidadeFinal="Ω", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "Ω", unidadeFinal="mΩ", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "Ω", unidadeFinal="kΩ", fatorConversao = 0.001},

             new FatorConversao(){unidadeInicial = "V", unidadeFinal="V", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "mV", unidadeFinal="V", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "kV", unidadeFinal="V", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "V", unidadeFinal="mV", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "V", unidadeFinal="kV", fatorConversao = 0.001},

             new FatorConversao(){unidadeInicial = "W", unidadeFinal="W", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "kW", unidadeFinal="W", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "W", unidadeFinal="kW", fatorConversao = 0.001},

             new FatorConversao(){unidadeInicial = "N", unidadeFinal="N", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "Kgf", unidadeFinal="N", fatorConversao = 9.81},
             new FatorConversao(){unidadeInicial = "kN", unidadeFinal="N", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "N", unidadeFinal="Kgf", fatorConversao = 1/9.81},
             new FatorConversao(){unidadeInicial = "N", unidadeFinal="kN", fatorConversao = 0.001},

             new FatorConversao(){unidadeInicial = "N/m", unidadeFinal="N/m", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "N/cm", unidadeFinal="N/m", fatorConversao = 100},
             new FatorConversao(){unidadeInicial = "N/Km", unidadeFinal="N/m", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "Kgf/m", unidadeFinal="N/m", fatorConversao = 9.81},
             new FatorConversao(){unidadeInicial = "Kgf/cm", unidadeFinal="N/m", fatorConversao = 981},
             new FatorConversao(){unidadeInicial = "Kgf/Km", unidadeFinal="N/m", fatorConversao = 0.00981},
             new FatorConversao(){unidadeInicial = "N/m", unidadeFinal="N/cm", fatorConversao = 0.01},
             new FatorConversao(){unidadeInicial = "N/m", unidadeFinal="N/Km", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "N/m", unidadeFinal="Kgf/m", fatorConversao = 1/9.81},
             new FatorConversao(){unidadeInicial = "N/m", unidadeFinal="Kgf/cm", fatorConversao = 0.001019367991845056},
             new FatorConversao(){unidadeInicial = "N/m", unidadeFinal="Kgf/Km", fatorConversao = 101.9367991845056},

             new FatorConversao(){unidadeInicial = "Kg/m³", unidadeFinal="Kg/m³", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "g/cm³", unidadeFinal="Kg/m³", fatorConversao = 1000},
             new FatorConversao(){unidadeInicial = "g/l", unidadeFinal="Kg/m³", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "g/m³", unidadeFinal="Kg/m³", fatorConversao = 0.001},
             new FatorConversao(){unidadeInicial = "Kg/m³", unidadeFinal="g/cm³", fatorConversao = (double)1/1000},
             new FatorConversao(){unidadeInicial = "Kg/m³", unidadeFinal="g/l", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "Kg/m³", unidadeFinal="g/m³", fatorConversao = 1000},

             new FatorConversao(){unidadeInicial = "m³", unidadeFinal="m³", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "cm³", unidadeFinal="m³", fatorConversao = (double)1/1000000},
             new FatorConversao(){unidadeInicial = "l", unidadeFinal="m³", fatorConversao = (double)1/1000},
             new FatorConversao(){unidadeInicial = "m³", unidadeFinal="cm³", fatorConversao = 1000000},
             new FatorConversao(){unidadeInicial = "m³", unidadeFinal="l", fatorConversao = 1000},

             new FatorConversao(){unidadeInicial = "Pa", unidadeFinal="Pa", fatorConversao = 1},
             new FatorConversao(){unidadeInicial = "atm", unidadeFinal="Pa", fatorConversao = 101325},
             new FatorConversao(){unidadeInicial = "kgf/cm²", unidadeFinal="Pa", fatorConversao = 98066.52},
             new FatorConversao(){unidadeInicial = "kgf/m²", unidadeFinal="Pa", fatorConversao = 9.80665},
             new FatorConversao(){unidadeInicial = "mmHg", unidadeFinal="Pa", fatorConversao = 133.32},
             new FatorConversao(){unidadeInicial = "Bar", unidadeFinal="Pa", fatorConversao = 100000},
             new FatorConversao(){unidadeInicial = "kPa", unidadeFinal="Pa", fatorConversao = 1000},

             new FatorConversao(){unidadeInicial = "Pa", unidadeFinal="atm", fatorConversao = 0.0000098692},
             new FatorConversao(){unidadeInicial = "Pa", unidadeFinal="kgf/cm²", fatorConversao = 0.00001019720},
             new FatorConversao(){unidadeInicial = "Pa", unidadeFinal="kgf/m²", fatorConversao = 0.1019716213},
             new FatorConversao(){unidadeInicial = "Pa", unidadeFinal="mmHg", fatorConversao = 0.0075006},
             new FatorConversao(){unidadeInicial = "Pa", unidadeFinal="Bar", fatorConversao = 0.00001},
             new FatorConversao(){unidadeInicial = "Pa", unidadeFinal="kPa", fatorConversao = 0.001},
        };
    }
}
