using System;

using System.Drawing;

namespace MapControl.Classes
{
    /// <summary>
    /// A Public 'Status' class to return status to you
    /// </summary>
    public class Status
    {
        /// <summary>
        /// Status code to return the Operaion Status to you.
        /// If the operation is successful, this class will contain 'Successful'
        /// If the operation is a failure for any reason, this class will contains 'Failed' or 'AlreadyPresent'
        /// </summary>
        public OperationStatus statusCode;

        /// <summary>
        /// Message to provide additional information e.g 'Parameters provided to the function API are missing e.g 'SiteName' etc
        /// </summary>
        public object Tag;
    }

    /// <summary>
    /// This class has no members.
    /// </summary>
    internal class MessageClass
    {

    }

    /// <summary>
    /// Contaiber Class to store 'Geographical placemaker' elements e.g H_No, sreetname, Road, locality, City, Subarea, Country etc
    /// </summary>
    public class SysPlacemark
    {
        /// <summary>
        /// Placemark element can be sent to display either Address or full description.
        /// By default 'Address =null'
        /// </summary>
        public string Address;

        /// <summary>
        /// Area name for the marker  e.g ChannaPatna, Bangalore Rural
        /// </summary>
        public string AdministrativeAreaName;

        /// <summary>
        /// Country Name: e.g India, United States
        /// </summary>
        public string CountryName;

        /// <summary>
        /// Country Name in AC code format i.e CountryName ="India", code="IN"
        /// </summary>
        public string CountryNameCode;

        /// <summary>
        /// Districr Name or 'Mandal'  e.g Nelamangala-Mandal
        /// </summary>
        public string DistrictName;

        /// <summary>
        /// Houe No: e.g  No 1221, Flat 0001 etc
        /// </summary>
        public string HouseNo;

        /// <summary>
        /// Locality Name  e.g Start e.g Marthali
        /// </summary>
        public string LocalityName;

        /// <summary>
        /// Neighbourhood e.g Mud houseish
        /// </summary>
        public string Neighborhood;

        /// <summary>
        /// Postal code: e.g  523100
        /// </summary>
        public string PostalCodeNumber;

        /// <summary>
        /// Street Number e.g 'MK Road', 'Cross MK Road'
        /// </summary>
        public string StreetNumber;

        /// <summary>
        /// District or Stae: e.g Karnataka
        /// </summary>
        public string SubAdministrativeAreaName;

        /// <summary>
        /// Road Name  e.g: NH-207 Hwy
        /// </summary>
        public string ThoroughfareName;
    }

    /// <summary>
    /// A Simple class to store Background Tooltip info
    /// </summary>
    public class MarkerTooltip
    {
        /// <summary>
        /// Tool tip can be displayed on 1) Mouse Hover, 2) Never, 3) Always
        /// </summary>
        public SysMarkerTooltipMode MarkerTooitipMode;

        /// <summary>
        /// String to paass custom tooltip provides with 'wordwrap = true'
        /// </summary>
        public string ToolTipText;

        /// <summary>
        /// Background color for the map tooltip
        /// </summary>
        public Color ToolTipBackColor;

        /// <summary>
        /// Fore color for the map tooltip
        /// </summary>
        public Color ToolTipForeColor;

        /// <summary>
        /// Font for the tooltip 
        /// </summary>
        public Font font;

        /// <summary>
        /// Only text, colors and font are set; MarkerTooitipMode keeps its zero value, OnMouseOver.
        /// </summary>
        public MarkerTooltip()
        {
            ToolTipText = string.Empty;
            ToolTipBackColor = Color.White;
            ToolTipForeColor = Color.Black;
            // Each tooltip makes its own Font, which is a disposable GDI+ object owned by this
            // instance.
            font = new Font("Tahoma", 9, FontStyle.Regular);
        }
    }
}
