/*
 * Checks that BarChartBar raises PropertyChanged for each property it sets, in the order they were
 * set, and keeps the assigned value.
 */
using System.Collections.Generic;
using SharedVisualizationModule.View;
using Xunit;

namespace Tests
{
    public class BarChartBarTests
    {
        [Fact]
        public void ABarAnnouncesANewHeightAndLabel()
        {
            var bar = new BarChartBar();
            var changed = new List<string>();
            bar.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            bar.ItsScaledValue = 0.5;
            bar.ItsUnitLabel = "packets";

            Assert.Equal(new[] { nameof(bar.ItsScaledValue), nameof(bar.ItsUnitLabel) }, changed);
            Assert.Equal(0.5, bar.ItsScaledValue);
        }
    }
}
