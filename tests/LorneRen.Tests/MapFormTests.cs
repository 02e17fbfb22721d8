/*
 * Drives the map editor form by calling its private event handlers through reflection, on a
 * dedicated STA thread, against sample navaid and airport files. Each test instance moves the
 * existing .txt files of both navigation folders into a unique temp folder, writes the samples,
 * and detaches the hub's ground station terminator; Dispose reverses all three steps. Dialogs are
 * answered from a WinForms timer that ticks inside their modal loop and records each message in
 * order. The tests then check marker counts per overlay, the rewritten files, the grid's selected
 * object and what gets queued for the ground station.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BelriNorPortableLib;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using LorneRen.Connection;
using Xunit;

namespace LorneRen.Tests
{
    /// <summary>
    /// The map editor through its own handlers, on an STA thread under Xvfb, with the sample files
    /// of gaps-004 §4 in the navigation folders (their former files are put back afterwards).
    /// Dialogs are answered by a timer that runs inside their modal loop. The relay's ground station
    /// terminator, if running, is set aside meanwhile, so nothing saved here is sent to its peers.
    /// </summary>
    [Collection("Relay")]
    public class MapFormTests : IDisposable
    {
        /// <summary>
        /// Three navaids, the last of them with an empty frequency; on the map they form overlay 0.
        /// </summary>
        const string Navaids = "FILEVERSION=1.0\nID=TSA\n Type=VORDME\n Freq=113.10\n Lat=47.4647\n Long=8.5492\nID=TSB\n Type=VOR\n Freq=114.85\n Lat=47.2000\n Long=8.9000\nID=FIXA\n Type=GPSFIX\n Freq=\n Lat=47.3000\n Long=8.7000\n";
        /// <summary>
        /// Two airports, the first with one runway carrying a primary and a reverse approach;
        /// airports are overlay 1 and runways overlay 2.
        /// </summary>
        const string Airports = "FILEVERSION=1.0\nCODE=XXAA\n NAME=Testville\n ID=TVL\n Freq=112.30\n Lat=47.4600\n Long=8.5500\n"
            + " Runway.0.Lat=47.4580\n Runway.0.Long=8.5480\n Runway.0.Length=3000\n Runway.0.Course=140\n Runway.0.Altitude=430\n"
            + " Runway.0.Approach.ID=14\n Runway.0.Approach.Freq=108.30\n Runway.0.Approach.GlideslopeAngle=3\n Runway.0.Approach.InitialAlt=1000\n"
            + " Runway.0.ReverseApproach.ID=32\n Runway.0.ReverseApproach.Freq=108.35\n Runway.0.ReverseApproach.GlideslopeAngle=3\n Runway.0.ReverseApproach.InitialAlt=1000\n"
            + "CODE=XXBB\n NAME=Otherton\n ID=OTN\n Freq=\n Lat=47.1000\n Long=9.0000\n";

        static readonly string NavaidFile = Path.Combine(AppCommon.GetNavaidFolder(), "navaids.base.txt");
        static readonly string AirportFile = Path.Combine(AppCommon.GetAirportFolder(), "airports.base.txt");
        static readonly FieldInfo s_groundStation = typeof(MessageHub).GetField("m_terminatorToGroundStation", BindingFlags.Instance | BindingFlags.NonPublic);
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the terminator that
        /// was in place before the constructor clears it.
        /// </summary>
        readonly object m_runningGroundStation = s_groundStation.GetValue(MessageHub.Instance);
        /// <summary>
        /// A new GUID per instance keeps the saved files of one test apart from any other.
        /// </summary>
        readonly string m_strSaved = Path.Combine(Path.GetTempPath(), "MapFormTests." + Guid.NewGuid().ToString("N"));

        public MapFormTests()
        {
            foreach (string strFolder in new[] { AppCommon.GetNavaidFolder(), AppCommon.GetAirportFolder() })
            {
                // Backslashes are turned into slashes because Path.GetFileName on Unix does not
                // split on backslash; the copy folder is named after the last part of the
                // navigation folder.
                string strCopy = Path.Combine(m_strSaved, Path.GetFileName(strFolder.Replace('\\', '/')));
                Directory.CreateDirectory(strCopy);
                // CreateDirectory does nothing when the folder exists, and creates it when this
                // machine has none yet.
                Directory.CreateDirectory(strFolder);
                foreach (string strFile in Directory.GetFiles(strFolder, "*.txt"))
                    File.Move(strFile, Path.Combine(strCopy, Path.GetFileName(strFile)));
            }
            File.WriteAllText(NavaidFile, Navaids);
            File.WriteAllText(AirportFile, Airports);
            s_groundStation.SetValue(MessageHub.Instance, null);
        }

        public void Dispose()
        {
            if (m_runningGroundStation != null)
                s_groundStation.SetValue(MessageHub.Instance, m_runningGroundStation);
            foreach (string strFolder in new[] { AppCommon.GetNavaidFolder(), AppCommon.GetAirportFolder() })
            {
                // Every .txt file left behind is removed, including the sample files and anything
                // the test wrote or linked.
                foreach (string strFile in Directory.GetFiles(strFolder, "*.txt"))
                    File.Delete(strFile);
                string strCopy = Path.Combine(m_strSaved, Path.GetFileName(strFolder.Replace('\\', '/')));
                // Only .txt files were moved away, so this puts back exactly the former files.
                foreach (string strFile in Directory.GetFiles(strCopy))
                    File.Move(strFile, Path.Combine(strFolder, Path.GetFileName(strFile)));
            }
            Directory.Delete(m_strSaved, true);
        }

        #region Helpers
        /// <summary>Answers every modal dialog: message boxes with Answer, other dialogs with Cancel.</summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// A WinForms timer ticks on the thread that created it, and a modal dialog's own
            /// message loop keeps dispatching those ticks while ShowDialog blocks.
            /// </summary>
            readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 50 };
            /// <summary>
            /// Used only for message boxes; any other modal form is closed with Cancel.
            /// </summary>
            public DialogResult Answer = DialogResult.OK;
            public readonly List<string> Seen = new List<string>();
            /// <summary>
            /// A posted close leaves the form open until its action runs, so this set keeps a later
            /// tick from recording or closing the same form twice.
            /// </summary>
            readonly HashSet<Form> m_aAnswered = new HashSet<Form>();

            public Dialogs()
            {
                // The tick only posts the close, so that a dialog opened while another closes (as the
                // print preview's error boxes under Mono) is still seen by the next tick.
                m_timer.Tick += (s, e) =>
                {
                    // The open forms are copied first, because forms opening or closing while the
                    // loop runs would change the collection being enumerated.
                    foreach (Form form in new ArrayList(Application.OpenForms))
                    {
                        if (!form.Modal || !m_aAnswered.Add(form))
                            continue;
                        // A form with the private msgbox_text field is taken for a message box,
                        // and its text is recorded; any other dialog is recorded by its type name.
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Seen.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                        form.BeginInvoke(new Action(() =>
                        {
                            // A preview is drawn once before it closes, as on the screen.
                            if (form is PrintPreviewDialog preview)
                                using (var page = new Bitmap(1, 1))
                                using (Graphics g = Graphics.FromImage(page))
                                    preview.PrintPreviewControl.GetType().GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(preview.PrintPreviewControl, new object[] { new PaintEventArgs(g, Rectangle.Empty) });
                            form.DialogResult = text != null ? Answer : DialogResult.Cancel;
                            form.Close();
                        }));
                    }
                };
                m_timer.Start();
            }

            public void Dispose() { m_timer.Dispose(); }
        }

        /// <summary>
        /// WinForms controls need an STA thread, so the form is created, shown and tested there,
        /// and any exception is carried back and rethrown on the xUnit thread.
        /// </summary>
        static void OnStaThread(Action<MapForm> test)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new MapForm())
                    {
                        form.Show();
                        // Lets the messages queued by Show be handled before the test looks at the
                        // map.
                        Application.DoEvents();
                        test(form);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception("On the UI thread: " + failure.Message, failure);
        }

        /// <summary>
        /// GetField with NonPublic on the runtime type finds private fields declared on that type,
        /// not ones declared only on a base class.
        /// </summary>
        static T Get<T>(object o, string strName)
        {
            return (T)o.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// With no arguments the handler gets a null sender and EventArgs.Empty, which fits the
        /// Click handlers; unwrapping the reflection exception lets asserts and messages surface as
        /// thrown.
        /// </summary>
        static void Click(MapForm form, string strHandler, params object[] args)
        {
            try
            {
                typeof(MapForm).GetMethod(strHandler, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        static GMapControl Map(MapForm form) { return Get<GMapControl>(form, "mapGMapControl"); }
        static object Selected(MapForm form) { return Get<PropertyGrid>(form, "propertyGrid").SelectedObject; }
        static int[] MarkerCounts(MapForm form) { return Map(form).Overlays.Select(o => o.Markers.Count).ToArray(); }
        static string[] Lines(string strFile) { return File.ReadAllLines(strFile).Select(l => l.Trim()).ToArray(); }

        /// <summary>
        /// Markers are matched by exact latitude, so the latitudes passed in must be ones written
        /// in the sample files; First throws when none matches.
        /// </summary>
        static void ClickMarker(MapForm form, int nOverlay, double dLat)
        {
            Click(form, "mapGMapControl_OnMarkerClick", Map(form).Overlays[nOverlay].Markers.First(m => m.Position.Lat == dLat), null);
        }
        #endregion

        [Fact]
        public void Map_opens_centred_on_the_data_with_all_markers_zooms_and_switches_provider()
        {
            OnStaThread(form =>
            {
                GMapControl map = Map(form);
                // The map opens at the mean of the six sample positions: three navaids, two
                // airports and the one runway.
                Assert.Equal((47.4647 + 47.2 + 47.3 + 47.46 + 47.1 + 47.458) / 6, map.Position.Lat, 9);
                Assert.Equal((8.5492 + 8.9 + 8.7 + 8.55 + 9.0 + 8.548) / 6, map.Position.Lng, 9);
                // Navaids, airports and runways, one overlay each in that order.
                Assert.Equal(new[] { 3, 2, 1 }, MarkerCounts(form));

                double dZoom = map.Zoom;
                Click(form, "buttonZoomPlus_Click");
                Assert.Equal(dZoom + 1, map.Zoom, 9);
                Click(form, "buttonZoomMinus_Click");
                Assert.Equal(dZoom, map.Zoom, 9);
                // The zoom buttons stay within 1 to 17: 16.5 + 1 gives 17 rather than 17.5, and
                // 1.8 - 1 gives 1 rather than 0.8.
                map.Zoom = 16.5;
                Click(form, "buttonZoomPlus_Click");
                Assert.Equal(17, map.Zoom);
                map.Zoom = 1.8;
                Click(form, "buttonZoomMinus_Click");
                Assert.Equal(1, map.Zoom);

                Click(form, "pictureBoxTopo_Click");
                Assert.Same(ArcGIS_World_Topo_MapProvider.Instance, map.MapProvider);
                Click(form, "pictureBoxAerialImage_Click");
                Assert.Same(BingSatelliteMapProvider.Instance, map.MapProvider);
                Assert.Equal(new[] { 3, 2, 1 }, MarkerCounts(form));

                // Files that cannot be read are reported one by one; the others are still read.
                foreach (string strBroken in new[] { "broken1.txt", "broken2.txt" })
                    Assert.Equal(0, symlink("/nonexistent", Path.Combine(AppCommon.GetNavaidFolder(), strBroken).Replace('\\', '/')));
                using (var dialogs = new Dialogs())
                {
                    // Loading again reports both broken files, and the unchanged counts show the
                    // readable samples are not added a second time.
                    Click(form, "GMapControl_Load", null, EventArgs.Empty);
                    Assert.Equal(2, dialogs.Seen.Count(m => m.StartsWith("Error in the following file when reading the stored navaids")));
                }
                Assert.Equal(new[] { 3, 2, 1 }, MarkerCounts(form));
            });
        }

        [DllImport("libc")]
        static extern int symlink(string strTarget, string strLink);

        [Fact]
        public void Added_navaid_airport_and_runway_are_saved_beside_the_old_records()
        {
            OnStaThread(form =>
            {
                // With a decimal comma the files keep their points; a navaid saved twice is one record.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // Cancel is clicked before any edit, and the later asserts show the map still
                // holds only the sample records at that point.
                Click(form, "buttonCancel_Click");
                Map(form).Position = new PointLatLng(46.9, 7.9);
                Click(form, "buttonAddNavaid_Click");
                var navaid = (PropertyGridNavAid)Selected(form);
                // The padded lower-case ID is stored as "NVX", and the frequency "113.9" as
                // "Freq=113.90", as the file asserts below show.
                navaid.ID = " nvx ";
                navaid.Freq = "113.9";
                Map(form).Position = new PointLatLng(47.0, 8.0);
                // Relocate moves the new navaid from 46.9/7.9 to the current map centre, 47.0/8.0.
                Click(form, "buttonRelocate_Click");
                Click(form, "buttonSave_Click");
                Click(form, "buttonAddAirport_Click");
                var airport = (PropertyGridAirport)Selected(form);
                airport.Code = " xxcc ";
                airport.Name = " Newtown ";
                Click(form, "buttonSave_Click");
                Click(form, "buttonAddRunway_Click");
                var runway = (PropertyGridRunway)Selected(form);
                runway.LinkedToAirport = "XXCC";
                runway.PrimaryID = "09";
                runway.PrimaryFreq = "108.5";
                Click(form, "buttonSave_Click");

                string[] aNavaids = Lines(NavaidFile);
                // A navaid added with no type given is written as Type=Undefined.
                Assert.Subset(new HashSet<string>(aNavaids), new HashSet<string> { "ID=TSA", "ID=TSB", "ID=FIXA", "ID=NVX", "Freq=113.90", "Type=Undefined" });
                string[] aAirports = Lines(AirportFile);
                Assert.Subset(new HashSet<string>(aAirports), new HashSet<string> { "CODE=XXAA", "Runway.0.Approach.ID=14", "CODE=XXBB", "CODE=XXCC", "NAME=Newtown", "Runway.0.Approach.Freq=108.50" });
                // One record was added to each overlay: navaid, airport and runway.
                Assert.Equal(new[] { 4, 3, 2 }, MarkerCounts(form));
                Assert.Subset(new HashSet<string>(aNavaids), new HashSet<string> { "Lat=47.4647", "Lat=47.000000000000000" });
                ClickMarker(form, 0, 47.0);
                Assert.Equal("NVX", ((PropertyGridNavAid)Selected(form)).ID);

                // A separate data object read from the files shows the new runway linked to XXCC
                // and four navaids: the three samples plus NVX.
                var reloaded = new PropertyGridNavigationData();
                reloaded.ImportNavigationDataFromFiles();
                Assert.Equal("09", reloaded.AllAirports.Single(a => a.Code == "XXCC").AllRunways.Single().PrimaryID);
                Assert.Equal(4, reloaded.AllNavAids.Count);
            });
        }

        [Fact]
        public void Incomplete_records_are_refused_with_their_message_and_nothing_is_written()
        {
            OnStaThread(form =>
            {
                // Both files are kept as text so the end of the test can show that not a byte
                // changed.
                string strNavaids = File.ReadAllText(NavaidFile), strAirports = File.ReadAllText(AirportFile);
                using (var dialogs = new Dialogs())
                {
                    Click(form, "buttonAddNavaid_Click");
                    ((PropertyGridNavAid)Selected(form)).ID = "  ";
                    Click(form, "buttonSave_Click");
                    Click(form, "buttonAddAirport_Click");
                    ((PropertyGridAirport)Selected(form)).Name = "Nowhere";
                    Click(form, "buttonSave_Click");
                    ((PropertyGridAirport)Selected(form)).Code = "XXDD";
                    ((PropertyGridAirport)Selected(form)).Name = "   ";
                    Click(form, "buttonSave_Click");
                    // A runway linked to no airport is the fourth refusal.
                    Click(form, "buttonAddRunway_Click");
                    Click(form, "buttonSave_Click");

                    // Seen keeps the order in which the boxes were opened, one per refused Save.
                    Assert.Equal(new[] { "ID is mandatory!", "Code is mandatory! Define a code before the airport can be saved!",
                        "Name is mandatory! Define a name before the airport can be saved!", "Runway needs to be assigned to an airport before it can be saved!" }, dialogs.Seen);
                }
                Assert.Equal(strNavaids, File.ReadAllText(NavaidFile));
                Assert.Equal(strAirports, File.ReadAllText(AirportFile));
                Assert.Equal(new[] { 3, 2, 1 }, MarkerCounts(form));
            });
        }

        [Fact]
        public void Clicked_marker_is_shown_relocated_deleted_and_cancel_reloads_the_files()
        {
            OnStaThread(form =>
            {
                ClickMarker(form, 0, 47.2);
                Assert.Equal("TSB", ((PropertyGridNavAid)Selected(form)).ID);
                Map(form).Position = new PointLatLng(47.25, 8.95);
                Click(form, "buttonRelocate_Click");
                // Relocate writes the new position to the file at once, with no Save click.
                Assert.Contains("Lat=47.250000000000000", Lines(NavaidFile));

                ClickMarker(form, 0, 47.3);
                // Yes confirms the delete question, and FIXA's marker leaves the navaid overlay.
                using (var dialogs = new Dialogs { Answer = DialogResult.Yes })
                {
                    Click(form, "buttonDelete_Click");
                    Assert.Equal(new[] { "Do you confirm that you want to delete the selected navigation-aid/airport/runway?" }, dialogs.Seen);
                }
                Assert.DoesNotContain("ID=FIXA", Lines(NavaidFile));
                Assert.Equal(new[] { 2, 2, 1 }, MarkerCounts(form));

                ClickMarker(form, 1, 47.46);
                ((PropertyGridAirport)Selected(form)).Name = "Unsaved";
                // Cancel reads the files again, so the unsaved name "Unsaved" is dropped and the
                // edit panel collapses.
                Click(form, "buttonCancel_Click");
                Assert.True(Get<SplitContainer>(form, "splitContainer").Panel2Collapsed);
                Assert.Equal("Testville", Get<PropertyGridNavigationData>(form, "m_editableNavigationData").AllAirports[0].Name);
            });
        }

        [Fact]
        public void Delete_refuses_a_new_record_keeps_a_declined_one_and_takes_an_airports_runways()
        {
            OnStaThread(form =>
            {
                string strNavaids = File.ReadAllText(NavaidFile);
                // With No, a record still unsaved gets a refusal, while TSA gets the confirmation
                // question, which is declined.
                using (var dialogs = new Dialogs { Answer = DialogResult.No })
                {
                    Click(form, "buttonAddNavaid_Click");
                    Click(form, "buttonDelete_Click");
                    ClickMarker(form, 0, 47.4647);
                    Click(form, "buttonDelete_Click");
                    Assert.StartsWith("The selected navigation-aid/airport/runway can't be deleted", dialogs.Seen[0]);
                    Assert.Equal(2, dialogs.Seen.Count);
                    Assert.Equal(strNavaids, File.ReadAllText(NavaidFile));

                    dialogs.Answer = DialogResult.Yes;
                    ClickMarker(form, 1, 47.46);
                    // Deleting XXAA also removes its runway, so no Runway lines remain and the
                    // runway overlay is empty.
                    Click(form, "buttonDelete_Click");
                }
                string[] aAirports = Lines(AirportFile);
                Assert.DoesNotContain("CODE=XXAA", aAirports);
                Assert.DoesNotContain(aAirports, l => l.StartsWith("Runway."));
                Assert.Equal(new[] { 3, 1, 0 }, MarkerCounts(form));
            });
        }

        [Fact]
        public void Duplicated_frequencies_lists_the_records_sharing_one()
        {
            OnStaThread(form =>
            {
                ClickMarker(form, 0, 47.2);
                ((PropertyGridNavAid)Selected(form)).Freq = "112.3";
                Click(form, "buttonSave_Click");
                using (var dialogs = new Dialogs())
                {
                    Click(form, "buttonShowDuplicatedFrequencies_Click");
                    Assert.Equal("The following data records have duplicated frequencies:\nNavaid=TSB; Freq=112.30\nAirport=XXAA; Freq=112.30", dialogs.Seen.Single());
                }
            });
        }

        [Fact]
        public void Print_previews_the_summary_page_by_page()
        {
            OnStaThread(form =>
            {
                // The controller is kept so the test can show the preview puts the document's own
                // controller back afterwards.
                PrintController controller = Get<PrintDocument>(form, "m_printDocument").PrintController;
                using (var dialogs = new Dialogs())
                {
                    Click(form, "buttonPrintNavigationData_Click");
                    Assert.Contains("PrintPreviewDialog", dialogs.Seen);
                }
                Assert.Same(controller, Get<PrintDocument>(form, "m_printDocument").PrintController);
                // Mono cannot render a preview without an installed printer, so the document's pages
                // are drawn here as the preview would draw them; a preview that could render has used
                // the summary up.
                string strSummary = Get<PropertyGridNavigationData>(form, "m_editableNavigationData").AllNavigationDataSummary;
                Assert.Contains("TSA/VORDME/113.10", strSummary);
                // After the preview, the text still to print is either the whole summary or
                // nothing, if the preview rendered every page.
                Assert.Contains(Get<string>(form, "m_strToPrint"), new[] { strSummary, "" });
                typeof(MapForm).GetField("m_strToPrint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, strSummary);
                using (var page = new Bitmap(850, 1100))
                using (Graphics g = Graphics.FromImage(page))
                {
                    // A margin box only 120 pixels tall holds few lines, so the summary spreads
                    // over several pages.
                    var args = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 120), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    Click(form, "printDocument_PrintPage", null, args);
                    string strRest = Get<string>(form, "m_strToPrint");
                    Assert.True(args.HasMorePages);
                    // Each page takes text from the front, leaving a shorter, non-empty tail of
                    // the summary.
                    Assert.True(strRest.Length > 0 && strSummary.EndsWith(strRest) && strRest.Length < strSummary.Length);
                    // Each page gets new event args, as a print job would, until the handler
                    // reports no more pages and nothing is left.
                    while (args.HasMorePages)
                        Click(form, "printDocument_PrintPage", null, args = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 120), new Rectangle(0, 0, 850, 1100), new PageSettings()));
                    Assert.Equal("", Get<string>(form, "m_strToPrint"));
                }
                // The next print job, as the preview window's print button starts, has the summary again.
                typeof(PrintDocument).GetMethod("OnBeginPrint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<PrintDocument>(form, "m_printDocument"), new object[] { new PrintEventArgs() });
                Assert.Equal(strSummary, Get<string>(form, "m_strToPrint"));
            });
        }

        [Fact]
        public void Push_and_save_send_the_navigation_data_to_the_ground_station()
        {
            MessageHub hub = MessageHub.Instance;
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // A real terminator on an ephemeral loopback port is installed, so what the editor
                // sends can be read from its dispatcher's pending reliable sub-messages.
                var groundStation = new ConnectionTerminatorToGroundStation(udp, null, hub, Get<List<SubMessage>>(hub, "m_aTxSubMsgStoredNavigationData"));
                s_groundStation.SetValue(hub, groundStation);
                try
                {
                    // True when any pending data transfer holds a record with this key and value.
                    Func<string, string, bool> sent = (strKey, strValue) => Get<List<SubMessage>>(groundStation.Dispatcher, "m_aPendingReliableSubMessages")
                        .SelectMany(s => s.ReliableSubMsg.SubMsgDataTransfer.Records).Any(kv => kv.Key == strKey && kv.Value == strValue);
                    OnStaThread(form =>
                    {
                        Click(form, "buttonRefreshNavaids_Click");
                        Assert.True(sent("ID", "TSA") && sent("CODE", "XXAA"));
                        ClickMarker(form, 0, 47.2);
                        ((PropertyGridNavAid)Selected(form)).Freq = "115";
                        Click(form, "buttonSave_Click");
                        // The frequency typed as "115" goes out formatted as "115.00".
                        Assert.True(sent("Freq", "115.00"));
                    });
                }
                finally
                {
                    // The field is cleared here; Dispose then restores the terminator found at
                    // construction.
                    s_groundStation.SetValue(hub, null);
                }
            }
        }

        [Fact]
        public void Live_position_moves_the_map_with_the_feed_sent_to_the_ground_station()
        {
            Relay.Start();
            using (UdpClient device = Relay.NewPeer())
            {
                // The device sends a feed at 46.5/7.5 through the relay before the form opens.
                Relay.Exchange(device, Relay.NewMessage(true, 0, Relay.Feed(46.5, 7.5)), 1);
                OnStaThread(form =>
                {
                    CheckBox live = Get<CheckBox>(form, "checkBoxLivePosition");
                    live.Checked = true;
                    // Waits up to 40 pumps of 100 ms for the live position to reach the map.
                    for (int i = 0; i < 40 && Map(form).Position.Lat != 46.5; i++)
                        ConfigureBTDeviceFormTests.Pump(100);
                    live.Checked = false;
                    Assert.Equal(7.5, Map(form).Position.Lng);
                    // With live position off, a second feed at 45/7 must leave the map at 46.5.
                    Relay.Exchange(device, Relay.NewMessage(true, 0, Relay.Feed(45, 7)), 2);
                    ConfigureBTDeviceFormTests.Pump(1500);
                    Assert.Equal(46.5, Map(form).Position.Lat);
                });
            }
        }

        [Fact]
        public void Grid_drop_downs_offer_the_airport_codes_and_only_unused_frequencies()
        {
            var data = new PropertyGridNavigationData();
            data.ImportNavigationDataFromFiles();
            Func<Type, string, List<string>> offered = (type, strProperty) =>
                TypeDescriptor.GetProperties(type)[strProperty].Converter.GetStandardValues().Cast<string>().ToList();

            // Runways offer the airport codes from the file, in file order.
            Assert.Equal(new[] { "XXAA", "XXBB" }, offered(typeof(PropertyGridRunway), "LinkedToAirport"));
            List<string> aFrequencies = offered(typeof(PropertyGridAirport), "Freq");
            Assert.Equal(offered(typeof(PropertyGridNavAid), "Freq"), aFrequencies);
            // Airports and navaids offer the same list, and 200 - 5 matches the five frequencies
            // in the sample files (113.10, 114.85, 112.30, 108.30, 108.35) being left out.
            Assert.Equal(200 - 5, aFrequencies.Count);
            Assert.DoesNotContain("113.10", aFrequencies);
            Assert.DoesNotContain("108.30", aFrequencies);
            Assert.Contains("113.20", aFrequencies);
            List<string> aILS = offered(typeof(PropertyGridRunway), "ReverseFreq");
            Assert.Equal(aILS, offered(typeof(PropertyGridRunway), "PrimaryFreq"));
            // The ILS lists leave out the two approach frequencies of the sample runway, 108.30
            // and 108.35.
            Assert.Equal(40 - 2, aILS.Count);
            Assert.DoesNotContain("108.35", aILS);
            Assert.Contains("108.10", aILS);
            Assert.All(data.AllAirports, a => Assert.Equal(ENavAidType.Airport, a.Type));
        }
    }
}
