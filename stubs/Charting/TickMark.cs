// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The tick marks of an axis, spaced like a grid.</summary>
    public class TickMark : Grid
    {
    }
}
