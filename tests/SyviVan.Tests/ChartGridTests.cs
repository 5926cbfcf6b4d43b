/*
 * Checks two SyviVan views: Chart holds a single PlotView, passes its Data model to that view and
 * clears it on Dispose, and GridView raises one PropertyChanged named Data when its Data is
 * replaced.
 */
using System.Collections.Generic;
using OxyPlot;
using OxyPlot.Xamarin.Forms;
using SyviVan.Charts;
using SyviVan.Grids;
using Xunit;

namespace SyviVan.Tests
{
    public class ChartGridTests
    {
        [Fact]
        public void Chart_puts_Data_on_its_PlotView_and_Dispose_detaches_it()
        {
            Ui.Culture("en-US");
            var chart = new Chart();
            var view = Assert.IsType<PlotView>(Assert.Single(chart.Children));
            var model = new PlotModel { Title = "Sales" };

            chart.Data = model;
            Assert.Same(model, view.Model);
            // After Dispose the view's Model must be null again, so the model is no longer held by
            // the plot view.
            chart.Dispose();
            Assert.Null(view.Model);
        }

        [Fact]
        public void GridView_replacing_Data_raises_Data_changed()
        {
            var grid = new GridView();
            var names = new List<string>();
            grid.PropertyChanged += (s, e) => names.Add(e.PropertyName);

            grid.Data = new List<List<GridCell>> { new List<GridCell> { new GridCell { Value = "1", Align = Align.Right } } };
            // The list must hold just this one name, so setting Data raises no other property
            // changes.
            Assert.Equal(new[] { "Data" }, names);
        }
    }
}
