/*
 * An Entry subclass that adds a bindable IsNumeric flag, false by default, stored through the
 * bindable-property system so XAML bindings and styles can set it.
 */
using Xamarin.Forms;

namespace CalculadoraFisica
{
	public class CustomEntry : Entry
	{
        public static readonly BindableProperty IsNumericProperty =
           BindableProperty.Create("IsNumeric",
               typeof(bool),
               typeof(Entry),
               false);

        public bool IsNumeric
        {
            get { return (bool)base.GetValue(IsNumericProperty); }
            set { base.SetValue(IsNumericProperty, value); }
        }
    }
}
