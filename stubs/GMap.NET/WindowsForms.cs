// Stand-in for the GMap.NET map renderer: the Windows Forms map control, overlays, markers,
// routes and tooltips. The control is a plain UserControl that keeps the overlays it is given
// and paints only its background; no map tiles are loaded.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace GMap.NET.WindowsForms
{
    using GMap.NET.MapProviders;
    using GMap.NET.WindowsForms.ToolTips;

    public delegate void MarkerEnter(GMapMarker item);
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);
    public delegate void RouteClick(GMapRoute item, MouseEventArgs e);

    public enum HelperLineOptions { DontShow }
    public enum ScaleModes { ScaleUp }
    public enum MarkerTooltipMode { OnMouseOver, Never, Always }

    public class GMapControl : UserControl
    {
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; }
        public Color EmptyTileColor { get; set; }
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public bool MarkersEnabled { get; set; }
        public int MaxZoom { get; set; }
        public int MinZoom { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool ShowTileGridLines { get; set; }
        public double Zoom { get; set; }
        public GMapProvider MapProvider { get; set; }
        public MouseButtons DragButton { get; set; }
        public bool ForceDoubleBuffer { get; set; }
        public PointLatLng Position { get; set; }
        public ObservableCollection<GMapOverlay> Overlays { get; private set; }

        /// <summary>
        /// This stub never raises these events, while the real control raises them on marker hover
        /// and click, route click and map drag.
        /// </summary>
        public event MarkerEnter OnMarkerEnter;
        public event MarkerClick OnMarkerClick;
        public event RouteClick OnRouteClick;
        public event MapDrag OnMapDrag;

        public GMapControl()
        {
            this.Overlays = new ObservableCollection<GMapOverlay>();
        }

        /// <summary>
        /// The control as it is drawn now.
        /// </summary>
        public Image ToImage()
        {
            // Only the background is drawn here, so the image holds no tiles, markers or routes,
            // unlike the real control's rendered map.
            Bitmap l_image = new Bitmap(System.Math.Max(1, this.Width), System.Math.Max(1, this.Height));
            this.DrawToBitmap(l_image, new Rectangle(0, 0, l_image.Width, l_image.Height));
            return l_image;
        }

        /// <summary>
        /// Asks for a file name and saves the control's image there as PNG.
        /// </summary>
        public void ShowExportDialog()
        {
            using (SaveFileDialog l_dialog = new SaveFileDialog())
            {
                l_dialog.Filter = "PNG (*.png)|*.png";
                if (l_dialog.ShowDialog() == DialogResult.OK)
                {
                    using (Image l_image = ToImage())
                    {
                        l_image.Save(l_dialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
                    }
                }
            }
        }

        /// <summary>
        /// This stub only repaints; the real control reloads its tiles.
        /// </summary>
        public void ReloadMap()
        {
            this.Refresh();
        }
    }

    public class GMapOverlay
    {
        public ObservableCollection<GMapMarker> Markers { get; private set; }
        public ObservableCollection<GMapRoute> Routes { get; private set; }

        public GMapOverlay()
        {
            this.Markers = new ObservableCollection<GMapMarker>();
            this.Routes = new ObservableCollection<GMapRoute>();
        }
    }

    public abstract class GMapMarker
    {
        public PointLatLng Position { get; set; }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        public GMapToolTip ToolTip { get; set; }
        public MarkerTooltipMode ToolTipMode { get; set; }

        protected GMapMarker(PointLatLng pos)
        {
            this.Position = pos;
        }
    }

    public class GMapRoute
    {
        public object Tag { get; set; }
        public Pen Stroke { get; set; }
        public bool IsHitTestVisible { get; set; }

        /// <summary>
        /// The points and name are ignored in this stub, while the real route keeps them.
        /// </summary>
        public GMapRoute(IEnumerable<PointLatLng> points, string name)
        {
            this.Stroke = new Pen(Color.MidnightBlue, 5);
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    using System.Drawing;

    public enum GMarkerGoogleType
    {
        none, arrow, blue, blue_small, blue_dot, blue_pushpin, brown_small, gray_small, green, green_small,
        green_dot, green_pushpin, green_big_go, yellow, yellow_small, yellow_dot, yellow_big_pause, yellow_pushpin,
        lightblue, lightblue_dot, lightblue_pushpin, orange, orange_small, orange_dot, pink, pink_dot, pink_pushpin,
        purple, purple_small, purple_dot, purple_pushpin, red, red_small, red_dot, red_pushpin, red_big_stop,
        black_small, white_small,
    }

    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogleType Type { get; private set; }

        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
            this.Type = type;
        }

        /// <summary>
        /// The bitmap is ignored here, while the real marker draws itself with it.
        /// </summary>
        public GMarkerGoogle(PointLatLng p, Bitmap bitmap) : base(p)
        {
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    using System.Drawing;

    /// <summary>
    /// The tooltip of a marker; OnRender draws it.
    /// </summary>
    public class GMapToolTip
    {
        public GMapMarker Marker { get; private set; }
        public Brush Fill { get; set; }
        public Brush Foreground { get; set; }
        public Pen Stroke { get; set; }
        public StringFormat Format { get; private set; }
        public Font Font { get; set; }

        public GMapToolTip(GMapMarker marker)
        {
            this.Marker = marker;
            this.Fill = Brushes.White;
            this.Foreground = Brushes.Navy;
            this.Stroke = Pens.Gray;
            this.Format = new StringFormat();
            this.Font = SystemFonts.DefaultFont;
        }

        /// <summary>
        /// Empty in this stub; the real tooltip draws the marker's text in a box.
        /// </summary>
        public virtual void OnRender(Graphics g)
        {
        }
    }
}
