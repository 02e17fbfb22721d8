using System;
using System.Collections.Generic;
using System.Linq;
using EarthConnectorPortableLib;

namespace LorneRen.Connection
{
    /// <summary>
    /// Queues the sub-messages that go out to one peer and hands on the ones that come in from it.
    /// Reliable sub-messages stay pending and go out with every reply until the peer acknowledges
    /// them; unreliable ones go out once, only the newest of each type. Both terminator threads and
    /// the multiplexer of the other side use one dispatcher, so the queues are only touched under
    /// its lock; the multiplexer handler is set, reset and called without it.
    /// </summary>
    public class MessageDispatcher
    {
        #region Member variables
        private readonly object m_syncLock = new object();
        /// <summary>
        /// Pending reliable sub-messages in sending order; the ones enrolled with priority stand in
        /// front.
        /// </summary>
        private List<SubMessage> m_aPendingReliableSubMessages = new List<SubMessage>();
        private int m_nPendingReliableWithPrio = 0;
        /// <summary>
        /// Unreliable sub-messages for the next reply, one per type.
        /// </summary>
        private List<SubMessage> m_aUnreliableSubMessages = new List<SubMessage>();
        /// <summary>
        /// UniqueIds of the reliable sub-messages received so far, so a repeated one is not handled
        /// twice.
        /// </summary>
        private HashSet<long> m_aReceivedUniqueIds = new HashSet<long>();
        private long m_nNextUniqueId = DateTime.Now.Ticks;
        private uint m_nOperatingState = 0;
        #endregion
        //-------------------------------------------
        #region Events
        /// <summary>
        /// Takes each received sub-message that no handler below consumed, to relay it to the other
        /// peer; a sensor feed is never relayed.
        /// </summary>
        public Action<SubMessage> MultiplexRxSubMsgHandler;
        public event Func<SubMessageFileTransfer, bool> RxFileTransferReceived;
        public event Action<SubMessageCommand> OutboundAutopilotCommandSending;
        public event Func<SubMessageDatasetTransferQuery, bool> DataTransferQueryReceived;
        public event Func<string, List<KeyValuePair<string, string>>, bool, bool> FlightplansToStorageDataTransferReceived;
        #endregion
        //-------------------------------------------
        #region Outgoing
        /// <summary>
        /// Queues a sub-message for the peer. A reliable one gets a UniqueId if it has none and
        /// stays pending until acknowledged; an unreliable one replaces a queued one of its type.
        /// With bWithPrio it goes in front of those enrolled without.
        /// </summary>
        public void EnrollOutgoingSubMessage(SubMessage txSubMsg, bool bWithPrio)
        {
            if (txSubMsg == null)
                return;
            lock (m_syncLock)
            {
                if (txSubMsg.ReliableSubMsg != null)
                {
                    // The same stored dataset may be enrolled again while it is still pending; it stays queued once.
                    if (m_aPendingReliableSubMessages.Contains(txSubMsg))
                        return;
                    if (txSubMsg.ReliableSubMsg.UniqueId == 0)
                        txSubMsg.ReliableSubMsg.UniqueId = ++m_nNextUniqueId;
                    txSubMsg.ReliableSubMsg.IsCurrentlyBeingSent = false;
                    if (bWithPrio)
                        m_aPendingReliableSubMessages.Insert(m_nPendingReliableWithPrio++, txSubMsg);
                    else
                        m_aPendingReliableSubMessages.Add(txSubMsg);
                }
                else
                {
                    m_aUnreliableSubMessages.RemoveAll(s => s.Type == txSubMsg.Type);
                    if (bWithPrio)
                        m_aUnreliableSubMessages.Insert(0, txSubMsg);
                    else
                        m_aUnreliableSubMessages.Add(txSubMsg);
                }
            }
        }

        public void EnrollOutgoingSubMessageWithPrio(SubMessage txSubMsg)
        {
            EnrollOutgoingSubMessage(txSubMsg, true);
        }

        /// <summary>
        /// Puts every pending reliable and every queued unreliable sub-message into the reply and
        /// sets its system state. A reliable one sent for the first time keeps nTxRunningRef as
        /// FirstSentRefID; an autopilot command then raises OutboundAutopilotCommandSending.
        /// </summary>
        public void CollectCellularTxSubMessages(int nTxRunningRef, ref Message txMsg)
        {
            List<SubMessageCommand> aAutopilotCommands = new List<SubMessageCommand>();
            lock (m_syncLock)
            {
                foreach (SubMessage txSubMsg in m_aPendingReliableSubMessages)
                {
                    ReliableSubMessage reliableSubMsg = txSubMsg.ReliableSubMsg;
                    if (!reliableSubMsg.IsCurrentlyBeingSent)
                    {
                        reliableSubMsg.IsCurrentlyBeingSent = true;
                        reliableSubMsg.FirstSentRefID = nTxRunningRef;
                        SubMessageCommand cmd = reliableSubMsg.SubMsgCmd;
                        if (cmd != null && cmd.Cmd >= SubMessageCommand.Types.ECommand.AutopilotCmdMin && cmd.Cmd <= SubMessageCommand.Types.ECommand.AutopilotCmdMax)
                            aAutopilotCommands.Add(cmd);
                    }
                    txMsg.AppendSubMessage(txSubMsg);
                }
                foreach (SubMessage txSubMsg in m_aUnreliableSubMessages)
                {
                    txMsg.AppendSubMessage(txSubMsg);
                }
                m_aUnreliableSubMessages.Clear();
                txMsg.GetHeader().SimpleSubMsg.SubMsgHeader.SystemState = m_nOperatingState;
            }
            foreach (SubMessageCommand cmd in aAutopilotCommands)
            {
                OutboundAutopilotCommandSending?.Invoke(cmd);
            }
        }

        public void RemovePendingReliableSubmessages(ESubMsgType eType)
        {
            lock (m_syncLock)
            {
                RemovePending(s => s.Type == eType);
            }
        }

        public void ClearTxReliableSubMessages()
        {
            lock (m_syncLock)
            {
                RemovePending(s => true);
            }
        }

        public int GetNumberOfPendingReliableSubmessages()
        {
            lock (m_syncLock)
            {
                return m_aPendingReliableSubMessages.Count;
            }
        }

        public void SetOperatingState(uint nOperatingState)
        {
            lock (m_syncLock)
            {
                m_nOperatingState = nOperatingState;
            }
        }

        public void ResetMultiplexer()
        {
            MultiplexRxSubMsgHandler = null;
        }
        #endregion
        //-------------------------------------------
        #region Incoming
        /// <summary>
        /// Drops the pending reliable sub-messages the peer's header acknowledges, then hands on
        /// each received sub-message: file chunks, dataset queries and flight plans to store go to
        /// their handlers, everything else no handler takes to the multiplexer, but a sensor feed,
        /// which the feed collector hands on. A reliable sub-message whose UniqueId came before is
        /// skipped.
        /// </summary>
        public void HandleReceivedCellularMessage(Message rxMsg)
        {
            List<SubMessage> aAcknowledged = new List<SubMessage>();
            SubMessageHeader rxHeader = rxMsg.GetHeader()?.SimpleSubMsg?.SubMsgHeader;
            lock (m_syncLock)
            {
                if (rxHeader != null)
                {
                    aAcknowledged = m_aPendingReliableSubMessages.Where(s => s.ReliableSubMsg.IsCurrentlyBeingSent && s.ReliableSubMsg.FirstSentRefID <= rxHeader.ResponseToRunningReference).ToList();
                    RemovePending(s => aAcknowledged.Contains(s));
                }
            }
            foreach (SubMessage subMsg in aAcknowledged)
            {
                subMsg.ReliableSubMsg.OnSendCompleted();
            }

            foreach (SubMessage rxSubMsg in rxMsg.GetSubMessages())
            {
                if (rxSubMsg == null)
                    continue;
                if (rxSubMsg.ReliableSubMsg != null && rxSubMsg.ReliableSubMsg.UniqueId != 0)
                {
                    lock (m_syncLock)
                    {
                        if (!m_aReceivedUniqueIds.Add(rxSubMsg.ReliableSubMsg.UniqueId))
                            continue;
                    }
                }
                bool bHandled = false;
                switch (rxSubMsg.Type)
                {
                    case ESubMsgType.SensorFeed:
                        // Not relayed: the ground station gets the feed that the feed collector gives.
                        bHandled = true;
                        break;
                    case ESubMsgType.TestContainer:
                        if (rxSubMsg.SimpleSubMsg?.SubMsgTestContainer != null)
                            rxSubMsg.SimpleSubMsg.SubMsgTestContainer.RelayServerRxTS = DateTime.Now.Ticks;
                        break;
                    case ESubMsgType.FileTransfer:
                        if (RxFileTransferReceived != null && rxSubMsg.ReliableSubMsg?.SubMsgFileTransfer != null)
                            bHandled = RxFileTransferReceived(rxSubMsg.ReliableSubMsg.SubMsgFileTransfer);
                        break;
                    case ESubMsgType.DatasetTransferFileBasedQuery:
                        if (DataTransferQueryReceived != null && rxSubMsg.ReliableSubMsg?.SubMsgDataTransferQuery != null)
                            bHandled = DataTransferQueryReceived(rxSubMsg.ReliableSubMsg.SubMsgDataTransferQuery);
                        break;
                    case ESubMsgType.DatasetTransfer:
                        SubMessageDatasetTransfer dataTransfer = rxSubMsg.ReliableSubMsg?.SubMsgDataTransfer;
                        if (FlightplansToStorageDataTransferReceived != null && dataTransfer != null && dataTransfer.DataTransferType == EDataTransferType.FlightplanToStorage)
                        {
                            List<KeyValuePair<string, string>> aRecords = dataTransfer.Records.Select(r => new KeyValuePair<string, string>(r.Key, r.Value)).ToList();
                            bHandled = FlightplansToStorageDataTransferReceived(dataTransfer.FileName, aRecords, dataTransfer.FirstInSeries);
                        }
                        break;
                }
                if (!bHandled)
                    MultiplexRxSubMsgHandler?.Invoke(rxSubMsg);
            }
        }
        #endregion
        //-------------------------------------------
        #region Methods
        /// <summary>
        /// Removes the matching pending reliable sub-messages; call it under the lock.
        /// </summary>
        private void RemovePending(Predicate<SubMessage> match)
        {
            for (int i = m_aPendingReliableSubMessages.Count - 1; i >= 0; i--)
            {
                if (match(m_aPendingReliableSubMessages[i]))
                {
                    m_aPendingReliableSubMessages.RemoveAt(i);
                    if (i < m_nPendingReliableWithPrio)
                        m_nPendingReliableWithPrio--;
                }
            }
        }
        #endregion
    }
}
