using DORLALIA.Services.Foundation.Base.Mobile;
using Xamarin.Forms;

namespace ElvoRa
{
    /// <summary>
    /// The ElvoRa application. The Android head creates it once and loads it; platform code reaches
    /// the running instance through Singleton().
    /// </summary>
    public class FenbeRo : Application
    {
        /// <summary>The app starts on its main page.</summary>
        public FenbeRo()
        {
            MainPage = new ContentPage();
        }

        /// <summary>
        /// The tablet's language strings, filled by key (AddString) from the server's translations.
        /// </summary>
        public TabletLanguageStrings LanguageStrings { get; } = new TabletLanguageStrings();

        public static FenbeRo Singleton()
        {
            return Current as FenbeRo;
        }
    }
}
