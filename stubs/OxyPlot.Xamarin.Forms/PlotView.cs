// Stand-in for the OxyPlot.Xamarin.Forms package (not served here): the Xamarin.Forms view that
// shows an OxyPlot PlotModel. It holds the bindable Model; drawing is the platform's part.
using Xamarin.Forms;

namespace OxyPlot.Xamarin.Forms
{
    public class PlotView : View
    {
        public static readonly BindableProperty ModelProperty =
            BindableProperty.Create(nameof(Model), typeof(PlotModel), typeof(PlotView), null);

        public PlotModel Model
        {
            get => (PlotModel)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }
    }
}
