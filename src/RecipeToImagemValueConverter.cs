using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalculadoraFisica
{
    public class RecipeToImagemValueConverter : IValueConverter
    {
        public string Assembly { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var tile = value as string;

            if (string.IsNullOrEmpty(tile))
                return null;

            // The resource id is "{Assembly}.{tile}", so Assembly must hold the assembly's default
            // namespace prefix, and tile the dotted resource path such as "Images.x.png".
            return ImageSource.FromResource(($"{Assembly}.{tile}"), typeof(RecipeToImagemValueConverter).Assembly);
        }

        /// <summary>
        /// One-way binding only; a TwoWay binding will throw.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
