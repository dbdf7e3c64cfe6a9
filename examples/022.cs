using System;
using System.Collections.Generic;
using Melralia.Charts.Native;

namespace Examples
{
    // 022: chart series grouped by the type of their view; each group places its series side by side.
    // Examples.exe 022
    public static class Example022
    {
        public class BarView : IView { public SeriesInteractionData CreateSeriesInteractionData() { return new SeriesInteractionData(); } }
        public class LineView : IView { public SeriesInteractionData CreateSeriesInteractionData() { return new SeriesInteractionData(); } }
        public class Series : ISeries
        {
            public Series(string name, IView view) { Name = name; View = view; }
            public string Name { get; }
            public IView View { get; }
        }

        public static int Run(string[] args)
        {
            List<ISeries> series = new List<ISeries> { new Series("매출", new BarView()), new Series("원가", new BarView()), new Series("이익률", new LineView()), new Series("목표", new BarView()) };
            InteractionSeriesContainer container = new InteractionSeriesContainer(series);
            container.CalculateSeriesInteraction();
            Console.WriteLine("== groups: " + container.Count);
            foreach (KeyValuePair<ISeries, SeriesInfo> info in container.CalculateSeriesInfo())
                Console.WriteLine("   " + ((Series)info.Key).Name + " (" + info.Key.View.GetType().Name + "): " + (info.Value.Index + 1) + " of " + info.Value.Count);
            Console.WriteLine("== 이익률 found in its group: " + (container.FindInteractionData(series[2]) != null));
            return 0;
        }
    }
}
