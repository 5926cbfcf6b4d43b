using Xamarin.Forms;

namespace ElvoRa.Controls
{
    /// <summary>
    /// A StackLayout painted with a vertical gradient from StartColor (top) to EndColor (bottom).
    /// </summary>
    public class GradientStackLayout : StackLayout
    {
        public static readonly BindableProperty StartColorProperty =
            BindableProperty.Create(nameof(StartColor), typeof(Color), typeof(GradientStackLayout), Color.Default);

        public static readonly BindableProperty EndColorProperty =
            BindableProperty.Create(nameof(EndColor), typeof(Color), typeof(GradientStackLayout), Color.Default);

        public Color StartColor
        {
            get => (Color)GetValue(StartColorProperty);
            set => SetValue(StartColorProperty, value);
        }

        public Color EndColor
        {
            get => (Color)GetValue(EndColorProperty);
            set => SetValue(EndColorProperty, value);
        }
    }
}
