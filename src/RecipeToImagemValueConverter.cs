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
            var imagem = value as string;

            if (string.IsNullOrEmpty(imagem))
                return null;

            // The resource id is "{Assembly}.{imagem}": the pages set Assembly to the images'
            // resource prefix, "CalculadoraFisica.Images", and bind the file name, such as
            // "Optica.png".
            return ImageSource.FromResource($"{Assembly}.{imagem}", typeof(RecipeToImagemValueConverter).Assembly);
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
