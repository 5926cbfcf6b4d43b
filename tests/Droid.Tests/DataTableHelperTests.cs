/*
 * Checks the IDataTableHelper that the app registers with DependencyService: building a table from
 * KPI rows, reading cells, saving notes and colouring a row by how its NetSales compares with
 * T_NetSales. Rows builds a KPIDataRowCollection from key and value pairs, one KPIDataRow for each
 * array. NetSales makes the KPI whose tolerances decide the colour. The tests join the "App"
 * collection because the helper is resolved from DependencyService, which the started app fills.
 */
using DORLALIA.Services.Foundation.Base.KPIs;
using DORLALIA.Services.Foundation.Statistics;
using ElvoRa.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace Droid.Tests
{
    [Collection("App")]
    public class DataTableHelperTests
    {
        /// <summary>
        /// The colours are kept as hex strings so they can appear in InlineData; each assert turns
        /// them into colours with Color.FromHex.
        /// </summary>
        private const string Green = "#6aeb75", Yellow = "#fed71a", Red = "#fe3324";

        private static KPIDataRowCollection Rows(params (string key, object value)[][] rows)
        {
            var data = new KPIDataRowCollection();
            foreach (var cells in rows)
            {
                var row = new KPIDataRow();
                // Each pair becomes one cell, keyed by its column name.
                foreach (var (key, value) in cells)
                    row.Data[key] = new KPIDataValue { Value = value };
                data.GridItemDataRow.Add(row);
            }
            return data;
        }

        /// <summary>
        /// Precision 0 makes NetSales round to a whole number before the comparison, which is why
        /// 99.6 counts as on target.
        /// </summary>
        private static KPI NetSales(byte positive, byte negative) =>
            new KPI { Name = "NetSales", PositiveTolerance = positive, NegativeTolerance = negative, Precision = 0 };

        [Fact]
        public void CreateDataTable_AddsToTargetColorAndNote_RowsReadAndNotesSaved()
        {
            var helper = DependencyService.Get<IDataTableHelper>();
            // North meets its target exactly and South reaches 50 of 100, so with tolerances of 10
            // the first row is green and the second red.
            var table = helper.CreateDataTable(
                Rows(new[] { ("Store", (object)"North"), ("NetSales", 100.0), ("T_NetSales", 100.0) },
                     new[] { ("Store", (object)"South"), ("NetSales", 50.0), ("T_NetSales", 100.0) }),
                new[] { NetSales(10, 10) });

            Assert.Equal("North", helper.GetRowData(0, "Store", table));
            Assert.Equal(50.0, helper.GetRowData(1, "NetSales", table));
            Assert.Equal(Color.FromHex(Green), helper.GetToTargetColor(0, table));
            Assert.Equal(Color.FromHex(Red), helper.GetToTargetColor(1, table));

            // A note saved on row 1 is read back through the Note column of that same row.
            helper.SaveNote("call the manager", table, 1);
            Assert.Equal("call the manager", helper.GetRowData(1, "Note", table));
        }

        /// <summary>
        /// Worked against a target of 100: on target is green, within a side's tolerance is yellow
        /// and past it is red, with the edges counted as inside (90 and 110 give yellow, 89 and 111
        /// give red). A tolerance of 0 makes that whole side green, and a target of 0 is always
        /// green.
        /// </summary>
        [Theory]
        [InlineData(10, 10, 100, 0, Green)]     // no target
        [InlineData(10, 10, 95, 100, Yellow)]   // both tolerances: inside the band
        [InlineData(10, 10, 89, 100, Red)]
        [InlineData(10, 10, 111, 100, Red)]
        [InlineData(0, 10, 105, 100, Green)]    // only below the target tolerated
        [InlineData(0, 10, 90, 100, Yellow)]
        [InlineData(0, 10, 89, 100, Red)]
        [InlineData(10, 0, 95, 100, Green)]     // only above the target tolerated
        [InlineData(10, 0, 110, 100, Yellow)]
        [InlineData(10, 0, 111, 100, Red)]
        [InlineData(0, 0, 50, 100, Green)]      // no tolerances
        [InlineData(10, 10, 99.6, 100, Green)]  // rounded to the KPI's precision first
        public void ToTargetColor_FollowsTheNetSalesTolerances(byte positive, byte negative, double net, double target, string expected)
        {
            var helper = DependencyService.Get<IDataTableHelper>();
            var table = helper.CreateDataTable(Rows(new[] { ("NetSales", (object)net), ("T_NetSales", target) }), new[] { NetSales(positive, negative) });

            Assert.Equal(Color.FromHex(expected), helper.GetToTargetColor(0, table));
        }

        [Fact]
        public void WithoutNetSalesKpiOrTable_ColorIsWhite_UnknownColumnAndEmptyDataGiveNothing()
        {
            var helper = DependencyService.Get<IDataTableHelper>();
            var table = helper.CreateDataTable(Rows(new[] { ("Hours", (object)8) }), new[] { new KPI { Name = "Hours" } });

            // Without a NetSales KPI the row is white, and an argument that is not a table also
            // gives white rather than throwing.
            Assert.Equal(Color.White, helper.GetToTargetColor(0, table));
            Assert.Equal(Color.White, helper.GetToTargetColor(0, "not a table"));
            Assert.Null(helper.GetRowData(0, "Missing", table));
            // Empty rows and no KPIs give a DataTable with no columns.
            Assert.Empty(((System.Data.DataTable)helper.CreateDataTable(new KPIDataRowCollection(), new KPI[0])).Columns);
            // SaveNote on an object that is not a table must simply not throw, so there is nothing
            // to assert.
            helper.SaveNote("ignored", "not a table", 0);
        }
    }
}
