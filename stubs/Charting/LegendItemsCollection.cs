// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The custom items of a legend.</summary>
    public class LegendItemsCollection : ChartElementCollection<LegendItem>
    {
        /// <summary>Adds an item with that colour and text; returns its index.</summary>
        public int Add(Color color, string text)
        {
            Add(new LegendItem { Color = color, Name = text });
            return Count - 1;
        }
    }
}
