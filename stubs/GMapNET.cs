// Stand-in for GMap.NET (a WinForms map control that draws map tiles fetched from Bing and ArcGIS
// servers), which no registry serves for this machine. Written from its callers in
// LorneRen/src (MapForm.cs, MapForm.Designer.cs; ReplayFlightData.cs only has
// `using GMap.NET;`), with only the members they set or read.
//
// GMapControl fetches no tiles. It keeps its settings, Position, Zoom (held within
// MinZoom..MaxZoom when set), MapProvider and Overlays, paints its EmptyTileColor and every
// overlay marker as a small dot, and raises OnMarkerClick when a dot is clicked. Dots are placed
// by Web Mercator with 256-pixel tiles at the current (possibly fractional) Zoom, with Position at
// the middle of the control. It repaints when Position, Zoom, EmptyTileColor, the overlays or
// their markers change. Dragging, wheel zoom and the other settings are kept but do nothing.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET
{
    public struct PointLatLng
    {
        private readonly double m_lat;
        private readonly double m_lng;

        public PointLatLng(double lat, double lng)
        {
            m_lat = lat;
            m_lng = lng;
        }

        public double Lat { get { return m_lat; } }

        public double Lng { get { return m_lng; } }
    }

    public enum AccessMode
    {
        ServerOnly,
    }

    public enum MouseWheelZoomType
    {
        MousePositionAndCenter,
    }

    /// <summary>Map-wide settings. Nothing is fetched, so Mode is only kept.</summary>
    public class GMaps
    {
        private static readonly GMaps s_instance = new GMaps();

        public AccessMode Mode;

        private GMaps()
        {
        }

        public static GMaps Instance { get { return s_instance; } }
    }
}

namespace GMap.NET.MapProviders
{
    /// <summary>A source of map tiles; here only a name for the choice made.</summary>
    public abstract class GMapProvider
    {
        internal GMapProvider()
        {
        }
    }

    public class BingSatelliteMapProvider : GMapProvider
    {
        public static readonly BingSatelliteMapProvider Instance = new BingSatelliteMapProvider();

        private BingSatelliteMapProvider()
        {
        }
    }

    public class ArcGIS_World_Topo_MapProvider : GMapProvider
    {
        public static readonly ArcGIS_World_Topo_MapProvider Instance = new ArcGIS_World_Topo_MapProvider();

        private ArcGIS_World_Topo_MapProvider()
        {
        }
    }
}

namespace GMap.NET.WindowsForms
{
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);

    public enum HelperLineOptions
    {
        DontShow = 0,
    }

    public enum ScaleModes
    {
        Integer,
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng position)
        {
            Position = position;
        }

        public PointLatLng Position { get; set; }

        /// <summary>The colour of the marker's dot.</summary>
        internal virtual Color DotColor { get { return Color.Red; } }
    }

    public class GMapOverlay
    {
        public readonly ObservableCollection<GMapMarker> Markers = new ObservableCollection<GMapMarker>();
    }

    public class GMapControl : UserControl
    {
        private const int DotRadius = 4;
        private const int HitRadius = 6;
        private const double MaxLatitude = 85.05112878;

        public readonly ObservableCollection<GMapOverlay> Overlays = new ObservableCollection<GMapOverlay>();

        private readonly object m_lock = new object();
        private readonly List<GMapOverlay> m_watchedOverlays = new List<GMapOverlay>();
        private PointLatLng m_position;
        private double m_zoom;
        private Color m_emptyTileColor = Color.Navy;

        public GMapControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            Overlays.CollectionChanged += OnOverlaysChanged;
        }

        public event MarkerClick OnMarkerClick;

        public float Bearing { get; set; }
        public bool CanDragMap { get; set; }
        public MouseButtons DragButton { get; set; }
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public GMapProvider MapProvider { get; set; }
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

        public Color EmptyTileColor
        {
            get { return m_emptyTileColor; }
            set { m_emptyTileColor = value; RequestRepaint(); }
        }

        /// <summary>The point shown in the middle of the control. May be set from any thread.</summary>
        public PointLatLng Position
        {
            get { lock (m_lock) { return m_position; } }
            set { lock (m_lock) { m_position = value; } RequestRepaint(); }
        }

        /// <summary>The zoom level; a value set is held within MinZoom..MaxZoom.</summary>
        public double Zoom
        {
            get { lock (m_lock) { return m_zoom; } }
            set
            {
                lock (m_lock) { m_zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); }
                RequestRepaint();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(EmptyTileColor);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            foreach (KeyValuePair<GMapMarker, PointF> dot in PlaceMarkers())
            {
                RectangleF r = new RectangleF(dot.Value.X - DotRadius, dot.Value.Y - DotRadius, 2 * DotRadius, 2 * DotRadius);
                using (Brush fill = new SolidBrush(dot.Key.DotColor))
                {
                    e.Graphics.FillEllipse(fill, r);
                }
                e.Graphics.DrawEllipse(Pens.Black, r);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The dot painted last lies on top, so it is hit first.
            List<KeyValuePair<GMapMarker, PointF>> dots = PlaceMarkers();
            for (int i = dots.Count - 1; i >= 0; i--)
            {
                float dx = dots[i].Value.X - e.X;
                float dy = dots[i].Value.Y - e.Y;
                if (dx * dx + dy * dy <= HitRadius * HitRadius)
                {
                    MarkerClick handler = OnMarkerClick;
                    if (handler != null)
                    {
                        handler(dots[i].Key, e);
                    }
                    break;
                }
            }
            base.OnMouseClick(e);
        }

        // Every marker of every overlay, in painting order, with its place on the control.
        private List<KeyValuePair<GMapMarker, PointF>> PlaceMarkers()
        {
            double worldSize = 256.0 * Math.Pow(2.0, Zoom);
            double centerX, centerY;
            Project(Position, worldSize, out centerX, out centerY);
            var dots = new List<KeyValuePair<GMapMarker, PointF>>();
            foreach (GMapOverlay overlay in Overlays)
            {
                foreach (GMapMarker marker in overlay.Markers)
                {
                    double x, y;
                    Project(marker.Position, worldSize, out x, out y);
                    var place = new PointF((float)(x - centerX + Width / 2.0), (float)(y - centerY + Height / 2.0));
                    dots.Add(new KeyValuePair<GMapMarker, PointF>(marker, place));
                }
            }
            return dots;
        }

        // Web Mercator: pixel position in a world of worldSize x worldSize pixels, origin at the
        // top left (180 W, 85.05 N).
        private static void Project(PointLatLng point, double worldSize, out double x, out double y)
        {
            double lat = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, point.Lat));
            double sinLat = Math.Sin(lat * Math.PI / 180.0);
            x = (point.Lng + 180.0) / 360.0 * worldSize;
            y = (0.5 - Math.Log((1.0 + sinLat) / (1.0 - sinLat)) / (4.0 * Math.PI)) * worldSize;
        }

        // Follows the markers of the overlays now in Overlays, then repaints.
        private void OnOverlaysChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (GMapOverlay overlay in m_watchedOverlays)
            {
                overlay.Markers.CollectionChanged -= OnMarkersChanged;
            }
            m_watchedOverlays.Clear();
            foreach (GMapOverlay overlay in Overlays)
            {
                overlay.Markers.CollectionChanged += OnMarkersChanged;
                m_watchedOverlays.Add(overlay);
            }
            RequestRepaint();
        }

        private void OnMarkersChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RequestRepaint();
        }

        private void RequestRepaint()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new MethodInvoker(Invalidate));
                }
                catch (InvalidOperationException)
                {
                    // The handle went away meanwhile; nothing left to paint.
                }
            }
            else
            {
                Invalidate();
            }
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType
    {
        pink,
        lightblue,
        lightblue_dot,
    }

    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type)
            : base(p)
        {
            Type = type;
        }

        public GMarkerGoogleType Type { get; }

        internal override Color DotColor
        {
            get
            {
                switch (Type)
                {
                    case GMarkerGoogleType.pink: return Color.HotPink;
                    case GMarkerGoogleType.lightblue: return Color.LightSkyBlue;
                    default: return Color.DeepSkyBlue;
                }
            }
        }
    }
}
