// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How the labels of an axis are spaced and formatted.</summary>
    public class LabelStyle
    {
        public string Format { get; set; } = string.Empty;
        public bool IsEndLabelVisible { get; set; } = true;
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public double Interval { get; set; }
        public int Angle { get; set; }
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8F);
    }
}
