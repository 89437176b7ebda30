// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The grid lines of an axis; Interval 0 means the axis' own interval.</summary>
    public class Grid
    {
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public Color LineColor { get; set; } = Color.Black;
    }
}
