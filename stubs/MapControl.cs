// Stand-in for the Bing Maps Silverlight control: the map keeps the view it is given and the layers
// put on it, and draws no tiles.
using System.Windows.Controls;

namespace Microsoft.Maps.MapControl
{
    public record Location(double Latitude, double Longitude);

    public class Map : Panel
    {
        public Location Center { get; private set; }

        public double ZoomLevel { get; private set; }

        public void SetView(Location center, double zoomLevel)
        {
            Center = center;
            ZoomLevel = zoomLevel;
        }
    }

    public class MapLayer : Panel
    {
    }

    public class Pushpin : Control
    {
        public Location Location { get; set; }
    }
}
