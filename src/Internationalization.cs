using System.Globalization;
using System.Windows;
using System.Windows.Markup;

namespace FirmwareUpdate
{
    public class Internationalization
    {
        public static Internationalization Instance { get; } = new Internationalization();

        /// <summary>
        /// Makes WPF elements format numbers and dates in the user's culture instead of en-US.
        /// </summary>
        public void Initialize()
        {
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }
    }
}
