/*
 * Hosts an OxyPlot PlotView that fills a Xamarin.Forms AbsoluteLayout, so a PlotModel can be bound
 * from outside through Data. Setting Data fires a callback that copies it into ChartData, and
 * ChartData's change notification updates the inner view's Model binding.
 */
using OxyPlot;
using OxyPlot.Xamarin.Forms;
using Xamarin.Forms;

namespace SyviVan.Charts
{
    public class Chart : AbsoluteLayout
    {
        /// <summary>
        /// Defaults to null and binds one-way; only a change of value runs ChartUpdatedFromCode.
        /// </summary>
        public static readonly BindableProperty DataProperty =
            BindableProperty.Create(nameof(Data), typeof(PlotModel), typeof(Chart), null, BindingMode.OneWay, null,
                ChartUpdatedFromCode, null, null, null);

        private PlotModel chartData;

        private readonly PlotView chartControl;

        public PlotModel Data
        {
            set => SetValue(DataProperty, value);
            get => (PlotModel) GetValue(DataProperty);
        }

        public PlotModel ChartData
        {
            set
            {
                chartData = value;
                OnPropertyChanged();
            }
            get => chartData;
        }

        public Chart()
        {
            chartControl = new PlotView
            {
                Margin = new Thickness(0)
            };

            // Binds by the name "ChartData" with this control as source, so the plot refreshes
            // only because the ChartData setter raises OnPropertyChanged.
            chartControl.SetBinding(PlotView.ModelProperty, new Binding("ChartData", source: this));

            // Proportional bounds of 0,0,1,1 with all flags make the plot cover the whole layout.
            SetLayoutBounds(chartControl, new Rectangle(0, 0, 1.0, 1.0));
            SetLayoutFlags(chartControl, AbsoluteLayoutFlags.All);

            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
            Margin = new Thickness(0);

            Children.Add(chartControl);
        }

        private static void ChartUpdatedFromCode(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Chart c)
            {
                c.ChartData = c.Data;
            }
        }

        public void Dispose()
        {
            // Clears only the plot view's model; Data and ChartData keep their values.
            chartControl.Model = null;
        }
    }
}
