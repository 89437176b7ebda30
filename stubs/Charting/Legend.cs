// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A legend; the stand-in draws its custom items in rows along the top.</summary>
    public class Legend
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Docking Docking { get; set; }
        public LegendItemsCollection CustomItems { get; } = new LegendItemsCollection();
    }
}
