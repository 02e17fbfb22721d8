/*
 * Checks the relay's core handling with loopback peers: relaying a device's feed to the ground
 * station and showing both peers in the hidden main window, repeating a ground-station command
 * until the device acknowledges it, and surviving a malformed datagram. It also checks that an
 * error log entry lands in the Logs folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BelriNorPortableLib;
using EarthConnectorPortableLib;
using LorneRen;
using LorneRen.Connection;
using Xunit;

namespace LorneRen.Tests
{
    [Collection("Relay")]
    public class RelayTests
    {
        [Fact]
        public void BothPeersGetRepliesAndTheGroundStationGetsTheDevicesFeed()
        {
            MainFrame frame = Relay.Start();
            using (UdpClient device = Relay.NewPeer())
            using (UdpClient groundStation = Relay.NewPeer())
            {
                // The device side is marked IsFromRennorexs and sends a feed; the ground station's
                // next reply carries it.
                Message deviceReply = Relay.Exchange(device, Relay.NewMessage(true, 0, Relay.Feed(47.25, 8.5)));
                Message gsReply = Relay.Exchange(groundStation, Relay.NewMessage(false, 0));

                Assert.NotNull(deviceReply.GetHeader().SimpleSubMsg.SubMsgHeader);
                Assert.Equal(47.25, gsReply.GetFirstSubMessage(ESubMsgType.SensorFeed).SimpleSubMsg.SubMsgFeed.Lat);
                // The main window shows the loopback address and each peer's local port in its own
                // field.
                Assert.Equal("127.0.0.1", frame.textBoxEXIP1.Text);
                Assert.Equal(((IPEndPoint)device.Client.LocalEndPoint).Port.ToString(), frame.textBoxEXP1.Text);
                Assert.Equal(((IPEndPoint)groundStation.Client.LocalEndPoint).Port.ToString(), frame.textBoxEXP2.Text);
                Assert.Contains(frame.textBoxMR1.Text, new[] { "x", "o" });
                Assert.Contains(frame.textBoxMR2.Text, new[] { "x", "o" });
                Assert.Matches(@"^\d+/\d+$", frame.textBoxMC1.Text);
                Assert.Matches(@"^\d+/\d+$", frame.textBoxMC2.Text);
            }
        }

        [Fact]
        public void AGroundStationCommandIsSentToTheDeviceUntilAcknowledged()
        {
            Relay.Start();
            using (UdpClient device = Relay.NewPeer())
            using (UdpClient groundStation = Relay.NewPeer())
            {
                SubMessage cmd = SubMessage.CreateNewCmdInstance(SubMessageCommand.Types.ECommand.CameraMovieStart, 4711);
                cmd.ReliableSubMsg.UniqueId = DateTime.Now.Ticks;
                Relay.Exchange(groundStation, Relay.NewMessage(false, 0, cmd));

                Func<Message, bool> carriesCommand = reply => reply.GetSubMessages().Any(s => s.ReliableSubMsg?.SubMsgCmd?.Int32Value == 4711);
                // The first device exchange already carries the command queued by the ground
                // station.
                Message first = Relay.Exchange(device, Relay.NewMessage(true, 0), 1, 0);
                int nFirstRef = first.GetHeader().SimpleSubMsg.SubMsgHeader.RunningReference;
                Assert.True(carriesCommand(first));
                // Acknowledging a reference older than the first send leaves the command pending,
                // so it is sent again.
                Message repeated = Relay.Exchange(device, Relay.NewMessage(true, 0), 2, nFirstRef - 1);
                Assert.True(carriesCommand(repeated));
                // Acknowledges the repeated reply's reference, after which the command no longer
                // appears in the next reply.
                Relay.Exchange(device, Relay.NewMessage(true, 0), 3, repeated.GetHeader().SimpleSubMsg.SubMsgHeader.RunningReference);
                Assert.False(carriesCommand(Relay.Exchange(device, Relay.NewMessage(true, 0), 4, nFirstRef + 2)));
            }
        }

        [Fact]
        public void AMalformedDatagramIsDroppedAndTheRelayGoesOn()
        {
            Relay.Start();
            using (UdpClient device = Relay.NewPeer())
            {
                // Three bytes that are not a valid message; the next normal exchange must still
                // get a reply with a header.
                device.Send(new byte[] { 0xFF, 0x7F, 1 }, 3, new IPEndPoint(IPAddress.Loopback, MessageHub.RelayServerPort));
                Assert.NotNull(Relay.Exchange(device, Relay.NewMessage(true, 0)).GetHeader());
            }
        }

        [Fact]
        public void AnErrorLogEntryIsStoredInTheLogsFolder()
        {
            string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BelriNor\\Logs";
            LogWriter.Initialize();
            // Routes common log entries to LogWriter for this test only, and unhooks again in
            // finally.
            CommonLogWriter.WriteLogEntryHandlerWithChannel += LogWriter.WriteLogEntryWithChannel;
            try
            {
                string strText = "Test error " + Guid.NewGuid();
                CommonLogWriter.WriteErrorLogEntry(false, () => strText, "RelayTests");
                // At least one .MainLog.log.etl file in the Logs folder contains the unique text.
                Assert.Contains(Directory.GetFiles(strFolder, "*.MainLog.log.etl"), f => File.ReadAllText(f).Contains(strText));
            }
            finally
            {
                CommonLogWriter.WriteLogEntryHandlerWithChannel -= LogWriter.WriteLogEntryWithChannel;
            }
        }
    }
}
