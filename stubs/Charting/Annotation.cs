// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A mark drawn over the chart, anchored to a data point; Width and Height in percent of the chart.</summary>
    public abstract class Annotation
    {
        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public DataPoint AnchorDataPoint { get; set; }
    }
}
