// Stand-in for the GMap.NET map renderer: core types (coordinates, access mode, placemarks).
// No tiles or addresses are fetched: the map is drawn as its background colour only.
namespace GMap.NET
{
    /// <summary>
    /// A geographic point in degrees.
    /// </summary>
    public struct PointLatLng
    {
        public double Lat { get; set; }
        public double Lng { get; set; }

        public PointLatLng(double lat, double lng)
        {
            this.Lat = lat;
            this.Lng = lng;
        }
    }

    public delegate void MapDrag();

    public enum MouseWheelZoomType
    {
        MousePositionWithoutCenter,
    }

    public enum AccessMode
    {
        ServerOnly,
        ServerAndCache,
        CacheOnly,
    }

    /// <summary>
    /// Global map settings.
    /// </summary>
    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        public AccessMode Mode { get; set; }
    }

    /// <summary>
    /// An address found for a point.
    /// </summary>
    public class Placemark
    {
        public string Address { get; set; }
        public string AdministrativeAreaName { get; set; }
        public string CountryName { get; set; }
        public string CountryNameCode { get; set; }
        public string DistrictName { get; set; }
        public string HouseNo { get; set; }
        public string LocalityName { get; set; }
        public string Neighborhood { get; set; }
        public string PostalCodeNumber { get; set; }
        public string StreetNumber { get; set; }
        public string SubAdministrativeAreaName { get; set; }
        public string ThoroughfareName { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    using System.Collections.Generic;

    /// <summary>
    /// A tile and address source. Nothing is fetched, so an address lookup finds nothing.
    /// </summary>
    public abstract class GMapProvider
    {
        public void GetPlacemarks(PointLatLng location, out List<Placemark> placemarkList)
        {
            placemarkList = new List<Placemark>();
        }
    }

    public class GoogleMapProvider : GMapProvider { }

    public class OpenStreetMapQuestHybridProvider : GMapProvider { }

    public class BingMapProvider : GMapProvider
    {
        public static readonly BingMapProvider Instance = new BingMapProvider();
    }

    public class BingHybridMapProvider : GMapProvider
    {
        public static readonly BingHybridMapProvider Instance = new BingHybridMapProvider();
    }

    public static class GMapProviders
    {
        public static readonly GoogleMapProvider GoogleMap = new GoogleMapProvider();
        public static readonly OpenStreetMapQuestHybridProvider OpenStreetMapQuestHybrid = new OpenStreetMapQuestHybridProvider();
    }
}
