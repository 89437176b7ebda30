// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The scroll bar settings of an axis (held only).</summary>
    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
    }
}
