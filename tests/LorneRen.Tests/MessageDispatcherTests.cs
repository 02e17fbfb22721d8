/*
 * Tests MessageDispatcher on its own, with no sockets: each test builds a dispatcher, enrolls
 * outgoing sub-messages or feeds it received messages, and checks what it hands back. Collect runs
 * one transmit cycle under a chosen running reference, and Received builds an incoming message
 * whose header acknowledges a chosen reference. Between them they cover when a reliable
 * sub-message counts as acknowledged, how sending is ordered and thinned out, and where each kind
 * of received sub-message is routed.
 */
using System.Collections.Generic;
using System.Linq;
using EarthConnectorPortableLib;
using LorneRen.Connection;
using Xunit;

namespace LorneRen.Tests
{
    public class MessageDispatcherTests
    {
        /// <summary>
        /// Runs one transmit cycle under the given running reference and returns the sub-messages
        /// the dispatcher put into a fresh Message, in the order it placed them.
        /// </summary>
        private static List<SubMessage> Collect(MessageDispatcher dispatcher, int nTxRunningRef)
        {
            Message txMsg = new Message();
            dispatcher.CollectCellularTxSubMessages(nTxRunningRef, ref txMsg);
            return txMsg.GetSubMessages();
        }

        /// <summary>
        /// Builds an incoming message whose header acknowledges nResponseToRunningReference and
        /// carries the given sub-messages in order.
        /// </summary>
        private static Message Received(int nResponseToRunningReference, params SubMessage[] aSubMessages)
        {
            Message rxMsg = new Message();
            rxMsg.GetHeader().SimpleSubMsg.SubMsgHeader.ResponseToRunningReference = nResponseToRunningReference;
            foreach (SubMessage subMsg in aSubMessages)
                rxMsg.AppendSubMessage(subMsg);
            return rxMsg;
        }

        [Fact]
        public void AReliableSubMessageStaysPendingUntilAHeaderAcknowledgesItsFirstReference()
        {
            MessageDispatcher dispatcher = new MessageDispatcher();
            SubMessage cmd = SubMessage.CreateNewCmdInstance(SubMessageCommand.Types.ECommand.CameraStop, 0);
            dispatcher.EnrollOutgoingSubMessage(cmd, false);

            Assert.Contains(cmd, Collect(dispatcher, 5));
            Assert.Contains(cmd, Collect(dispatcher, 6));
            // The command stays stamped with the reference it first went out under (5), not the
            // later 6.
            Assert.Equal(5, cmd.ReliableSubMsg.FirstSentRefID);
            // Acknowledging 4, which is older than the first send, leaves the command pending.
            dispatcher.HandleReceivedCellularMessage(Received(4));
            Assert.Equal(1, dispatcher.GetNumberOfPendingReliableSubmessages());
            // An acknowledgement of 5, the first reference, clears it, so cycle 7 sends nothing.
            dispatcher.HandleReceivedCellularMessage(Received(5));
            Assert.Equal(0, dispatcher.GetNumberOfPendingReliableSubmessages());
            Assert.Empty(Collect(dispatcher, 7));
        }

        [Fact]
        public void UnreliableSubMessagesGoOutOnceNewestPerTypeAndPrioGoesFirst()
        {
            MessageDispatcher dispatcher = new MessageDispatcher();
            SubMessage oldFeed = Relay.Feed(1, 1), newFeed = Relay.Feed(2, 2);
            SubMessage cmd = SubMessage.CreateNewCmdInstance(SubMessageCommand.Types.ECommand.CameraStop, 0);
            SubMessage prioCmd = SubMessage.CreateNewCmdInstance(SubMessageCommand.Types.ECommand.CameraMovieStart, 0);
            dispatcher.EnrollOutgoingSubMessage(oldFeed, false);
            dispatcher.EnrollOutgoingSubMessage(cmd, false);
            dispatcher.EnrollOutgoingSubMessage(newFeed, false);
            dispatcher.EnrollOutgoingSubMessageWithPrio(prioCmd);

            // The prio command comes first, then the ordinary command, then only the newest sensor
            // feed: newFeed replaces oldFeed.
            Assert.Equal(new[] { prioCmd, cmd, newFeed }, Collect(dispatcher, 1));
            // The feed has gone out once and is dropped, while both commands remain because no
            // header has acknowledged them.
            Assert.Equal(new[] { prioCmd, cmd }, Collect(dispatcher, 2));
        }

        [Fact]
        public void ReceivedSubMessagesGoToTheirHandlerOnceAndTheRestToTheMultiplexer()
        {
            MessageDispatcher dispatcher = new MessageDispatcher();
            List<SubMessage> aRelayed = new List<SubMessage>();
            List<string> aStoredPlans = new List<string>();
            int nChunks = 0;
            dispatcher.MultiplexRxSubMsgHandler += aRelayed.Add;
            // The file-transfer handler takes only chunk index 0 and returns false for any other
            // chunk.
            dispatcher.RxFileTransferReceived += chunk => { nChunks++; return chunk.ChunkIndex == 0; };
            dispatcher.FlightplansToStorageDataTransferReceived += (strFile, aRecords, bFirst) => { aStoredPlans.Add(strFile + ":" + aRecords.Count); return true; };

            SubMessage chunk0 = SubMessage.CreateNewInstance(ESubMsgType.FileTransfer);
            chunk0.ReliableSubMsg.UniqueId = 10;
            SubMessage chunk1 = SubMessage.CreateNewInstance(ESubMsgType.FileTransfer);
            chunk1.ReliableSubMsg.UniqueId = 11;
            chunk1.ReliableSubMsg.SubMsgFileTransfer.ChunkIndex = 1;
            SubMessage plan = SubMessage.CreateNewInstance(ESubMsgType.DatasetTransfer);
            plan.ReliableSubMsg.UniqueId = 12;
            plan.ReliableSubMsg.SubMsgDataTransfer.AddRecords(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("WP", "1") }, EDataTransferType.FlightplanToStorage);
            plan.ReliableSubMsg.SubMsgDataTransfer.FileName = "Plan";
            SubMessage navaids = SubMessage.CreateNewInstance(ESubMsgType.DatasetTransfer);
            navaids.ReliableSubMsg.SubMsgDataTransfer.DataTransferType = EDataTransferType.NavaidsFromStorage;
            SubMessage test = SubMessage.CreateNewInstance(ESubMsgType.TestContainer);

            // chunk1 is refused by its handler and goes to the multiplexer, as do the navaids
            // dataset and the test container, which no handler takes. The sensor feed does not
            // appear in aRelayed.
            dispatcher.HandleReceivedCellularMessage(Received(0, chunk0, chunk1, plan, navaids, test, Relay.Feed(47.5, 11.5)));
            // Clones keep their UniqueId, so the dispatcher sees them as duplicates and does not
            // hand them to a handler again.
            dispatcher.HandleReceivedCellularMessage(Received(0, chunk0.Clone(), plan.Clone()));

            // Two calls: chunk0 and chunk1 from the first message, with the repeated chunk0 not
            // counted.
            Assert.Equal(2, nChunks);
            Assert.Equal(new[] { "Plan:1" }, aStoredPlans);
            Assert.Equal(new[] { chunk1, navaids, test }, aRelayed);
            // The test container is stamped with a relay receive time on its way through.
            Assert.NotEqual(0, test.SimpleSubMsg.SubMsgTestContainer.RelayServerRxTS);
        }
    }
}
