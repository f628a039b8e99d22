/*
 * Supplies localized text to XAML. The Text content property is used as a resource key and looked
 * up for the culture that CrossMultilingual reports. When no translation exists, the key itself is
 * returned, and a null Text yields an empty string.
 */
using Plugin.Multilingual;
using System;
using System.Resources;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalculadoraFisica.Helpers
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        private const string ResourceId = "CalculadoraFisica.AppResources";
        /// <summary>
        /// Static and lazy, so a single ResourceManager is built on the first lookup and shared by
        /// every instance.
        /// </summary>
        static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(() => new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "";

            var ci = CrossMultilingual.Current.CurrentCultureInfo;
            var translation = resmgr.Value.GetString(Text, ci);
            if (translation == null)
            {
                translation = Text;
            }
            return translation;
        }
    }
}
