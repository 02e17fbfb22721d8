/*
 * Receives each ground-station message on a worker thread and hands it to the dispatcher. It then
 * pulls fresh outgoing sub-messages from the one registered collector for each kind and replies
 * with the running reference it received. Flight-plan uploads and dataset queries are served from
 * files under CommonApplicationData\BelriNor\Flightplans, and every file name is checked against
 * that folder first. BindWithRennorexsDevice cross-wires two dispatchers so that each side's
 * received sub-messages are enrolled as the other side's outgoing ones. A static wait event from
 * the base class links back-to-back ProcessMsg calls, so a newly arrived message releases a reply
 * that is still waiting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorneRen;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using BelriNorPortableLib;
using EarthConnectorPortableLib;
using LorneRen.Connection;

namespace LorneRen
{
    /// <summary>
    /// Relays between the ground station and the rennorexs side. Each received message triggers
    /// collection of the feed, wind, MAVLink status and autopilot state, followed by a reply that
    /// carries the received running reference.
    /// </summary>
    public class ConnectionTerminatorToGroundStation : ConnectionTerminator
    {
        /// <summary>
        /// Out parameters let one handler call return the feed sub-message, the system state to
        /// report and a source label for the GUI.
        /// </summary>
        public delegate void TxFeedCollector(out SubMessage txSubMsgFeed, out uint nSystemState, out string strOutFeedSource);
        public event TxFeedCollector CollectingTxFeed
        {
            // The handler field is cleared before adding, so only the most recent subscriber is
            // kept; subscribing a second handler replaces the first instead of chaining it.
            add { this.m_handlerCollectTxFeed = null; this.m_handlerCollectTxFeed += value; }
            remove { this.m_handlerCollectTxFeed -= value; }
        }
        public event Func<SubMessage> CollectingTxWind
        {
            // Same replace-on-add rule as CollectingTxFeed, so the collector invoked in ProcessMsg
            // is always the last one subscribed.
            add { this.m_handlerCollectTxWind = null; m_handlerCollectTxWind += value; }
            remove { this.m_handlerCollectTxWind -= value; }
        }

        public event Func<SubMessage> CollectingTxMAVLinkStatus
        {
            add { this.m_handlerCollectTxMAVLinkStatus = null; m_handlerCollectTxMAVLinkStatus += value; }
            remove { this.m_handlerCollectTxMAVLinkStatus -= value; }
        }

        public event Func<SubMessage> CollectingTxAPState
        {
            add { this.m_handlerCollectTxAPState = null; m_handlerCollectTxAPState += value; }
            remove { this.m_handlerCollectTxAPState -= value; }
        }

        /// <summary>
        /// Counts received messages for the x/o blink field and the count display; ResetConnection
        /// sets it back to zero.
        /// </summary>
        private long m_nGroundstationMsgIndication = 0;
        /// <summary>
        /// Last system state read from a generated feed record header, also pushed straight into
        /// the dispatcher.
        /// </summary>
        private uint m_nObtainedSystemState = 0;
        private TxFeedCollector m_handlerCollectTxFeed;
        private Func<SubMessage> m_handlerCollectTxWind;
        private Func<SubMessage> m_handlerCollectTxMAVLinkStatus;
        private Func<SubMessage> m_handlerCollectTxAPState;
        /// <summary>
        /// True while ProcessMsg is blocked on the auto-send wait. A ProcessMsg call for the next
        /// message reads it and signals the shared event so the pending reply goes out early.
        /// </summary>
        private bool m_bIsWaitingToSendMessage = false;

        /// <summary>
        /// With no handler registered, the outputs stay null, 0 and "", and ProcessMsg then skips
        /// enrolling a feed.
        /// </summary>
        void OnCollectingTxFeed(out SubMessage outTxSubMsgFeed, out uint outSystemState, out string strOutFeedSource)
        {
            SubMessage txSubMsgFeed = null;
            uint nSystemState = 0;
            string strFeedSource = "";
            m_handlerCollectTxFeed?.Invoke(out txSubMsgFeed, out nSystemState, out strFeedSource);
            outTxSubMsgFeed = txSubMsgFeed;
            outSystemState = nSystemState;
            strOutFeedSource = strFeedSource;
        }
        /// <summary>
        /// Returns null when no collector is registered; ProcessMsg treats null as nothing to send.
        /// </summary>
        SubMessage OnCollectingTxWind() { return m_handlerCollectTxWind?.Invoke(); }
        SubMessage OnCollectingTxMAVLinkStatus() { return m_handlerCollectTxMAVLinkStatus?.Invoke(); }
        SubMessage OnCollectingTxAPState() { return m_handlerCollectTxAPState?.Invoke(); }

        /// <summary>
        /// The constructor replaces this list with the caller's list, so both hold the same object.
        /// DispatchUpdatedNavigationData locks on it while enumerating, so concurrent changes to it
        /// need that same lock.
        /// </summary>
        List<SubMessage> m_aTxSubMsgStoredNavigationData = new List<SubMessage>();

        public ConnectionTerminatorToGroundStation(
            UdpClient serverUdpResponder,
            MainFrame mainFrame,
            MessageHub msgHub,
            List<SubMessage> aTxSubMsgNewNavigationData)
            : base(serverUdpResponder, mainFrame, msgHub)
        {
            m_aTxSubMsgStoredNavigationData = aTxSubMsgNewNavigationData;
            m_msgDispatcher.DataTransferQueryReceived += HandleDatasetTransferQuery;
            m_msgDispatcher.FlightplansToStorageDataTransferReceived += HandleFlightplanToStorageDatasetTransfer;
        }

        private bool HandleFlightplanToAutopilotDataTransferReceived(string strFile, List<KeyValuePair<string, string>> aRecords, bool bFirstInSeries)
        {
            return false;
        }

        public void BindWithRennorexsDevice(ConnectionTerminatorFromRennorexs rennorexsConnection)
        {
            // enroll messages to be relayed from the rennorex source
            rennorexsConnection.Dispatcher.ResetMultiplexer();
            // Sub-messages received from the rennorexs connection are enrolled, with priority, as
            // outgoing on this ground-station dispatcher.
            rennorexsConnection.Dispatcher.MultiplexRxSubMsgHandler += Dispatcher.EnrollOutgoingSubMessageWithPrio;
            // enroll messages to be relayed from the mobile station which is connected to this relay
            Dispatcher.ResetMultiplexer();
            // The reverse direction: sub-messages received from the ground station are enrolled as
            // outgoing on the rennorexs dispatcher.
            Dispatcher.MultiplexRxSubMsgHandler += rennorexsConnection.Dispatcher.EnrollOutgoingSubMessageWithPrio;
        }

        public override void ResetConnection()
        {
            base.ResetConnection();
            // Restarts the message counter so the blink field and the count display start fresh
            // after a reset.
            m_nGroundstationMsgIndication = 0;
        }

        public override void ProcessMsg(Object threadArg)
        {
            // Another thread is still waiting before its reply; signalling lets that reply leave
            // now instead of after the full wait.
            if(m_bIsWaitingToSendMessage)
            {
                ConnectionTerminator.m_autoSendWaitEvent.Set();
            }

            ConnectionTerminatorProcessingArguments tPA = (ConnectionTerminatorProcessingArguments)threadArg;

            EarthConnectorPortableLib.Message rxMsg = tPA.m_rxMsg;
            bool bHasEndPointChanged = false;

            // The GUI shows the external IP and port only when the endpoint could be extracted.
            if(ExtractRemoteEndPoint(tPA.m_remoteServerEndpoint, out bHasEndPointChanged))
            {
                if (m_mainFrame != null)
                {
                    ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxEXIP2, m_strExternalIP);
                    ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxEXP2, m_strExternalPort);
                }
            }
            try
            {
                // The dispatcher handles the received message first. The header's running
                // reference is then read so it can be echoed in the reply.
                m_msgDispatcher.HandleReceivedCellularMessage(rxMsg);

                SubMessageHeader msgHeader = rxMsg.GetHeader().SimpleSubMsg.SubMsgHeader;
                int nRunningRef = msgHeader.RunningReference;
                if (m_mainFrame != null)
                {
                    ++m_nGroundstationMsgIndication;
                    // Odd counts show "x" and even counts show "o": the first message shows x, the
                    // second o, so the field flips on every message.
                    if (m_nGroundstationMsgIndication % 2 != 0)
                    {
                        ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxMR2, "x");
                    }
                    else
                    {
                        ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxMR2, "o");
                    }
                    // Shows "received/pending reliable", e.g. "7/3" after seven messages with
                    // three reliable sub-messages still unconfirmed.
                    ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxMC2, m_nGroundstationMsgIndication.ToString() + "/" + Dispatcher.GetNumberOfPendingReliableSubmessages());
                }

                // trigger feed provisioning
                SubMessage txSubMsgFeed = null;
                uint nSystemState = 0;
                string strFeedSource = null;
                // The feed collector runs first, then wind, MAVLink status and autopilot state, so
                // they are enrolled in that order.
                OnCollectingTxFeed(out txSubMsgFeed, out nSystemState, out strFeedSource);

                if (txSubMsgFeed != null)
                {
                    m_msgDispatcher.EnrollOutgoingSubMessage(txSubMsgFeed, false);
                    // The operating state is updated only when a feed was collected; a null feed
                    // leaves the previous state in place.
                    m_msgDispatcher.SetOperatingState(nSystemState);
                    m_msgHub.UpdateGUIFromCollectedFeed(txSubMsgFeed, strFeedSource);
                }

                // trigger wind command provisioning
                SubMessage txSubMsgWindPrioQueue = OnCollectingTxWind();
                if (txSubMsgWindPrioQueue != null)
                {
                    m_msgDispatcher.EnrollOutgoingSubMessage(txSubMsgWindPrioQueue, false);
                }

                // trigger MAVLink status provisioning
                SubMessage txSubMsgMAVLinkStatusPrioQueue = OnCollectingTxMAVLinkStatus();
                if (txSubMsgMAVLinkStatusPrioQueue != null)
                {
                    m_msgDispatcher.EnrollOutgoingSubMessage(txSubMsgMAVLinkStatusPrioQueue, false);
                }

                // trigger AP status provisioning
                SubMessage txSubMsgAPStateQueue = OnCollectingTxAPState();
                if (txSubMsgAPStateQueue != null)
                {
                    m_msgDispatcher.EnrollOutgoingSubMessage(txSubMsgAPStateQueue, false);
                }

                // trigger auto-send only if there is no confirmation message on board
                // if auto-send is not possible, the groundstation will notice that the RN is not increased, so the queues won't be dropped,
                // it leads to repeated sending of the same queues on the board
                bool bAutoSend = true;
                foreach(SubMessage subMessage in rxMsg.GetSubMessages())
                {
                    // Null sub messages are skipped. Only a TestSuppressResponse command
                    // suppresses the reply.
                    if(subMessage != null && subMessage.Type == ESubMsgType.Command)
                    {
                        SubMessageCommand subMsgCmd = subMessage.ReliableSubMsg.SubMsgCmd;
                        if (subMsgCmd.Cmd == SubMessageCommand.Types.ECommand.TestSuppressResponse)
                        {
                            bAutoSend = false;
                            break;
                        }
                    }
                }

                if(bAutoSend)
                {
                    m_bIsWaitingToSendMessage = true;
                    // Waits up to 60 ms for more outgoing data, or until the next incoming message
                    // sets the event, then sends the reply carrying the received running
                    // reference.
                    ConnectionTerminator.m_autoSendWaitEvent.WaitOne(60);
                    m_bIsWaitingToSendMessage = false;
                    SendRespondingMessage(nRunningRef);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and no reply goes out for this message; the lambda builds
                // the log text only when the writer asks for it.
                CommonLogWriter.WriteLogEntry(false, () => { return "Error in ProcessMsg:\n" + ex.ToString(); });
            }
        }
        /// <summary>
        /// Stores a received flight plan as &lt;name&gt;.txt under
        /// CommonApplicationData\BelriNor\Flightplans. Returns false if the name resolves
        /// outside that folder.
        /// </summary>
        bool HandleFlightplanToStorageDatasetTransfer(string strFileName, List<KeyValuePair<string, string>> aRecords, bool bFirstInSeries)
        {
            string strFileExtension = ".txt";
            string strFlightplanFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BelriNor";
            strFlightplanFileName += "\\Flightplans\\";
            try
            {
                // Creation errors are ignored here; CreateDirectory does nothing when the folder
                // already exists.
                System.IO.Directory.CreateDirectory(strFlightplanFileName);
            }
            catch (Exception)
            {
            }
            string strFlightplanFolder = strFlightplanFileName;
            strFlightplanFileName = strFlightplanFileName + strFileName + strFileExtension;
            // The name comes from the remote side. For example "..\x" resolves to
            // BelriNor\x.txt, which is outside the folder and is rejected.
            if (!IsPathInsideFolder(strFlightplanFileName, strFlightplanFolder))
            {
                return false;
            }
            m_msgHub.StoreDatasetSubMessageToFile(strFlightplanFileName, aRecords);
            return true;
        }
        /// <summary>
        /// Resolves both paths to full form and adds a trailing separator to the folder, so a
        /// sibling such as "Flightplans2\a.txt" does not pass the prefix test. The comparison
        /// ignores case. Any exception, such as invalid path characters, returns false.
        /// </summary>
        private static bool IsPathInsideFolder(string strFilePath, string strFolder)
        {
            try
            {
                string strFullFolder = System.IO.Path.GetFullPath(strFolder);
                if (!strFullFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    strFullFolder += System.IO.Path.DirectorySeparatorChar;
                }
                string strFullPath = System.IO.Path.GetFullPath(strFilePath);
                return strFullPath.StartsWith(strFullFolder, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true only for a FlightplanFromStorage query whose file name stays inside the
        /// folder, or for a NavaidsFromStorage query; every other case returns false.
        /// </summary>
        bool HandleDatasetTransferQuery(SubMessageDatasetTransferQuery rxDataQuery)
        {
            bool bWasKnownQuerry = false;
            string strFlightDataFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BelriNor";
            EDataTransferType eDataTransferType = rxDataQuery.DataTransferType;
            switch (eDataTransferType)
            {
                case EDataTransferType.FlightplanFromStorage:
                    {
                        string strFlightplanFolder = strFlightDataFilename + "\\Flightplans\\";
                        // The queried name comes from the remote side and gets ".txt" appended;
                        // the containment check below rejects names that climb out of the folder.
                        strFlightDataFilename = strFlightplanFolder + rxDataQuery.QueriedFileName + ".txt";
                        if (!IsPathInsideFolder(strFlightDataFilename, strFlightplanFolder))
                        {
                            break;
                        }
                        SubMessage txSubMsgDataTransfer = SubMessage.CreateNewInstance(ESubMsgType.DatasetTransfer);
                        m_msgHub.FillDatasetSubMessageFromFile(EDataTransferType.FlightplanFromStorage, strFlightDataFilename,
                            txSubMsgDataTransfer.ReliableSubMsg.SubMsgDataTransfer);
                        m_msgDispatcher.EnrollOutgoingSubMessage(txSubMsgDataTransfer, false);
                        bWasKnownQuerry = true;
                        break;
                    }
                case EDataTransferType.NavaidsFromStorage:
                    {
                        // Pending reliable sub-messages are dropped first, then all stored
                        // navigation data is enrolled again, so the navaid set is resent from the
                        // start.
                        m_msgDispatcher.ClearTxReliableSubMessages();
                        DispatchUpdatedNavigationData();
                        bWasKnownQuerry = true;
                        break;
                    }
            }
            return bWasKnownQuerry;
        }
        /// <summary>
        /// Takes only the system state from the record's header and applies it to the dispatcher;
        /// the feed itself is not enrolled here.
        /// </summary>
        public void UpdadeTxFeedFromGeneratedFeed(FlightData.SingleFeederRecord feederRecord, string strFromSource)
        {
            m_nObtainedSystemState = feederRecord.m_header.SimpleSubMsg.SubMsgHeader.SystemState;
            m_msgDispatcher.SetOperatingState(m_nObtainedSystemState);
        }
        public void DispatchUpdatedNavigationData()
        {
            // The lock is held for the whole enumeration so the shared list cannot change midway.
            lock (m_aTxSubMsgStoredNavigationData)
            foreach (SubMessage subMessage in m_aTxSubMsgStoredNavigationData)
            {
                m_msgDispatcher.EnrollOutgoingSubMessage(subMessage, false);
            }
        }

    }
}
