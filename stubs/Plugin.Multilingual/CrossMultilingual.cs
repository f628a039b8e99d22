// Stand-in for the Plugin.Multilingual package, which NuGet does not serve: only the one member
// the app reads, CrossMultilingual.Current.CurrentCultureInfo, giving the device's UI culture.
using System.Globalization;

namespace Plugin.Multilingual
{
    public static class CrossMultilingual
    {
        public static Multilingual Current { get; } = new Multilingual();
    }

    public class Multilingual
    {
        public CultureInfo CurrentCultureInfo => CultureInfo.CurrentUICulture;
    }
}
