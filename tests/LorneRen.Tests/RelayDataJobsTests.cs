/*
 * Runs the relay's data jobs end to end: each test starts the shared relay, opens UDP peers on
 * loopback and drives it with whole messages. Every exchange is followed by an acknowledgement, so
 * reliable replies do not carry over into later tests. The tests put real files into the data
 * folders under CommonApplicationData and delete them in finally blocks. Where stored navigation
 * data was changed, they push it again and drain that push. They cover storing and serving flight
 * plans, failed and out-of-folder queries, navigation pushes, chunked videos, phase logs,
 * test-container stamping and replies that are too large.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using EarthConnectorPortableLib;
using LorneRen.Connection;
using OfficeOpenXml;
using Xunit;

namespace LorneRen.Tests
{
    /// <summary>
    /// The relay's data jobs with both peers on loopback: flight plans, navigation data, videos,
    /// flight logs, test containers and oversize replies. Files go to the shared data folders under
    /// unique names and are removed again.
    /// </summary>
    [Collection("Relay")]
    public class RelayDataJobsTests
    {
        /// <summary>
        /// Root of the data folders the relay reads and writes; the subfolders below are joined to
        /// it.
        /// </summary>
        private static readonly string s_strBelriNor = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BelriNor");
        /// <summary>
        /// Seed for reliable sub-message ids, taken from the clock. It is incremented atomically,
        /// so each call to Reliable gets a new value.
        /// </summary>
        private static long s_nUniqueId = DateTime.Now.Ticks;

        /// <summary>
        /// Creates a reliable sub-message of the given type with a fresh UniqueId, so the relay
        /// does not discard it as a duplicate.
        /// </summary>
        private static SubMessage Reliable(ESubMsgType eType)
        {
            SubMessage subMsg = SubMessage.CreateNewInstance(eType);
            subMsg.ReliableSubMsg.UniqueId = Interlocked.Increment(ref s_nUniqueId);
            return subMsg;
        }

        /// <summary>
        /// Builds a reliable file-based query for one transfer type and file name. The name is
        /// given without an extension.
        /// </summary>
        private static SubMessage Query(EDataTransferType eType, string strFileName)
        {
            SubMessage query = Reliable(ESubMsgType.DatasetTransferFileBasedQuery);
            query.ReliableSubMsg.SubMsgDataTransferQuery.DataTransferType = eType;
            query.ReliableSubMsg.SubMsgDataTransferQuery.QueriedFileName = strFileName;
            return query;
        }

        /// <summary>
        /// Returns the first data-transfer sub-message in the reply whose FileName ends with
        /// strFileName, or null if there is none. The ?. skips sub-messages that have no reliable
        /// part.
        /// </summary>
        private static SubMessageDatasetTransfer Dataset(Message reply, string strFileName)
        {
            return reply.GetSubMessages().Select(s => s.ReliableSubMsg?.SubMsgDataTransfer)
                .FirstOrDefault(d => d != null && d.FileName.EndsWith(strFileName));
        }

        /// <summary>
        /// Sends the message and acknowledges everything the reply carries.
        /// </summary>
        private static Message ExchangeAndAck(UdpClient peer, bool bFromRennorexs, uint nSystemState, params SubMessage[] aSubMessages)
        {
            // The first exchange carries the payload under running reference 1. The second sends
            // reference 2 and acknowledges the reply's running reference, so the relay stops
            // repeating the reliable sub-messages it just sent.
            Message reply = Relay.Exchange(peer, Relay.NewMessage(bFromRennorexs, nSystemState, aSubMessages));
            Relay.Exchange(peer, Relay.NewMessage(bFromRennorexs, nSystemState), 2, reply.GetHeader().SimpleSubMsg.SubMsgHeader.RunningReference);
            return reply;
        }

        [Fact]
        public void AFlightPlanIsStoredAndServedBack()
        {
            Relay.Start();
            string strName = "plan-" + Guid.NewGuid().ToString("N");
            string strFile = Path.Combine(s_strBelriNor, "Flightplans", strName + ".txt");
            using (UdpClient groundStation = Relay.NewPeer())
            {
                try
                {
                    SubMessage plan = Reliable(ESubMsgType.DatasetTransfer);
                    plan.ReliableSubMsg.SubMsgDataTransfer.FileName = strName;
                    plan.ReliableSubMsg.SubMsgDataTransfer.AddRecords(new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("WPT.0.LAT", "47.25"),
                        new KeyValuePair<string, string>("WPT.0.LONG", "8.5"),
                    }, EDataTransferType.FlightplanToStorage);
                    ExchangeAndAck(groundStation, false, 0, plan);
                    // The plan is written as one key=value line per record, in the order the
                    // records were added.
                    Assert.Equal(new[] { "WPT.0.LAT=47.25", "WPT.0.LONG=8.5" }, File.ReadAllLines(strFile));

                    // The query names the plan without an extension, and the served dataset comes
                    // back named with .txt. The records come back in stored order.
                    SubMessageDatasetTransfer served = Dataset(ExchangeAndAck(groundStation, false, 0, Query(EDataTransferType.FlightplanFromStorage, strName)), strName + ".txt");
                    Assert.Equal(EDataTransferType.FlightplanFromStorage, served.DataTransferType);
                    Assert.Equal(new[] { "WPT.0.LAT", "WPT.0.LONG" }, served.Records.Select(r => r.Key));
                    Assert.Equal("8.5", served.Records[1].Value);
                }
                finally
                {
                    File.Delete(strFile);
                }
            }
        }

        [Fact]
        public void AQueryForAMissingFlightPlanIsAnsweredWithDataQueryFailed()
        {
            Relay.Start();
            string strName = "missing-" + Guid.NewGuid().ToString("N");
            using (UdpClient groundStation = Relay.NewPeer())
            {
                // A query for a file that does not exist still gets a dataset named after it,
                // typed DataQueryFailed and empty.
                SubMessageDatasetTransfer failed = Dataset(ExchangeAndAck(groundStation, false, 0, Query(EDataTransferType.FlightplanFromStorage, strName)), strName + ".txt");
                Assert.Equal(EDataTransferType.DataQueryFailed, failed.DataTransferType);
                Assert.Empty(failed.Records);
            }
        }

        [Fact]
        public void FlightPlanAndVideoNamesLeadingOutsideTheirFolderAreRefused()
        {
            Relay.Start();
            string strName = "escape-" + Guid.NewGuid().ToString("N");
            string strOutside = Path.Combine(s_strBelriNor, strName);
            using (UdpClient groundStation = Relay.NewPeer())
            using (UdpClient device = Relay.NewPeer())
            {
                try
                {
                    SubMessage plan = Reliable(ESubMsgType.DatasetTransfer);
                    // A name that climbs out of Flightplans with ..\ must not create a file in the
                    // folder above.
                    plan.ReliableSubMsg.SubMsgDataTransfer.FileName = "..\\" + strName;
                    plan.ReliableSubMsg.SubMsgDataTransfer.AddRecords(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("A", "1") }, EDataTransferType.FlightplanToStorage);
                    ExchangeAndAck(groundStation, false, 0, plan);
                    Assert.False(File.Exists(strOutside + ".txt"));

                    // The file is put there by hand, so an empty answer below cannot be put down
                    // to a missing file.
                    File.WriteAllText(strOutside + ".txt", "A=1\n");
                    Assert.Null(Dataset(ExchangeAndAck(groundStation, false, 0, Query(EDataTransferType.FlightplanFromStorage, "..\\" + strName)), strName + ".txt"));

                    SubMessage video = Reliable(ESubMsgType.FileTransfer);
                    video.ReliableSubMsg.SubMsgFileTransfer.FileName = "..\\" + strName;
                    video.ReliableSubMsg.SubMsgFileTransfer.FileLength = 3;
                    video.ReliableSubMsg.SubMsgFileTransfer.Chunk = Google.Protobuf.ByteString.CopyFrom(1, 2, 3);
                    // The video is sent from the device side (IsFromRennorexs true); with a ..\
                    // name no .wmv may appear outside Videos.
                    ExchangeAndAck(device, true, 0, video);
                    Assert.False(File.Exists(strOutside + ".wmv"));
                }
                finally
                {
                    File.Delete(strOutside + ".txt");
                    File.Delete(strOutside + ".wmv");
                }
            }
        }

        [Fact]
        public void NavigationDataIsServedOnQueryAndPushedAgainAfterAnUpdate()
        {
            Relay.Start();
            string strName = "-" + Guid.NewGuid().ToString("N") + ".txt";
            string strNavaids = Path.Combine(s_strBelriNor, "Navigation.Navaids", "navaids" + strName);
            string strAirports = Path.Combine(s_strBelriNor, "Navigation.Airports", "airports" + strName);
            using (UdpClient groundStation = Relay.NewPeer())
            {
                try
                {
                    // Writes one navaid and one airport file in the relay's text layout, each
                    // under a unique name.
                    File.WriteAllText(strNavaids, "//navaids\nFILEVERSION=1.0\nID=TSA\n  Type=VORDME\n  Freq=113.10\n  Lat=47.4647\n  Long=8.5492\n");
                    File.WriteAllText(strAirports, "//airports\nFILEVERSION=1.0\nCODE=XXBB\n  NAME=Otherton\n  ID=OTN\n  Freq=\n  Lat=47.1000\n  Long=9.0000\n");
                    // Reloads the stored data and queues a push. The next ground-station exchange
                    // receives the push without having asked for it.
                    MessageHub.Instance.UpdateAndPushStoredNavigationData();
                    Message pushed = ExchangeAndAck(groundStation, false, 0);
                    Assert.Equal(EDataTransferType.NavaidsFromStorage, Dataset(pushed, "navaids" + strName).DataTransferType);

                    // A query with an empty file name is answered with both the navaids and the
                    // airports files, each typed by its folder.
                    Message answered = ExchangeAndAck(groundStation, false, 0, Query(EDataTransferType.NavaidsFromStorage, ""));
                    SubMessageDatasetTransfer navaids = Dataset(answered, "navaids" + strName);
                    SubMessageDatasetTransfer airports = Dataset(answered, "airports" + strName);
                    Assert.Equal(EDataTransferType.NavaidsFromStorage, navaids.DataTransferType);
                    Assert.Equal("TSA", navaids.Records.First(r => r.Key == "ID").Value);
                    Assert.Equal(EDataTransferType.AirportsFromStorage, airports.DataTransferType);
                    Assert.Equal("Otherton", airports.Records.First(r => r.Key == "NAME").Value);
                }
                finally
                {
                    File.Delete(strNavaids);
                    File.Delete(strAirports);
                    // Pushes again after the files are removed, and acknowledges that push so it
                    // does not reach the next test.
                    MessageHub.Instance.UpdateAndPushStoredNavigationData();
                    ExchangeAndAck(groundStation, false, 0);
                }
            }
        }

        [Fact]
        public void AVideoIsWrittenOnceEveryChunkHasCome()
        {
            Relay.Start();
            string strName = "video-" + Guid.NewGuid().ToString("N");
            string strFile = Path.Combine(s_strBelriNor, "Videos", strName + ".wmv");
            // 2 full chunks plus 500 bytes makes 3 chunks. Values are i*7 cut to a byte, so any
            // misplaced chunk changes the file.
            byte[] aVideo = Enumerable.Range(0, 2 * SubMessageFileTransfer.DefaultChunkSize + 500).Select(i => (byte)(i * 7)).ToArray();
            Func<int, SubMessage> chunk = nIndex =>
            {
                SubMessage subMsg = Reliable(ESubMsgType.FileTransfer);
                SubMessageFileTransfer transfer = subMsg.ReliableSubMsg.SubMsgFileTransfer;
                transfer.FileTransferType = EFileTransferType.VideoToStorage;
                transfer.FileName = strName;
                transfer.FileLength = aVideo.Length;
                transfer.ChunkIndex = nIndex;
                int nOffset = nIndex * SubMessageFileTransfer.DefaultChunkSize;
                // Chunk 2 starts at 2*DefaultChunkSize, and Math.Min cuts it to the 500 bytes
                // left.
                transfer.Chunk = Google.Protobuf.ByteString.CopyFrom(aVideo, nOffset, Math.Min(SubMessageFileTransfer.DefaultChunkSize, aVideo.Length - nOffset));
                return subMsg;
            };
            using (UdpClient device = Relay.NewPeer())
            {
                try
                {
                    ExchangeAndAck(device, true, 0, chunk(0), chunk(1));
                    // Two of the three chunks have arrived, so nothing is written yet.
                    Assert.False(File.Exists(strFile));
                    ExchangeAndAck(device, true, 0, chunk(2));
                    // After the last chunk, the whole file matches byte for byte.
                    Assert.Equal(aVideo, File.ReadAllBytes(strFile));
                }
                finally
                {
                    File.Delete(strFile);
                }
            }
        }

        [Fact]
        public void ALockedPhaseIsLoggedToCsvAndWorkbook()
        {
            Relay.Start();
            // A random start after 1980 gives the CSV a name no other run is likely to use.
            DateTime phaseStart = new DateTime(1980, 1, 1).AddSeconds(new Random().Next());
            // The log name is the sortable form of the phase start, with colons made into dashes,
            // since colons are not allowed in Windows file names.
            string strCsv = Path.Combine(s_strBelriNor, phaseStart.ToString("s").Replace(":", "-") + ".BelriNor.csv");
            DateTime emptyPhaseStart = phaseStart.AddDays(-1);
            string strEmptyCsv = Path.Combine(s_strBelriNor, emptyPhaseStart.ToString("s").Replace(":", "-") + ".BelriNor.csv");
            // A craft without an airspeed sensor sends NaN there: that column gets no chart, the rest does.
            Func<float, SubMessage> feed = fAlt =>
            {
                SubMessage subMsg = Relay.Feed(47.25, 8.5);
                subMsg.SimpleSubMsg.SubMsgFeed.Alt = fAlt;
                subMsg.SimpleSubMsg.SubMsgFeed.Airspeed = float.NaN;
                subMsg.SimpleSubMsg.SubMsgFeed.PropulsionCurrent = 2.5f;
                subMsg.SimpleSubMsg.SubMsgFeed.PropulsionCommandedPowerArray.Add(new uint[] { 50, 60 });
                // Each feed's time is phase start plus its altitude in seconds: the feed at 500
                // lands 500 s in, the feed at 520 at 520 s.
                subMsg.SimpleSubMsg.SubMsgFeed.TimeStampGeoLocation = phaseStart.Ticks + (long)fAlt * TimeSpan.TicksPerSecond;
                return subMsg;
            };
            SubMessage apState = SubMessage.CreateNewInstance(ESubMsgType.AutopilotState);
            apState.SimpleSubMsg.SubMsgAPState.IsOn = true;
            SubMessage apCmd = SubMessage.CreateNewCmdInstance(SubMessageCommand.Types.ECommand.AutopilotCmdSetOperatingMode, 3);
            apCmd.ReliableSubMsg.UniqueId = Interlocked.Increment(ref s_nUniqueId);
            using (UdpClient device = Relay.NewPeer())
            using (UdpClient groundStation = Relay.NewPeer())
            {
                try
                {
                    DateTime currentPhaseStart = emptyPhaseStart;
                    // Sends a device message stamped with the current phase start under running
                    // reference 1, then acknowledges the reply under reference 2.
                    Func<uint, SubMessage[], Message> fromDevice = (nState, aSubMsgs) =>
                    {
                        Message msg = Relay.NewMessage(true, nState, aSubMsgs);
                        msg.GetHeader().SimpleSubMsg.SubMsgHeader.CurrentPhaseStartTime = currentPhaseStart.Ticks;
                        Message reply = Relay.Exchange(device, msg, 1, 0);
                        Relay.Exchange(device, Relay.NewMessage(true, nState), 2, reply.GetHeader().SimpleSubMsg.SubMsgHeader.RunningReference);
                        return reply;
                    };
                    // A phase without a single feed leaves the next phase its own log.
                    fromDevice(1, new SubMessage[0]);
                    // System state 0 ends the empty phase that state 1 opened.
                    fromDevice(0, new SubMessage[0]);
                    Thread.Sleep(500);
                    currentPhaseStart = phaseStart;
                    // State 1 opens the real phase with one feed and an autopilot state that is
                    // on.
                    fromDevice(1, new[] { feed(500), apState });
                    // A ground-station autopilot command in mid-phase, which should show up on the
                    // Autopilot Commands sheet.
                    ExchangeAndAck(groundStation, false, 0, apCmd);
                    fromDevice(1, new[] { feed(520) });
                    // State 0 closes the phase, which should lead to the CSV and its workbook.
                    fromDevice(0, new SubMessage[0]);

                    ExcelPackage workbook = null;
                    // Polls for up to 10 s until the workbook opens and has more than four sheets.
                    // Opening it while it is still being written throws, which counts as not
                    // ready.
                    Assert.True(SpinWait.SpinUntil(() =>
                    {
                        try { workbook = new ExcelPackage(new FileInfo(strCsv + ".xlsx")); return workbook.Workbook.Worksheets.Count > 4; }
                        catch (Exception) { return false; }
                    }, 10000));
                    using (workbook)
                    {
                        // Row 3 holds the second feed, whose altitude was 520.
                        Assert.Equal(520.0, workbook.Workbook.Worksheets["Flight Data"].Cells["I3"].Value);
                        Assert.Equal("2", workbook.Workbook.Worksheets["Flight Stats"].Cells["C2"].Text);
                        Assert.Equal("1", workbook.Workbook.Worksheets["Autopilot State"].Cells["B2"].Text);
                        Assert.Equal("AutopilotCmdSetOperatingMode", workbook.Workbook.Worksheets["Autopilot Commands"].Cells["B1"].Value);
                        // The altitude column has a chart, even though the airspeed column is all
                        // NaN.
                        Assert.NotNull(workbook.Workbook.Worksheets["Altitude Chart"]);
                    }
                    string[] aCsv = File.ReadAllLines(strCsv);
                    // The CSV opens with the flight ID, which is the phase start in ticks, and has
                    // four lines in all.
                    Assert.Equal("Flight ID: " + phaseStart.Ticks, aCsv[0]);
                    Assert.Equal(4, aCsv.Length);
                }
                finally
                {
                    File.Delete(strCsv);
                    File.Delete(strCsv + ".xlsx");
                    // The earlier empty phase's CSV name is deleted too.
                    File.Delete(strEmptyCsv);
                }
            }
        }

        [Fact]
        public void ATestContainerIsStampedOnArrivalAndInTheOtherPeersReply()
        {
            Relay.Start();
            long nSentTicks = DateTime.Now.Ticks;
            SubMessage container = SubMessage.CreateNewInstance(ESubMsgType.TestContainer);
            // Only the device's send time is set; the relay fills in its own times.
            container.SimpleSubMsg.SubMsgTestContainer.RennorexsTxTS = nSentTicks;
            using (UdpClient device = Relay.NewPeer())
            using (UdpClient groundStation = Relay.NewPeer())
            {
                ExchangeAndAck(device, true, 0, container);
                // The container sent by the device reaches the ground station in the reply to its
                // next exchange.
                SubMessageTestContainer relayed = ExchangeAndAck(groundStation, false, 0).GetFirstSubMessage(ESubMsgType.TestContainer).SimpleSubMsg.SubMsgTestContainer;
                Assert.Equal(nSentTicks, relayed.RennorexsTxTS);
                // The relay's receive time lies between the send and now, and its transmit time
                // lies between its receive time and now.
                Assert.InRange(relayed.RelayServerRxTS, nSentTicks, DateTime.Now.Ticks);
                Assert.InRange(relayed.RelayServerTxTS, relayed.RelayServerRxTS, DateTime.Now.Ticks);
            }
        }

        [Fact]
        public void AnOversizeReplyIsSentAgainWithoutTheNavaidsNamedInTheLog()
        {
            MainFrame frame = Relay.Start();
            string strName = "oversize-" + Guid.NewGuid().ToString("N") + ".txt";
            string strNavaids = Path.Combine(s_strBelriNor, "Navigation.Navaids", strName);
            using (UdpClient groundStation = Relay.NewPeer())
            {
                try
                {
                    // 6000 navaid entries make a push too large for one reply.
                    File.WriteAllLines(strNavaids, Enumerable.Range(0, 6000).Select(i => "ID=N" + i.ToString("0000")));
                    MessageHub.Instance.UpdateAndPushStoredNavigationData();
                    File.Delete(strNavaids);
                    // The relay sends the reply again without that dataset and names the file in
                    // its log box.
                    Message reply = ExchangeAndAck(groundStation, false, 0);
                    Assert.Null(Dataset(reply, strName));
                    Assert.Contains(strName, frame.textBoxLog.Text);
                }
                finally
                {
                    File.Delete(strNavaids);
                    // Reloads without the large file and drains the resulting push, so later tests
                    // start clean.
                    MessageHub.Instance.UpdateAndPushStoredNavigationData();
                    ExchangeAndAck(groundStation, false, 0);
                }
            }
        }
    }
}
