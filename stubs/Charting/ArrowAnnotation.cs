// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>An arrow pointing at its anchor point.</summary>
    public class ArrowAnnotation : Annotation
    {
    }
}
