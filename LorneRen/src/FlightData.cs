/*
 * Keeps an ordered list of feeder records plus a current-record cursor. Lookups past the end of
 * the list return a fresh default record with false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelriNorPortableLib;

namespace LorneRen
{
    public class FlightData
    {
        /// <summary>
        /// One record pairs a header and a sensor-feed sub-message with the time it was received;
        /// new records stamp the feed's geolocation time at creation.
        /// </summary>
        public class SingleFeederRecord
        {
            public int m_nLine = 0;
            public SubMessage m_header = SubMessage.CreateNewInstance(ESubMsgType.Header);
            public SubMessage m_feed = SubMessage.CreateNewInstance(ESubMsgType.SensorFeed);
            public DateTime m_timeReceived = DateTime.Now;
            public SingleFeederRecord()
            {
                m_feed.SimpleSubMsg.SubMsgFeed.FlightControllerMode = 18;
                m_feed.SimpleSubMsg.SubMsgFeed.TimeStampGeoLocation = DateTime.Now.Ticks;
            }

        }
        protected int m_nCurrentRecord = 0;
        protected List<SingleFeederRecord> m_aFeederRecords = new List<SingleFeederRecord>();
        public FlightData()
        {

        }
        public Boolean TryGetCurrentRecord(out SingleFeederRecord outRecord)
        {
            return TryGetRecord(m_nCurrentRecord, out outRecord);
        }
        public Boolean TryGetRecord(int nPos, out SingleFeederRecord outRecord)
        {
            if (nPos < m_aFeederRecords.Count)
            {
                outRecord = m_aFeederRecords[nPos];
                return true;
            }
            else
            {
                // The caller always gets a usable record, even on a miss, so it can read it
                // without a null check.
                outRecord = new SingleFeederRecord();
                return false;
            }
        }

        public virtual int GetRecordCount() { return m_aFeederRecords.Count; }
        public int GetCurrentRecordIndex() { return m_nCurrentRecord; }
        public TimeSpan GetCurrentBlockTime()
        {
            // Elapsed time from the first record to the current one. For example, records received
            // at 10:00:00 and 10:00:05 with the cursor on index 1 give 5 s. Index 0 or an
            // out-of-range cursor gives zero.
            if (m_nCurrentRecord > 0 && m_nCurrentRecord < m_aFeederRecords.Count)
            {
                return TimeSpan.FromTicks(m_aFeederRecords[m_nCurrentRecord].m_timeReceived.Ticks - m_aFeederRecords[0].m_timeReceived.Ticks);
            }
            else
            {
                return TimeSpan.FromTicks(0);
            }
        }

    }
}
