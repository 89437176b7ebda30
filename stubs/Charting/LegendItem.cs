// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A custom legend entry: a colour swatch and its text.</summary>
    public class LegendItem
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public string ToolTip { get; set; } = string.Empty;
    }
}
