// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The annotations of a chart.</summary>
    public class AnnotationCollection : ChartElementCollection<Annotation>
    {
    }
}
