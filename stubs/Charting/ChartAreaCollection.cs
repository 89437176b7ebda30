// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The chart areas of a chart; the stand-in draws the first.</summary>
    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
    }
}
