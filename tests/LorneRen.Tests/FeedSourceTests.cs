/*
 * Drives the main window's capture, simulation and replay controls by clicking through reflection.
 * UDP clients from Relay act as the device and the ground station. Each test starts the window
 * with Relay.Start, trades messages through Relay.Exchange and reads what the ground station gets
 * with FeedToGroundStation. Replay tests load a CSV log into m_replayFlightData, and tests that
 * switch the feed source set it back to live in finally. The Collection attribute makes xUnit run
 * these tests one at a time with the rest of the Relay collection instead of in parallel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EarthConnectorPortableLib;
using LorneRen;
using LorneRen.Connection;
using Xunit;
using Message = EarthConnectorPortableLib.Message;

namespace LorneRen.Tests
{
    /// <summary>
    /// The main window's capture, feed source, simulation and replay controls, used as a person
    /// would, with the test acting as the device and the ground station.
    /// </summary>
    [Collection("Relay")]
    public class FeedSourceTests
    {
        internal static T Find<T>(Control parent, string strName) where T : Control
        {
            // Searches all nested controls by name; Single throws when the name matches none or
            // more than one control.
            return (T)parent.Controls.Find(strName, true).Single();
        }

        /// <summary>
        /// Raises the button's Click as a mouse click does; PerformClick needs a shown window.
        /// </summary>
        internal static void Click(Control parent, string strButton)
        {
            // OnClick is protected, hence the reflection; the Click handlers have run by the time
            // this returns.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(parent, strButton), new object[] { EventArgs.Empty });
        }

        internal static SubMessageSensorFeed FeedToGroundStation(UdpClient groundStation)
        {
            // Sends Relay.NewMessage(false, 0) and returns the reply's first SensorFeed payload,
            // or null when the reply carries no feed, which the stopped-replay test relies on.
            return Relay.Exchange(groundStation, Relay.NewMessage(false, 0)).GetFirstSubMessage(ESubMsgType.SensorFeed)?.SimpleSubMsg.SubMsgFeed;
        }

        private static SubMessage Command(SubMessageCommand.Types.ECommand eCommand, int nValue)
        {
            SubMessage cmd = SubMessage.CreateNewCmdInstance(eCommand, nValue);
            // UniqueId adds the value to the current ticks, so commands built at different moments
            // carry different ids.
            cmd.ReliableSubMsg.UniqueId = DateTime.Now.Ticks + nValue;
            return cmd;
        }

        private static void SelectFeedSource(MainFrame frame, string strRadioButton)
        {
            Find<RadioButton>(frame, strRadioButton).Checked = true;
        }

        /// <summary>
        /// A version-3 log of three records; an autopilot state is due from record 0 and another from
        /// record 2, the status text from record 1 and the wind from record 2.
        /// </summary>
        private static string WriteVersion3Log()
        {
            string strLog = Path.GetTempFileName();
            // The DATAFEED lines differ only in a field that grows by 2000000 per record, the
            // latitude and the last two wind fields. All numbers use a dot as the decimal
            // separator.
            Func<int, string, string, string> dataFeed = (i, strLat, strWind) => "DATAFEED;1;2020-01-01 00:00:00Z;" + (637134336000000000L + i * 2000000) + ";2020-01-01 00:00:00Z;0;7.5;"
                + strLat + ";500;90;20;21;1;2;90;2;5;10;0;0;0;3;0.5;3;11;15.6;27.7;18;235;478;" + strWind + ";1657;1657";
            File.WriteAllLines(strLog, new[]
            {
                "Flight ID: 1; LogVersion: 3",
                "APSTATE;0;1;LNAV;None;Alt;None;None;SpdHold; Dir=120; Alt=1500; Spd=25; VSpd=0; VFPA=0; CWpt=2",
                dataFeed(0, "46.1", "0;0"),
                "MAVLINK;1;Hello ground",
                dataFeed(1, "46.2", "0;0"),
                dataFeed(2, "46.3", "270;12"),
                "APSTATE;2;0;Hdg;None;Alt;None;None;SpdHold",
            });
            return strLog;
        }

        [Fact]
        public void CaptureRequestsReachTheDeviceAndItsReportsShowOnTheWindow()
        {
            MainFrame frame = Relay.Start();
            using (UdpClient device = Relay.NewPeer())
            {
                // The start command queued by the click reaches the device in the reply to its
                // next message.
                Click(frame, "buttonCaptureNormal");
                Message reply = Relay.Exchange(device, Relay.NewMessage(true, 0));
                Assert.Contains(reply.GetSubMessages(), s => s.ReliableSubMsg?.SubMsgCmd?.Cmd == SubMessageCommand.Types.ECommand.StartCaptureCraftGeometryNormal);
                // The report echoes the RunningReference of the reply that carried the start
                // command. The third argument grows by one with each later exchange of this
                // device: 2, 3, 4, 5.
                Relay.Exchange(device, Relay.NewMessage(true, 0, Command(SubMessageCommand.Types.ECommand.ReportCraftGeometryCapturing, 40)), 2, reply.GetHeader().SimpleSubMsg.SubMsgHeader.RunningReference);
                Assert.Equal("40%", frame.textBoxCaptNStatus.Text);
                // A Captured report shows "Done!" and a Failed report "Failed!", each in the
                // status box of its own capture kind.
                Relay.Exchange(device, Relay.NewMessage(true, 0, Command(SubMessageCommand.Types.ECommand.ReportCraftGeometryCaptured, 0)), 3);
                Assert.Equal("Done!", frame.textBoxCaptNStatus.Text);

                Click(frame, "buttonCapturePitchAxis");
                reply = Relay.Exchange(device, Relay.NewMessage(true, 0), 4);
                Assert.Contains(reply.GetSubMessages(), s => s.ReliableSubMsg?.SubMsgCmd?.Cmd == SubMessageCommand.Types.ECommand.StartCaptureCraftGeometryPitchAxis);
                Relay.Exchange(device, Relay.NewMessage(true, 0, Command(SubMessageCommand.Types.ECommand.ReportCraftGeometryFailed, 1)), 5, reply.GetHeader().SimpleSubMsg.SubMsgHeader.RunningReference);
                Assert.Equal("Failed!", frame.textBoxCaptPStatus.Text);
            }
        }

        [Fact]
        public void TheGroundStationReceivesTheSimulatedFlightTurningAndClimbingTowardTheTargets()
        {
            MainFrame frame = Relay.Start();
            using (UdpClient device = Relay.NewPeer())
            using (UdpClient groundStation = Relay.NewPeer())
            {
                try
                {
                    // The simulation starts where the device last was.
                    Relay.Exchange(device, Relay.NewMessage(true, 0, Relay.Feed(47.26, 11.34)));
                    SelectFeedSource(frame, "radioButtonFeedSimulation");
                    Find<NumericUpDown>(frame, "numericUpDownSimSpeed").Value = 50;
                    Find<NumericUpDown>(frame, "numericUpDownSimCourse").Value = 90;
                    Find<NumericUpDown>(frame, "numericUpDownSimAltitude").Value = 100;
                    // The simulation starts at speed 50, course 90 and altitude 100. Targets of
                    // track 120 and altitude 150 follow the start, so both feeds should catch a
                    // turn and a climb in progress.
                    Click(frame, "buttonSimStart");
                    Find<NumericUpDown>(frame, "numericUpDownTargetTrack").Value = 120;
                    Find<NumericUpDown>(frame, "numericUpDownTargetAlt").Value = 150;
                    Click(frame, "buttonSimSetTargets");
                    Thread.Sleep(1300);
                    SubMessageSensorFeed first = FeedToGroundStation(groundStation);
                    Thread.Sleep(1000);
                    SubMessageSensorFeed second = FeedToGroundStation(groundStation);

                    // About 1.3 s after the targets the position is still within 0.003° of the
                    // device's last feed. The course lies between 90 and 120 and rises toward 120
                    // between the two feeds. Altitude rises from above 100.
                    Assert.InRange(first.Lat, 47.257, 47.263);
                    Assert.InRange(first.Long, 11.337, 11.343);
                    Assert.True(second.Long > first.Long, "flies east");
                    Assert.Equal(first.Lat, second.Lat, 3);
                    Assert.Equal(50, second.GndSpeed);
                    Assert.InRange(first.TrueCourse, 91, 119.9);
                    Assert.True(second.TrueCourse > first.TrueCourse && second.TrueCourse <= 120, "turns toward 120");
                    Assert.True(second.Alt > first.Alt && first.Alt > 100, "climbs toward 150");
                }
                finally
                {
                    Click(frame, "buttonSimStop");
                    SelectFeedSource(frame, "radioButtonFeedLive");
                }
            }
        }

        [Fact]
        public void TheRelaysOwnFlightLogIsReplayedToTheGroundStationAtItsPace()
        {
            MainFrame frame = Relay.Start();
            using (UdpClient device = Relay.NewPeer())
            using (UdpClient groundStation = Relay.NewPeer())
            {
                // The device flies a locked phase of three records 400 ms apart; the relay logs it.
                DateTime phaseStart = new DateTime(2001, 1, 1).AddSeconds(DateTime.Now.Ticks % 100000000);
                // phaseStart above depends on the current ticks, so each run logs to a file of its
                // own.
                double[] aLat = { 46.1, 46.2, 46.3 };
                for (int i = 0; i <= aLat.Length; i++)
                {
                    // Four messages go out: three with 1u and latitudes 46.1 to 46.3, then one
                    // with 0u and latitude 0 after the three records of the phase.
                    Message msg = Relay.NewMessage(true, i < aLat.Length ? 1u : 0u, Relay.Feed(i < aLat.Length ? aLat[i] : 0, 7.5));
                    msg.GetHeader().SimpleSubMsg.SubMsgHeader.CurrentPhaseStartTime = phaseStart.Ticks;
                    Relay.Exchange(device, msg, 10 + i);
                    Thread.Sleep(400);
                }
                // The name is the phase start in the sortable "s" format with colons turned into
                // dashes, since colons are not allowed in Windows file names, followed by
                // ".BelriNor.csv".
                string strLog = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BelriNor\\" + phaseStart.ToString("s").Replace(":", "-") + ".BelriNor.csv";
                Assert.True(frame.m_replayFlightData.SetReplayFilePathAndName(strLog));
                try
                {
                    SelectFeedSource(frame, "radioButtonFeedReplay");
                    Click(frame, "buttonReplayPlay");
                    DateTime played = DateTime.Now;
                    List<double> aReceived = new List<double>();
                    bool bEnd;
                    // Polls until the replay state shows the end or 5 s pass. bEnd is read before
                    // the poll, so one more feed is taken after the end appears. A latitude is
                    // kept only when it differs from the last one kept, which leaves each record's
                    // value once.
                    do
                    {
                        bEnd = Find<TextBox>(frame, "textBoxReplayState").Text == "End of the log reached.";
                        double fLat = FeedToGroundStation(groundStation).Lat;
                        if (aReceived.LastOrDefault() != fLat)
                            aReceived.Add(fLat);
                    } while (!bEnd && DateTime.Now - played < TimeSpan.FromSeconds(5));

                    double fElapsedMs = (DateTime.Now - played).TotalMilliseconds;
                    frame.m_replayFlightData.TryGetRecord(0, out FlightData.SingleFeederRecord first);
                    frame.m_replayFlightData.TryGetRecord(2, out FlightData.SingleFeederRecord last);
                    Assert.Equal(aLat, aReceived);
                    // Playing must take from 50 ms less to 1 s more than the gap between the
                    // receive times of records 0 and 2, which is about 800 ms with the 400 ms
                    // sleeps.
                    Assert.InRange(fElapsedMs, (last.m_timeReceived - first.m_timeReceived).TotalMilliseconds - 50, (last.m_timeReceived - first.m_timeReceived).TotalMilliseconds + 1000);
                }
                finally
                {
                    Click(frame, "buttonReplayStop");
                    SelectFeedSource(frame, "radioButtonFeedLive");
                }
            }
        }
        [Fact]
        public void AVersion3LogsWindStatusTextAndAutopilotStateReachTheGroundStationWithTheirRecords()
        {
            MainFrame frame = Relay.Start();
            using (UdpClient groundStation = Relay.NewPeer())
            {
                // A culture with a decimal comma reads the log's numbers as well.
                CultureInfo culture = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.True(frame.m_replayFlightData.SetReplayFilePathAndName(WriteVersion3Log()));
                // Restored right after loading, before any assertion could fail and leave de-DE on
                // this thread.
                CultureInfo.CurrentCulture = culture;
                try
                {
                    SelectFeedSource(frame, "radioButtonFeedReplay");
                    // Compares byte 5 of each MAVLink sub-message's raw bytes with the given id.
                    // The ?. makes sub-messages without a MAVLink payload count as no match.
                    Func<Message, int, bool> carriesMAVLink = (reply, nMessageId) => reply.GetSubMessages().Any(s => s.ReliableSubMsg?.SubMsgMAVLinkMessage?.RawMsg[5] == nMessageId);
                    // reply0 comes before any step, so it carries record 0; each step forward
                    // moves one record, and the next exchange returns it.
                    Message reply0 = Relay.Exchange(groundStation, Relay.NewMessage(false, 0));
                    Click(frame, "buttonReplayStepForward");
                    Message reply1 = Relay.Exchange(groundStation, Relay.NewMessage(false, 0));
                    Click(frame, "buttonReplayStepForward");
                    Message reply2 = Relay.Exchange(groundStation, Relay.NewMessage(false, 0));

                    // Record 0 brings the first APSTATE line: on, LNAV and altitude target 1500.
                    // The MAVLINK text of record 1 arrives only with reply1. Id 168, checked for
                    // the wind, arrives only with record 2, whose APSTATE switches the autopilot
                    // off.
                    SubMessageAutopilotState apState = reply0.GetFirstSubMessage(ESubMsgType.AutopilotState).SimpleSubMsg.SubMsgAPState;
                    Assert.True(apState.IsOn);
                    Assert.Equal((int)BelriNorPortableLib.AutopilotDefinitions.ELateralModes.LNAV, apState.LateralMode);
                    Assert.Equal(1500, apState.AltitudeTarget);
                    Assert.False(carriesMAVLink(reply0, 253));
                    Assert.Contains(reply1.GetSubMessages(), s => s.ReliableSubMsg?.SubMsgMAVLinkMessage?.RawMsg.ToStringUtf8().Contains("Hello ground") == true);
                    Assert.False(carriesMAVLink(reply1, 168));
                    Assert.True(carriesMAVLink(reply2, 168), "wind with record 2");
                    Assert.Equal(46.3, reply2.GetFirstSubMessage(ESubMsgType.SensorFeed).SimpleSubMsg.SubMsgFeed.Lat);
                    Assert.False(reply2.GetFirstSubMessage(ESubMsgType.AutopilotState).SimpleSubMsg.SubMsgAPState.IsOn);
                    Relay.Exchange(groundStation, Relay.NewMessage(false, 0), 2, reply2.GetHeader().SimpleSubMsg.SubMsgHeader.RunningReference);

                    // Stepped back to the start, the first autopilot state is in effect again.
                    Click(frame, "buttonReplayStepBack");
                    Click(frame, "buttonReplayStepBack");
                    // Assert.True takes the bool? here, so a reply without an autopilot state
                    // gives null and fails.
                    Assert.True(Relay.Exchange(groundStation, Relay.NewMessage(false, 0), 3).GetFirstSubMessage(ESubMsgType.AutopilotState)?.SimpleSubMsg.SubMsgAPState.IsOn);
                }
                finally
                {
                    Click(frame, "buttonReplayStop");
                    SelectFeedSource(frame, "radioButtonFeedLive");
                }
            }
        }

        [Fact]
        public void StoppedOrNotYetLoadedTheReplaySendsNoFeedAndKeepsItsRecords()
        {
            // A ReplayFlightData that never loaded a file can still be stopped, and it then yields
            // no feed.
            ReplayFlightData notLoaded = new ReplayFlightData();
            notLoaded.StopReplayFeed();
            notLoaded.GetObtainedFeed(out SubMessage feed, out uint nSystemState, out string strSource);
            Assert.Null(feed);

            MainFrame frame = Relay.Start();
            using (UdpClient groundStation = Relay.NewPeer())
            {
                Assert.True(frame.m_replayFlightData.SetReplayFilePathAndName(WriteVersion3Log()));
                try
                {
                    SelectFeedSource(frame, "radioButtonFeedReplay");
                    Click(frame, "buttonReplayStepForward");
                    // After Stop the ground station gets no feed. A further step forward sends
                    // latitude 46.2 and shows "2 / 3", so the loaded records outlast the stop.
                    Click(frame, "buttonReplayStop");
                    Assert.Null(FeedToGroundStation(groundStation));
                    Click(frame, "buttonReplayStepForward");
                    Assert.Equal(46.2, FeedToGroundStation(groundStation).Lat);
                    Assert.Equal("2 / 3", Find<TextBox>(frame, "textBoxReplayPosition").Text);
                }
                finally
                {
                    Click(frame, "buttonReplayStop");
                    SelectFeedSource(frame, "radioButtonFeedLive");
                }
            }
        }
    }
}
