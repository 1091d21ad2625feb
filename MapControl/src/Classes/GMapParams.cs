using System;
using System.Collections.Generic;

using System.Linq;

namespace MapControl.Classes
{
    /// <summary>
    /// Object to hold parameters for GMAP control: e.g Map Provider
    /// </summary>
    public class GMapParams
    {
        /// <summary>
        /// Sets up the Map Service Provider
        /// </summary>
        public SysMapProvider mapProvider;

        /// <summary>
        /// Enable or Disable the Cache
        /// </summary>
        public SysAccessMode accessMode;

        /// <summary>
        /// Default Zoom to map
        /// </summary>
        public double Zoom;

        /// <summary>
        /// Max zoom for the map
        /// </summary>
        public int MaxZoom;

        /// <summary>
        /// Min zoom for the map
        /// </summary>
        public int MinZoom;

        /// <summary>
        /// List to Contain Collection of markers and lines to display on the map
        /// </summary>
        public List<MapEntry> MapEntries;

        /// <summary>
        /// Default Marker tool tip
        /// Toolip can be shown in the following modes on:  1) Mouse hover (i.e  Node Hover), 2) Always
        /// </summary>
        public MarkerTooltip markerTooltip;

        /// <summary>
        /// List to contain Collection of statestics text to display on the map e.g "Connectivity=92%"
        /// </summary>
        public List<Statestics> StatesticsList;

        /// <summary>
        /// List to contain Collection of parameters to display and map the colors/images to e.g: "Status=Pass"
        /// </summary>
        public List<MapKey> map_KeyList;

        public GMapParams()
        {
            // Every list is created here so a new instance never holds null collections; callers
            // can add entries straight away without checking.
            MapEntries = new List<MapEntry>();
            // Tooltip defaults come from MarkerTooltip: white back color, black text, Tahoma 9
            // regular.
            markerTooltip = new MarkerTooltip();
            StatesticsList = new List<Statestics>();
            map_KeyList = new List<MapKey>();
        }

    }

    /// <summary>
    /// One source marker fanned out to any number of destination markers, with a Route describing
    /// each connecting line.
    /// </summary>
    public class MapEntry
    {
        /// <summary>
        /// Source Node to connect to multple end nodes,
        /// </summary>
        public Marker SourceNode;

        /// <summary>
        /// Connecting 'Marker', 'Route' Info. Dictionary to contain multiple destination node information i.e (destination marker, line color, line thickness) where line will be drawn from this entry's
        /// 'sourcenode' to 'DestinationNodes'.
        /// </summary>
        public Dictionary<Marker, Route> DestinationNodes;

        public MapEntry()
        {
            // A default Marker has a null MarkerPoint, since Points has no parameterless
            // constructor; the caller must assign coordinates before the entry is drawn.
            SourceNode = new Marker();
            // Marker does not override Equals or GetHashCode, so keys compare by reference. Two
            // Marker objects with the same coordinates are two separate destinations, and looking
            // one up needs the same instance that was added.
            DestinationNodes = new Dictionary<Marker, Route>();
        }
    }

    /// <summary>
    /// Container to store parameter name, color, map key Color/Image object. Where Key color or image get displayed in the map as below List of parameters and Key colors/images displayed as below -  
    /// List of Parameter = Key Color /Key Image:   e.g  Status = Blue, Pass=="single color rectangle or image here".
    /// Map Key Displayed in the following format: 1.If Color - Displayed color circle 2.If Image - Displayed image
    /// </summary>
    public class MapKey
    {
        /// <summary>
        /// Name: e.g PropName = PropValue format. e.g Status = Pass
        /// </summary>
        public string KeyName;

        /// <summary>
        /// Enum value telling the type - Color or Image
        /// </summary>
        public KeyType keyType;

        /// <summary>
        /// Color for Keys of the type ' MapKeyType.FillColor'
        /// </summary>
        public System.Drawing.Color KeyColor;

        /// <summary>
        /// Image for Keys of the type ' MapKeyType.Image'
        /// </summary>
        public System.Drawing.Image KeyImage;

        /// <summary>
        /// Only KeyName is set. keyType falls to its zero value, which is KeyType.image, and
        /// KeyImage stays null, so a key left at defaults claims to be an image yet holds none.
        /// </summary>
        public MapKey()
        {
            KeyName = string.Empty;
        }
    }

    /// <summary>
    /// The order sets the values: image is 0 and is therefore the default for an unset field.
    /// </summary>
    public enum KeyType
    {
        image,
        FillColor,
        Image_Destination_IP,
    }

    /// <summary>
    /// Container to store string statestics text "Connectivity=92%" 
    /// Map Statestics Displayed in the following format: "Connectivity=92%"
    /// </summary>
    public class Statestics
    {
        /// <summary>
        /// e.g, "Connectivity" in the "Connectivity=92%" format
        /// </summary>
        public string PropertyName;

        /// <summary>
        /// e.g, "92%" in the "Connectivity=92%" format
        /// </summary>
        public string PropertyValue;

        /// <summary>
        /// e.g, Platt Error in % (Sign)
        /// </summary>
        public System.Drawing.Image PropertyImage;

        /// <summary>
        /// Both text parts start empty rather than null, so joining them as "Name=Value" gives "="
        /// for an untouched entry. PropertyImage stays null.
        /// </summary>
        public Statestics()
        {
            PropertyName = string.Empty;
            PropertyValue = string.Empty;
        }
    }

    /// <summary>
    /// A class  to store vital marker 'tag' information e.g site name, type, properties etc.
    /// Parent class for other map Markers
    /// </summary>
    public class GMapTag
    {
        /// <summary>
        /// Custom tag or property for the marker or route.
        /// </summary>
        public object Tag;

        /// <summary>
        /// Tag is null until the host assigns its own object.
        /// </summary>
        public GMapTag()
        {
            Tag = null;
        }
    }

    public class GMapMarkerTag:GMapTag
    {
        /// <summary>
        /// Geo Placemark extracted for a 'Marker'
        /// </summary>
        public SysPlacemark Placemark;

        /// <summary>
        /// Placemark stays null until an address lookup fills it in.
        /// </summary>
        public GMapMarkerTag()
        {
            Placemark = null;
        }
    }

    /// <summary>
    /// Adds nothing to GMapTag; it exists so route tags have their own type, separate from marker
    /// tags.
    /// </summary>
    public class GMapRouteTag : GMapTag
    {
        public GMapRouteTag()
        {

        }
    }
}
