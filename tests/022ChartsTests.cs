using System.Collections.Generic;
using Examples;
using Melralia.Charts.Native;
using Xunit;

namespace Tests
{
    public class ChartsTests
    {
        [Fact]
        public void SeriesAreGroupedByViewTypeAndPlacedInTheirGroup()
        {
            var bar1 = new Example022.Series("a", new Example022.BarView());
            var line = new Example022.Series("b", new Example022.LineView());
            var bar2 = new Example022.Series("c", new Example022.BarView());
            InteractionSeriesContainer container = new InteractionSeriesContainer(new List<ISeries> { bar1, line, bar2 });
            SeriesInfoList infos = container.CalculateSeriesInfo();
            Assert.Equal(2, container.Count);
            Assert.Equal(1, infos[bar2].Index);
            Assert.Equal(2, infos[bar2].Count);
            Assert.Equal(1, infos[line].Count);
            Assert.Null(container.FindInteractionData(new Example022.Series("d", new Example022.BarView())));
        }
    }
}
