using Xamarin.Forms;

namespace ElvoRa.Controls
{
    /// <summary>
    /// A ScrollView whose touch scrolling can be switched off.
    /// </summary>
    public class ToggleScrollView : ScrollView
    {
        public static readonly BindableProperty ScrollingEnabledProperty =
            BindableProperty.Create(nameof(ScrollingEnabled), typeof(bool), typeof(ToggleScrollView), true);

        public bool ScrollingEnabled
        {
            get => (bool)GetValue(ScrollingEnabledProperty);
            set => SetValue(ScrollingEnabledProperty, value);
        }
    }
}
