/*
 * Checks that WeatherSlot.GetWarnings joins its warning numbers with commas and returns an empty
 * string for a default slot, and how IsEmpty reads for each slot.
 */
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Weather;
using Xunit;

namespace Foundation.Tests
{
    public class WeatherTests
    {
        [Fact]
        public void WarningsJoinWithCommas()
        {
            var slot = new WeatherSlot(1, DateTime.MinValue, DateTime.MinValue, 540, 20, null, null, null, new List<int> { 3, 7, 12 }, default(WarningTypes));
            Assert.Equal("3,7,12", slot.GetWarnings());
            // A slot built with no arguments has no warnings to join.
            Assert.Equal("", new WeatherSlot().GetWarnings());
            Assert.False(slot.IsEmpty);
            Assert.True(new WeatherSlot().IsEmpty);
        }
    }
}
