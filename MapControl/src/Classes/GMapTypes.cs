using System;


namespace MapControl.Classes
{
    /// <summary>
    /// Holds Map Marker, Bitmap Icon  and "Tag" for the Marker on the map. Every marker MUST have an "Icon or Bitmap" associated
    /// Tag is a synonymous to the any object you intend to associate with this marker.
    /// i.e: Tag = site may be associated with the marker to display sitename,siteGeosgraphy,type in the tooltip when displayed in the map for this marker
    /// </summary>
    public class Marker
    {
        /// <summary>
        /// Geo Maker Point in Map Coordinate System
        /// </summary>
        public Points MarkerPoint;

        /// <summary>
        /// Should Bitmap be used in instead fo using the markerPoint icon or a GMap Marker Icon?
        /// YES = true
        /// NO  = false
        /// </summary>
        public bool bUseBitMap;

        /// <summary>
        /// Unique Image or Icon path to be displayed in the linked markerPoint
        /// </summary>
        public string BitMapImagePath;

        /// <summary>
        /// Object to store custom parameters e.g sitename, location, properties etc
        /// </summary>
        public object Tag;

        /// <summary>
        /// Type of the marker to create
        /// </summary>
        public SysMarkerType markerType;

        /// <summary>
        /// MarkerPoint, Tag and markerType keep their defaults. MarkerPoint is null until
        /// coordinates are given.
        /// </summary>
        public Marker()
        {
            // By default the marker icon is used and BitMapImagePath is not read.
            bUseBitMap = false;
            BitMapImagePath = string.Empty;
        }
    }

    /// <summary>
    /// Container to store 'X' and 'Y' of the map marker point.
    /// </summary>
    public class Points
    {
        /// <summary>
        /// 'X' or Map Marker Latitude Location
        /// </summary>
        public double Latitude;

        /// <summary>
        /// 'Y' or Map Marker Longitude Location 
        /// </summary>
        public double Longitude;

        /// <summary>
        /// Arguments go latitude first, then longitude; swapping them puts the point elsewhere
        /// without any error.
        /// </summary>
        public Points(double pLatitude, double pLongitude)
        {
            Latitude = pLatitude;
            Longitude = pLongitude;
        }
    }

    /// <summary>
    /// Container to store Route 'link' info in the GMap Entry.
    /// </summary>
    public class Route
    {
        /// <summary>
        /// Custom tag or property for the route line
        /// </summary>
        public object Tag;

        /// <summary>
        /// Width of the route line
        /// </summary>
        public float RouteWidth;

        /// <summary>
        /// Color of the route line
        /// </summary>
        public System.Drawing.Color RouteColor;

        public Route()
        {
            Tag = null;
            // A route that is not configured is drawn 2 wide in gold.
            RouteWidth = 2.0f;
            RouteColor = System.Drawing.Color.Gold;
        }
    }

}
