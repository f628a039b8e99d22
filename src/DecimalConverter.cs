/*
 * Binding converter between a double source and entry text. Null shows as empty, and text that is
 * empty or that double.TryParse rejects in the current culture becomes 0, so clearing a field
 * stores 0.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalculadoraFisica
{
    public class DecimalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "";
            return ((double)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = value as string;
            if (string.IsNullOrEmpty(str))
                str = "0";

            double result;
            if (double.TryParse(str, out result))
                return result;
            return 0;
        }
    }
}
