/*
 * Hosts a GMap.NET map inside a user control, with a bottom panel that holds a zoom slider, two
 * zoom buttons and a two-entry legend. On the map's Load event, initMap applies the provider,
 * cache mode and zoom limits from GMapParams, fills the legend and calls GenerateMap, which builds
 * one overlay per marker plus one shared route overlay for the source-to-destination lines, then
 * centers on the first source point whose coordinates are both nonzero. Two hash-keyed
 * dictionaries, shared by the builders and the mouse handlers, record which tags sit at each
 * coordinate and which endpoint pair already has a route. This lets markers at the same point
 * share one tooltip and lets repeated routes collapse into one line whose tag a handler may
 * rewrite. The slider, the buttons and keyboard shortcuts loaded from an XML file all drive zoom
 * through Scroll_Zoom, and Paint draws statistic boxes near the top right of the map.
 */
namespace MapControl
{
    #region :using:
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    //For Gmap
    using GMap.NET;
    using GMap.NET.MapProviders;
    using GMap.NET.WindowsForms;
    using GMap.NET.WindowsForms.Markers;
    using GMap.NET.WindowsForms.ToolTips;
    using System.Reflection;
    using MapControl.Classes;
    using System.Xml.Linq;
    using System.IO;
    using Logger;

    #endregion

    /// <summary>
    /// Main Map class.
    /// </summary>
    public partial class GMapControl : UserControl
    {
        //Variables
        #region :Variables:
        static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        string ClassName = "GMapControl";

        public GMapOverlay m_MapOverlay;
        /// <summary>
        /// Set once by the constructor and read by initMap, addMapKey, GenerateMap, the tooltip
        /// helpers and Paint. When it is null, initMap falls back to the Google map in
        /// server-and-cache mode, and GenerateMap adds only an empty overlay.
        /// </summary>
        public GMapParams m_Params = null;
        private int InitialTrackBarValue = 3;
        /// <summary>
        /// Maps an MD5 hex key of a marker's "lat_lng" text to the tag strings of every marker
        /// placed there through AddMarker. SetTootTipText rebuilds the same key from the marker
        /// position, so it can list all tags at one point in a single tooltip.
        /// </summary>
        Dictionary<string, List<string>> IPList = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps an MD5 hex key of a route's two endpoints to that route's position in the route
        /// overlay's Routes list. AddRoute uses it to find a route that was already drawn between
        /// the same two points.
        /// </summary>
        Dictionary<string, int> route_Points = new Dictionary<string, int>();
        /// <summary>
        /// The next free position in the route overlay. It rises by one for each route appended and
        /// goes back to zero in Resetcollection, so it stays equal to Routes.Count of the overlay
        /// built in the current GenerateMap pass.
        /// </summary>
        int RouteIndex = 0;

        //KeyCommand
        public Dictionary<int, string> m_DicCommand_KeyPair = new Dictionary<int, string>();
        /// <summary>
        /// Resolved next to the executing assembly, under CommonFiles\Settings. The constructor
        /// reads it once, so a change to the file takes effect only for controls created
        /// afterwards.
        /// </summary>
        public string m_KeyCommandsFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\CommonFiles\\Settings\\KeyCommands.xml";

        #endregion

        // Declare Delegate
        #region :Delegates and Events:
        public delegate void MarkerClicked(GMapMarkerTag pMarkerTag);
        /// <summary>
        /// The attribute targets the compiler-generated delegate field behind each event, which
        /// keeps subscribers out of any serialization of this control.
        /// </summary>
        [field: NonSerialized]
        public event MarkerClicked eMarkerClicked;

        public delegate void RouteClicked(GMapRouteTag pRouteTag);
        [field: NonSerialized]
        public event RouteClicked eRouteClicked;

        /// <summary>
        /// Called when a route's endpoints are already drawn. The handler receives the stored tag
        /// and the new tag, and the out value it returns replaces the stored tag on the existing
        /// line.
        /// </summary>
        public delegate void ModifyRouteTag(GMapRouteTag pOldRouteTag, GMapRouteTag pNewRouteTag, out GMapRouteTag pModifedRouteTag);
        [field: NonSerialized]
        public event ModifyRouteTag eModifyRouteTag;


        #endregion

        #region:Statestics Box:

        //StateStics Box
        float Radius = 4;
        /// <summary>
        /// Shared drawing objects for the statistic boxes: a light gray fill, black text and a gray
        /// outline at alpha 140. They are created once and reused on every Paint instead of being
        /// allocated per box.
        /// </summary>
        Brush Fill = new SolidBrush(Color.LightGray);
        Brush ForeColor = new SolidBrush(Color.Black);
        Pen Stroke = new Pen(Color.FromArgb(140, Color.Gray));
        StringFormat DefaultFormat = new StringFormat();
        public Font Header_font = new Font("Tahoma", 9, FontStyle.Bold);

        #endregion

        // Init of Controls
        #region :Constructor:
        public GMapControl(GMapParams Params)
        {
            // Must run first, because every statement that follows touches the designer-created
            // child controls.
            InitializeComponent();
            m_Params = Params;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);

            // Overrides the designer colors. The panel's alpha of 50 makes the slider and legend
            // strip mostly transparent over the map.
            SysGMapControl.BackColor = Color.FromArgb(191, 219, 255);
            panel1.BackColor = Color.FromArgb(50, 180, 180, 180);
            // Re-parenting the panel into the map control and docking it to the bottom makes the
            // zoom strip and legend float over the map tiles instead of taking space beside them.
            panel1.Parent = SysGMapControl;
            panel1.Dock = DockStyle.Bottom;
            // The map itself is not built here. Only the keyboard table is loaded now, and the
            // overlays are created later when the map raises Load.
            doubleBufferedControl();

            //KeyCommand
            InitKeyboardShortcutsDictionary();
        }
        #endregion

        #region :Functions:

        /// <summary>
        /// DoubleBuffered is a protected property on these control types, so it is set through
        /// reflection with the NonPublic flag. A failure is logged, and the control then simply
        /// keeps its default painting.
        /// </summary>
        private void doubleBufferedControl()
        {
            try
            {
                typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, panel1, new object[] { true });
                typeof(TableLayoutPanel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, tableLayoutPanel_Panl, new object[] { true });
                typeof(TrackBar).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, trackBar_MapZoom, new object[] { true });
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " doubleBufferedControl ", ex);
            }

        }

        /// <summary>
        /// Runs on each Load of the inner map. It first wipes overlays and both lookup
        /// dictionaries, then configures the provider and cache mode, and finally rebuilds the
        /// legend and every marker and route from m_Params.
        /// </summary>
        private void initMap()
        {

            try
            {
                Clear();
                route_Points?.Clear();
                IPList?.Clear();

                // Without parameters the provider and cache mode are still set, but zoom limits,
                // drag button and slider steps keep their designer values.
                if (m_Params == null)
                {
                    SysGMapControl.MapProvider = GMapProviders.GoogleMap;
                    GMaps.Instance.Mode = AccessMode.ServerAndCache;
                }
                else
                {
                    // A provider value with no case here leaves MapProvider unchanged from its
                    // previous or designer value. The same applies to the access-mode switch
                    // below.
                    switch (m_Params.mapProvider)
                    {
                        case SysMapProvider.GoogleMap: SysGMapControl.MapProvider = GMapProviders.GoogleMap; break;
                        case SysMapProvider.BingMapProvider: SysGMapControl.MapProvider = GMap.NET.MapProviders.BingMapProvider.Instance; break;
                        case SysMapProvider.OpenStreetMapQuestHybrid: SysGMapControl.MapProvider = GMap.NET.MapProviders.GMapProviders.OpenStreetMapQuestHybrid; break;
                        case SysMapProvider.BingHybridMapProvider: SysGMapControl.MapProvider = GMap.NET.MapProviders.BingHybridMapProvider.Instance; break;
                    }

                    SysGMapControl.DragButton = MouseButtons.Left;
                    switch (m_Params.accessMode)
                    {
                        case SysAccessMode.ServerOnly: GMaps.Instance.Mode = AccessMode.ServerOnly; break;
                        case SysAccessMode.ServerAndCache: GMaps.Instance.Mode = AccessMode.ServerAndCache; break;
                        case SysAccessMode.CacheOnly: GMaps.Instance.Mode = AccessMode.CacheOnly; break;
                    }

                    System.ComponentModel.Component gComponent = new System.ComponentModel.Component();

                    // Zoom levels run from 3 to 15. The slider runs from 5 to 75, and Scroll_Zoom
                    // divides by five, so slider 75 gives level 15 and slider 15 gives level 3.
                    SysGMapControl.Zoom = 3;
                    SysGMapControl.MaxZoom = 15;
                    SysGMapControl.MinZoom = 3;

                    SysGMapControl.ForceDoubleBuffer = true;
                    // Captures the designer slider value of 5 before any user change.
                    InitialTrackBarValue = trackBar_MapZoom.Value;

                    trackBar_MapZoom.LargeChange = 1;
                    trackBar_MapZoom.SmallChange = 1;
                }


                // The legend is filled before GenerateMap, so it is populated even if building the
                // markers and routes fails.
                addMapKey();
                //After that intialize all the required mapping sources
                //before opening the map.
                GenerateMap();
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " initMap ", ex);
            }

        }

        /// <summary>
        /// Removes every overlay, and with it every marker and route, then repaints so the emptied
        /// map shows at once.
        /// </summary>
        private void Clear()
        {
            try
            {
                if (SysGMapControl.Overlays != null)
                {
                    SysGMapControl.Overlays.Clear();

                }
                SysGMapControl.Refresh();
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " Clear ", ex);
            }
        }

        /// <summary>
        /// Fills the two legend slots from the first two entries of map_KeyList. A FillColor entry
        /// shows as a padded colored square, and any other type shows its KeyImage. Any exception
        /// is logged, and slots not yet reached keep their previous content.
        /// </summary>
        private void addMapKey()
        {
            m_objLogFile.LogInformation(ClassName + "---- IN  addMapKey ");
            ImageList MarkerImageList = new ImageList();

            try
            {

                if (m_Params.map_KeyList != null && m_Params.map_KeyList.Count > 0)
                {
                    // The Margin and Padding of 3 shrink the colored area inside the cell, which
                    // makes the swatch appear as a small square instead of a full cell.
                    if (m_Params.map_KeyList[0].keyType.Equals(KeyType.FillColor))
                    {
                        pictureBox_Key1_Image.Margin = new Padding(3);
                        pictureBox_Key1_Image.Padding = new Padding(3);
                        pictureBox_Key1_Image.BackColor = m_Params.map_KeyList[0].KeyColor;
                    }
                    else
                    {
                        pictureBox_Key1_Image.Image = m_Params.map_KeyList[0].KeyImage;
                    }
                    lblKey1.Text = m_Params.map_KeyList[0].KeyName;

                    if (m_Params.map_KeyList[1].keyType.Equals(KeyType.FillColor))
                    {
                        pictureBox_Key2_Image.Margin = new Padding(3);
                        pictureBox_Key2_Image.Padding = new Padding(3);
                        pictureBox_Key2_Image.BackColor = m_Params.map_KeyList[1].KeyColor;
                    }
                    else
                    {
                        pictureBox_Key2_Image.Image = m_Params.map_KeyList[1].KeyImage;
                    }
                    lblKey2.Text = m_Params.map_KeyList[1].KeyName;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " addMapKey ", ex);
            }

            m_objLogFile.LogInformation(ClassName + "---- OUT  addMapKey ");
        }

        /// <summary>
        /// Zooming method
        /// for Track Bar
        /// </summary>
        /// <param name="pvalue"></param>
        public void Scroll_Zoom_(int pvalue)
        {
            try
            {
                // A call moves at most one zoom level from the last stored value, then clamps to
                // the map's MinZoom and MaxZoom. Unlike Scroll_Zoom, pvalue here is taken as a
                // zoom level directly, with no division by five.
                if (LastScrollValue > pvalue)
                {
                    if ((LastScrollValue - pvalue) > 1)
                    {
                        pvalue = LastScrollValue - 1;
                    }

                }
                else
                {
                    if ((pvalue - LastScrollValue) > 1)
                    {
                        pvalue = LastScrollValue + 1;
                    }
                }

                if (SysGMapControl.MinZoom > pvalue)
                    pvalue = SysGMapControl.MinZoom;

                if (SysGMapControl.MaxZoom < pvalue)
                    pvalue = SysGMapControl.MaxZoom;


                SysGMapControl.Zoom = pvalue;
                LastScrollValue = pvalue;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " Scroll_Zoom ", ex);
            }
        }

        /// <summary>
        /// Turns a slider value in fifths of a zoom level into a map zoom. It moves at most one
        /// unit per call from LastScrollValue, clamps to the map's range, stores the result and
        /// sets Zoom to the whole part of the value divided by five.
        /// </summary>
        public void Scroll_Zoom(int pvalue)
        {
            try
            {


                // A single call moves at most one slider unit from the last stored value. A drag
                // from 40 to 60 is applied as 41 here and reaches 60 through the repeated calls
                // made by the ValueChanged handler.
                if (LastScrollValue > pvalue)
                {
                    if ((LastScrollValue - pvalue) > 1)
                    {
                        pvalue = LastScrollValue - 1;
                    }

                }
                else
                {
                    if ((pvalue - LastScrollValue) > 1)
                    {
                        pvalue = LastScrollValue + 1;
                    }
                }

                //check min and max

                if (SysGMapControl.MinZoom > pvalue)
                {
                    pvalue = SysGMapControl.MinZoom;
                }

                // The upper bound is scaled by five to match slider units. With MaxZoom 15 it
                // becomes 75, the slider maximum.
                if (SysGMapControl.MaxZoom * 5 < pvalue)
                    pvalue = SysGMapControl.MaxZoom * 5;


                // Integer division comes before the assignment to the double Zoom property, so
                // five slider units share one level. For example, 35 through 39 all give zoom 7,
                // and 40 gives 8.
                SysGMapControl.Zoom = pvalue / 5;
                // Stored after clamping, so the next call steps from the value actually applied
                // and not from the requested one.
                LastScrollValue = pvalue;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " Scroll_Zoom ", ex);
            }
        }


        /// <summary>
        /// Rebuilds all map content from m_Params.MapEntries. Each source node and each destination
        /// node becomes its own marker overlay, and every source-to-destination pair becomes a
        /// two-point line in one route overlay, which is added after all marker overlays.
        /// </summary>
        private void GenerateMap()
        {
            m_objLogFile.LogInformation(" ---IN GMapControl:GenerateMap ");


            GMapOverlay MarkerOverlay = null;
            List<PointLatLng> pointList = null;
            bool FirstNodeFlag = false;
            double Latitude = 0.0, Longitude = 0.0;

            try
            {
                //Clear the old collection before binding 
                Resetcollection();

                //Overlay Final
                GMapOverlay _MarkerOverlay = new GMapOverlay();
                // Added before the null checks, so the map always gets at least one overlay, even
                // when there are no parameters or entries.
                SysGMapControl.Overlays.Add(_MarkerOverlay);

                if (m_Params == null) return;

                // A single overlay collects every route of this pass. The indices stored in
                // route_Points refer to its Routes list, which only works because Resetcollection
                // ran just before it was created.
                GMapOverlay RouteOverlay = new GMapOverlay();

                if (m_Params.MapEntries == null) return;
                foreach (MapEntry Entry in m_Params.MapEntries)
                {
                    try
                    {
                        // The first source node with both coordinates nonzero decides the final
                        // map center. A node lying exactly on the equator or the prime meridian is
                        // never chosen.
                        if (FirstNodeFlag == false &&
                            Entry.SourceNode.MarkerPoint != null &&
                            Entry.SourceNode.MarkerPoint.Latitude != 0.0 &&
                            Entry.SourceNode.MarkerPoint.Longitude != 0.0)
                        {
                            Latitude = Entry.SourceNode.MarkerPoint.Latitude;
                            Longitude = Entry.SourceNode.MarkerPoint.Longitude;
                            FirstNodeFlag = true;
                        }

                        // A source node shared by several entries is added again for each entry.
                        // Its tag is still recorded only once per position in IPList.
                        MarkerOverlay = AddMarker(Entry.SourceNode);
                        if (MarkerOverlay != null) SysGMapControl.Overlays.Add(MarkerOverlay);

                        if (Entry.DestinationNodes != null)
                        {


                            // Destination markers are the dictionary keys, and each key's value is
                            // the Route that describes the line to it. Each destination is wrapped
                            // in its own try, so one bad destination skips only itself and not the
                            // rest of the entry.
                            foreach (Marker pMarker in Entry.DestinationNodes.Keys)
                            {

                                try
                                {
                                    Status objStatus = null;
                                    // The list is always source first, then destination. AddRoute
                                    // hashes them in that order, so the same pair given in reverse
                                    // counts as a different route.
                                    pointList = new List<PointLatLng>();
                                    pointList.Add(new PointLatLng(Entry.SourceNode.MarkerPoint.Latitude, Entry.SourceNode.MarkerPoint.Longitude));

                                    MarkerOverlay = AddMarker(pMarker);
                                    if (MarkerOverlay != null) SysGMapControl.Overlays.Add(MarkerOverlay);

                                    pointList.Add(new PointLatLng(pMarker.MarkerPoint.Latitude, pMarker.MarkerPoint.Longitude));
                                    // The returned flag and status are not read. Duplicates are
                                    // merged inside AddRoute, through route_Points and
                                    // eModifyRouteTag.
                                    AddRoute(pointList, Entry.DestinationNodes[pMarker], ref RouteOverlay, out objStatus);
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // The route overlay comes last in Overlays, after every marker overlay of this
                // pass.
                if (RouteOverlay != null)
                    SysGMapControl.Overlays.Add(RouteOverlay);


                // Without a usable source point, the map keeps whatever position it had before.
                if (Latitude != 0.0 && Longitude != 0.0)
                    SysGMapControl.Position = new PointLatLng(Latitude, Longitude);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " GenerateMap ", ex);
            }
            m_objLogFile.LogInformation(" ---OUT GMapControl:GenerateMap ");
        }

        /// <summary>
        /// Renders the current map view to an Image and writes it to path. It returns true only
        /// when both steps finish, and otherwise logs the error and returns false.
        /// </summary>
        public bool SaveAsImage(string path)
        {

            bool objSaveSuccess = false;
            try
            {
                Image image = SysGMapControl.ToImage();
                image.Save(path);
                objSaveSuccess = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " === SaveAsImage ", ex);
            }
            return objSaveSuccess;

        }

        /// <summary>
        /// Empties both lookup dictionaries and restarts route numbering at zero. GenerateMap calls
        /// it before creating a new route overlay, so the stored indices start over together with
        /// the new Routes list.
        /// </summary>
        private void Resetcollection()
        {
            try
            {
                if (IPList != null) IPList.Clear();
                if (route_Points != null) route_Points.Clear();
                RouteIndex = 0;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Export the Map to output or to a selected path 
        /// </summary>
        public void ExportMAP()
        {
            try
            {
                // GMap.NET shows its own dialog for exporting map data. Any exception it raises is
                // logged and not passed on.
                SysGMapControl.ShowExportDialog();
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " ExportMAP ", ex);

            }
        }

        /// <summary>
        /// This is for adding a Single Marker outside the loop
        /// </summary>
        /// <param name="pMarker"></param>
        /// <param name="MarkerOverlay"></param>
        /// <returns></returns>
        public bool AddMarker_(Marker pMarker, ref GMapOverlay MarkerOverlay)
        {
            m_objLogFile.LogInformation(" ---IN GMapControl:AddMarker ");
            bool objSuccess = false;
            GMarkerGoogle pGMarker = null;
            try
            {
                // For bitmap markers the image is loaded from BitMapImagePath on every call.
                // Otherwise one of the built-in Google pin styles is chosen through
                // GetMarkerGoogleType.
                if (pMarker.bUseBitMap)
                    pGMarker = new GMarkerGoogle(new PointLatLng(pMarker.MarkerPoint.Latitude, pMarker.MarkerPoint.Longitude), new Bitmap(pMarker.BitMapImagePath));
                else
                    pGMarker = new GMarkerGoogle(new PointLatLng(pMarker.MarkerPoint.Latitude, pMarker.MarkerPoint.Longitude), GetMarkerGoogleType(pMarker.markerType));


                pGMarker.Tag = pMarker.Tag;
                //Global Tooltip mode
                AddMarkerTooltip(ref pGMarker);



                // Unlike AddMarker, this adds into an overlay the caller supplies and does not
                // record the tag in IPList. Its tooltip header therefore falls back to
                // Tag.ToString(), unless AddMarker registered the same coordinates.
                if (!MarkerOverlay.Markers.Contains(pGMarker))
                    MarkerOverlay.Markers.Add(pGMarker);

                // The overlay is attached to the map at most once, so the same overlay can be
                // passed to repeated calls to collect several markers.
                if (!SysGMapControl.Overlays.Contains(MarkerOverlay))
                    SysGMapControl.Overlays.Add(MarkerOverlay);
                objSuccess = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " AddMarker ", ex);
            }
            m_objLogFile.LogInformation(" ---OUT GMapControl:AddMarker ");
            return objSuccess;
        }


        /// <summary>
        /// Builds one marker inside a new overlay of its own, which the caller must add to the map.
        /// It also records the marker's tag under its coordinate key in IPList.
        /// </summary>
        public GMapOverlay AddMarker(Marker pMarker)
        {
            m_objLogFile.LogInformation(" ---IN GMapControl:AddMarker ");
            GMarkerGoogle objGmarker = null;
            GMapOverlay objOverlay = null;

            try
            {
                // Created first inside the try. If a later step throws, the caller still receives
                // this overlay, which may already hold the marker, and GenerateMap adds it anyway.
                objOverlay = new GMapOverlay();

                if (pMarker.bUseBitMap)
                    objGmarker = new GMarkerGoogle(new PointLatLng(pMarker.MarkerPoint.Latitude, pMarker.MarkerPoint.Longitude), new Bitmap(pMarker.BitMapImagePath));
                else
                    objGmarker = new GMarkerGoogle(new PointLatLng(pMarker.MarkerPoint.Latitude, pMarker.MarkerPoint.Longitude), GetMarkerGoogleType(pMarker.markerType));


                objGmarker.Tag = pMarker.Tag;
                //Global Tooltip mode
                AddMarkerTooltip(ref objGmarker);



                // The overlay is brand new at this point, so the Contains check never blocks the
                // add.
                if (!objOverlay.Markers.Contains(objGmarker)) objOverlay.Markers.Add(objGmarker);


                // The key is the MD5 of the coordinates joined with an underscore, using default
                // double formatting. Two markers share an entry only when their coordinates print
                // identically.
                string hashValue = createMD5Hash(pMarker.MarkerPoint.Latitude + "_" + pMarker.MarkerPoint.Longitude);
                // A repeated tag string at the same point is stored only once. So two markers at
                // one point with tags "A" and "B" give the list [A, B], and a third marker tagged
                // "A" leaves it unchanged.
                if (IPList.ContainsKey(hashValue))
                {
                    if (!IPList[hashValue].Contains(pMarker.Tag.ToString())) IPList[hashValue].Add(pMarker.Tag.ToString());
                }
                else
                {
                    List<string> markerTags = new List<string>();
                    if (!markerTags.Contains(pMarker.Tag.ToString())) markerTags.Add(pMarker.Tag.ToString());
                    IPList.Add(hashValue, markerTags);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " AddMarker ", ex);
            }
            m_objLogFile.LogInformation(" ---OUT GMapControl:AddMarker ");
            return objOverlay;
        }

        /// <summary>
        /// Returns the MD5 of the input's ASCII bytes as 32 uppercase hex characters. It serves
        /// only as a fixed-length dictionary key for coordinate strings.
        /// </summary>
        private string createMD5Hash(string input)
        {
            StringBuilder hash = new StringBuilder();
            try
            {
                // A null or empty input returns an empty string, with no hashing.
                if (!string.IsNullOrEmpty(input))
                {
                    // Use input string to calculate MD5 hash
                    System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                    byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                    byte[] hashBytes = md5.ComputeHash(inputBytes);

                    // Convert the byte array to hexadecimal string
                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        // The "X2" format gives two uppercase hex digits per byte, zero-padded. So
                        // byte 10 becomes "0A", and 16 bytes give 32 characters.
                        hash.Append(hashBytes[i].ToString("X2"));
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("=== GMapControl ", "createMD5Hash", ex);
            }

            return hash.ToString();
        }

        /// <summary>
        /// Passes straight through to the map's ReloadMap, which fetches tiles again. Overlays are
        /// not rebuilt.
        /// </summary>
        public void RelodMap()
        {
            SysGMapControl.ReloadMap();
        }

        /// <summary>
        /// Adds a two-point line from routePoints[0] to routePoints[1], styled from pRoute, unless
        /// route_Points already holds those endpoints. The outcome is reported in status as
        /// Successful, AlreadyPresent or Failed.
        /// </summary>
        private bool AddRoute(List<PointLatLng> routePoints, Route pRoute, ref GMapOverlay RouteMapOverlay, out Status status)
        {
            m_objLogFile.LogInformation(" ---IN GMapControl:AddRoute ");
            bool objSuccess = false;
            GMapRoute objGMapRoute = null;
            status = new Status();
            try
            {
                objGMapRoute = new GMapRoute(routePoints, "");

                objGMapRoute.Tag = pRoute.Tag;
                objGMapRoute.Stroke.Width = pRoute.RouteWidth;
                objGMapRoute.Stroke.Color = pRoute.RouteColor;
                objGMapRoute.IsHitTestVisible = true;


                // The hash uses both endpoints in order, so A to B and B to A produce different
                // keys and both get drawn.
                string hashValue = createMD5Hash(routePoints[0].Lat + "_" + routePoints[0].Lng + "_" + routePoints[1].Lat + "_" + routePoints[1].Lng);

                // A new pair is registered at RouteIndex before the route is appended, which keeps
                // the stored index equal to the route's position in Routes.
                if (!route_Points.ContainsKey(hashValue) && !RouteMapOverlay.Routes.Contains(objGMapRoute))
                {
                    route_Points.Add(hashValue, RouteIndex);
                    RouteMapOverlay.Routes.Add(objGMapRoute);
                    status.statusCode = OperationStatus.Successful;
                    RouteIndex++;
                }
                else
                {
                    status.statusCode = OperationStatus.AlreadyPresent;
                    // Looks up the position of the first line drawn between these endpoints, so
                    // that line's tag can be replaced. No second line is added.
                    var index = route_Points[hashValue];
                    if (eModifyRouteTag != null)
                    {
                        GMapRouteTag pModifiedTag = null;
                        // Both tags are cast to GMapRouteTag, so the merge handler only works with
                        // routes whose Tag is of that type. A cast failure is logged and sets
                        // status to Failed.
                        eModifyRouteTag((GMapRouteTag)RouteMapOverlay.Routes[index].Tag, (GMapRouteTag)pRoute.Tag, out pModifiedTag);
                        RouteMapOverlay.Routes[index].Tag = pModifiedTag;
                    }

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " AddRoute ", ex);
                status.statusCode = OperationStatus.Failed;
            }
            m_objLogFile.LogInformation(" ---OUT GMapControl:AddRoute ");
            return objSuccess;
        }


        private GMapOverlay AddRoute__(List<PointLatLng> routePoints, Route pRoute, out Status status)
        {
            m_objLogFile.LogInformation(" ---IN GMapControl:AddRoute ");
            GMapRoute objGMapRoute = null;
            status = new Status();
            GMapOverlay RouteMapOverlay = null;
            try
            {
                objGMapRoute = new GMapRoute(routePoints, "");

                objGMapRoute.Tag = pRoute.Tag;
                objGMapRoute.Stroke.Width = pRoute.RouteWidth;
                objGMapRoute.Stroke.Color = pRoute.RouteColor;
                objGMapRoute.IsHitTestVisible = true;



                if (!RouteMapOverlay.Routes.Contains(objGMapRoute))
                {
                    RouteMapOverlay.Routes.Add(objGMapRoute);
                    status.statusCode = OperationStatus.Successful;
                }
                else
                {
                    status.statusCode = OperationStatus.AlreadyPresent;
                    if (eModifyRouteTag != null)
                    {
                        GMapRouteTag OldTag = (GMapRouteTag)RouteMapOverlay.Routes[RouteMapOverlay.Routes.IndexOf(objGMapRoute)].Tag;
                        GMapRouteTag ModifiedTag;
                        eModifyRouteTag(OldTag, (GMapRouteTag)pRoute.Tag, out ModifiedTag);
                        RouteMapOverlay = new GMapOverlay();
                        RouteMapOverlay.Routes[RouteMapOverlay.Routes.IndexOf(objGMapRoute)].Tag = ModifiedTag;
                    }

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " AddRoute ", ex);
                status.statusCode = OperationStatus.Failed;
            }
            m_objLogFile.LogInformation(" ---OUT GMapControl:AddRoute ");
            return RouteMapOverlay;
        }


        /// <summary>
        /// Copies the tooltip mode chosen in m_Params onto the marker. A mode value with no case
        /// here leaves the marker's own default in place.
        /// </summary>
        private void AddMarkerTooltip(ref GMarkerGoogle Gmarker)
        {
            m_objLogFile.LogInformation(" ---IN GMapControl:AddMarkerTooltip ");
            try
            {
                switch (m_Params.markerTooltip.MarkerTooitipMode)
                {
                    case SysMarkerTooltipMode.Always:
                        Gmarker.ToolTipMode = MarkerTooltipMode.Always;
                        break;
                    case SysMarkerTooltipMode.Never:
                        Gmarker.ToolTipMode = MarkerTooltipMode.Never;
                        break;
                    case SysMarkerTooltipMode.OnMouseOver:
                        Gmarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " AddMarkerTooltip ", ex);
            }
            m_objLogFile.LogInformation(" ---OUT GMapControl:AddMarkerTooltip ");
        }

        /// <summary>
        /// Replaces the marker's tooltip with a GMapCustomToolTip that shows HeaderText as a bold
        /// Tahoma 10 header. Colors and body font come from m_Params.markerTooltip. Brushes and the
        /// tooltip object are newly created on every call.
        /// </summary>
        private void MarkerTooltipDisplaySettings(ref GMapMarker item, string HeaderText)
        {
            m_objLogFile.LogInformation(" ---IN GMapControl:MarkerTooltipDisplaySettings ");
            try
            {
                Brush TooltipBackColor = new SolidBrush(m_Params.markerTooltip.ToolTipBackColor);
                Brush TooltipForeColor = new SolidBrush(m_Params.markerTooltip.ToolTipForeColor);
                // The body text itself comes from the marker's ToolTipText, which SetTootTipText
                // fills in before calling this method.
                GMapCustomToolTip customToolTip = new GMapCustomToolTip(item);
                TooltipParams pTooltipParams = new TooltipParams();
                pTooltipParams.Header = HeaderText;
                pTooltipParams.Header_Font = new Font("Tahoma", 10, FontStyle.Bold);
                customToolTip.m_tooltipParams = pTooltipParams;
                item.ToolTip = customToolTip;

                item.ToolTip.Fill = TooltipBackColor;
                item.ToolTip.Foreground = TooltipForeColor;
                item.ToolTip.Format.Alignment = StringAlignment.Near;
                item.ToolTip.Font = m_Params.markerTooltip.font;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " MarkerTooltipDisplaySettings ", ex);
            }

            m_objLogFile.LogInformation(" ---OUT GMapControl:MarkerTooltipDisplaySettings ");
        }

        /// <summary>
        /// Converts the control's marker enum to the GMap.NET Google pin type. The none value maps
        /// to a yellow pin, and any value without a case stays GMarkerGoogleType.none.
        /// </summary>
        private GMarkerGoogleType GetMarkerGoogleType(SysMarkerType marker_type)
        {
            GMarkerGoogleType Type = GMarkerGoogleType.none;
            try
            {
                switch (marker_type)
                {
                    case SysMarkerType.none: Type = GMarkerGoogleType.yellow; break;
                    case SysMarkerType.arrow: Type = GMarkerGoogleType.arrow; break;
                    case SysMarkerType.blue: Type = GMarkerGoogleType.blue; break;
                    case SysMarkerType.blue_small: Type = GMarkerGoogleType.blue_small; break;
                    case SysMarkerType.blue_dot: Type = GMarkerGoogleType.blue_dot; break;
                    case SysMarkerType.blue_pushpin: Type = GMarkerGoogleType.blue_pushpin; break;
                    case SysMarkerType.brown_small: Type = GMarkerGoogleType.brown_small; break;
                    case SysMarkerType.gray_small: Type = GMarkerGoogleType.gray_small; break;
                    case SysMarkerType.green: Type = GMarkerGoogleType.green; break;
                    case SysMarkerType.green_small: Type = GMarkerGoogleType.green_small; break;
                    case SysMarkerType.green_dot: Type = GMarkerGoogleType.green_dot; break;
                    case SysMarkerType.green_pushpin: Type = GMarkerGoogleType.green_pushpin; break;
                    case SysMarkerType.green_big_go: Type = GMarkerGoogleType.green_big_go; break;
                    case SysMarkerType.yellow: Type = GMarkerGoogleType.yellow; break;
                    case SysMarkerType.yellow_small: Type = GMarkerGoogleType.yellow_small; break;
                    case SysMarkerType.yellow_dot: Type = GMarkerGoogleType.yellow_dot; break;
                    case SysMarkerType.yellow_big_pause: Type = GMarkerGoogleType.yellow_big_pause; break;
                    case SysMarkerType.yellow_pushpin: Type = GMarkerGoogleType.yellow_pushpin; break;
                    case SysMarkerType.lightblue: Type = GMarkerGoogleType.lightblue; break;
                    case SysMarkerType.lightblue_dot: Type = GMarkerGoogleType.lightblue_dot; break;
                    case SysMarkerType.lightblue_pushpin: Type = GMarkerGoogleType.lightblue_pushpin; break;
                    case SysMarkerType.orange: Type = GMarkerGoogleType.orange; break;
                    case SysMarkerType.orange_small: Type = GMarkerGoogleType.orange_small; break;
                    case SysMarkerType.orange_dot: Type = GMarkerGoogleType.orange_dot; break;
                    case SysMarkerType.pink: Type = GMarkerGoogleType.pink; break;
                    case SysMarkerType.pink_dot: Type = GMarkerGoogleType.pink_dot; break;
                    case SysMarkerType.pink_pushpin: Type = GMarkerGoogleType.pink_pushpin; break;
                    case SysMarkerType.purple: Type = GMarkerGoogleType.purple; break;
                    case SysMarkerType.purple_small: Type = GMarkerGoogleType.purple_small; break;
                    case SysMarkerType.purple_dot: Type = GMarkerGoogleType.purple_dot; break;
                    case SysMarkerType.purple_pushpin: Type = GMarkerGoogleType.purple_pushpin; break;
                    case SysMarkerType.red: Type = GMarkerGoogleType.red; break;
                    case SysMarkerType.red_small: Type = GMarkerGoogleType.red_small; break;
                    case SysMarkerType.red_dot: Type = GMarkerGoogleType.red_dot; break;
                    case SysMarkerType.red_pushpin: Type = GMarkerGoogleType.red_pushpin; break;
                    case SysMarkerType.red_big_stop: Type = GMarkerGoogleType.red_big_stop; break;
                    case SysMarkerType.black_small: Type = GMarkerGoogleType.black_small; break;
                    case SysMarkerType.white_small: Type = GMarkerGoogleType.white_small; break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " GetMarkerGoogleType ", ex);
            }
            return Type;
        }

        /// <summary>
        /// Forwards a route click to eRouteClicked. An untagged route sends a fresh empty
        /// GMapRouteTag, so subscribers never receive null.
        /// </summary>
        private void SysGMapControl_OnRouteClick(GMapRoute item, MouseEventArgs e)
        {
            GMapRouteTag pTag = null;
            try
            {
                // A Tag of any type other than GMapRouteTag fails this cast. The error is logged
                // and the event is not raised.
                if (item.Tag != null)
                    pTag = (GMapRouteTag)item.Tag;
                else
                    pTag = new GMapRouteTag();

                if (eRouteClicked != null)
                    eRouteClicked(pTag);

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " SysGMapControl_OnRouteClick ", ex);
            }
        }


        /// <summary>
        /// When a subscriber exists, it reverse-geocodes the clicked marker through the Google
        /// provider, whatever map provider is showing. It copies the first result into a
        /// SysPlacemark on the marker's tag and raises eMarkerClicked.
        /// </summary>
        private void SysGMapControl_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            GMapMarkerTag pTag = null;

            List<Placemark> lstPlacemark = null;
            SysPlacemark objPlacemark = null;

            try
            {

                if (eMarkerClicked != null)
                {
                    if (item.Tag != null)
                        pTag = (GMapMarkerTag)item.Tag;
                    else
                        pTag = new GMapMarkerTag();

                    lstPlacemark = new List<Placemark>();
                    // The address lookup runs only when something handles eMarkerClicked. An empty
                    // result leaves the tag without a placemark, and the event is still raised.
                    GMapProviders.GoogleMap.GetPlacemarks(new PointLatLng(item.Position.Lat, item.Position.Lng), out lstPlacemark);
                    // Only the first placemark is used, even when the lookup returns several.
                    if (lstPlacemark != null && lstPlacemark.Count > 0)
                    {
                        objPlacemark = new SysPlacemark();
                        objPlacemark.Address = lstPlacemark[0].Address;
                        objPlacemark.AdministrativeAreaName = lstPlacemark[0].AdministrativeAreaName;
                        objPlacemark.CountryName = lstPlacemark[0].CountryName;
                        objPlacemark.CountryNameCode = lstPlacemark[0].CountryNameCode;
                        objPlacemark.DistrictName = lstPlacemark[0].DistrictName;
                        objPlacemark.HouseNo = lstPlacemark[0].HouseNo;
                        objPlacemark.LocalityName = lstPlacemark[0].LocalityName;
                        objPlacemark.Neighborhood = lstPlacemark[0].Neighborhood;
                        objPlacemark.PostalCodeNumber = lstPlacemark[0].PostalCodeNumber;
                        objPlacemark.StreetNumber = lstPlacemark[0].StreetNumber;
                        objPlacemark.SubAdministrativeAreaName = lstPlacemark[0].SubAdministrativeAreaName;
                        objPlacemark.ThoroughfareName = lstPlacemark[0].ThoroughfareName;
                        pTag.Placemark = objPlacemark;
                    }

                    eMarkerClicked(pTag);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " SysGMapControl_OnRouteClick ", ex);
            }
        }

        /// <summary>
        /// All map building hangs off this Load event, so nothing from m_Params is shown until the
        /// inner map control is loaded.
        /// </summary>
        private void SysGMapControl_Load(object sender, EventArgs e)
        {
            initMap();
        }

        /// <summary>
        /// Runs on each mouse entry, so the reverse-geocoding lookup in SetTootTipText is repeated
        /// every time the pointer enters a marker.
        /// </summary>
        private void SysGMapControl_OnMarkerEnter(GMapMarker item)
        {
            try
            {
                SetTootTipText(item);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " SysGMapControl_OnMarkerEnter ", ex);
            }

        }

        /// <summary>
        /// Rebuilds the marker's tooltip from a Google reverse-geocoding lookup. The body gets the
        /// address, followed by house number, area, city, district and country lines for the fields
        /// that are present. The header is the address for untagged markers, or the list of tags
        /// recorded at that point.
        /// </summary>
        private void SetTootTipText(GMapMarker item)
        {
            List<Placemark> placemarks = null;

            try
            {
                // Cleared first, so text from an earlier mouse entry never carries over.
                item.ToolTipText = null;
                placemarks = new List<Placemark>();
                // If the lookup returns no placemark, indexing the first result below throws. The
                // catch logs it, and the marker is left with null tooltip text.
                GMapProviders.GoogleMap.GetPlacemarks(new PointLatLng(item.Position.Lat, item.Position.Lng), out placemarks);

                // For tagged markers the body opens with the address and a blank line. Untagged
                // markers get the address only as the header instead.
                if (item.Tag != null)
                {
                    item.ToolTipText = placemarks[0].Address + "\n\n";
                }
                // When the first result has no address, no detail lines are added and the tooltip
                // object is not replaced.
                if (!string.IsNullOrEmpty(placemarks[0].Address))
                {
                    if (!string.IsNullOrEmpty(placemarks[0].HouseNo))
                    {
                        item.ToolTipText = item.ToolTipText + "House No :  \t" + placemarks[0].HouseNo + "\n";
                    }
                    if (!string.IsNullOrEmpty(placemarks[0].AdministrativeAreaName))
                    {
                        item.ToolTipText = item.ToolTipText + "Area : \t" + placemarks[0].AdministrativeAreaName + "\n";
                    }

                    if (!string.IsNullOrEmpty(placemarks[0].LocalityName))
                    {
                        item.ToolTipText = item.ToolTipText + "City : \t" + placemarks[0].LocalityName + "\n";
                    }
                    if (!string.IsNullOrEmpty(placemarks[0].DistrictName))
                    {
                        item.ToolTipText = item.ToolTipText + "District : \t" + placemarks[0].DistrictName + "\n";
                    }
                    if (!string.IsNullOrEmpty(placemarks[0].CountryName))
                    {
                        item.ToolTipText = item.ToolTipText + "Country : \t" + placemarks[0].CountryName + "\n";
                    }

                    // Each field line is only appended when non-empty. For example, a result with
                    // just a city and a country yields "City : \t…\n" followed by "Country :
                    // \t…\n".
                    if (item.Tag == null)
                    {
                        MarkerTooltipDisplaySettings(ref item, placemarks[0].Address);
                    }
                    else
                    {

                        // Rebuilds the same coordinate key that AddMarker stored, from the
                        // marker's position, so every tag registered at this point is found.
                        string hashValue = createMD5Hash(item.Position.Lat + "_" + item.Position.Lng);
                        List<string> lstIPList = null;
                        IPList.TryGetValue(hashValue, out lstIPList);
                        string toolTipText = null;
                        // Markers added without AddMarker, such as through AddMarker_, have no
                        // entry here. Their own Tag text then becomes the header.
                        if (lstIPList == null)
                        {
                             toolTipText = item.Tag.ToString();
                        }
                        else
                        {
                            for (int i = 0; i < lstIPList.Count; i++)
                            {
                                toolTipText = toolTipText + lstIPList[i] + "\n";

                            }
                        }
                        MarkerTooltipDisplaySettings(ref item, toolTipText);
                    }

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " SetTootTipText ", ex);
            }
        }

        /// <summary>
        /// Draws one statistic box per entry in StatesticsList, 100 pixels wide each. They run
        /// leftward from the right edge of the map, with the first one at the far right.
        /// </summary>
        private void SysGMapControl_Paint(object sender, PaintEventArgs e)
        {
            int x, y;
            bool isFirstStatistic = true;
            try
            {
                if (m_Params != null && m_Params.StatesticsList != null)
                {
                    // The first box's left edge is 100 pixels in from the right. On the default
                    // 654-pixel width the boxes start at x = 554, 454, 354 and so on.
                    x = (SysGMapControl.Width - 100);
                    // Height minus (Height − 30) is always 30, so the boxes sit 30 pixels below
                    // the top whatever the control's size.
                    y = (SysGMapControl.Height - (SysGMapControl.Height - 30));
                    foreach (Statestics stat in m_Params.StatesticsList)
                    {
                        if (isFirstStatistic == false)
                        {
                            // Each later box moves another 100 pixels left. Boxes beyond the left
                            // edge get negative x values and are drawn off-screen.
                            x = x - 100;
                        }
                        else isFirstStatistic = false;
                        DrawStatestics(e, x, y, stat);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " SysGMapControl_Paint ", ex);
            }
        }

        /// <summary>
        /// Each box is three rounded rectangles: an image cell and a name cell 25 pixels high side
        /// by side, then a 100-by-25 cell under them. The name and image are painted over the
        /// cells.
        /// </summary>
        private void DrawStatestics(PaintEventArgs e, int x, int y, Statestics stat)
        {
            try
            {
                if (stat != null)
                {
                    // The image cell is the image's width plus 10. For a 16-pixel image it is 26
                    // wide, and the image is stretched to fill 26 by 25.
                    Rectangle imageRect = new Rectangle(x, y, stat.PropertyImage.Width + 10, 25);
                    // The name cell takes what is left of the 100-pixel width. After a 26-pixel
                    // image cell it starts at x + 26 and is 74 wide.
                    Rectangle nameRect = new Rectangle(x + imageRect.Width, y, 100 - imageRect.Width, 25);
                    // The lower cell gets only its outline and fill, since nothing is drawn into
                    // it.
                    Rectangle bottomRect = new Rectangle(x, y + imageRect.Height, 100, 25);
                    DrawRect(imageRect, e);
                    DrawRect(nameRect, e);
                    DrawRect(bottomRect, e);
                    e.Graphics.DrawString(stat.PropertyName, Header_font, ForeColor, nameRect, DefaultFormat);
                    e.Graphics.DrawImage(stat.PropertyImage, imageRect.X, imageRect.Y, imageRect.Width, imageRect.Height);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " DrawStatestics ", ex);
            }
        }

        /// <summary>
        /// Fills and outlines a rounded rectangle. Each arc's bounding square is Radius on a side,
        /// so with Radius 4 every corner is a quarter circle of radius 2.
        /// </summary>
        private void DrawRect(Rectangle rect, PaintEventArgs e)
        {
            try
            {
                using (GraphicsPath Path = new GraphicsPath())
                {
                    // The first two segments run down from the bottom edge by Radius pixels at x +
                    // Radius and back up again. This adds a 4-pixel tick below the box before the
                    // corner arcs begin.
                    Path.AddLine(rect.X + 1F * Radius, rect.Y + rect.Height, rect.X + Radius, rect.Y + rect.Height + Radius);
                    Path.AddLine(rect.X + Radius, rect.Y + rect.Height + Radius, rect.X + Radius, rect.Y + rect.Height);
                    // Each arc sweeps 90 degrees starting at 90, 180, 270 and 0, in turn for the
                    // bottom-left, top-left, top-right and bottom-right corners, joined by
                    // straight edges.
                    Path.AddArc(rect.X, (float)(rect.Y + rect.Height - Radius * 1F), Radius * 1F, Radius * 1F, 90, 90);
                    Path.AddLine(rect.X, (float)(rect.Y + rect.Height - Radius * 1F), rect.X, rect.Y + Radius);
                    Path.AddArc(rect.X, rect.Y, Radius * 1F, Radius * 1F, 180, 90);
                    Path.AddLine(rect.X + Radius, rect.Y, rect.X + rect.Width - Radius * 1F, rect.Y);
                    Path.AddArc(rect.X + rect.Width - Radius * 1F, rect.Y, Radius * 1F, Radius * 1F, 270, 90);
                    Path.AddLine(rect.X + rect.Width, rect.Y + Radius, rect.X + rect.Width, rect.Y + rect.Height - Radius * 1F);
                    Path.AddArc(rect.X + rect.Width - Radius * 1F, rect.Y + rect.Height - Radius * 1F, Radius * 1F, Radius * 1F, 0, 90);
                    Path.CloseFigure();

                    // The fill is painted before the outline, so the outline stays visible on top
                    // of it.
                    e.Graphics.FillPath(Fill, Path);
                    e.Graphics.DrawPath(Stroke, Path);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " DrawRect ", ex);
            }
        }

        /// <summary>
        /// Holds the last slider value applied by Scroll_Zoom, in fifths of a zoom level. It starts
        /// at 0, below the slider minimum of 5, so the first slider change climbs up one unit at a
        /// time from 0 or from the clamped MinZoom.
        /// </summary>
        int LastScrollValue = 0;

        /// <summary>
        /// Drives Scroll_Zoom one step at a time toward the slider's value. For example, with
        /// MinZoom 3 and a first move to 7, the stored value goes 3, 4, 5, 6, 7 over five calls.
        /// </summary>
        private void trackBar_MapZoom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int trValue = trackBar_MapZoom.Value;

                // Scroll_Zoom is called until the value it stores reaches the slider value, or
                // until a call makes no progress.
                while (LastScrollValue != trValue)
                {
                    int previousValue = LastScrollValue;
                    Scroll_Zoom(trValue);
                    // Stops the loop when clamping prevents any further movement, for example when
                    // the target is past MaxZoom × 5. Without this check the loop would never end.
                    if (LastScrollValue == previousValue) break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " trackBar_MapZoom_ValueChanged ", ex);
            }

        }

        /// <summary>
        /// Moves the slider down one unit, which is a fifth of a zoom level. The resulting
        /// ValueChanged applies the zoom.
        /// </summary>
        private void pictureBox_ZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                if (trackBar_MapZoom.Value > trackBar_MapZoom.Minimum)
                {
                    // Only the slider value changes here. Zoom is applied through ValueChanged, so
                    // buttons, keys and dragging all share one path.
                    trackBar_MapZoom.Value--;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " pictureBox_ZoomIn_Click ", ex);
            }
        }

        /// <summary>
        /// Moves the slider up one unit, stopping at its Maximum. The zoom change then comes from
        /// ValueChanged.
        /// </summary>
        private void pictureBox_ZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                if (trackBar_MapZoom.Value < trackBar_MapZoom.Maximum)
                {
                    trackBar_MapZoom.Value++;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " pictureBox_ZoomOut_Click ", ex);
            }
        }

        private void SysGMapControl_PaddingChanged(object sender, EventArgs e)
        {

        }

        private void SysGMapControl_Move(object sender, EventArgs e)
        {

        }

        private void SysGMapControl_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void SysGMapControl_LocationChanged(object sender, EventArgs e)
        {

        }

        private void SysGMapControl_OnMapDrag()
        {
            PointLatLng PointLat = SysGMapControl.Position;
        }

        #endregion

        #region KeyboardShortcut
        /// <summary>
        /// KeyCommad Enabling Shortcuts
        /// </summary>
        private void InitKeyboardShortcutsDictionary()
        {
            try
            {
                // If the file is missing, ReadXMLFile logs the error and returns null. The next
                // line then throws, the catch logs it, and the shortcut table stays empty.
                XDocument XMLDoc = ReadXMLFile(m_KeyCommandsFilePath);
                // Every KeyCode element under a KeyboardCommands element is one command. Its name
                // attribute gives the command name, and its Key children list the keys that make
                // up the chord.
                var xmlKeysList = XMLDoc.Descendants("KeyboardCommands").Descendants("KeyCode").Select(el => el);


                foreach (var item in xmlKeysList)
                {
                    if (item.Attribute("name") != null)
                    {
                        var commandName = item.Attribute("name").Value;
                        var xmlKeyCodesList = item.Descendants("Key");
                        // The codes of all Key children are OR-ed into one integer. This matches
                        // how Keys packs a key code together with modifier flags, so the result
                        // compares directly with keyData in ProcessCmdKey.
                        int keys = 0;
                        int keyCode = 0;

                        foreach (var childItem in xmlKeyCodesList)
                        {
                            if (childItem.Attribute("name") != null)
                            {
                                // A Key element is only counted when it has a name attribute. Its
                                // numeric value is read from the code attribute.
                                keyCode = Convert.ToInt32((childItem.Attribute("code")).Value);
                                keys |= keyCode;
                            }
                        }
                        // When two commands produce the same combined code, the first one read is
                        // kept. A command without usable Key children is stored under 0.
                        if (!m_DicCommand_KeyPair.ContainsKey(keys))
                            m_DicCommand_KeyPair.Add(keys, commandName);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " InitKeyboardShortcutsDictionary", ex);
            }
        }

        /// <summary>
        /// Returns the parsed document, or null after logging when the file is missing or cannot be
        /// parsed. Callers must handle a null result.
        /// </summary>
        private XDocument ReadXMLFile(string p_XMLFilePath)
        {
            string methodName = " ReadXMLFile";
            XDocument xmlDocument = null;
            try
            {
                if (!File.Exists(p_XMLFilePath))
                {
                    throw new Exception("Unable to find  xml file at location:'" + p_XMLFilePath + "'");
                }
                xmlDocument = XDocument.Load(p_XMLFilePath);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, methodName, ex);
            }
            return xmlDocument;
        }


        /// <summary>
        /// Looks up each command key in the table loaded from the XML file and runs the zoom-in or
        /// zoom-out button logic for "zoomin" or "zoomout", in any letter case.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The base processing runs first, and its result is what gets returned. A shortcut
            // handled below is therefore not reported as handled unless the base already handled
            // it.
            bool returnFlag = base.ProcessCmdKey(ref msg, keyData);

            try
            {
                string key = string.Empty;
                // keyData carries the key code and modifier flags together, so a chord matches
                // only when its combined value equals an entry built from the XML codes.
                if (m_DicCommand_KeyPair.ContainsKey(Convert.ToInt32(keyData)))
                {
                    m_DicCommand_KeyPair.TryGetValue(Convert.ToInt32(keyData), out key);
                }
                // With no match, key stays empty, so neither case applies and nothing happens.
                switch (key.ToLower())
                {
                    case "zoomin": pictureBox_ZoomIn_Click(null, null); break;
                    case "zoomout": pictureBox_ZoomOut_Click(null, null); break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(ClassName, " GMapControl_KeyDown", ex);
            }
            return returnFlag;
        }


        #endregion
    }
}
