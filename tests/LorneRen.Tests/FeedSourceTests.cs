using System;
using System.Collections.Generic;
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
            return (T)parent.Controls.Find(strName, true).Single();
        }

        /// <summary>
        /// Raises the button's Click as a mouse click does; PerformClick needs a shown window.
        /// </summary>
        internal static void Click(Control parent, string strButton)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(parent, strButton), new object[] { EventArgs.Empty });
        }

        private static SubMessageSensorFeed FeedToGroundStation(UdpClient groundStation)
        {
            return Relay.Exchange(groundStation, Relay.NewMessage(false, 0)).GetFirstSubMessage(ESubMsgType.SensorFeed)?.SimpleSubMsg.SubMsgFeed;
        }

        private static SubMessage Command(SubMessageCommand.Types.ECommand eCommand, int nValue)
        {
            SubMessage cmd = SubMessage.CreateNewCmdInstance(eCommand, nValue);
            cmd.ReliableSubMsg.UniqueId = DateTime.Now.Ticks + nValue;
            return cmd;
        }

        private static void SelectFeedSource(MainFrame frame, string strRadioButton)
        {
            Find<RadioButton>(frame, strRadioButton).Checked = true;
        }

        [Fact]
        public void CaptureRequestsReachTheDeviceAndItsReportsShowOnTheWindow()
        {
            MainFrame frame = Relay.Start();
            using (UdpClient device = Relay.NewPeer())
            {
                Click(frame, "buttonCaptureNormal");
                Message reply = Relay.Exchange(device, Relay.NewMessage(true, 0));
                Assert.Contains(reply.GetSubMessages(), s => s.ReliableSubMsg?.SubMsgCmd?.Cmd == SubMessageCommand.Types.ECommand.StartCaptureCraftGeometryNormal);
                Relay.Exchange(device, Relay.NewMessage(true, 0, Command(SubMessageCommand.Types.ECommand.ReportCraftGeometryCapturing, 40)), 2, reply.GetHeader().SimpleSubMsg.SubMsgHeader.RunningReference);
                Assert.Equal("40%", frame.textBoxCaptNStatus.Text);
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
            using (UdpClient groundStation = Relay.NewPeer())
            {
                try
                {
                    SelectFeedSource(frame, "radioButtonFeedSimulation");
                    Find<NumericUpDown>(frame, "numericUpDownSimSpeed").Value = 50;
                    Find<NumericUpDown>(frame, "numericUpDownSimCourse").Value = 90;
                    Find<NumericUpDown>(frame, "numericUpDownSimAltitude").Value = 100;
                    Click(frame, "buttonSimStart");
                    Find<NumericUpDown>(frame, "numericUpDownTargetTrack").Value = 120;
                    Find<NumericUpDown>(frame, "numericUpDownTargetAlt").Value = 150;
                    Click(frame, "buttonSimSetTargets");
                    Thread.Sleep(1300);
                    SubMessageSensorFeed first = FeedToGroundStation(groundStation);
                    Thread.Sleep(1000);
                    SubMessageSensorFeed second = FeedToGroundStation(groundStation);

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
                double[] aLat = { 46.1, 46.2, 46.3 };
                for (int i = 0; i <= aLat.Length; i++)
                {
                    Message msg = Relay.NewMessage(true, i < aLat.Length ? 1u : 0u, Relay.Feed(i < aLat.Length ? aLat[i] : 0, 7.5));
                    msg.GetHeader().SimpleSubMsg.SubMsgHeader.CurrentPhaseStartTime = phaseStart.Ticks;
                    Relay.Exchange(device, msg, 10 + i);
                    Thread.Sleep(400);
                }
                string strLog = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BelriNor\\" + phaseStart.ToString("s").Replace(":", "-") + ".BelriNor.csv";
                Assert.True(frame.m_replayFlightData.SetReplayFilePathAndName(strLog));
                try
                {
                    SelectFeedSource(frame, "radioButtonFeedReplay");
                    Click(frame, "buttonReplayPlay");
                    DateTime played = DateTime.Now;
                    List<double> aReceived = new List<double>();
                    bool bEnd;
                    do
                    {
                        bEnd = Find<TextBox>(frame, "textBoxReplayState").Text == "End of the log reached.";
                        double fLat = FeedToGroundStation(groundStation).Lat;
                        if (aReceived.LastOrDefault() != fLat)
                            aReceived.Add(fLat);
                    } while (!bEnd && DateTime.Now - played < TimeSpan.FromSeconds(5));

                    Assert.Equal(aLat, aReceived);
                    Assert.InRange((DateTime.Now - played).TotalMilliseconds, 700, 2000);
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
