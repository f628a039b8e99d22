/*
 * A behavior that subscribes to an Entry's TextChanged when attached and unsubscribes when
 * detached. Any new non-empty text that decimal.TryParse rejects is replaced by the previous text,
 * so the entry keeps only parseable numbers.
 */
using Xamarin.Forms;

namespace CalculadoraFisica
{
    public class NumericEntryBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += Bindable_TextChanged;
        }

        private void Bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty text is let through so the user can clear the field.
            if (string.IsNullOrEmpty(e.NewTextValue))
                return;

            decimal value;
            if (!decimal.TryParse(e.NewTextValue, out value))
            {
                ((Entry) sender).Text = e.OldTextValue;
                return;
            }

            ((Entry) sender).Text = e.NewTextValue;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= Bindable_TextChanged;
        }
    }
}
