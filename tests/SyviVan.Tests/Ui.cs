using System.Globalization;
using Xamarin.Forms;

namespace SyviVan.Tests
{
    /// <summary>Plays the user's and the platform's part: Forms.Init once, culture, focus, clicks.</summary>
    static class Ui
    {
        static Ui() => Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);

        public static void Culture(string name) =>
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(name, false);

        public static void Focus(VisualElement v) => v.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);

        public static void Leave(VisualElement v) => v.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);

        /// <summary>Focus, type (when text is given) and leave, as a user tabbing through a field.</summary>
        public static void Type(Entry e, string text = null)
        {
            Focus(e);
            if (text != null)
                e.SetValueFromRenderer(Entry.TextProperty, text);
            Leave(e);
        }

        public static void Click(View b) => ((IButtonController)b).SendClicked();
    }

    /// <summary>A page's view model with one time to bind.</summary>
    class Vm : BindableObject
    {
        public static readonly BindableProperty StartProperty = BindableProperty.Create("Start", typeof(TimeSpan?), typeof(Vm));
        public TimeSpan? Start { get => (TimeSpan?)GetValue(StartProperty); set => SetValue(StartProperty, value); }
    }
}
