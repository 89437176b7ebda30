// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The frame drawn around the chart.</summary>
    public class BorderSkin
    {
        public Color BackColor { get; set; }
        public Color PageColor { get; set; } = Color.White;
        public BorderSkinStyle SkinStyle { get; set; }
    }
}
