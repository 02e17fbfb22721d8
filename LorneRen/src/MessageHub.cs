using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BelriNorPortableLib;
using EarthConnectorPortableLib;

namespace LorneRen.Connection
{
    /// <summary>
    /// The relay: one UDP client on the relay port, shared by the terminator of the Rennorexs
    /// device and the one of the ground station. Each datagram is handed to the terminator its
    /// header names, on the thread pool, so that both sides run concurrently.
    /// </summary>
    public class MessageHub
    {
        #region Constants
        /// <summary>
        /// The UDP port the relay listens on, for both peers.
        /// </summary>
        public const int RelayServerPort = 50005;
        #endregion
        //-------------------------------------------
        #region Member variables
        private static readonly MessageHub m_instance = new MessageHub();
        private MainFrame m_mainFrame = null;
        private UdpClient m_udpClient = null;
        private ConnectionTerminatorFromRennorexs m_terminatorFromRennorexs = null;
        private ConnectionTerminatorToGroundStation m_terminatorToGroundStation = null;
        /// <summary>
        /// The stored navigation data as DatasetTransfer sub-messages. The ground station terminator
        /// keeps this list, so it is only changed, never replaced.
        /// </summary>
        private List<SubMessage> m_aTxSubMsgStoredNavigationData = new List<SubMessage>();
        #endregion
        //-------------------------------------------
        #region Properties
        public static MessageHub Instance { get { return m_instance; } }
        public ConnectionTerminatorFromRennorexs TerminatorFromRennorexs { get { return m_terminatorFromRennorexs; } }
        public ConnectionTerminatorToGroundStation TerminatorToGroundStation { get { return m_terminatorToGroundStation; } }
        #endregion
        //-------------------------------------------
        #region Constructors
        /// <summary>
        /// Runs before Main, so it creates no control and does nothing that can throw.
        /// </summary>
        private MessageHub()
        {
        }
        #endregion
        //-------------------------------------------
        #region Methods
        public void SetMainFrame(MainFrame mainFrame)
        {
            m_mainFrame = mainFrame;
            LogView.SetMainFrame(mainFrame);
            m_terminatorFromRennorexs?.SetMainFrame(mainFrame);
            m_terminatorToGroundStation?.SetMainFrame(mainFrame);
        }

        /// <summary>
        /// The relay loop. It binds the relay port, creates and joins both terminators, loads the
        /// stored navigation data, then hands every datagram on. A malformed datagram or a failing
        /// terminator is logged and the loop goes on.
        /// </summary>
        public void Run()
        {
            try
            {
                m_udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, RelayServerPort));
                m_terminatorFromRennorexs = new ConnectionTerminatorFromRennorexs(m_udpClient, m_mainFrame, this);
                m_terminatorToGroundStation = new ConnectionTerminatorToGroundStation(m_udpClient, m_mainFrame, this, m_aTxSubMsgStoredNavigationData);
                m_terminatorToGroundStation.BindWithRennorexsDevice(m_terminatorFromRennorexs);
                m_terminatorToGroundStation.CollectingTxFeed += m_terminatorFromRennorexs.GetObtainedFeed;
                MapForm.CollectingTxFeed += m_terminatorFromRennorexs.GetObtainedFeed;
                if (m_mainFrame != null)
                    m_terminatorFromRennorexs.UpdateObtainedFeedDataOnGUI += m_mainFrame.OnUpdateObtainedFeedDataOnGUI;
                UpdateAndPushStoredNavigationData();
            }
            catch (Exception ex)
            {
                LogView.AppendLog("Relay Server", "The relay could not start on UDP port " + RelayServerPort + ":\n" + ex.Message, true);
                return;
            }

            while (true)
            {
                try
                {
                    IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
                    byte[] aRxBytes = m_udpClient.Receive(ref remoteEndPoint);
                    Message rxMsg = new Message();
                    rxMsg.DeserializeFromByteStream(aRxBytes, aRxBytes.Length);
                    SubMessageHeader rxHeader = rxMsg.GetHeader().SimpleSubMsg?.SubMsgHeader;
                    if (rxHeader == null)
                        throw new InvalidDataException("The message has no header.");

                    ConnectionTerminator terminator = rxHeader.IsFromRennorexs ? (ConnectionTerminator)m_terminatorFromRennorexs : m_terminatorToGroundStation;
                    ConnectionTerminatorProcessingArguments args = new ConnectionTerminatorProcessingArguments
                    {
                        m_remoteServerEndpoint = remoteEndPoint,
                        m_rxMsg = rxMsg,
                    };
                    ThreadPool.QueueUserWorkItem(state =>
                    {
                        try
                        {
                            terminator.ProcessMsg(state);
                        }
                        catch (Exception ex)
                        {
                            CommonLogWriter.WriteErrorLogEntry(false, () => "Processing a message failed:\n" + ex.ToString(), "MessageHub");
                        }
                    }, args);
                }
                catch (Exception ex)
                {
                    CommonLogWriter.WriteErrorLogEntry(false, () => "Datagram dropped:\n" + ex.ToString(), "MessageHub");
                }
            }
        }

        /// <summary>
        /// Shows the feed sent to the ground station and its source on the main window.
        /// </summary>
        public void UpdateGUIFromCollectedFeed(SubMessage txSubMsgFeed, string strFeedSource)
        {
            SubMessageSensorFeed feed = txSubMsgFeed?.SimpleSubMsg?.SubMsgFeed;
            if (m_mainFrame == null || feed == null)
                return;
            ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxTxFeed, MainFrame.FormatFeed(feed));
            ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxTxFeedSource, strFeedSource);
        }

        /// <summary>
        /// Writes the records as key=value lines, as AppCommon.ExtractDataPairsFromFile reads them.
        /// </summary>
        public void StoreDatasetSubMessageToFile(string strFile, List<KeyValuePair<string, string>> aRecords)
        {
            List<string> aLines = new List<string>();
            foreach (KeyValuePair<string, string> record in aRecords)
            {
                aLines.Add(record.Key + "=" + record.Value);
            }
            File.WriteAllLines(strFile, aLines);
        }

        /// <summary>
        /// Fills the dataset with the file's records; a file that cannot be read makes it a
        /// DataQueryFailed.
        /// </summary>
        public void FillDatasetSubMessageFromFile(EDataTransferType eDataTransferType, string strFile, SubMessageDatasetTransfer txDataTransfer, bool bFirstInSeries = true)
        {
            txDataTransfer.AddRecords(AppCommon.ExtractDataPairsFromFile(strFile), eDataTransferType);
            txDataTransfer.FileName = strFile;
            txDataTransfer.FirstInSeries = bFirstInSeries;
        }

        /// <summary>
        /// Reads the navaid and airport files again, one DatasetTransfer each, and sends them to the
        /// ground station.
        /// </summary>
        public void UpdateAndPushStoredNavigationData()
        {
            lock (m_aTxSubMsgStoredNavigationData)
            {
                m_aTxSubMsgStoredNavigationData.Clear();
                AddStoredNavigationData(AppCommon.GetNavaidFiles(), EDataTransferType.NavaidsFromStorage);
                AddStoredNavigationData(AppCommon.GetAirportFiles(), EDataTransferType.AirportsFromStorage);
            }
            m_terminatorToGroundStation?.DispatchUpdatedNavigationData();
        }

        private void AddStoredNavigationData(string[] aFiles, EDataTransferType eDataTransferType)
        {
            for (int i = 0; i < aFiles.Length; i++)
            {
                SubMessage txSubMsg = SubMessage.CreateNewInstance(ESubMsgType.DatasetTransfer);
                FillDatasetSubMessageFromFile(eDataTransferType, aFiles[i], txSubMsg.ReliableSubMsg.SubMsgDataTransfer, i == 0);
                m_aTxSubMsgStoredNavigationData.Add(txSubMsg);
            }
        }
        #endregion
    }
}
