// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The legends of a chart.</summary>
    public class LegendCollection : ChartElementCollection<Legend>
    {
        protected override void Attach(Legend item)
        {
            item.CustomItems.Changed = () => Changed();
        }
    }
}
