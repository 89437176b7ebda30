// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Frame style drawn around the chart.</summary>
    public enum BorderSkinStyle { None, Emboss }

    /// <summary>Where a legend sits.</summary>
    public enum Docking { Top }

    /// <summary>Unit of an axis interval; Auto means "as the axis".</summary>
    public enum DateTimeIntervalType { Auto, Days, Hours }

    /// <summary>How the automatic interval is chosen.</summary>
    public enum IntervalAutoMode { FixedCount }

    /// <summary>Buttons of an axis scroll bar.</summary>
    public enum ScrollBarButtonStyles { None, ResetZoom }

    /// <summary>Kind of chart a series draws.</summary>
    public enum SeriesChartType { RangeBar }

    /// <summary>Type of the values of a series.</summary>
    public enum ChartValueType { Auto, DateTime }

    /// <summary>Gradient of a bar or legend swatch.</summary>
    public enum GradientStyle { None, HorizontalCenter }
}
