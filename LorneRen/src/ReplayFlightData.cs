/*
 * Replays a recorded flight log as a timed feed. SetReplayFilePathAndName parses the text file
 * into a list of feeder records, plus wind, status-text and autopilot-state lists that are keyed
 * by feeder record index. StartReplayFeed ties recorded time to the wall clock, and a one-shot
 * timer then advances the shared cursor m_nCurrentRecord, publishing each record through
 * NewReplayDataReady. Consumers poll GetObtainedFeed and the other GetObtained methods, each of
 * which compares its own list cursor with that shared cursor. The timer's Elapsed handler runs on
 * a thread-pool thread, so subscribers can be called off the UI thread.
 */
using BelriNorPortableLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Timers;
using MavLinkNet;
using BelriNorPortableLib.AutopilotDefinitions;
using SharpDX.DirectInput;
using System.Threading;
using System.Device.Location;
using GMap.NET;

namespace LorneRen
{
  /// <summary>
  /// The record list m_aFeederRecords, the cursor m_nCurrentRecord and TryGetCurrentRecord are
  /// inherited from FlightData; this class fills the list and moves the cursor.
  /// </summary>
  public class ReplayFlightData : FlightData
  {
    /// <summary>
    /// True in every state except Running, which is the same test StartReplayFeed uses to decide
    /// between starting and pausing.
    /// </summary>
    public bool IsPausedOrStopped
    {
      get
      {
        return m_eState == EState.Paused || m_eState == EState.Stopped;
      }
    }

    public enum EState
    {
      Stopped,
      Paused,
      Running
    }
    /// <summary>
    /// Only StartReplayFeed sets Running; the timer handler checks this field before each step.
    /// </summary>
    EState m_eState = EState.Stopped;

    public enum EEvent
    {
      None,
      EndReached
    };
    public delegate void NewDataReadyHandler(FlightData.SingleFeederRecord feederRecord, EEvent eEvent);
    /// <summary>
    /// The empty delegate lets NewReplayDataReady be raised without a null check, even when nothing
    /// has subscribed.
    /// </summary>
    public event NewDataReadyHandler NewReplayDataReady = delegate (FlightData.SingleFeederRecord feederRecord, ReplayFlightData.EEvent eEvent) { };

    /// <summary>
    /// A one-shot event flag: it is set before a publish and cleared right after the next event, so
    /// only one notification carries it.
    /// </summary>
    EEvent m_eEventToBeNotified = EEvent.None;

    String m_strReplayFilePathAndName;

    // Extracted basic replay data
    SubMessageSensorFeed m_extractedReplayFeed = new SubMessageSensorFeed();
    /// <summary>
    /// Recorded ticks of the record at the cursor when playback last started; they are subtracted
    /// from later records' ticks to get offsets into the recording.
    /// </summary>
    Int64 m_nRecordTicksAtStart;
    /// <summary>
    /// Wall-clock ticks taken at the same moment, so DateTime.Now minus this value is elapsed
    /// playback time, comparable with the recorded offsets.
    /// </summary>
    Int64 m_nNowTicksAtStart;

    // Return value until it is recorded again
    System.Timers.Timer m_timerReplayFeed;
    /// <summary>
    /// The last record published by NotifyAndTransmitNewFeederRecord; a null feed means nothing has
    /// been published since construction or StopReplayFeed.
    /// </summary>
    FlightData.SingleFeederRecord m_currentFeedRecord = new FlightData.SingleFeederRecord { m_feed = null };

    // Special handling for wind
    Int16 m_nLastWindSpeed = 0;
    /// <summary>
    /// Wind of the previous data line during parsing; a wind record is added only when direction or
    /// speed differs from it.
    /// </summary>
    Int16 m_nLastWindDirection = 0;
    /// <summary>
    /// Index is taken from the growing record count, so entries never decrease in Index, and the
    /// forward-only scan in GetObtainedWind relies on that.
    /// </summary>
    List<WindRecord> m_aWindRecords = new List<WindRecord>();

    // Progress special stack
    Int32 m_nCurrentWindRecord = 0;

    // Special handling for MAVLink status messages
    List<MavlinkMessageRecord> m_aMavlinkStatusMessages = new List<MavlinkMessageRecord>();

    // Progress special stack
    Int32 m_nCurrentMAVLinkStatusRecord = 0;

    // Special handling for autopilot state messages
    List<APStateMessageRecord> m_aAPStateMessages = new List<APStateMessageRecord>();

    // Progress special stack
    Int32 m_nCurrentAPStateRecord = 0;


    public ReplayFlightData()
    {
      m_timerReplayFeed = new System.Timers.Timer();
      m_timerReplayFeed.Elapsed += new ElapsedEventHandler(OnReplayNextFeedRecord);
      // The handler never calls Start; with AutoReset false, setting Interval in SetTimerIntervall
      // after a tick raises Elapsed once more after that interval, which is how uneven record
      // spacing is followed.
      m_timerReplayFeed.AutoReset = false;
    }

    /// <summary>
    /// Loads the whole file and rebuilds all record lists. Returns false and shows the failing line
    /// if any value does not parse. Cursors are rewound and the first record is published only when
    /// the file had feed records.
    /// </summary>
    public Boolean SetReplayFilePathAndName(String strReplayFilePathAndName)
    {
      bool bRet = true;

      m_strReplayFilePathAndName = strReplayFilePathAndName;
      // A 1-based count of every line read, skipped ones included; it is declared outside the try
      // so the catch can report it.
      int nLineIndex = 0;

      try
      {
        // Clearing prevents a reload from appending. If a later line fails, the lists keep what
        // was read before it and the cursors are not rewound.
        m_aFeederRecords.Clear();
        m_aWindRecords.Clear();
        m_aMavlinkStatusMessages.Clear();
        m_aAPStateMessages.Clear();
        // A new file's first wind is compared with no wind, not with the last file's.
        m_nLastWindSpeed = 0;
        m_nLastWindDirection = 0;

        Int64 timeReceivedOfFirstFeed = -1, timeReceivedOfLastFeed = -1;

        String[] astrLines = File.ReadAllLines(m_strReplayFilePathAndName);
        String[] astrActValues = new String[0];

        // Check log version
        int nLogVersion = 1;
        // Version 1 is the default, version 2 applies when the second line is this column header,
        // and version 3 applies when the first line ends with the marker; the version 3 check runs
        // last, so it wins.
        if(astrLines.Length > 1 && astrLines[1].StartsWith(
          "State;CurrentTime;CurrentTimeTick;CapturedTimeTS;CapturedTimeTick;Longitude;Latitude;Altitude;Track;GndSpeed;Airspeed;"))
        {
          nLogVersion = 2;
        }
        if(astrLines.Length > 0 && astrLines[0].EndsWith("LogVersion: 3"))
        {
          nLogVersion = 3;
        }

        foreach(String strActLine in astrLines)
        {
          nLineIndex++;

          // Lines of 30 characters or fewer are never feed data; the MAVLINK and APSTATE checks
          // further down sit outside this test and apply to lines of any length.
          if(strActLine.Length > 30)
          {
            // && binds tighter than ||, so this reads as (below version 3 and starting with a
            // digit) or (version 3 and starting with the DATAFEED tag).
            if(nLogVersion < 3 && System.Char.IsDigit(strActLine[0]) || nLogVersion > 2 && strActLine.StartsWith("DATAFEED;"))
            {
              // Version 3 lines carry the tag in field 0, so every column index moves one place to
              // the right.
              int nLogVersion3Shift = 0;
              if(nLogVersion > 2)
              {
                nLogVersion3Shift = 1;
              }

              // Seen as a bug fix: QlikView messed up the log file, so we compensate for it here
              String strModifiedLine = strActLine.Replace(",", ".").Replace("n. def.", "NaN");

              // Every comma has become a dot before splitting, so no field may use a comma for
              // anything else, and numbers are read in the invariant culture.
              String[] astrValues = strModifiedLine.Split(new char[] { ';' });

              // Playback pacing uses the field at index 2 after the shift, which the version 2
              // header calls CurrentTimeTick; the geolocation timestamp read below comes from
              // index 4 instead.
              Int64 nTicksOfCapture = System.Convert.ToInt64(astrValues[2 + nLogVersion3Shift]);

              timeReceivedOfLastFeed = nTicksOfCapture;
              if(timeReceivedOfFirstFeed == -1)
              {
                timeReceivedOfFirstFeed = nTicksOfCapture;
              }

              SingleFeederRecord singleFeederRecord = new SingleFeederRecord();
              singleFeederRecord.m_nLine = nLineIndex;
              singleFeederRecord.m_header = SubMessage.CreateNewInstance(ESubMsgType.Header);
              singleFeederRecord.m_feed = SubMessage.CreateNewInstance(ESubMsgType.SensorFeed);

              // DateTime throws for ticks outside its range, which ends the load through the catch
              // and reports this line.
              singleFeederRecord.m_timeReceived = new DateTime(nTicksOfCapture);

              int nActIndex = nLogVersion3Shift;
              singleFeederRecord.m_header.SimpleSubMsg.SubMsgHeader.SystemState = System.Convert.ToUInt16(astrValues[nActIndex++]);

              // Skips fields 1 to 3, whose pacing value was already read above. Without a shift,
              // the state is at 0, the timestamp at 4, longitude at 5, latitude at 6, altitude at
              // 7, track at 8 and speed at 9.
              nActIndex += 3;
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.TimeStampGeoLocation = System.Convert.ToInt64(astrValues[nActIndex++]);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.Long = System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.Lat = System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.Alt = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.TrueCourse = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);

              // GndSpeed or Airspeed ...
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.GndSpeed = singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.Airspeed = 
                (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);

              // Version 1 has a single speed column, stored as both ground speed and airspeed;
              // from version 2 on, the next column overwrites Airspeed, e.g. ground speed at 9,
              // airspeed at 10 and pitch at 11.
              if(nLogVersion > 1)
              {
                // ... depending on what is available
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.Airspeed = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              }

              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.Pitch = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.Bank = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.CompassMagnetic = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.AccuracyH = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.AccuracyV = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
              singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.CompassAccuracy = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);

              // Extended columns are read only when the line has more fields than the fixed set; a
              // missing field inside this block throws and fails the whole load.
              if(astrValues.Length > nActIndex)
              {
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.LongSourceDiscrepancy = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.LatSourceDiscrepancy = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.AltSourceDiscrepancy = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
                // The data source is always set to 2, and the log's column at this position is
                // skipped on the next line.
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.PrimaryDataSource = 2;
                ++nActIndex;

                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.VerticalSpeed = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
                // Convert.ToByte throws for values above 255 or below 0, so such a log line fails
                // the load.
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.GPSFixType = (Int32)System.Convert.ToByte(astrValues[nActIndex++]);
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.SatelliteCount = (Int32)System.Convert.ToByte(astrValues[nActIndex++]);
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionVoltage = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionCurrent = (float)System.Convert.ToDouble(astrValues[nActIndex++], CultureInfo.InvariantCulture);
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.FlightControllerMode = (Int32)System.Convert.ToByte(astrValues[nActIndex++]);
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionVibrationXorY = (Int32)System.Convert.ToInt16(astrValues[nActIndex++]);
                singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionVibrationZ = (Int32)System.Convert.ToInt16(astrValues[nActIndex++]);

                // Only version 3 has wind columns, direction first and speed second.
                if(nLogVersion > 2)
                {
                  // Get wind information if available and stack it if new
                  Int16 nWindDirection = System.Convert.ToInt16(astrValues[nActIndex++]);
                  Int16 nWindSpeed = System.Convert.ToInt16(astrValues[nActIndex++]);
                  // The previous values start at 0/0, so a calm wind on the first data line adds
                  // no record.
                  if(nWindSpeed != m_nLastWindSpeed || nWindDirection != m_nLastWindDirection)
                  {
                    m_nLastWindDirection = nWindDirection;
                    m_nLastWindSpeed = nWindSpeed;
                    WindRecord windRecord = new WindRecord();
                    // Index is the position this line's record gets in m_aFeederRecords, which
                    // GetObtainedWind compares with the current record.
                    windRecord.Index = m_aFeederRecords.Count;
                    windRecord.WindMessage = new UasWind();
                    windRecord.WindMessage.Direction = nWindDirection;
                    windRecord.WindMessage.Speed = nWindSpeed;
                    windRecord.HasBeenSent = false;
                    m_aWindRecords.Add(windRecord);
                  }
                }

                // One column after the wind fields, or after the vibration fields before version
                // 3, is skipped; every field after it counts as commanded power.
                ++nActIndex;

                // Commanded power
                int nCommandedPowerCounter = astrValues.Length - nActIndex;
                if(nCommandedPowerCounter > 0)
                {
                  for(int nActCommandedPower = 0; nActCommandedPower < nCommandedPowerCounter; nActCommandedPower++)
                  {
                    UInt16 nActValue;
                    if(!UInt16.TryParse(
                      astrValues[nActIndex + nActCommandedPower],
                      out nActValue))
                    {
                      nActValue = 0;
                    }
                    singleFeederRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionCommandedPowerArray.Add(nActValue);
                  }
                }
              }
              

              m_aFeederRecords.Add(singleFeederRecord);
              astrActValues = astrValues;
            }
          }

          // Get other data from logfile, e.g. MAVLink status messages
          if(nLogVersion > 2 && strActLine.StartsWith("MAVLINK;"))
          {
            String[] astrValues = strActLine.Split(new char[] { ';' });
            MavlinkMessageRecord mavlinkStatusMessageRecord = new MavlinkMessageRecord();
            // Int32.Parse throws on a malformed index and fails the whole load.
            mavlinkStatusMessageRecord.Index = Int32.Parse(astrValues[1]);
            mavlinkStatusMessageRecord.StatusMessage = new UasStatustext();
            mavlinkStatusMessageRecord.StatusMessage.Text = astrValues[2].ToCharArray();
            mavlinkStatusMessageRecord.HasBeenSent = false;
            m_aMavlinkStatusMessages.Add(mavlinkStatusMessageRecord);
          }

          // Get autopilot state from logfile
          if(nLogVersion > 2 && strActLine.StartsWith("APSTATE;"))
          {
            String[] astrValues = strActLine.Split(new char[] { ';' });
            APStateMessageRecord apStateMessageRecord = new APStateMessageRecord();
            apStateMessageRecord.Index = Int32.Parse(astrValues[1]);
            apStateMessageRecord.HasBeenSent = false;

            SubMessage subMsgAPState = SubMessage.CreateNewInstance(ESubMsgType.AutopilotState);
            SubMessageAutopilotState submessageAPState = subMsgAPState.SimpleSubMsg.SubMsgAPState;
            // Only the exact string "1" switches the autopilot on.
            submessageAPState.IsOn = astrValues[2].Equals("1");

            ELateralModes eLateralMode;
            // Enum.TryParse accepts a member name or a number; anything else stores mode 0.
            if(Enum.TryParse<ELateralModes>(astrValues[3], out eLateralMode))
            {
              submessageAPState.LateralMode = (int)eLateralMode;
            }
            else
            {
              submessageAPState.LateralMode = 0;
            }
            if(Enum.TryParse<ELateralModes>(astrValues[4], out eLateralMode))
            {
              submessageAPState.LateralArmedMode = (int)eLateralMode;
            }
            else
            {
              submessageAPState.LateralArmedMode = 0;
            }

            EVerticalModes eVerticalMode;
            if(Enum.TryParse<EVerticalModes>(astrValues[5], out eVerticalMode))
            {
              submessageAPState.VerticalMode = (int)eVerticalMode;
            }
            else
            {
              submessageAPState.VerticalMode = 0;
            }
            if(Enum.TryParse<EVerticalModes>(astrValues[6], out eVerticalMode))
            {
              submessageAPState.VerticalArmedMode = (int)eVerticalMode;
            }
            else
            {
              submessageAPState.VerticalArmedMode = 0;
            }

            ESpeedModes eSpeedMode;
            // Field 7 is not read; the speed mode comes from field 8.
            if(Enum.TryParse<ESpeedModes>(astrValues[8], out eSpeedMode))
            {
              submessageAPState.SpeedMode = (int)eSpeedMode;
            }
            else
            {
              submessageAPState.SpeedMode = 0;
            }

            uint nDirectionalTarget;
            // Target fields 9 to 14 start with a fixed prefix that is cut off before parsing, 5
            // characters for fields 9–11 and 6 for fields 12–14; a missing, too short or
            // unparsable field stores 0.
            if(astrValues.Length > 9 && astrValues[9].Length > 5 && uint.TryParse(astrValues[9].Substring(5), out nDirectionalTarget))
            {
              submessageAPState.DirectionalTarget = nDirectionalTarget;
            }
            else
            {
              submessageAPState.DirectionalTarget = 0;
            }
            int nActIntVal;
            if(astrValues.Length > 10 && astrValues[10].Length > 5 && int.TryParse(astrValues[10].Substring(5), out nActIntVal))
            {
              submessageAPState.AltitudeTarget = nActIntVal;
            }
            else
            {
              submessageAPState.AltitudeTarget = 0;
            }
            UInt16 nSpeedTarget;
            if(astrValues.Length > 11 && astrValues[11].Length > 5 && UInt16.TryParse(astrValues[11].Substring(5), out nSpeedTarget))
            {
              submessageAPState.SpeedTarget = nSpeedTarget;
            }
            else
            {
              submessageAPState.SpeedTarget = 0;
            }
            if(astrValues.Length > 12 && astrValues[12].Length > 6 && int.TryParse(astrValues[12].Substring(6), out nActIntVal))
            {
              submessageAPState.VSTarget = nActIntVal;
            }
            else
            {
              submessageAPState.VSTarget = 0;
            }
            if(astrValues.Length > 13 && astrValues[13].Length > 6 && int.TryParse(astrValues[13].Substring(6), out nActIntVal))
            {
              submessageAPState.FPATarget = nActIntVal;
            }
            else
            {
              submessageAPState.FPATarget = 0;
            }
            if(astrValues.Length > 14 && astrValues[14].Length > 6 && int.TryParse(astrValues[14].Substring(6), out nActIntVal))
            {
              submessageAPState.ArmedLNAVWaypointIndex = nActIntVal;
            }
            else
            {
              submessageAPState.ArmedLNAVWaypointIndex = 0;
            }
            // There is no log column for this value; it is always 0.
            submessageAPState.VerticalFailedMode = 0;

            apStateMessageRecord.APStateMessage = subMsgAPState;
            m_aAPStateMessages.Add(apStateMessageRecord);
          }

        } // loop over text file

        // Set initial record (and check for whether something could be read)
        if(m_aFeederRecords.Count > 0)
        {
          m_nCurrentRecord = 0;
          m_nCurrentWindRecord = 0;
          m_nCurrentMAVLinkStatusRecord = 0;
          m_nCurrentAPStateRecord = 0;
          NotifyAndTransmitNewFeederRecord();
        }
        else
        {
          MessageBox.Show("No records found in the specified file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // This entry is written even when no records were found.
        CommonLogWriter.WriteErrorLogEntry(false, () => { return "Flight Data File succesfully parsed"; }, "ReplayFlightData");
      }
      catch(Exception)
      {
        MessageBox.Show("Error in line " + nLineIndex.ToString() + " while loading the file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        bRet = false;
      }

      return bRet;

    }

    private void NotifyAndTransmitNewFeederRecord()
    {
      // Call base class and get central record (which is done in notifying client)
      SingleFeederRecord centralRecord;
      // If TryGetCurrentRecord fails, m_currentFeedRecord keeps the previous record, but the event
      // below still fires with whatever the out parameter holds.
      if(TryGetCurrentRecord(out centralRecord))
      {
        m_currentFeedRecord = centralRecord;
      }

      // Subscribers run synchronously on the caller's thread: the UI thread for loading and
      // seeking, and the timer thread during playback.
      NewReplayDataReady(centralRecord, m_eEventToBeNotified);
      m_eEventToBeNotified = EEvent.None;
    }

    /// <summary>
    /// Returns the record last published, not the one at the cursor. Before the first load and
    /// after StopReplayFeed its feed is null.
    /// </summary>
    public void GetObtainedFeed(out SubMessage outTxSubMsgFeed, out UInt32 outSystemState, out String strOutFeedSource)
    {
      // Take over record
      SingleFeederRecord singleRecord = m_currentFeedRecord;

      outTxSubMsgFeed = singleRecord.m_feed;
      outSystemState = singleRecord.m_header.SimpleSubMsg.SubMsgHeader.SystemState;
      // The source label is fixed for every replayed record.
      strOutFeedSource = "Replay File";
    }

    /// <summary>
    /// Returns the wind in force at the cursor at most once, i.e. the latest wind record whose
    /// Index is not after m_nCurrentRecord. Example: winds at 0 and 10 with the cursor at 12 skip
    /// the first and send the second; a second poll at 12 returns null.
    /// </summary>
    public SubMessage GetObtainedWind()
    {
      SubMessage retSubMessage = null;

      if(m_nCurrentWindRecord < m_aWindRecords.Count)
      {
        // The wind cursor only moves forward, so after seeking backward this condition fails and
        // null is returned; winds passed over in a jump are never sent.
        while(m_aWindRecords[m_nCurrentWindRecord].Index <= m_nCurrentRecord)
        {
          bool bTransmit = false;

          int nNextWindRecord = m_nCurrentWindRecord + 1;
          if(nNextWindRecord < m_aWindRecords.Count)
          {
            if(m_nCurrentRecord < m_aWindRecords[nNextWindRecord].Index)
            {
              bTransmit = true;
            }
          }
          else
          {
            bTransmit = true;
          }

          if(bTransmit)
          {
            // An already sent wind gives null on later polls, until the cursor passes the next
            // wind's Index or ResetSentStatus clears the flags.
            if(m_aWindRecords[m_nCurrentWindRecord].HasBeenSent)
            {
              break;
            }

            m_aWindRecords[m_nCurrentWindRecord].HasBeenSent = true;

            retSubMessage = SubMessage.CreateNewInstance(ESubMsgType.MAVLinkMessage);

            // Wind as MAVLink message
            var bytes = MavLinkPacket.GetBytesForMessage(m_aWindRecords[m_nCurrentWindRecord].WindMessage, 255, 190, 0, 0);
            retSubMessage.ReliableSubMsg.SubMsgMAVLinkMessage.RawMsg = Google.Protobuf.ByteString.CopyFrom(bytes);

            break;
          }
          m_nCurrentWindRecord++;
        }
      }

      return retSubMessage;
    }

    /// <summary>
    /// Uses the same forward, send-once scheme as GetObtainedWind, applied to status-text records.
    /// </summary>
    public SubMessage GetObtainedMAVLinkStatus()
    {
      SubMessage retSubMessage = null;

      if(m_nCurrentMAVLinkStatusRecord < m_aMavlinkStatusMessages.Count)
      {
        while(m_aMavlinkStatusMessages[m_nCurrentMAVLinkStatusRecord].Index <= m_nCurrentRecord)
        {
          bool bTransmit = false;

          int nNextStatusRecord = m_nCurrentMAVLinkStatusRecord + 1;
          if(nNextStatusRecord < m_aMavlinkStatusMessages.Count)
          {
            if(m_nCurrentRecord < m_aMavlinkStatusMessages[nNextStatusRecord].Index)
            {
              bTransmit = true;
            }
          }
          else
          {
            bTransmit = true;
          }

          if(bTransmit)
          {
            if(m_aMavlinkStatusMessages[m_nCurrentMAVLinkStatusRecord].HasBeenSent)
            {
              break;
            }

            m_aMavlinkStatusMessages[m_nCurrentMAVLinkStatusRecord].HasBeenSent = true;

            retSubMessage = SubMessage.CreateNewInstance(ESubMsgType.MAVLinkMessage);

            UasStatustext uasStatusText = m_aMavlinkStatusMessages[m_nCurrentMAVLinkStatusRecord].StatusMessage;

            // Packed with the same arguments as the wind message.
            var bytes = MavLinkPacket.GetBytesForMessage(uasStatusText, 255, 190, 0, 0);
            retSubMessage.ReliableSubMsg.SubMsgMAVLinkMessage.RawMsg = Google.Protobuf.ByteString.CopyFrom(bytes);

            break;
          }
          m_nCurrentMAVLinkStatusRecord++;
        }
      }

      return retSubMessage;
    }

    /// <summary>
    /// Unlike wind and status text, the state in force is returned on every call, and the stored
    /// object itself is returned. Example: states at 0, 20 and 40, cursor on 40, current record 25:
    /// the backward search finds 20 and moves the cursor to it.
    /// </summary>
    public SubMessage GetObtainedAPState()
    {
      SubMessage retSubMessage = null;

      if(m_nCurrentAPStateRecord < m_aAPStateMessages.Count)
      {
        // Bidirectional search needed due to DIY media player capability
        int nFrom = 0; int nTo = 0; int nDirection = 1;
        if(m_aAPStateMessages[m_nCurrentAPStateRecord].Index <= m_nCurrentRecord)
        {
          nFrom = m_nCurrentAPStateRecord; nDirection = 1; nTo = m_aAPStateMessages.Count;
        }
        else if(m_nCurrentAPStateRecord > 0 && m_nCurrentRecord < m_aAPStateMessages[m_nCurrentAPStateRecord].Index)
        {
          nFrom = m_nCurrentAPStateRecord - 1; nDirection = -1; nTo = -1;
        }

        // When the cursor is at 0 and the current record lies before its Index, nFrom equals nTo,
        // so the loop never runs and null is returned.
        for(int nActRecord = nFrom; nActRecord != nTo; nActRecord += nDirection)
        {
          int nNextAPStateRecord = nActRecord + 1;
          if(nNextAPStateRecord < m_aAPStateMessages.Count)
          {
            if(m_aAPStateMessages[nActRecord].Index <= m_nCurrentRecord && m_nCurrentRecord < m_aAPStateMessages[nNextAPStateRecord].Index)
            {
              m_nCurrentAPStateRecord = nActRecord;
              retSubMessage = m_aAPStateMessages[nActRecord].APStateMessage;
              break;
            }
          }
          else
          {
            m_nCurrentAPStateRecord = nActRecord;
            retSubMessage = m_aAPStateMessages[nActRecord].APStateMessage;
            break;
          }
        }
      }

      return retSubMessage;
    }


    /// <summary>
    /// Called only from StartReplayFeed, so every start or resume sends the wind and status text in
    /// force again.
    /// </summary>
    void ResetSentStatus()
    {
      foreach(WindRecord singleWindRecord in m_aWindRecords)
      {
        singleWindRecord.HasBeenSent = false;
      }

      foreach(MavlinkMessageRecord singleMavlinkMessageRecord in m_aMavlinkStatusMessages)
      {
        singleMavlinkMessageRecord.HasBeenSent = false;
      }

      foreach(APStateMessageRecord singleAPStateMessageRecord in m_aAPStateMessages)
      {
        singleAPStateMessageRecord.HasBeenSent = false;
      }
    }

    /// <summary>
    /// Acts as a toggle: from Paused or Stopped it starts, while Running it pauses. The return
    /// value tells whether playback is running afterwards.
    /// </summary>
    public Boolean StartReplayFeed()
    {
      // Start only if there are records at all
      if(m_aFeederRecords.Count > 0)
      {
        if(m_eState == EState.Paused || m_eState == EState.Stopped)
        {
          // Re-anchoring on every start lets a resume continue from the cursor without jumping
          // over the time spent paused.
          m_nRecordTicksAtStart = m_aFeederRecords[m_nCurrentRecord].m_timeReceived.Ticks;
          m_nNowTicksAtStart = DateTime.Now.Ticks;
          // When the cursor already sits on the last record, nothing is armed and the state stays
          // unchanged.
          if(SetTimerIntervall())
          {
            m_eState = EState.Running;
            ResetSentStatus();
            m_timerReplayFeed.Start();
          }
        }
        else
        {
          PauseReplayFeed();
        }
      }
      return m_eState == EState.Running;
    }
    /// <summary>
    /// Returns whether playback was running before the call; from Stopped it also moves to Paused,
    /// keeping the cursor.
    /// </summary>
    public Boolean PauseReplayFeed()
    {
      Boolean bRet = m_eState == EState.Running;
      m_eState = EState.Paused;
      m_timerReplayFeed.Stop();
      return bRet;
    }

    /// <summary>
    /// Sets the delay until the next record's recorded offset. Example: anchor at recorded 100.0 s,
    /// 1.5 s elapsed since start, next record at 102.0 s gives 500 ms. Records already overdue are
    /// stepped through, each one published, until one lies ahead. Returns false once the cursor
    /// reaches the last record or a step fails.
    /// </summary>
    private Boolean SetTimerIntervall()
    {
      Boolean bRet = false;
      while(m_nCurrentRecord < m_aFeederRecords.Count - 1)
      {
        Int64 nNextRecordTicks = m_aFeederRecords[m_nCurrentRecord + 1].m_timeReceived.Ticks - m_nRecordTicksAtStart;
        Int64 nNowTicks = DateTime.Now.Ticks - m_nNowTicksAtStart;

        if(nNextRecordTicks > nNowTicks)
        {
          Int64 nRemainingTicks = nNextRecordTicks - nNowTicks;
          // Ticks are 100 ns, so 5,000,000 remaining ticks give an interval of 500 ms.
          m_timerReplayFeed.Interval = TimeSpan.FromTicks(nRemainingTicks).TotalMilliseconds;
          bRet = true;
          break;
        }
        else
        {
          // Each overdue record is published through TrySetRecordToContinue, so a late tick
          // catches up immediately.
          if(!TrySetRecordToContinue(m_nCurrentRecord + 1))
          {
            break;
          }
        }
      }
      return bRet;
    }


    /// <summary>
    /// Rewinds all cursors to 0 without publishing; sent flags stay as they are until the next
    /// StartReplayFeed.
    /// </summary>
    public void StopReplayFeed()
    {
      m_eState = EState.Stopped;
      m_timerReplayFeed.Stop();

      m_nCurrentRecord = 0;
      m_nCurrentWindRecord = 0;
      m_nCurrentMAVLinkStatusRecord = 0;
      m_nCurrentAPStateRecord = 0;
      // A new blank record, as the last one published is a record of the list.
      m_currentFeedRecord = new FlightData.SingleFeederRecord { m_feed = null };
    }

    /// <summary>
    /// The seeking entry point: it moves only the feed cursor and publishes at once; the timing
    /// anchors are not reset here. An index out of range returns false and changes nothing.
    /// </summary>
    public Boolean TrySetRecordToContinue(Int32 nNextReplayLine)
    {
      Boolean bRet = false;

      // Make sure to stay in bounds
      if(nNextReplayLine >= 0 && nNextReplayLine < m_aFeederRecords.Count)
      {
        m_nCurrentRecord = nNextReplayLine;
        NotifyAndTransmitNewFeederRecord();
        bRet = true;
      }

      return bRet;
    }

    public Boolean TryIncrementCurrentRecordBy(Int32 nIncrementReplayLine)
    {
      // Negative increments step backward; bounds are checked by TrySetRecordToContinue.
      return TrySetRecordToContinue(m_nCurrentRecord + nIncrementReplayLine);
    }


    /// <summary>
    /// Runs on a thread-pool thread each time the one-shot timer elapses.
    /// </summary>
    private void OnReplayNextFeedRecord(Object source, ElapsedEventArgs e)
    {
      // A tick already queued when Pause or Stop ran returns here without moving the cursor.
      if(m_eState == EState.Paused || m_eState == EState.Stopped)
      {
        return;
      }

      // Advances first, then schedules. At the end, playback pauses on the last record, so it stays
      // the feed sent and the final notification reports it together with EndReached.
      TrySetRecordToContinue(m_nCurrentRecord + 1);
      if(!SetTimerIntervall())
      {
        PauseReplayFeed();
        m_eEventToBeNotified = EEvent.EndReached;
      }
      NotifyAndTransmitNewFeederRecord();
    } // OnReplayNextFeedRecord


    /// <summary>
    /// Index is the feeder record position from which this entry applies.
    /// </summary>
    private class WindRecord
    {
      public Int32 Index { get; set; }
      public UasWind WindMessage { get; set; }
      public Boolean HasBeenSent { get; set; }
    };
    private class MavlinkMessageRecord
    {
      public Int32 Index { get; set; }
      public UasStatustext StatusMessage { get; set; }
      public Boolean HasBeenSent { get; set; }
    };
    private class APStateMessageRecord
    {
      public Int32 Index { get; set; }
      public SubMessage APStateMessage { get; set; }
      public Boolean HasBeenSent { get; set; }
    };
  }
}
