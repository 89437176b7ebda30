// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>An axis of a chart area: range, interval, labels, grid and tick marks.</summary>
    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMinFontSize { get; set; } = 6;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public string ToolTip { get; set; } = string.Empty;
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
    }
}
