// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The zoom settings of an axis (held only; the stand-in does not zoom).</summary>
    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
        public double SmallScrollMinSize { get; set; }
    }
}
