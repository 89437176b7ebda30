// Stands in for the framework's System.Windows.Forms.DataVisualization.Charting, which is empty under Mono.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A rectangle in percent of its container.</summary>
    public class ElementPosition
    {
        public ElementPosition(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
