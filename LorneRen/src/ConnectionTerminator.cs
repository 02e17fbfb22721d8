using EarthConnectorPortableLib;
using BelriNorPortableLib;
using System;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using System.Globalization;
using LorneRen.Connection;

namespace LorneRen
{
    /// <summary>
    /// Pairs a remote server endpoint with a received message, with both fields publicly writable.
    /// </summary>
    internal class ConnectionTerminatorProcessingArguments
    {
        public System.Net.IPEndPoint    m_remoteServerEndpoint;
        public Message                  m_rxMsg;
    }

    /// <summary>
    /// Subclasses supply ProcessMsg, and this base supplies the shared endpoint tracking and the
    /// response sending.
    /// </summary>
    public abstract class ConnectionTerminator
    {
        /// <summary>
        /// The single Object parameter matches the System.Threading.WaitCallback signature.
        /// </summary>
        public abstract void ProcessMsg(Object state);

        /// <summary>
        /// Standard return address as it was provided to this app
        /// </summary>
        protected IPEndPoint m_endPointServerRemote = new IPEndPoint(0, 0);

        public MessageDispatcher Dispatcher { get { return (m_msgDispatcher); } }
        public delegate void NewFeedHandler(FlightData.SingleFeederRecord feederRecord, string strFromSource);
        /// <summary>
        /// Supplied by the constructor and used for every outgoing send in SendRespondingMessage.
        /// </summary>
        protected UdpClient                 m_serverUdpResponder;
        protected MessageDispatcher         m_msgDispatcher = new MessageDispatcher();
        /// <summary>
        /// Starts at 0 and is incremented once per SendRespondingMessage call, after any retries,
        /// so a retried packet keeps the same reference.
        /// </summary>
        protected int                       m_nTxRunningReference;
        /// <summary>
        /// Static, so one event object is shared by all instances; it starts unsignaled.
        /// </summary>
        static public AutoResetEvent        m_autoSendWaitEvent = new AutoResetEvent(false);
        protected MainFrame                 m_mainFrame;
        /// <summary>
        /// Kept as strings for the change check in ExtractRemoteEndPoint; starting empty makes the
        /// first non-null endpoint count as a structural change.
        /// </summary>
        protected String                    m_strExternalIP = "";
        protected String                    m_strExternalPort = "";
        protected MessageHub                m_msgHub;

        public ConnectionTerminator(UdpClient serverUdpResponder, MainFrame mainFrame, MessageHub msgHub)
        {
            m_serverUdpResponder      = serverUdpResponder;
            m_mainFrame                 = mainFrame;
            // Only the thread running the constructor is switched to the invariant culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            m_msgHub                    = msgHub;
        }

        public void SetMainFrame(MainFrame mainFrame)
        {
            m_mainFrame = mainFrame;
        }

        /// <summary>
        /// Clears only the cached strings, not m_endPointServerRemote, so the next extraction
        /// reports a structural change but an endpoint change only if the endpoint really differs.
        /// </summary>
        public virtual void ResetConnection()
        {
            m_strExternalIP   = "";
            m_strExternalPort = "";
        }

        /// <summary>
        /// Recognize the external IP and port of the the remote Sensor
        /// </summary>
        /// <param name="remoteEndPoint"></param>
        /// <param name="bOutHasEndPointChanged">out: set true in case of other endpoint </param>
        /// <returns>
        /// True, in case of structural change
        /// </returns>
        protected bool ExtractRemoteEndPoint(IPEndPoint remoteEndPoint, out bool bOutHasEndPointChanged)
        {
            bool bHasStructureChanged = false;
            bOutHasEndPointChanged = false;
            try
            {
                // Extract assigned external port of the requesting external rennorex device
                if (remoteEndPoint != null)
                {
                    // This change check compares the stored and incoming endpoints, separately from
                    // the IP and port string check below.
                    if (!m_endPointServerRemote.Equals(remoteEndPoint))
                        bOutHasEndPointChanged = true;
                    // The incoming endpoint is stored even when it equals the old one.
                    m_endPointServerRemote = remoteEndPoint;
                    string strExternalIP = m_endPointServerRemote.Address.ToString();
                    string strExternalPort = m_endPointServerRemote.Port.ToString();

                    if (!m_strExternalIP.Equals(strExternalIP) || !m_strExternalPort.Equals(strExternalPort))
                    {
                        m_strExternalIP = strExternalIP;
                        m_strExternalPort = strExternalPort;

                        bHasStructureChanged = true;
                    }
                }
            }
            catch (Exception err)
            {
                // On any exception the error is logged and the flags are returned as set before
                // the failure.
                CommonLogWriter.WriteErrorLogEntry(false, () =>
                {
                    return err.ToString();
                }
                , "ConnectionTerminator:ExtractRemoteEndPoint");
            }
            return bHasStructureChanged;
        }

        public event NewFeedHandler UpdateObtainedFeedDataOnGUI;
        protected void OnUpdateObtainedFeedDataOnGUI(FlightData.SingleFeederRecord feederRecord, string strFromSource)
        {
            // The null-conditional call makes raising the event harmless when no handler is
            // subscribed.
            UpdateObtainedFeedDataOnGUI?.Invoke(feederRecord, strFromSource);
        }

        protected void SendRespondingMessage(int nResponseToRunningReference)
        {
            // Starting at 1 and decrementing first makes the loop run exactly once, unless the
            // oversized-packet path below sets the counter back to 1.
            int nRepeatCounter = 1;
            do
            {
                nRepeatCounter--;
                Message responseMsg = new Message();
                // Pending outgoing submessages are gathered under the current transmit reference
                // into the fresh message.
                m_msgDispatcher.CollectCellularTxSubMessages(m_nTxRunningReference, ref responseMsg);
                // At this point the set of all pending outgoing messages has been collected into the respond message which is going to be transmitted
                // Now update outgoing TX TS in test message if one is present
                SubMessage testMsg = responseMsg.GetFirstSubMessage(ESubMsgType.TestContainer);
                if (testMsg != null)
                {
                    SubMessageTestContainer testContainer = testMsg.SimpleSubMsg.SubMsgTestContainer;
                    testContainer.RelayServerTxTS = DateTime.Now.Ticks;
                    // Ticks are 100 ns units, so a difference of 25,000,000 ticks is 2.5 seconds,
                    // which the log shows as 00:02.500.
                    TimeSpan durationRelayServer = TimeSpan.FromTicks(testContainer.RelayServerTxTS - testContainer.RelayServerRxTS);
                    CommonLogWriter.WriteLogEntry(true, () =>
                    {
                        return "Tx Test Container/" + testContainer.RennorexsTxTS + "/" + testContainer.RelayServerTxTS + "/" + testContainer.RelayServerRxTS + "/" + durationRelayServer.ToString("mm\\:ss\\.fff") + "\n";
                    }
                    );
                }
                int nNumBytesTotalToSend;
                // The packet carries this side's running reference and the reference of the
                // message being answered.
                byte[] responseMsgBytes = responseMsg.SerializeToByteStream("00000000", m_nTxRunningReference, nResponseToRunningReference, 0, out nNumBytesTotalToSend);
                try
                {
                    m_serverUdpResponder.Send(responseMsgBytes, responseMsgBytes.Length, m_endPointServerRemote);
                }
                catch (SocketException e)
                {
                    // Only the message-size error leads to a retry; other socket errors end the
                    // loop without one, and non-socket exceptions propagate out of the method.
                    if (e.ErrorCode == (int)SocketError.MessageSize)
                    {
                        // Packet of electronic Maps (Thunderstorms or NAVAIDS) is too big
                        string strOutput = "";
                        // The listing covers only dataset transfers of the NAVAIDS-from-storage
                        // type.
                        foreach (SubMessage msg in responseMsg.GetSubMessages())
                        {
                            switch (msg.Type)
                            {
                                case ESubMsgType.DatasetTransfer:
                                    {
                                        SubMessageDatasetTransfer dataTransfer = msg.ReliableSubMsg.SubMsgDataTransfer;
                                        switch ((EDataTransferType)dataTransfer.DataTransferType)
                                        {
                                            case EDataTransferType.NavaidsFromStorage:
                                                strOutput += "  - Navaids from storage in this file:\n    " +
                                                    dataTransfer.FileName +
                                                    "\n    Rows: " + dataTransfer.Records.Count + "\n\n";
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                        // If no such transfer was found, nothing is removed and no retry happens.
                        if (strOutput.Length > 0)
                        {
                            String strWarningInfo =
                                "Communication with groundstation failed due to excessive packet size.\n\n" +
                                "The following information is suspected to be excessive in size:\n" +
                                strOutput +
                                "You might consider modifying those mentioned files, which are very long, in order to reduce the overall packet size.\n" +
                                "\nNone of the mentioned information has been communicated to the Groundstation. Before the suggested correction is not done the data will not be transmitted.\n";
                            LogView.AppendLog("Groundstation Connection Processing", strWarningInfo, true);
                                
                            // Reset list of electronic Maps (Thunderstorms or NAVAIDS), as this pending list contains information, which was too big to be transmitted to groundstation successfully
                            // Otherwise above error will repeat in the future!
                            m_msgDispatcher.RemovePendingReliableSubmessages(ESubMsgType.DatasetTransfer);
                                
                            // Retry sending without the removed data
                            nRepeatCounter = 1;
                        }
                    }
                }
            }
            while (nRepeatCounter > 0);
            // Advanced whether or not the send succeeded.
            m_nTxRunningReference++;
        }
    }
}
