/*
 * Hosts a map editor for navigation aids, airports and runways. GMapControl_Load imports the
 * records into m_editableNavigationData, centres the map on their average position and draws one
 * marker overlay per record kind. Clicking a marker, or one of the Add buttons, loads a record
 * into the property grid and sets the m_selected field named by m_eSelectedType, which Save,
 * Delete and Relocate then act on. Save and Delete write the list back to the record's file,
 * rebuild the overlays and refresh derived lists, while Cancel and the close button drop unsaved
 * edits by re-importing from files. A timer can follow a live position taken from a static feed
 * delegate, and a summary of all records can be previewed and printed page by page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using BelriNorPortableLib;
using EarthConnectorPortableLib;
using LorneRen.Connection;
using System.Linq;
using static LorneRen.ConnectionTerminatorToGroundStation;
using LorneRen.Properties;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using System.Globalization;

namespace LorneRen
{
    public partial class MapForm : Form
    {
        #region Nested type definitions
        /// <summary>
        /// Says which of the three selection fields the property grid currently shows. The Save,
        /// Delete and Relocate handlers switch on it and do nothing for None, which holds only
        /// until the first selection, since collapsing the grid does not reset it.
        /// </summary>
        private enum ESelectedType { None, Navaid, Airport, Runway };
        #endregion
        //-------------------------------------------
        #region Member variables
        PropertyGridNavigationData m_editableNavigationData = new PropertyGridNavigationData();
        /// <summary>
        /// Only one of the selection fields below is meaningful at a time, the one named by
        /// m_eSelectedType; the others keep whatever was last shown and are not cleared.
        /// </summary>
        private ESelectedType m_eSelectedType = ESelectedType.None;
        private PropertyGridNavAid m_selectedNavaid = null;
        private PropertyGridAirport m_selectedAirport = null;
        private PropertyGridRunway m_selectedRunway = null;
        /// <summary>
        /// True while the shown record was created by an Add button and not yet saved: Save then
        /// adds it to the lists, and Delete refuses it.
        /// </summary>
        private bool m_bSelectedIsNew = false;
        /// <summary>
        /// Started and stopped only by the Live Position check box.
        /// </summary>
        private System.Timers.Timer m_timerUpdateLivePosition = new System.Timers.Timer();
        /// <summary>
        /// Static, so every MapForm shares one feed source; the event accessors keep at most one
        /// handler in it.
        /// </summary>
        private static TxFeedCollector m_handlerCollectTxFeed = null;
        /// <summary>
        /// Coordinate text of the selected record as it was when shown or last saved; Save compares
        /// against it to decide whether the grid closes.
        /// </summary>
        private string m_strInitialLong = "";
        private string m_strInitialLat = "";
        /// <summary>
        /// One document is reused for preview and print; m_strToPrint holds the text not yet drawn
        /// and shrinks page by page.
        /// </summary>
        private PrintDocument m_printDocument = new PrintDocument();
        private string m_strToPrint = "";
        #endregion
        //-------------------------------------------
        #region Properties
        #endregion
        //-------------------------------------------
        #region Constructors
        public MapForm()
        {
            InitializeComponent();
            // Starts with the edit panel hidden; the Show methods open it and CollapsePropertyGrid
            // closes it.
            splitContainer.Panel2Collapsed = true;
            // The timer runs every 1000 ms until the Live Position box is unchecked. It raises its
            // event on the form's thread, which owns the map control.
            m_timerUpdateLivePosition.Elapsed += OnUpdateLivePosition;
            m_timerUpdateLivePosition.AutoReset = true;
            m_timerUpdateLivePosition.Interval = 1000;
            m_timerUpdateLivePosition.SynchronizingObject = this;
            // Printing support; every print job, the preview's too, starts with the whole summary.
            m_printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            m_printDocument.BeginPrint += (sender, e) => m_strToPrint = m_editableNavigationData.AllNavigationDataSummary;
        }
        #endregion
        //-------------------------------------------
        #region Events and Event handling
        //-------------------------------------------
        public static event TxFeedCollector CollectingTxFeed
        {
            // Subscribing replaces any earlier handler rather than adding to it, so only the
            // latest subscriber is asked for the feed.
            add
            {
                m_handlerCollectTxFeed = null;
                m_handlerCollectTxFeed += value;
            }
            remove
            {
                m_handlerCollectTxFeed -= value;
            }
        }
        //.................................
        private void OnUpdateLivePosition(System.Object source, System.Timers.ElapsedEventArgs e)
        {
            uint nSystemState;
            SubMessage sub = null;
            string strFeedSource;
            if (null != m_handlerCollectTxFeed)
            {
                // The handler fills all three out values; only the sub-message is used here, and
                // the system state and feed source are ignored.
                m_handlerCollectTxFeed(out sub, out nSystemState, out strFeedSource);
                // Only sensor-feed sub-messages carry a position used here; other types leave the
                // map where it is.
                if (sub.Type == ESubMsgType.SensorFeed)
                {
                    // Only the map centre moves; zoom and an open property grid are left as they
                    // are.
                    mapGMapControl.Position = new PointLatLng(sub.SimpleSubMsg.SubMsgFeed.Lat, sub.SimpleSubMsg.SubMsgFeed.Long);
                }
            }
        }
        //-------------------------------------------
        private void GMapControl_Load(object sender, EventArgs e)
        {
            // Records must be imported before the map is positioned, because the centre is their
            // average coordinate and RefreshOverlays reads the same lists.
            m_editableNavigationData.ImportNavigationDataFromFiles();
            // Config map:
            mapGMapControl.MapProvider = BingSatelliteMapProvider.Instance;
            // Tiles are requested from the map server only, not from a local cache.
            GMaps.Instance.Mode = GMap.NET.AccessMode.ServerOnly;
            //Set the central position of the map
            mapGMapControl.Position = new PointLatLng(m_editableNavigationData.AverageLatitude, m_editableNavigationData.AverageLongitude);
            // These replace the designer's MinZoom and MaxZoom of 2; with MaxZoom 17 the starting
            // zoom is 17 - 7 = 10.
            mapGMapControl.MinZoom = 1;
            mapGMapControl.MaxZoom = 17;
            mapGMapControl.Zoom = mapGMapControl.MaxZoom - 7;
            mapGMapControl.CanDragMap = true;
            mapGMapControl.DragButton = MouseButtons.Left;
            mapGMapControl.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;

            RefreshOverlays();
        }
        //-------------------------------------------
        private void RefreshOverlays()
        {
            // Overlays are rebuilt from scratch on every call, so markers match the current lists.
            // Coordinate text is parsed with the invariant culture, the same way the marker-click
            // handler parses it to find the record again.
            mapGMapControl.Overlays.Clear();
            // Navaids
            GMapOverlay overlay = new GMapOverlay();
            GMarkerGoogle marker;
            // Navaids are drawn in pink, airports in light blue and runways as light-blue dots,
            // each kind in its own overlay.
            foreach (var navaid in m_editableNavigationData.AllNavAids)
            {
                marker = new GMarkerGoogle(new PointLatLng(double.Parse(navaid.LocationLat, CultureInfo.InvariantCulture), double.Parse(navaid.LocationLong, CultureInfo.InvariantCulture)), GMarkerGoogleType.pink);
                overlay.Markers.Add(marker);
            }
            mapGMapControl.Overlays.Add(overlay);
            // Airports
            overlay = new GMapOverlay();
            foreach (var airport in m_editableNavigationData.AllAirports)
            {
                marker = new GMarkerGoogle(new PointLatLng(double.Parse(airport.LocationLat, CultureInfo.InvariantCulture), double.Parse(airport.LocationLong, CultureInfo.InvariantCulture)), GMarkerGoogleType.lightblue);
                overlay.Markers.Add(marker);
            }
            mapGMapControl.Overlays.Add(overlay);
            // Runways
            overlay = new GMapOverlay();
            foreach (var runway in m_editableNavigationData.AllRunways)
            {
                marker = new GMarkerGoogle(new PointLatLng(double.Parse(runway.LocationLat, CultureInfo.InvariantCulture), double.Parse(runway.LocationLong, CultureInfo.InvariantCulture)), GMarkerGoogleType.lightblue_dot);
                overlay.Markers.Add(marker);
            }
            mapGMapControl.Overlays.Add(overlay);

            // For example, a zoom of 10 becomes 10.01.
            double newZoomToForceRepaint = mapGMapControl.Zoom;
            mapGMapControl.Zoom = newZoomToForceRepaint * 1.001; // Has to be not equal to the current one, that is why we have to add a small factor            
        }
        //-------------------------------------------
        private void buttonAddNavaid_Click(object sender, EventArgs e)
        {
            // A new navaid starts at the current map centre, written with 15 decimals in the
            // invariant culture, so 47.5 becomes "47.500000000000000". It targets the base navaid
            // file and joins AllNavAids only when saved.
            m_selectedNavaid = new PropertyGridNavAid();
            m_selectedNavaid.LocationLat = mapGMapControl.Position.Lat.ToString("0.000000000000000", CultureInfo.InvariantCulture);
            m_selectedNavaid.LocationLong = mapGMapControl.Position.Lng.ToString("0.000000000000000", CultureInfo.InvariantCulture);
            m_selectedNavaid.Filename = Path.Combine(AppCommon.GetNavaidFolder(), "navaids.base.txt");
            m_selectedNavaid.ID = m_selectedNavaid.Freq = "";
            m_selectedNavaid.Type = ENavAidType.Undefined;
            ShowNavaidOnPropertyGrid(true);
        }
        //...............................
        private void buttonAddAirport_Click(object sender, EventArgs e)
        {
            // Set up like a new navaid, but stored in the base airport file and typed as Airport.
            // The empty Code and Name must be filled before Save accepts it.
            m_selectedAirport = new PropertyGridAirport();
            m_selectedAirport.LocationLat = mapGMapControl.Position.Lat.ToString("0.000000000000000", CultureInfo.InvariantCulture);
            m_selectedAirport.LocationLong = mapGMapControl.Position.Lng.ToString("0.000000000000000", CultureInfo.InvariantCulture);
            m_selectedAirport.Filename = Path.Combine(AppCommon.GetAirportFolder(), "airports.base.txt");
            m_selectedAirport.ID = m_selectedAirport.Freq = m_selectedAirport.Name = m_selectedAirport.Code =  "";
            m_selectedAirport.Type = ENavAidType.Airport;
            ShowAirportOnPropertyGrid(true);
        }
        //...............................
        private void buttonAddRunway_Click(object sender, EventArgs e)
        {
            // LinkedToAirport starts empty, so Save refuses the runway until an airport code is
            // entered. Runways are written to the same base file as airports.
            m_selectedRunway = new PropertyGridRunway();
            m_selectedRunway.LinkedToAirport = "";
            m_selectedRunway.LocationLat = mapGMapControl.Position.Lat.ToString("0.000000000000000", CultureInfo.InvariantCulture);
            m_selectedRunway.LocationLong = mapGMapControl.Position.Lng.ToString("0.000000000000000", CultureInfo.InvariantCulture);
            m_selectedRunway.ReverseID = m_selectedRunway.ReverseFreq = m_selectedRunway.PrimaryID = "";
            m_selectedRunway.Filename = Path.Combine(AppCommon.GetAirportFolder(), "airports.base.txt");
            ShowRunwayOnPropertyGrid(true);
        }
        //...............................
        private void buttonZoomMinus_Click(object sender, EventArgs e)
        {
            // Steps down by one unless that would pass MinZoom. With MinZoom 1, zoom 5 becomes 4,
            // while zoom 1.8 goes straight to 1.
            if (mapGMapControl.Zoom > mapGMapControl.MinZoom + 1)
            {
                mapGMapControl.Zoom = mapGMapControl.Zoom - 1;
            }
            else
            {
                mapGMapControl.Zoom = mapGMapControl.MinZoom;
            }
        }
        //...............................
        private void buttonZoomPlus_Click(object sender, EventArgs e)
        {
            // Mirror of zoom out: with MaxZoom 17, zoom 10 becomes 11 and 16.5 jumps to 17.
            if (mapGMapControl.Zoom < mapGMapControl.MaxZoom - 1)
            {
                mapGMapControl.Zoom = mapGMapControl.Zoom + 1;
            }
            else
            {
                mapGMapControl.Zoom = mapGMapControl.MaxZoom;
            }
        }
        //...............................
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // bGoBackToMap stays true only if the coordinates are unchanged since the record was
            // shown or last saved; a moved record keeps the grid open after saving.
            bool bSaveOk = false;
            bool bGoBackToMap = true;
            try
            {
                double dParsedFreq;
                // Only the branch for the selected kind runs. With None nothing is saved, but the
                // list updates and push below still run.
                switch (m_eSelectedType)
                {
                    case ESelectedType.Navaid:
                        // The ID is trimmed and uppercased before validation, so an ID of only
                        // spaces counts as empty and nothing is written.
                        m_selectedNavaid.ID = m_selectedNavaid.ID.Trim();
                        m_selectedNavaid.ID = m_selectedNavaid.ID.ToUpper();
                        // Frequencies and coordinates are parsed and written in the invariant
                        // culture, as the files hold them.
                        if (double.TryParse(m_selectedNavaid.Freq, NumberStyles.Float, CultureInfo.InvariantCulture, out dParsedFreq))
                        {
                            // A valid entry becomes two decimals padded to three integer digits,
                            // so "108.5" gives "108.50" and "9.2" gives "009.20". Text that does
                            // not parse is cleared rather than rejected.
                            m_selectedNavaid.Freq = dParsedFreq.ToString("000.00", CultureInfo.InvariantCulture);
                        }
                        else
                            m_selectedNavaid.Freq = "";
                        if (m_selectedNavaid.ID.Length == 0)
                        {
                            MessageBox.Show("ID is mandatory!", "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // A new record is added to AllNavAids before the export call. An
                            // edited one is already in the list, because the property grid changed
                            // the object in place.
                            if (m_bSelectedIsNew)
                                m_editableNavigationData.AllNavAids.Add(m_selectedNavaid);
                            m_editableNavigationData.ExportNavaidsToFile(m_selectedNavaid.Filename);
                            bSaveOk = true;
                            // For example, a navaid shown at lat "47.1" and relocated to "47.2"
                            // sets bGoBackToMap to false. The stored coordinates then become
                            // "47.2", so a second Save closes the grid.
                            if (!(m_strInitialLat.Equals(m_selectedNavaid.LocationLat) && m_strInitialLong.Equals(m_selectedNavaid.LocationLong)))
                                bGoBackToMap = false;
                            m_strInitialLat = m_selectedNavaid.LocationLat;
                            m_strInitialLong = m_selectedNavaid.LocationLong;
                        }
                        break;
                    case ESelectedType.Airport:
                        // Code and Name are trimmed, but ID is only uppercased.
                        m_selectedAirport.Code = m_selectedAirport.Code.Trim();
                        m_selectedAirport.Code = m_selectedAirport.Code.ToUpper();
                        m_selectedAirport.Name = m_selectedAirport.Name.Trim();
                        m_selectedAirport.ID = m_selectedAirport.ID.ToUpper();
                        if (double.TryParse(m_selectedAirport.Freq, NumberStyles.Float, CultureInfo.InvariantCulture, out dParsedFreq))
                        {
                            m_selectedAirport.Freq = dParsedFreq.ToString("000.00", CultureInfo.InvariantCulture);
                        }
                        else
                            m_selectedAirport.Freq = "";
                        // Code is checked before Name, so only one warning appears per Save.
                        if (m_selectedAirport.Code.Length == 0)
                        {
                            MessageBox.Show("Code is mandatory! Define a code before the airport can be saved!", "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (m_selectedAirport.Name.Length == 0)
                        {
                            MessageBox.Show("Name is mandatory! Define a name before the airport can be saved!", "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            if (m_bSelectedIsNew)
                                m_editableNavigationData.AllAirports.Add(m_selectedAirport);
                            m_editableNavigationData.ExportAirportsToFile(m_selectedAirport.Filename);
                            bSaveOk = true;
                            if (!(m_strInitialLat.Equals(m_selectedAirport.LocationLat) && m_strInitialLong.Equals(m_selectedAirport.LocationLong)))
                                bGoBackToMap = false;
                            m_strInitialLat = m_selectedAirport.LocationLat;
                            m_strInitialLong = m_selectedAirport.LocationLong;
                        }
                        break;
                    // Runway IDs are uppercased but not trimmed; both frequencies are normalised
                    // like the navaid frequency.
                    case ESelectedType.Runway:
                        m_selectedRunway.PrimaryID = m_selectedRunway.PrimaryID.ToUpper();
                        m_selectedRunway.ReverseID = m_selectedRunway.ReverseID.ToUpper();
                        if (double.TryParse(m_selectedRunway.PrimaryFreq, NumberStyles.Float, CultureInfo.InvariantCulture, out dParsedFreq))
                        {
                            m_selectedRunway.PrimaryFreq = dParsedFreq.ToString("000.00", CultureInfo.InvariantCulture);
                        }
                        else
                            m_selectedRunway.PrimaryFreq = "";
                        if (double.TryParse(m_selectedRunway.ReverseFreq, NumberStyles.Float, CultureInfo.InvariantCulture, out dParsedFreq))
                        {
                            m_selectedRunway.ReverseFreq = dParsedFreq.ToString("000.00", CultureInfo.InvariantCulture);
                        }
                        else
                            m_selectedRunway.ReverseFreq = "";
                        if (m_selectedRunway.LinkedToAirport.Length == 0)
                        {
                            MessageBox.Show("Runway needs to be assigned to an airport before it can be saved!", "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // If "new", assign to airport:
                            if (m_bSelectedIsNew)
                            {
                                // A new runway is attached to the first airport whose Code equals
                                // LinkedToAirport exactly, case included. If none matches, it is
                                // still added to AllRunways.
                                foreach (var parentAirport in m_editableNavigationData.AllAirports)
                                {
                                    if (parentAirport.Code.Equals(m_selectedRunway.LinkedToAirport))
                                    {
                                        parentAirport.AllRunways.Add(m_selectedRunway);
                                        break;
                                    }
                                }
                                m_editableNavigationData.AllRunways.Add(m_selectedRunway);
                            }
                            // Runways have no export of their own; they are saved with the
                            // airports file.
                            m_editableNavigationData.ExportAirportsToFile(m_selectedRunway.Filename);
                            bSaveOk = true;
                            if (!(m_strInitialLat.Equals(m_selectedRunway.LocationLat) && m_strInitialLong.Equals(m_selectedRunway.LocationLong)))
                                bGoBackToMap = false;
                            m_strInitialLat = m_selectedRunway.LocationLat;
                            m_strInitialLong = m_selectedRunway.LocationLong;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from normalising, adding or exporting lands here. bSaveOk stays
                // false, so the grid stays open and the overlays are not rebuilt.
                MessageBox.Show("The save operation failed due to:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            if (bSaveOk)
            {
                // Once saved, the object is in the lists and is no longer new.
                m_bSelectedIsNew = false;
                // Uses the coordinate test above: the grid closes only when the record did not
                // move.
                if (bGoBackToMap)
                    CollapsePropertyGrid();
                RefreshOverlays();
            }
            // These refreshes and the push run on every Save click, whether or not the save
            // succeeded.
            m_editableNavigationData.UpdateAirportList();
            m_editableNavigationData.UpdateUniqueFrequencyList();
            propertyGrid.Refresh();
            // Pushes the stored navigation data through the message hub, the same call the Push
            // Navigation Data button makes.
            MessageHub.Instance.UpdateAndPushStoredNavigationData();
        }
        //...............................
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            bool bDeleteOk = false;
            // An unsaved record is in no list and no file, so there is nothing to delete.
            if (m_bSelectedIsNew)
            {
                MessageBox.Show("The selected navigation-aid/airport/runway can't be deleted because it is has not yet been saved.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (MessageBox.Show("Do you confirm that you want to delete the selected navigation-aid/airport/runway?", "Delete confirmation",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        switch (m_eSelectedType)
                        {
                            case ESelectedType.Navaid:
                                m_editableNavigationData.AllNavAids.Remove(m_selectedNavaid);
                                m_editableNavigationData.ExportNavaidsToFile(m_selectedNavaid.Filename);
                                bDeleteOk = true;
                                break;
                            case ESelectedType.Airport:
                                // Deleting an airport first removes each of its runways from the
                                // global runway list, then the airport itself; all of it goes out
                                // with one export.
                                foreach (var runway in m_selectedAirport.AllRunways)
                                {
                                    m_editableNavigationData.AllRunways.Remove(runway);
                                }
                                m_editableNavigationData.AllAirports.Remove(m_selectedAirport);
                                m_editableNavigationData.ExportAirportsToFile(m_selectedAirport.Filename);
                                bDeleteOk = true;
                                break;
                            case ESelectedType.Runway:
                                // The runway is detached from the first airport whose Code matches
                                // LinkedToAirport, then removed from the global list.
                                foreach (var parentAirport in m_editableNavigationData.AllAirports)
                                {
                                    if (parentAirport.Code.Equals(m_selectedRunway.LinkedToAirport))
                                    {
                                        parentAirport.AllRunways.Remove(m_selectedRunway);
                                        break;
                                    }
                                }

                                m_editableNavigationData.AllRunways.Remove(m_selectedRunway);
                                m_editableNavigationData.ExportAirportsToFile(m_selectedRunway.Filename);
                                bDeleteOk = true;
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("The delete operation failed due to:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    // Only a completed delete closes the grid and redraws the markers.
                    if (bDeleteOk)
                    {
                        CollapsePropertyGrid();
                        RefreshOverlays();
                    }
                }
            }
            // As in Save, these run after every click, including a declined confirmation.
            m_editableNavigationData.UpdateAirportList();
            m_editableNavigationData.UpdateUniqueFrequencyList();
            propertyGrid.Refresh();
        }
        //...............................
        private void buttonRelocate_Click(object sender, EventArgs e)
        {
            // Moves the selected record to the current map centre, using the 15-decimal format of
            // the Add buttons. Because the coordinates changed, the Save that follows keeps the
            // grid open.
            switch (m_eSelectedType)
            {
                case ESelectedType.Navaid:
                    m_selectedNavaid.LocationLat = mapGMapControl.Position.Lat.ToString("0.000000000000000", CultureInfo.InvariantCulture);
                    m_selectedNavaid.LocationLong = mapGMapControl.Position.Lng.ToString("0.000000000000000", CultureInfo.InvariantCulture);
                    break;
                case ESelectedType.Airport:
                    m_selectedAirport.LocationLat = mapGMapControl.Position.Lat.ToString("0.000000000000000", CultureInfo.InvariantCulture);
                    m_selectedAirport.LocationLong = mapGMapControl.Position.Lng.ToString("0.000000000000000", CultureInfo.InvariantCulture);
                    break;
                case ESelectedType.Runway:
                    m_selectedRunway.LocationLat = mapGMapControl.Position.Lat.ToString("0.000000000000000", CultureInfo.InvariantCulture);
                    m_selectedRunway.LocationLong = mapGMapControl.Position.Lng.ToString("0.000000000000000", CultureInfo.InvariantCulture);
                    break;
            }

            // Reuses the Save handler in full, including validation, the export and the push.
            buttonSave_Click(sender, e);

        }
        //...............................
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel and the close button behave the same.
            CollapseAndReloadDataFromFiles();
        }
        //...............................
        private void buttonCollapse_Click(object sender, EventArgs e)
        {
            CollapseAndReloadDataFromFiles();
        }
        //...............................
        private void CollapseAndReloadDataFromFiles()
        {
            // Re-importing drops every unsaved edit made through the grid, since the grid changed
            // the record objects in place. The overlays are then rebuilt from the reloaded lists.
            CollapsePropertyGrid();
            m_editableNavigationData.ImportNavigationDataFromFiles();
            RefreshOverlays();
        }
        //...............................
        private void CollapsePropertyGrid()
        {
            splitContainer.Panel2Collapsed = true;
        }
        //...............................
        private void mapGMapControl_OnMarkerClick(GMapMarker marker, MouseEventArgs e)
        {
            // If no record matches, the selection and the grid are left unchanged.
            bool bFound = false;
            foreach (var navaidCandidate in m_editableNavigationData.AllNavAids)
            {
                // A marker is matched back to its record by value: RefreshOverlays placed it at the
                // record's parsed coordinate text. Navaids are searched first, then airports, then
                // runways, and the first match wins, so records sharing a location resolve to the
                // earliest list.
                if (double.Parse(navaidCandidate.LocationLat, CultureInfo.InvariantCulture) == marker.Position.Lat && double.Parse(navaidCandidate.LocationLong, CultureInfo.InvariantCulture) == marker.Position.Lng)
                {
                    // Shown as not new, so Save will not add it again and Delete is allowed.
                    m_selectedNavaid = navaidCandidate;
                    ShowNavaidOnPropertyGrid(false);
                    bFound = true;
                    break;
                }
            }
            if (!bFound)
            {
                foreach (var selectedAirportCandidate in m_editableNavigationData.AllAirports)
                {
                    if (double.Parse(selectedAirportCandidate.LocationLat, CultureInfo.InvariantCulture) == marker.Position.Lat && double.Parse(selectedAirportCandidate.LocationLong, CultureInfo.InvariantCulture) == marker.Position.Lng)
                    {
                        m_selectedAirport = selectedAirportCandidate;
                        ShowAirportOnPropertyGrid(false);
                        bFound = true;
                        break;
                    }
                }
            }
            if (!bFound)
            {
                foreach (var selectedRunwayCandidate in m_editableNavigationData.AllRunways)
                {
                    if (double.Parse(selectedRunwayCandidate.LocationLat, CultureInfo.InvariantCulture) == marker.Position.Lat && double.Parse(selectedRunwayCandidate.LocationLong, CultureInfo.InvariantCulture) == marker.Position.Lng)
                    {
                        m_selectedRunway = selectedRunwayCandidate;
                        ShowRunwayOnPropertyGrid(false);
                        bFound = true;
                        break;
                    }
                }
            }
        }
        //...............................                    
        private void ShowNavaidOnPropertyGrid(bool bSelectedIsNew)
        {
            // Centres the map on the record and remembers its coordinates for Save's moved-or-not
            // test. It then opens the grid with focus on it. The coordinate text must parse in the
            // invariant culture, or double.Parse throws before anything else changes.
            labelSelectedObjectType.Text = "Selected Navigation Aid:";
            mapGMapControl.Position = new PointLatLng(double.Parse(m_selectedNavaid.LocationLat, CultureInfo.InvariantCulture), double.Parse(m_selectedNavaid.LocationLong, CultureInfo.InvariantCulture));
            m_strInitialLong = m_selectedNavaid.LocationLong;
            m_strInitialLat = m_selectedNavaid.LocationLat;
            m_bSelectedIsNew = bSelectedIsNew;
            propertyGrid.SelectedObject = m_selectedNavaid;
            m_eSelectedType = ESelectedType.Navaid;
            splitContainer.Panel2Collapsed = false;
            this.ActiveControl = propertyGrid;
        }
        //...............................
        private void ShowAirportOnPropertyGrid(bool bSelectedIsNew)
        {
            // Same sequence as for a navaid, using the airport field and type.
            labelSelectedObjectType.Text = "Selected Airport:";
            mapGMapControl.Position = new PointLatLng(double.Parse(m_selectedAirport.LocationLat, CultureInfo.InvariantCulture), double.Parse(m_selectedAirport.LocationLong, CultureInfo.InvariantCulture));
            m_strInitialLong = m_selectedAirport.LocationLong;
            m_strInitialLat = m_selectedAirport.LocationLat;
            m_bSelectedIsNew = bSelectedIsNew;
            propertyGrid.SelectedObject = m_selectedAirport;
            m_eSelectedType = ESelectedType.Airport;
            splitContainer.Panel2Collapsed = false;
            this.ActiveControl = propertyGrid;
        }
        //...............................
        private void ShowRunwayOnPropertyGrid(bool bSelectedIsNew)
        {
            // Same sequence as for a navaid, using the runway field and type.
            labelSelectedObjectType.Text = "Selected Runway:";
            mapGMapControl.Position = new PointLatLng(double.Parse(m_selectedRunway.LocationLat, CultureInfo.InvariantCulture), double.Parse(m_selectedRunway.LocationLong, CultureInfo.InvariantCulture));
            m_strInitialLong = m_selectedRunway.LocationLong;
            m_strInitialLat = m_selectedRunway.LocationLat;
            m_bSelectedIsNew = bSelectedIsNew;
            propertyGrid.SelectedObject = m_selectedRunway;
            m_eSelectedType = ESelectedType.Runway;
            splitContainer.Panel2Collapsed = false;
            this.ActiveControl = propertyGrid;
        }
        //...............................
        private void checkBoxLivePosition_CheckedChanged(object sender, EventArgs e)
        {
            // Checking starts the one-second polling; unchecking stops it, and the map keeps its
            // last position.
            if (checkBoxLivePosition.Checked)
            {
                m_timerUpdateLivePosition.Start();
            }
            else
            {
                m_timerUpdateLivePosition.Stop();
            }
        }
        //...............................
        private void buttonShowDuplicatedFrequencies_Click(object sender, EventArgs e)
        {
            // Lists each entry of DuplicatedFrequencies on its own line; with none, only the
            // heading line shows.
            MessageBox.Show("The following data records have duplicated frequencies:\n" + String.Join("\n", m_editableNavigationData.DuplicatedFrequencies), "Duplicated Frequencies");
        }
        //...............................
        private void buttonPrintNavigationData_Click(object sender, EventArgs e)
        {
            // Collect all data
            m_strToPrint = m_editableNavigationData.AllNavigationDataSummary;
            // Setup the print document:
            m_printDocument.DocumentName = "BelriNor generated print document";

            // Open the print-dialog        
            PrintDialog printDialog = new PrintDialog();
            // This dialog is shown only after the preview window has closed.
            printDialog.AllowPrintToFile = false;
            printDialog.AllowSelection = true;
            printDialog.AllowSomePages = true;

            // The controller is kept before the preview so it can be put back after each dialog.
            PrintController printController = m_printDocument.PrintController;
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = m_printDocument;
            ppd.WindowState = FormWindowState.Maximized;
            // The preview renders through PrintPage and uses up m_strToPrint; BeginPrint refills
            // it, so a later print starts again from the full summary.
            ppd.ShowDialog();
            // Mono's preview keeps its own controller on the document; give the old one back.
            m_printDocument.PrintController = printController;

            printDialog.Document = m_printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Send the data to print
                m_strToPrint = m_editableNavigationData.AllNavigationDataSummary;
                m_printDocument.Print();
            }
            // Mono's print dialog, too, leaves its controller on the document, which the next preview would keep.
            m_printDocument.PrintController = printController;
        }
        //...............................
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each call prints one page. The whole remaining text is drawn into the margin bounds,
            // where it is clipped, and then the measured character count is removed. If 3000
            // characters remain and 2400 fit, the next page starts at character 2400 and
            // HasMorePages is true.
            int charactersOnPage = 0;
            int linesPerPage = 0;

            // Sets the value of charactersOnPage to the number of characters 
            // of m_strToPrint that will fit within the bounds of the page.
            System.Drawing.Font font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10, System.Drawing.FontStyle.Regular);
            e.Graphics.MeasureString(m_strToPrint, font, e.MarginBounds.Size,
                System.Drawing.StringFormat.GenericTypographic,
                out charactersOnPage, out linesPerPage);

            // Draws the string within the bounds of the page
            e.Graphics.DrawString(m_strToPrint, font, System.Drawing.Brushes.Black,
                e.MarginBounds, System.Drawing.StringFormat.GenericTypographic);

            // Remove the portion of the string that has been printed.
            m_strToPrint = m_strToPrint.Substring(charactersOnPage);

            // Check to see if more pages are to be printed.
            e.HasMorePages = (m_strToPrint.Length > 0);
            // A new font is created and disposed on each page.
            font.Dispose();
        }

        /// <summary>
        /// Collects every .txt file from the navaid and airport folders under the common
        /// application data folder. It opens each one with the shell's default program for its
        /// type.
        /// </summary>
        private void buttonEditNavaids_Click(object sender, EventArgs e)
        {
            // Setup the navaid path where we'll try to open the (large) data files
            string strNavaidsPath = "";
            string strAiportsPath = "";
            var fileList = new List<string>();
            try
            {
                strNavaidsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                + NavigationData.StrNavaidsPath;
                Directory.CreateDirectory(strNavaidsPath);        // Make sure the path exists
                fileList.AddRange(Directory.GetFiles(strNavaidsPath, "*.txt"));
            }

            catch (Exception ex)
            {
                // A failure in one folder is only logged; the other folder is still searched.
                CommonLogWriter.WriteErrorLogEntry(false, () => { return "Opening navaids file:\n" + ex.ToString(); }, "MapForm");
            }
            try
            {
                strAiportsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                + NavigationData.StrAirportsPath;
                Directory.CreateDirectory(strAiportsPath);        // Make sure the path exists
                fileList.AddRange(Directory.GetFiles(strAiportsPath, "*.txt"));
            }

            catch (Exception ex)
            {
                CommonLogWriter.WriteErrorLogEntry(false, () => { return "Opening airports file:\n" + ex.ToString(); }, "MapForm");
            }
            if (fileList.Count > 0)
            {
                foreach (var fileName in fileList)
                {
                    // One process is started per file; nothing waits for the editors to close or
                    // reloads the data afterwards.
                    Process.Start(fileName);
                }
            }
            else
            {
                // Shown when both folders are empty or could not be read.
                MessageBox.Show("No navaid- and airport data files have been found in either of the following folders:\n" + strNavaidsPath + "\n" + strAiportsPath, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Pushes the stored data as Save does, without saving anything from the grid.
        /// </summary>
        private void buttonRefreshNavaids_Click(object sender, EventArgs e)
        {
            MessageHub.Instance.UpdateAndPushStoredNavigationData();
        }

        private void pictureBoxAerialImage_Click(object sender, EventArgs e)
        {
            // RefreshOverlays follows to rebuild the markers and nudge the zoom, forcing a repaint
            // with the new tiles.
            mapGMapControl.MapProvider = BingSatelliteMapProvider.Instance;
            RefreshOverlays();
        }

        private void pictureBoxTopo_Click(object sender, EventArgs e)
        {
            // Same as the aerial button, with the topographic tile provider.
            mapGMapControl.MapProvider = ArcGIS_World_Topo_MapProvider.Instance;
            RefreshOverlays();
        }



        #endregion
        //-------------------------------------------
        #region Methods
        //-------------------------------------------
        #endregion
    }

}
