/*
 * Shows where a JPEG was taken. Given a DocumentItem or Attachment whose metadata is
 * JpegImageProperties, it parses the GPS latitude and longitude text into signed decimal degrees
 * and places one large marker on a map control inside panel_MAP. LoadViewDetails runs each load in
 * a fixed order: hide the panel if maps are switched off, read the encrypted map settings file
 * once, dispose the previous map, then either build a new map or show the placeholder image.
 * GenerateMap builds the map by calling GernerateMarkers, setMapSettings, setMapKeys and
 * MapGneration in turn, and all of them share the map_Params field. Failures are logged instead of
 * reaching the caller, so a bad item leaves no map rather than breaking the preview.
 */
using System;
using System.Windows.Forms;

using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using TORTEZA.SysMessagingItems;

using System.Collections.Generic;
using System.Text.RegularExpressions;
using MapControl;
using GalneVan.Tools.SysMVPCommon;
using SelriVel.UI.MailPreview;
using MapControl.Classes;
using TORTEZA.MailExaminerCommon;
using System.Xml;
using System.IO;
using System.Drawing;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    public class GPSLocation : ViewUserControl
    {
        /// <summary>
        /// Parameters of the map on screen. Each GenerateMap call replaces them through
        /// setMapSettings' out parameter, and DisposeMembers clears them.
        /// </summary>
        GMapParams map_Params = null;
        GMapControl mapControl = null;
        /// <summary>
        /// Map node settings read from the encrypted XML file. Null means they have not been read
        /// yet, and ReadMAPSettings creates the dictionary at most once per control.
        /// </summary>
        Dictionary<TORTEZA.MailExaminerCommon.Node, MAPSettings> map_Settings = null;
       /// <summary>
       /// Matches degrees, minutes and seconds separated by runs of non-digits. For example, the
       /// text 51 deg 30' 26.5" gives deg 51, min 30 and sec 26.5. At least one character that is
       /// not a digit, '.', ',' or E/N/S/W must follow the seconds, so a bare 51 30 26.5 does not
       /// match. An optional hemisphere letter may end the text.
       /// </summary>
       static Regex Parser = new Regex("^(?<deg>[-+0-9]+)[^0-9]+(?<min>[0-9]+)[^0-9]+(?<sec>[0-9.,]+)[^0-9.,ENSW]+(?<pos>[ENSW]*)$");
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_MAP;

        #region Constructor
        public GPSLocation()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region MVP Methods Implementation
        protected override void createPresenter()
        {
            try { this.ObjViewPresenter = new GpsLocationPresenter(); }
            catch (Exception ex)
            { MainUserControl.LogError("GPSLocation", "createPresenter", ex); }
        }

        /// <summary>
        /// Accepts a DocumentItem, whose metadata is in MetaData, or an Attachment, whose metadata
        /// is in FileMetaDataProperties. Both paths check the same JpegImageProperties and share
        /// GenerateMap.
        /// </summary>
        internal override bool LoadViewDetails(object p_gMapParams)
        {
            try {
                HideMAP();
                ReadMAPSettings();

                // The previous item's map is disposed before any branch runs, so the placeholder
                // for an item without coordinates is not hidden behind a stale map.
                ClearMap();

                // Both branches show the placeholder when a coordinate is missing. A coordinate
                // that does not parse makes GenerateMap log the error, so no map is drawn.
                if (p_gMapParams is DocumentItem)
                {
                    DocumentItem objMessageItem = p_gMapParams as DocumentItem;
                    if (objMessageItem.MetaData is JpegImageProperties)
                    {
                        JpegImageProperties objJpegImageProperties = objMessageItem.MetaData as JpegImageProperties;
                        if (String.IsNullOrEmpty(objJpegImageProperties.GPSLatitude)
                            ||
                            String.IsNullOrEmpty(objJpegImageProperties.GPSLongitude))
                        {
                            SetNoPreviewAvailbleImage();
                            return false;
                        }
                        GenerateMap(objJpegImageProperties);
                    }
                    else
                        this.SetNoPreviewAvailbleImage();
                }
                else  if (p_gMapParams is Attachment)
                {
                    Attachment objAttchmentItem = p_gMapParams as Attachment;
                    if (objAttchmentItem.FileMetaDataProperties is JpegImageProperties)
                    {
                        JpegImageProperties objJpegImageProperties = objAttchmentItem.FileMetaDataProperties as JpegImageProperties;
                        if (String.IsNullOrEmpty(objJpegImageProperties.GPSLatitude)
                            ||
                            String.IsNullOrEmpty(objJpegImageProperties.GPSLongitude))
                        {
                            SetNoPreviewAvailbleImage();
                            return false;
                        }
                        GenerateMap(objJpegImageProperties);
                    }
                    else
                        SetNoPreviewAvailbleImage();
                }
                else
                {
                    // Any other object, including null, gets the placeholder and a false result.
                    SetNoPreviewAvailbleImage();
                    return false;
                }
            }
            catch (Exception ex)
            {
                SetNoPreviewAvailbleImage();
                MainUserControl.LogError("GPSLocation", "LoadViewDetails", ex);
            }
            // This is also reached after a non-JPEG placeholder, a coordinate parse failure or a
            // caught exception, so true does not mean a map is shown.
            return true;
        }

        void SetNoPreviewAvailbleImage()
        {
            // The placeholder is the panel's background image, stretched by the layout set in
            // InitializeComponent. Nothing removes it, so a later map docked to fill the panel
            // covers it.
            panel_MAP.BackgroundImage = MessageClass.PreviewImage;
        }

        internal override void ResetControl()
        {
            try
            {
                base.ResetControl();
            }
            catch (Exception ex)
            { MainUserControl.LogError("GPSLocation", "ResetControl", ex); }
        }
        #endregion

        #region Functional methods
        private void HideMAP()
        {
            try
            {
                // With maps switched off the whole panel is hidden, which also hides the
                // placeholder drawn on it.
                if (!MessageClass.ShowMAPContrl)
                {
                    panel_MAP.Hide();
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " HideMAP ", ex);
            }
        }

        void ReadMAPSettings()
        {
            MainUserControl.LogInfo("GPSLocation", " ReadMAPSettings ", "---IN ReadMAPSettings");
            try
            {
                if (!MessageClass.ShowMAPContrl )
                    return;

                // The dictionary is created before the file is checked. A missing or unreadable
                // file is therefore logged once and not retried on later loads.
                if (map_Settings != null) // Already read.
                    return;

                map_Settings = new Dictionary<TORTEZA.MailExaminerCommon.Node, MAPSettings>();

                if (!File.Exists(MessageClass.MAP.XML_MAP_File_PATH))
                {
                    throw new Exception("Unable to find MAP Setting xml file at location:'" + MessageClass.MAP.XML_MAP_File_PATH + "'");
                }

                FileProtection fileProtection = new FileProtection();
                // The settings file is stored encrypted. An empty decrypted string skips parsing
                // and leaves the dictionary empty.
                string xmlfilestring = fileProtection.DecryptXMLFile(MessageClass.MAP.XML_MAP_File_PATH);

                if (!String.IsNullOrEmpty(xmlfilestring))
                {

                    XmlDocument xmlMapDoc = new XmlDocument();
                    xmlMapDoc.LoadXml(xmlfilestring);
                    XmlNodeList MAP_Settings = xmlMapDoc.GetElementsByTagName(MessageClass.MAP.TAG_NAME);

                    // Properties are read only when at least one element with the MAP tag exists.
                    // GetElementsByTagName searches the whole document, so property elements need
                    // not sit inside that element.
                    if (MAP_Settings != null && MAP_Settings.Count > 0)
                    {
                        XmlNodeList mapProperty = xmlMapDoc.GetElementsByTagName(MessageClass.MAP.Property);
                        if (mapProperty != null && mapProperty.Count > 0)
                        {
                            foreach (XmlNode node in mapProperty)
                            {
                                MAPSettings setting = new MAPSettings();
                                string key = null;
                                string value = null;
                                string name = null;
                                // A missing attribute leaves key, value or name null. The value
                                // attribute becomes the node's image name.
                                if (node.Attributes[MessageClass.MAP.key] != null)
                                    key = node.Attributes[MessageClass.MAP.key].Value;
                                if (node.Attributes[MessageClass.MAP.value] != null)
                                    value = node.Attributes[MessageClass.MAP.value].Value;
                                if (node.Attributes[MessageClass.MAP.Name] != null)
                                    name = node.Attributes[MessageClass.MAP.Name].Value;

                                MAPNode mapnode = new MAPNode();
                                mapnode.Image_Name = value;                               
                                mapnode.Name = name;
                                setting.node = mapnode;
                                // Only these four key strings are mapped. Any other key, or a null
                                // key, leaves setting.Key as MAPSettings initialises it.
                                switch (key)
                                {
                                    case "Image_Anonymous_Proxy":
                                        setting.Key = Node.Image_Anonymous_Proxy;
                                        break;
                                    case "Image_Hop Server":
                                        setting.Key = Node.Image_Hop_Server;
                                        break;
                                    case "Image_Source_IP":
                                        setting.Key = Node.Image_Source_IP;
                                        break;
                                    case "Image_Destination_IP":
                                        setting.Key = Node.Image_Destination_IP;
                                        break;
                                }
                                // Add throws when the Key is already present. The catch below logs
                                // this, and the remaining properties are not read.
                                map_Settings.Add(setting.Key, setting);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " ReadMAPSettings ", ex);
            }
            MainUserControl.LogInfo("GPSLocation", " ReadMAPSettings ", "---OUT ReadMAPSettings");
        }

        void ClearMap()
        {
            try
            {
                // In WinForms, disposing a control also removes it from its parent's Controls. The
                // Clear below removes anything else left in the panel.
                if (mapControl != null)
                {
                    mapControl.Dispose();
                    mapControl = null;
                }
                if (MessageClass.ShowMAPContrl)
                {
                    if (panel_MAP.Controls.Count > 0)
                        panel_MAP.Controls.Clear();
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " ClearMap ", ex);
            }
        }

        /// <summary>
        /// The steps run in this order because setMapKeys needs the GMapParams that setMapSettings
        /// creates, and MapGneration reads the finished parameters. A parse error rethrown by
        /// GernerateMarkers stops here, before any control is added.
        /// </summary>
        void GenerateMap(JpegImageProperties objJpegImageProperties)
        {
            MainUserControl.LogInfo("GPSLocation", " GenerateMap ", "---IN GenerateMap");
            List<MapEntry> listEntries = null;
            try
            {
                listEntries = new List<MapEntry>();
                MapEntry mapEntry = GernerateMarkers(objJpegImageProperties);
                listEntries.Add(mapEntry);
                // Passing the field as the out argument replaces map_Params with fresh parameters
                // before setMapKeys and MapGneration use it.
                setMapSettings(listEntries, out map_Params);
                // The map key is labelled with the image's file name.
                setMapKeys(ref map_Params, objJpegImageProperties.FileName);
                MapGneration(map_Params);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " GenerateMap ", ex);
            }
            MainUserControl.LogInfo("GPSLocation", " GenerateMap ", "---OUT GenerateMap");
        }

        void MapGneration(GMapParams map_Params)
        {
            MainUserControl.LogInfo("GPSLocation", " MapGneration ", "---IN MapGneration");
            try
            {
                mapControl = new GMapControl(map_Params);
                mapControl.Dock = DockStyle.Fill;
                // DoubleBuffered is a protected Control property, so it is set through reflection
                // with NonPublic, Instance and SetProperty. Buffered drawing reduces flicker while
                // the map redraws.
                typeof(GMapControl).InvokeMember("DoubleBuffered",
                    System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null, mapControl, new object[] { true });
                // Each call adds a new control. ClearMap disposes the previous one before the
                // next load.
                panel_MAP.Controls.Add(mapControl);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " MapGneration ", ex);
            }
            MainUserControl.LogInfo("GPSLocation", " MapGneration ", "---OUT MapGneration");
        }

        void setMapKeys(ref GMapParams map_Params, string KeyName)
        {
            MainUserControl.LogInfo("GPSLocation", " setMapKeys ", "---IN setMapKeys");
            MapKey objMapKey = null;
            try
            {
                objMapKey = new MapKey();

                // Every key gets KeyType.Image_Destination_IP and red, whatever the image.
                objMapKey.keyType = KeyType.Image_Destination_IP;

                objMapKey.KeyColor = Color.Red;
                objMapKey.KeyName = KeyName;
                map_Params.map_KeyList.Add(objMapKey);

                objMapKey = null;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " setMapKeys ", ex);
            }
            MainUserControl.LogInfo("GPSLocation", " setMapKeys ", "---OUT setMapKeys");
        }

        /// <summary>
        /// Appends one statistics entry named Location to the given parameters. Like setMapKeys, it
        /// takes them by ref and logs a failure rather than throwing it.
        /// </summary>
        void statesticSetting(ref GMapParams map_Params)
        {
            MainUserControl.LogInfo("GPSLocation", " statesticSetting ", "---IN statesticSetting");
            Statestics statesticObj = null;
            try
            {
                statesticObj = new Statestics();
                statesticObj.PropertyName = "Location";
                map_Params.StatesticsList.Add(statesticObj);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " statesticSetting ", ex);
            }
            MainUserControl.LogInfo("GPSLocation", " statesticSetting ", "---OUT statesticSetting");
        }

        void setMapSettings(List<MapEntry> listEntries, out GMapParams map_Params)
        {
            MainUserControl.LogInfo("GPSLocation", " setMapSettings ", "---IN setMapSettings");
            // Assigned outside the try, so the out parameter holds a new object even when a setter
            // below throws and the catch returns.
            map_Params = new GMapParams();
            try
            {
                map_Params.mapProvider = SysMapProvider.MicrosoftMap;
                map_Params.accessMode = SysAccessMode.ServerOnly;
                map_Params.MapEntries = listEntries;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " setMapSettings ", ex);
            }
            MainUserControl.LogInfo("GPSLocation", " setMapSettings ", "---OUT setMapSettings");
        }

        MapEntry GernerateMarkers(JpegImageProperties p_JpegImageProperties)
        {
            MainUserControl.LogInfo("GPSLocation", " GernerateMarkers ", "---IN GernerateMarkers");
            MapEntry mapEntry = null;
            try
            {
                mapEntry = new MapEntry();

                // Example: latitude text 33 deg 52' 0" with a South reference gives 33 + 52/60 =
                // 33.8667, then -33.8667 after the check below.
                double latitute = ParseLatLonValue(p_JpegImageProperties.GPSLatitude);

                // The reference must contain the word south in any letter case, such as South
                // latitude. An empty reference or a bare S leaves the sign unchanged.
                if (!String.IsNullOrEmpty(p_JpegImageProperties.GPSLatitudeRef) && p_JpegImageProperties.GPSLatitudeRef.ToLower().Contains("south"))
                    latitute = latitute * -1;

                double longitute = ParseLatLonValue(p_JpegImageProperties.GPSLongitude);
                // The same rule applies here: only a reference containing the word west, in any
                // case, makes the longitude negative.
                if (!String.IsNullOrEmpty(p_JpegImageProperties.GPSLongitudeRef) && p_JpegImageProperties.GPSLongitudeRef.ToLower().Contains("west"))
                    longitute = longitute * -1;


                // Only SourceNode is set: a large, non-bitmap marker at the computed point.
                mapEntry.SourceNode.MarkerPoint = new Points(latitute, longitute);
                mapEntry.SourceNode.bUseBitMap = false;
                mapEntry.SourceNode.markerType = SysMarkerType.MarkerSizeLarge;               
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("GPSLocation", " GernerateMarkers ", ex);
                throw;
            }
            MainUserControl.LogInfo("GPSLocation", " GernerateMarkers ", "---OUT GernerateMarkers");
            // Parsing failures are logged and rethrown, so no marker without a position is
            // returned.
            return mapEntry;
        }

        /// <summary>
        /// Converts degrees-minutes-seconds text to decimal degrees. The value must not be null.
        /// Text the pattern rejects raises ArgumentException, which GernerateMarkers logs and
        /// rethrows.
        /// </summary>
        public double ParseLatLonValue(string value)
        {
            // CSV-style quoting is undone. The outer quotes are dropped and each doubled quote
            // inside becomes one, so the seconds mark survives as the separator the pattern needs.
            if (value.StartsWith("\"") && value.EndsWith("\""))
            {
                value = value.Substring(1, value.Length - 2).Replace("\"\"", "\"");
            }

            Match match = Parser.Match(value);

            if (!match.Success)
            {
                throw new ArgumentException(
                    String.Format(System.Globalization.CultureInfo.CurrentUICulture, "Lat/long value of '{0}' is not recognised", value));
            }

            // The seconds are parsed with the invariant culture, accepting either '.' or ',' as
            // the decimal separator.
            double degrees = Double.Parse(match.Groups["deg"].Value);
            double minutes = Double.Parse(match.Groups["min"].Value);
            double seconds = Double.Parse(match.Groups["sec"].Value.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            // Example: deg 51, min 30 and sec 26.5 give 51 + 0.5 + 0.00736 ≈ 51.50736. The pos
            // letter is not used here, so the sign comes from deg or from the caller.
            return degrees + (minutes / 60) + (seconds / 3600);
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the map control first, then any other children of panel_MAP, and drops the map
        /// fields. Each stage logs its error rather than throwing it.
        /// </summary>
        protected void DisposeMembers()
        {
            try 
            {
                if (mapControl != null)
                {
                    mapControl.Dispose();
                    mapControl = null;
                }


                map_Params = null;
                map_Settings = null;

                if (panel_MAP != null && panel_MAP.Controls != null)
                {
                    if (panel_MAP.Controls.Count > 0)
                    {
                        try
                        {
                            foreach (Control c in panel_MAP.Controls)
                            {
                                if (c != null)
                                {
                                    c.Dispose();
                                }
                            }
                        }

                        catch (Exception gEx)
                        { MainUserControl.LogError("GPSLocation", "  DisposeMembers", gEx); }
                    }
                    panel_MAP = null;
                }
            }
            catch (Exception ex)
            { MainUserControl.LogError("GPSLocation", "  DisposeMembers", ex); }
        }

        /// <summary>
        /// DisposeMembers runs whatever the value of disposing. Its own errors are caught, so
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try { DisposeMembers(); }
            catch (Exception ex)
            { MainUserControl.LogError("GPSLocation", "  Dispose", ex); }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout: one white panel docked to fill the control, with its background image
        /// stretched so the placeholder scales with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_MAP = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_MAP
            // 
            this.panel_MAP.BackColor = System.Drawing.Color.White;
            this.panel_MAP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_MAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MAP.Location = new System.Drawing.Point(0, 0);
            this.panel_MAP.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MAP.Name = "panel_MAP";
            this.panel_MAP.Size = new System.Drawing.Size(1046, 555);
            this.panel_MAP.TabIndex = 0;
            // 
            // GPSLocation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_MAP);
            this.Name = "GPSLocation";
            this.Size = new System.Drawing.Size(1046, 555);
            this.ResumeLayout(false);
        }
    }
}
