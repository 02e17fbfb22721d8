/*
 * Handles each message received from Rennorexs: it dispatches the message, shows status in the
 * main frame, records flight data while the reported system state has the Locked bit set, and
 * sends a responding message unless the message suppresses it. Entering a locked phase opens a CSV
 * log and an Excel workbook, and each feed then appends a row to both. Autopilot states and
 * outbound autopilot commands go to their own worksheets. Leaving the phase schedules
 * FinalizeExcelLog, which adds statistics and charts, then saves and closes the workbook. Row
 * counters, worksheet references and last-entry strings are shared by ProcessMsg, the delayed
 * finalizer and the outbound-command handler, and every row write passes through
 * AppendFlightDataRowToExcel under one static lock. Geometry capture takes two steps:
 * InitiateCapturing* only sets a flag, and the next ProcessMsg enrolls the start command.
 */
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EarthConnectorPortableLib;

using System;
using System.Device.Location;
using BelriNorPortableLib;
using OfficeOpenXml;
using LorneRen.Connection;

namespace LorneRen
{
    /// <summary>
    /// Terminator for the Rennorexs side of the connection; besides message handling, it
    /// reassembles file transfers and keeps per-flight logging state in the fields at the end of
    /// the class.
    /// </summary>
    public class ConnectionTerminatorFromRennorexs : ConnectionTerminator
    {
        /// <summary>
        /// Static, so every instance of this class serializes its row appends through the same lock
        /// object.
        /// </summary>
        private static readonly object m_excelLock = new object();

        /// <summary>
        /// Selects which worksheet and which row counter AppendFlightDataRowToExcel uses; APState
        /// and APCmds also select a duplicate check against the last written entry.
        /// </summary>
        enum EExcelWorksheet
        {
            FlightData,
            APState,
            APCmds,
            FlightStats,
        }

        /// <summary>
        /// Subscribes to two dispatcher events: incoming file chunks go to HandleFileTransfer, and
        /// autopilot commands about to be sent go to HandleOutboundAutopilotCommand, which logs
        /// them in the Autopilot Commands worksheet.
        /// </summary>
        public ConnectionTerminatorFromRennorexs(UdpClient serverUdpResponder, MainFrame mainFrame, MessageHub msgHub) : base(serverUdpResponder, mainFrame, msgHub)
        {
            CommonLogWriter.WriteLogEntry(true, () => "ConnectionTerminatorFromRennorexs constructor\n");
            m_msgDispatcher.RxFileTransferReceived += HandleFileTransfer;

            //hind-cast any outbound AP commands and record these in the excel-log
            m_msgDispatcher.OutboundAutopilotCommandSending += HandleOutboundAutopilotCommand;
        }

        /// <summary>
        /// Clears the GUI toggle counter and all four capture flags after the base reset; the lock
        /// state, the open workbook and any running file transfer are left as they are.
        /// </summary>
        public override void ResetConnection()
        {
            base.ResetConnection();
            m_nRennorexsMsgIndication = 0;

            m_bInitiateCapturingNormal = false;
            m_bInitiateCapturingPitchAxis = false;
            m_bCapturingNormal = false;
            m_bCapturingPitchAxis = false;
        }

        /// <summary>
        /// Only marks the request; the StartCaptureCraftGeometryNormal command is enrolled by the
        /// next ProcessMsg call, so nothing is sent until another message arrives from Rennorexs.
        /// </summary>
        public void InitiateCapturingNormal()
        {
            m_bInitiateCapturingNormal = true;
        }

        /// <summary>
        /// Same two-step scheme as InitiateCapturingNormal, for the pitch-axis capture command.
        /// </summary>
        public void InitiateCapturingPitchAxis()
        {
            m_bInitiateCapturingPitchAxis = true;
        }

        /// <summary>
        /// Steps run in a fixed order: endpoint update, dispatching, lock-phase handling, command
        /// replies, GUI toggle, feed logging, autopilot state logging, pending capture starts, and
        /// the responding message last. The state argument must be a
        /// ConnectionTerminatorProcessingArguments, otherwise the cast throws before any step runs.
        /// </summary>
        public override void ProcessMsg(Object state)
        {
            CommonLogWriter.WriteLogEntry(true, () => "From Rennorexs message received\n");
            ConnectionTerminatorProcessingArguments pcState = (ConnectionTerminatorProcessingArguments)state;

            Message rxMsg = pcState.m_rxMsg;
            bool bHasEndPointChanged;
            // The IP and port text boxes are updated only when ExtractRemoteEndPoint returns true
            // and a main frame exists.
            if (ExtractRemoteEndPoint(pcState.m_remoteServerEndpoint, out bHasEndPointChanged) && m_mainFrame != null)
            {
                //update main frame here
                ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxEXIP1, m_strExternalIP);
                ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxEXP1, m_strExternalPort);
            }

            //first do dispatching to ConnectionTerminators
            m_msgDispatcher.HandleReceivedCellularMessage(rxMsg);
            // The wait event is static on ConnectionTerminator, so this releases the auto-sender
            // shared by all terminators.
            ConnectionTerminator.m_autoSendWaitEvent.Set(); //signal auto-sender that he may progress after receiving this message
            // Starts as true; only TestSuppressResponse clears it, and a pending capture start
            // sets it back to true further down.
            bool bSendingResponderRequired = true;

            Message obtainedMessage = pcState.m_rxMsg;
            SubMessageHeader rxMsgHeader = obtainedMessage.GetHeader().SimpleSubMsg.SubMsgHeader;
            // Each GetFirstSubMessage result can be null when the message holds no sub-message of
            // that type; the typed variables then stay null and the later blocks skip their work.
            SubMessage rxSubMsgCmd = obtainedMessage.GetFirstSubMessage(ESubMsgType.Command);
            SubMessage rxSubMsgData = obtainedMessage.GetFirstSubMessage(ESubMsgType.SensorFeed);
            SubMessage rxSubAPState = obtainedMessage.GetFirstSubMessage(ESubMsgType.AutopilotState);
            SubMessageCommand rxCmdSubMsg = null;
            SubMessageSensorFeed rxSensorFeed = null;
            SubMessageAutopilotState rxAPSubMsg = null;
            if (null != rxSubMsgCmd) rxCmdSubMsg = rxSubMsgCmd.ReliableSubMsg.SubMsgCmd;
            if (null != rxSubMsgData) rxSensorFeed = rxSubMsgData.SimpleSubMsg.SubMsgFeed;
            if (null != rxSubAPState) rxAPSubMsg = rxSubAPState.SimpleSubMsg.SubMsgAPState;

            // This is Part I: Handle the flight locking / excel-log opening - without regarding the specific rx-data content
            m_nObtainedSystemState = pcState.m_rxMsg.GetHeader().SimpleSubMsg.SubMsgHeader.SystemState;
            int runningReference = rxMsgHeader.RunningReference;
            // A lock phase starts only when the Locked bit is set, no phase is active, and no
            // earlier transition is still waiting for a valid position.
            if (((m_nObtainedSystemState & (uint)SubMessageHeader.Types.ESystemStates.Locked) > 0) && (m_bIsLocked == false) && (m_bMarkToLockedTranstion == false))
            {
                //this is the flight lock case!!
                this.m_bMarkToLockedTranstion = true;

                // Zeroing the timestamp makes the first feed of the new phase only seed the
                // capacity integration instead of adding a huge interval.
                this.m_nTimeStampOfLastCapacityUpdate = 0;
                this.m_fBatteryCapacity = 0.0;

                // CurrentPhaseStartTime is used as a tick count. The sortable "s" format contains
                // colons, which Windows does not allow in file names, so they become dashes before
                // ".BelriNor.csv" is appended.
                m_timeLockedPhaseStarted = new DateTime(rxMsgHeader.CurrentPhaseStartTime);
                m_strFlightLogFileName = m_strLogFilePath + m_timeLockedPhaseStarted.ToString("s").Replace(":", "-") + ".BelriNor.csv";

                //extend the log file entry format here...
                String strHeaderAppend = "";
                // Extra header columns are added only when this message's feed carries commanded
                // power values. For 4 values the append is
                // "CmdPowerAvg;CmdPowerN0;CmdPowerN1;CmdPowerN2;CmdPowerN3;".
                if (rxSensorFeed != null && rxSensorFeed.PropulsionCommandedPowerArray != null)
                {
                    if (rxSensorFeed.PropulsionCommandedPowerArray.Count > 0)
                    {
                        //append the 2 types about the Propulsion commands,
                        //where the first 'CmdPowerAvg' will be used to automatically generate an Excel-Chart.
                        strHeaderAppend += "CmdPowerAvg;";
                        for (int i = 0; i < rxSensorFeed.PropulsionCommandedPowerArray.Count; i++)
                        {
                            strHeaderAppend += "CmdPowerN" + i + ";";
                        }
                    }
                }
                //prepare CSV file in case full logging is enabled
                String strLogEntry = "State;"
                                     + "CurrentTime;CurrentTimeTick;CapturedTimeTS;CapturedTimeTick;"
                                     + "Longitude;Latitude;Altitude;Track;GndSpeed;Airspeed;"
                                     + "Pitch;Bank;MagHeading;AccH;AccV;AccC;"
                                     + "LongDiff;LatDiff;AltDiff;FCSource;FCVS;GPSFix;"
                                     + "SatCnt;PropV;PropC;APMMode;VibXorY;VibZ;" + strHeaderAppend + "\n";

                try
                {
                    // AppendAllText creates the file when it does not exist; a "Flight ID" line
                    // with the start ticks precedes the header line.
                    System.IO.File.AppendAllText(m_strFlightLogFileName, "Flight ID: " + m_timeLockedPhaseStarted.Ticks + "\n" + strLogEntry);

                }
                catch (Exception ex)
                {
                    CommonLogWriter.WriteErrorLogEntry(false, () => "Exception while writing the flight log:\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
                }


                try
                {
                    // A row counter of 1 means no workbook is open, because FinalizeExcelLog
                    // resets it to 1. Flight Stats is added first, so it becomes the first tab.
                    if (m_nExcelFlightDataCurrentRow == 1)
                    {
                        //use excel and create a proper file
                        System.IO.FileInfo newFile = new System.IO.FileInfo(m_strFlightLogFileName + ".xlsx");
                        m_excelDocument = new ExcelPackage(newFile);
                        m_excelWorksheetFlightStats = m_excelDocument.Workbook.Worksheets.Add("Flight Stats");
                        m_excelWorksheetFlightData = m_excelDocument.Workbook.Worksheets.Add("Flight Data");
                        m_excelWorksheetAPState = m_excelDocument.Workbook.Worksheets.Add("Autopilot State");
                        m_excelWorksheetAPCmds = m_excelDocument.Workbook.Worksheets.Add("Autopilot Commands");

                        m_nExcelFlightStatsCurrentRow = 1;
                        m_nExcelFlightDataCurrentRow = 1;
                        m_nExcelAPStateCurrentRow = 1;
                        m_nExcelAPCmdsCurrentRow = 1;

                        // Writing the header moves the FlightData counter to 2, so data rows start
                        // at row 2, which the ranges in FinalizeExcelLog and its helpers assume.
                        // Because column A holds the line starter, CSV field i lands in column
                        // i+2: Altitude in I, GndSpeed in K and CmdPowerAvg in AE.
                        AppendFlightDataRowToExcel(EExcelWorksheet.FlightData, strLogEntry, true);
                        strLogEntry = "On/Off;Lateral;LateralArmed;Vertical;VerticalArmed;Speed;DirTrgt;AltTrgt;SpdTrgt;VSpdTrgt"; //this is the EQ to what is improvised below with strAPLogEntry and its format
                        // Goes through the APState duplicate check like any other state line;
                        // column A receives the current FlightData counter.
                        AppendFlightDataRowToExcel(EExcelWorksheet.APState, strLogEntry, true);
                    }
                }
                catch (Exception ex)
                {
                    CommonLogWriter.WriteErrorLogEntry(false, () => "Open Excel due to start locked phase:\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
                }

                // Set even when the CSV or Excel setup failed, so feeds are still logged to
                // whatever could be opened.
                m_bIsLocked = true;
            }
            else if (((m_nObtainedSystemState & (uint)SubMessageHeader.Types.ESystemStates.Locked) == 0) && m_bIsLocked)
            {
                m_bIsLocked = false;
                m_bMarkToLockedTranstion = false; //a phase without a valid position must not block the next one
                // Finalization runs on a thread-pool thread 150 ms later. Flight data rows are
                // written only while m_bIsLocked is true, so no further rows are added to Flight
                // Data after this point.
                Task.Delay(150).ContinueWith((t) => FinalizeExcelLog());
            }

            //Process any response of rennorexs regarding our commands here
            if (null != rxCmdSubMsg)
            {
                // When both capture flags are set, the normal capture takes precedence and the
                // pitch-axis status box is not updated.
                switch (rxCmdSubMsg.Cmd)
                {
                    case SubMessageCommand.Types.ECommand.ReportCraftGeometryCapturing:
                        if (m_bCapturingNormal && m_mainFrame != null)
                        {
                            // Int32Value is shown as a progress percentage, for example 40 becomes
                            // "40%".
                            ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxCaptNStatus, rxCmdSubMsg.Int32Value.ToString() + "%");
                        }
                        else if (m_bCapturingPitchAxis && m_mainFrame != null)
                        {
                            ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxCaptPStatus, rxCmdSubMsg.Int32Value.ToString() + "%");
                        }
                        break;
                    case SubMessageCommand.Types.ECommand.ReportCraftGeometryCaptured:
                        if (m_bCapturingNormal && m_mainFrame != null)
                        {
                            ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxCaptNStatus, "Done!");
                            m_bCapturingNormal = false;
                        }
                        else if (m_bCapturingPitchAxis && m_mainFrame != null)
                        {
                            ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxCaptPStatus, "Done!");
                            m_bCapturingPitchAxis = false;
                        }
                        break;
                    case SubMessageCommand.Types.ECommand.ReportCraftGeometryFailed:
                        if (m_bCapturingNormal && m_mainFrame != null)
                        {
                            ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxCaptNStatus, "Failed!");
                            m_bCapturingNormal = false;
                        }
                        else if (m_bCapturingPitchAxis && m_mainFrame != null)
                        {
                            ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxCaptPStatus, "Failed!");
                            m_bCapturingPitchAxis = false;
                        }
                        break;
                    case SubMessageCommand.Types.ECommand.TestSuppressResponse:
                        bSendingResponderRequired = false; //we don't need the acknowledge here
                        break;
                }
            }
            //update GUI (rough)
            if (m_mainFrame != null)
            {
                try
                {
                    // The post-increment alternates the box between "x" and "o" on each message:
                    // counter value 0 shows "x", 1 shows "o".
                    if (m_nRennorexsMsgIndication++ % 2 == 0)
                        ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxMR1, "x");
                    else
                        ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxMR1, "o");

                    // Shows the received running reference and the number of reliable sub-messages
                    // still pending, for example "57/3".
                    ThreadHelperClass.SetText(m_mainFrame, m_mainFrame.textBoxMC1, runningReference.ToString() + "/" + Dispatcher.GetNumberOfPendingReliableSubmessages());
                }
                catch (Exception ex)
                {
                    CommonLogWriter.WriteErrorLogEntry(false, () => "Exception updating the GUI:\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
                }
            }

            //as payload part, we need to check for a feed message
            if (null != rxSensorFeed)
            {
                // Kept for GetObtainedFeed; only a message that has a feed replaces it.
                this.m_obtainedFeed = rxSubMsgData;
                float fGndSpeedConvertedKmH = rxSensorFeed.GndSpeed * 3.6f;

                FlightData.SingleFeederRecord sr = new FlightData.SingleFeederRecord();
                sr.m_feed = rxSubMsgData;
                OnUpdateObtainedFeedDataOnGUI(sr, "Received from Rennorexs");

                //update battery used capacity value            
                if (!float.IsNaN(rxSensorFeed.PropulsionCurrent))
                {
                    // Integrates current over time in mAh: 1000 × hours × amperes. A step of
                    // 36,000,000 ticks (3.6 s, 0.001 h) at 20 A adds 1000 × 0.001 × 20 = 20 mAh. A
                    // zero or non-increasing timestamp adds nothing.
                    if (m_nTimeStampOfLastCapacityUpdate > 0 && rxSensorFeed.TimeStampGeoLocation > m_nTimeStampOfLastCapacityUpdate)
                    {
                        //time-delta, convert hours, current i_in A * h, so, * 1000 for mAh
                        double dCapacityUsedInSpecifiedInterval = (1000 * TimeSpan.FromTicks(rxSensorFeed.TimeStampGeoLocation - m_nTimeStampOfLastCapacityUpdate).TotalHours) * rxSensorFeed.PropulsionCurrent;
                        this.m_fBatteryCapacity += dCapacityUsedInSpecifiedInterval;
                    }
                    // Updated whenever the current is a number, so a timestamp that goes backwards
                    // becomes the new base. A NaN current leaves both the sum and the base
                    // unchanged.
                    m_nTimeStampOfLastCapacityUpdate = rxSensorFeed.TimeStampGeoLocation;
                }

                if (m_bIsLocked)
                {
                    //this is the flight lock case!!
                    if (m_bMarkToLockedTranstion)
                    {
                        // |Lat| < 90 counts as a valid position; until one arrives, the transition
                        // flag stays set.
                        if (Math.Abs(rxSensorFeed.Lat) < 90.0)
                        {
                            this.m_posInitial = new GeoCoordinate(rxSensorFeed.Lat, rxSensorFeed.Long);
                            this.m_bMarkToLockedTranstion = false;
                        }
                    }

                    //from now on write all GPS data - real flight, real sending
                    try
                    {
                        // Sets the invariant culture on this thread so numbers are written with
                        // '.', which the format detection in AppendFlightDataRowToExcel relies on.
                        // The setting stays on the thread after this call.
                        System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

                        DateTime dTTS = new DateTime(rxSensorFeed.TimeStampGeoLocation);
                        // Field order matches the header written when the phase started, from
                        // State through VibZ.
                        String strLogEntry = rxMsgHeader.SystemState.ToString() + ";"
                                                + DateTime.Now.ToString("u") + ";" + DateTime.Now.Ticks.ToString("d") + ";"
                                                + dTTS.ToString("u") + ";" + rxSensorFeed.TimeStampGeoLocation.ToString("d") + ";"
                                                + rxSensorFeed.Long.ToString() + ";" + rxSensorFeed.Lat.ToString() + ";"
                                                + rxSensorFeed.Alt.ToString() + ";" + rxSensorFeed.TrueCourse.ToString() + ";"
                                                + rxSensorFeed.GndSpeed.ToString() + ";" + rxSensorFeed.Airspeed.ToString() + ";"
                                                + rxSensorFeed.Pitch.ToString() + ";" + rxSensorFeed.Bank.ToString() + ";" +
                                                rxSensorFeed.CompassMagnetic.ToString() + ";"
                                                + rxSensorFeed.AccuracyH.ToString() + ";" + rxSensorFeed.AccuracyV.ToString() + ";" +
                                                rxSensorFeed.CompassAccuracy.ToString() + ";"
                                                + rxSensorFeed.LongSourceDiscrepancy.ToString() + ";" + rxSensorFeed.LatSourceDiscrepancy.ToString() + ";" +
                                                rxSensorFeed.AltSourceDiscrepancy.ToString() + ";"
                                                + rxSensorFeed.PrimaryDataSource.ToString() + ";" + rxSensorFeed.VerticalSpeed.ToString() + ";" +
                                                rxSensorFeed.GPSFixType.ToString() + ";"
                                                + rxSensorFeed.SatelliteCount.ToString() + ";" + rxSensorFeed.PropulsionVoltage.ToString() + ";" +
                                                rxSensorFeed.PropulsionCurrent.ToString() + ";"
                                                + rxSensorFeed.FlightControllerMode.ToString() + ";" + rxSensorFeed.PropulsionVibrationXorY.ToString() +
                                                ";" + rxSensorFeed.PropulsionVibrationZ.ToString();
                        if (rxSensorFeed.PropulsionCommandedPowerArray != null)
                        {
                            if (rxSensorFeed.PropulsionCommandedPowerArray.Count > 0)
                            {
                                //append the 2 types about the Propulsion commands,
                                //where the first 'CmdPowerAvg' will be used to automatically generate an Excel-Chart.
                                String strPropulsionCommands = "";
                                int nSumCommandedPropulsion = 0;
                                foreach (uint u32 in rxSensorFeed.PropulsionCommandedPowerArray)
                                {
                                    // Each commanded value is cast to ushort, keeping its low 16
                                    // bits. The average uses integer division: values 100, 150 and
                                    // 201 sum to 451, giving 150, and append ";150;100;150;201".
                                    ushort commandedPropulsionPower = (ushort)u32;
                                    strPropulsionCommands += ";" + commandedPropulsionPower.ToString();
                                    nSumCommandedPropulsion += commandedPropulsionPower;
                                }
                                strLogEntry += (";" + (nSumCommandedPropulsion / rxSensorFeed.PropulsionCommandedPowerArray.Count).ToString()) + strPropulsionCommands;
                            }
                        }
                        strLogEntry += "\n";

                        // The same semicolon-separated line goes to the CSV file and is split into
                        // cells for the Flight Data worksheet.
                        System.IO.File.AppendAllText(m_strFlightLogFileName, strLogEntry);
                        AppendFlightDataRowToExcel(EExcelWorksheet.FlightData, strLogEntry, false);

                    }
                    catch (Exception ex)
                    {
                        CommonLogWriter.WriteLogEntry(true, () => "Exception while writing the flight log:\n" + ex.ToString());
                    }
                }
            }

            if (rxAPSubMsg != null)
            {
                try
                {
                    // The first six fields are a 0/1 flag and mode names; the target fields carry
                    // label prefixes such as "Dir=", so they are stored as text cells. Outside a
                    // locked phase the worksheet reference is null, so nothing is written, but the
                    // entry still becomes the last state for the duplicate check.
                    String strAPLogEntry = (rxAPSubMsg.IsOn ? "1;" : "0;") +
                                           ((BelriNorPortableLib.AutopilotDefinitions.ELateralModes)rxAPSubMsg.LateralMode).ToString() + ";" +
                                           ((BelriNorPortableLib.AutopilotDefinitions.ELateralModes)rxAPSubMsg.LateralArmedMode).ToString() + ";" +
                                           ((BelriNorPortableLib.AutopilotDefinitions.EVerticalModes)rxAPSubMsg.VerticalMode).ToString() + ";" +
                                           ((BelriNorPortableLib.AutopilotDefinitions.EVerticalModes)rxAPSubMsg.VerticalArmedMode).ToString() + ";" +
                                           ((BelriNorPortableLib.AutopilotDefinitions.ESpeedModes)rxAPSubMsg.SpeedMode).ToString() + "; Dir=" + rxAPSubMsg.DirectionalTarget.ToString() + "; Alt=" + rxAPSubMsg.AltitudeTarget.ToString() + "; Spd=" +
                                           rxAPSubMsg.SpeedTarget.ToString() + "; VSpd=" + rxAPSubMsg.VSTarget.ToString() + "; VFPA=" + rxAPSubMsg.FPATarget.ToString() + "; CWpt=" + rxAPSubMsg.ArmedLNAVWaypointIndex;
                    AppendFlightDataRowToExcel(EExcelWorksheet.APState, strAPLogEntry, false);
                }
                catch (Exception ex)
                {
                    CommonLogWriter.WriteErrorLogEntry(false, () => "Exception while adding a row AP data to the Excelfile:\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
                }
            }

            //finally, handle also the case of an initiated commands to send from ground, first check if the capturing has to be initiated
            if (m_bInitiateCapturingNormal)
            {
                // The initiate flag is consumed here, and the capturing flag then routes later
                // ReportCraftGeometry* replies to the matching status box.
                m_bInitiateCapturingNormal = false; //reset "initiate"
                m_bCapturingNormal = true; //set capturing now
                SubMessage sm = SubMessage.CreateNewCmdInstance(SubMessageCommand.Types.ECommand.StartCaptureCraftGeometryNormal, 0);
                m_msgDispatcher.EnrollOutgoingSubMessage(sm, false);

                bSendingResponderRequired = true; //in this case we don't have received a message at local - and we therefore need some responding
            }
            if (m_bInitiateCapturingPitchAxis)
            {
                m_bInitiateCapturingPitchAxis = false; //reset "initiate"
                m_bCapturingPitchAxis = true; //set capturing now
                SubMessage sm = SubMessage.CreateNewCmdInstance(SubMessageCommand.Types.ECommand.StartCaptureCraftGeometryPitchAxis, 0);
                m_msgDispatcher.EnrollOutgoingSubMessage(sm, false);

                bSendingResponderRequired = true; //in this case we don't have received a message at local - and we therefore need some responding
            }

            if (bSendingResponderRequired)
            {
                CommonLogWriter.WriteLogEntry(true, () => "From Rennorexs prior sending response...\n");
                // Passes the running reference of the received header on to the response.
                SendRespondingMessage(runningReference);
            }
        }

        /// <summary>
        /// The Flight Data counter is the next free row, so data occupies rows 2 to counter-1. With
        /// a header and 100 data rows the counter is 102 and "Total # Of Records" is 100. If no
        /// data row exists, row 1 holds header text, the double cast throws, and the catch skips
        /// saving; the finally block still resets all state.
        /// </summary>
        private void FinalizeExcelLog()
        {
            try
            {
                // Column F holds CapturedTimeTick, so this is the capture time span in ticks
                // between the first and last data rows.
                double dBlockTimeInTicks = (double)m_excelWorksheetFlightData.Cells[m_nExcelFlightDataCurrentRow - 1, 6].Value - (double)m_excelWorksheetFlightData.Cells[2, 6].Value;

                //add statistics in another worksheet
                AppendFlightDataRowToExcel(EExcelWorksheet.FlightStats, ";Average Value;Minimum Value;Maximum Value", false);
                AppendFlightDataRowToExcel(EExcelWorksheet.FlightStats, "Total # Of Records;" + (m_nExcelFlightDataCurrentRow - 2).ToString(),  false);
                // Column E holds the captured timestamp text of the first data row; disarm time is
                // read from the last data row.
                AppendFlightDataRowToExcel(EExcelWorksheet.FlightStats, "Arm Time;" + m_excelWorksheetFlightData.Cells[2, 5].Value.ToString(), false);
                AppendFlightDataRowToExcel(EExcelWorksheet.FlightStats, "Disarm Time;" + m_excelWorksheetFlightData.Cells[m_nExcelFlightDataCurrentRow - 1, 5].Value.ToString(), false);
                // The "G" format prints days, hours, minutes, seconds and seven fraction digits,
                // so 330 seconds shows as "0:00:05:30.0000000".
                AppendFlightDataRowToExcel(EExcelWorksheet.FlightStats, "Block Time;" + TimeSpan.FromTicks((long)dBlockTimeInTicks).ToString("G"), false);

                AddStatsLineForColumn("I", "Altitude [m]", 1.0);
                AddStatsLineForColumn("I", "Altitude [ft]", 3.280839895);
                AddStatsLineForColumn("K", "GndSpeed [m/s]", 1.0);
                AddStatsLineForColumn("K", "GndSpeed [km/h]", 3.6);
                AddStatsLineForColumn("K", "GndSpeed [kts]", 1.943840);
                AddStatsLineForColumn("K", "GndSpeed [mph]", 2.236940);
                AddStatsLineForColumn("L", "AirSpeed [m/s]", 1.0);
                AddStatsLineForColumn("L", "AirSpeed [km/h]", 3.6);
                AddStatsLineForColumn("L", "AirSpeed [kts]", 1.943840);
                AddStatsLineForColumn("L", "AirSpeed [mph]", 2.236940);
                AddStatsLineForColumn("M", "Pitch [°]", 1.0);
                AddStatsLineForColumn("N", "Bank [°]", 1.0);
                AddStatsLineForColumn("W", "VSpd [m/s]", 1.0);
                AddStatsLineForColumn("W", "VSpd [m/min]", 60.0);
                AddStatsLineForColumn("W", "VSpd [ft/min]", 196.8503937);
                AddStatsLineForColumn("Z", "Voltage [V]", 1.0);
                AddStatsLineForColumn("AA", "Current [A]", 1.0);
                AddStatsLineForColumn("AE", "Power [%]", 1.0);

                // The "0" format rounds the accumulated capacity to whole mAh.
                AppendFlightDataRowToExcel(EExcelWorksheet.FlightStats, "Used battery capacity [mAh];" + m_fBatteryCapacity.ToString("0"), false);

                //for all worksheets, auto-fit columns
                if (m_excelWorksheetFlightStats != null)
                {
                    if (m_excelWorksheetFlightStats.Dimension != null)
                    {
                        // Dimension is null for a worksheet without cells, so each sheet is
                        // checked before fitting and left-aligning its used range.
                        m_excelWorksheetFlightStats.Cells[m_excelWorksheetFlightStats.Dimension.Address].AutoFitColumns();
                        m_excelWorksheetFlightStats.Cells[m_excelWorksheetFlightStats.Dimension.Address].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    }
                }
                if (m_excelWorksheetFlightData != null)
                {
                    if (m_excelWorksheetFlightData.Dimension != null)
                    {
                        m_excelWorksheetFlightData.Cells[m_excelWorksheetFlightData.Dimension.Address].AutoFitColumns();
                        m_excelWorksheetFlightData.Cells[m_excelWorksheetFlightData.Dimension.Address].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    }
                }
                if (m_excelWorksheetAPState != null)
                {
                    if (m_excelWorksheetAPState.Dimension != null)
                    {
                        m_excelWorksheetAPState.Cells[m_excelWorksheetAPState.Dimension.Address].AutoFitColumns();
                        m_excelWorksheetAPState.Cells[m_excelWorksheetAPState.Dimension.Address].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    }
                }
                if (m_excelWorksheetAPCmds != null)
                {
                    if (m_excelWorksheetAPCmds.Dimension != null)
                    {
                        m_excelWorksheetAPCmds.Cells[m_excelWorksheetAPCmds.Dimension.Address].AutoFitColumns();
                        m_excelWorksheetAPCmds.Cells[m_excelWorksheetAPCmds.Dimension.Address].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    }
                }

                //add different charts now
                AddChartForColumn("I", "Altitude", "[m]", 1.0, 20.0, 5.0);
                AddChartForColumn("K", "GndSpeed", "[m/s]", 1.0, 5.0, 1.0);
                AddChartForColumn("L", "AirSpeed", "[m/s]", 1.0, 5.0, 1.0);
                AddChartForColumn("M", "Pitch", "[°]", 1.0, 10.0, 5.0);
                AddChartForColumn("N", "Bank", "[°]", 1.0, 10.0, 5.0);
                AddChartForColumn("W", "VSpd", "[m/s]", 1.0, 1.0, 0.1);
                AddChartForColumn("Z", "Voltage", "[V]", 1.0, 2.0, 1.0);
                AddChartForColumn("AA", "Current", "[A]", 1.0, 10.0, 2.0);

                // Saves to the FileInfo given when the package was created: the CSV name plus
                // ".xlsx".
                if (m_excelDocument != null)
                    m_excelDocument.Save();
            }
            catch (Exception ex)
            {
                CommonLogWriter.WriteErrorLogEntry(false, () => "Exception while finalizing the ExcelLog:\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
            }
            finally
            {
                //also after a failure, so the next locked phase opens a new workbook
                m_nExcelFlightStatsCurrentRow = 1;
                m_nExcelFlightDataCurrentRow = 1;
                m_nExcelAPStateCurrentRow = 1;
                m_nExcelAPCmdsCurrentRow = 1;
                //the next workbook starts without a last row to compare with
                m_strLastAPState = "";
                m_strLastAPCmd = "";

                // With the references null, later appends such as autopilot states find no
                // worksheet and write nothing until the next lock phase opens a workbook.
                m_excelWorksheetFlightStats = null;
                m_excelWorksheetFlightData = null;
                m_excelWorksheetAPState = null;
                m_excelWorksheetAPCmds = null;
                m_excelDocument?.Dispose();
                m_excelDocument = null;
            }
        }

        private void AddStatsLineForColumn(String strCol, String strLegend, double fFactor) {
            try
            {
                String strHeaderTempOut = m_excelWorksheetFlightData.Cells[strCol + "2"].Value.ToString();
                if (strHeaderTempOut.Length > 0)
                {
                    // EPPlus evaluates the formula text directly without writing it into a cell;
                    // the result is cast to double.
                    double dTempAvgOut = fFactor * (double)m_excelDocument.Workbook.FormulaParserManager.Parse("AVERAGE('Flight Data'!" + strCol + "2:" + strCol + (m_nExcelFlightDataCurrentRow - 1).ToString() + ")");
                    double dTempMinOut = fFactor * (double)m_excelDocument.Workbook.FormulaParserManager.Parse("MIN('Flight Data'!" + strCol + "2:" + strCol + (m_nExcelFlightDataCurrentRow - 1).ToString() + ")");
                    double dTempMaxOut = fFactor * (double)m_excelDocument.Workbook.FormulaParserManager.Parse("MAX('Flight Data'!" + strCol + "2:" + strCol + (m_nExcelFlightDataCurrentRow - 1).ToString() + ")");

                    // Produces one Flight Stats row: legend, average, minimum and maximum, aligned
                    // under the heading row written first.
                    AppendFlightDataRowToExcel(EExcelWorksheet.FlightStats, strLegend + ";" + dTempAvgOut.ToString() + ";" + dTempMinOut.ToString() + ";" + dTempMaxOut.ToString(), false);
                }
            }
            catch (Exception ex)
            {
                DebugLogger.WriteLine("ExcelGeneration", "AddStatsLineForColumn failed," + strCol + ";strLegend");
                CommonLogWriter.WriteErrorLogEntry(false, () => "Exception in AddStatsLineForColumn:\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
            }
        }

        /// <summary>
        /// Adds one line-chart sheet named "&lt;legend&gt; Chart" over rows 2 to counter-1 of the
        /// given column, with the Y range snapped outward to multiples of the major step.
        /// </summary>
        private void AddChartForColumn(String strCol, String strLegend, String strUnit, double fFactor, double fYMajorTick, double fYMinorTick)
        {
            try
            {
            double dAvgTempOut = fFactor * (double)m_excelDocument.Workbook.FormulaParserManager.Parse("AVERAGE('Flight Data'!" + strCol + "2:" + strCol + (m_nExcelFlightDataCurrentRow - 1).ToString() + ")");
            double dMinTempOut = fFactor * (double)m_excelDocument.Workbook.FormulaParserManager.Parse("MIN('Flight Data'!" + strCol + "2:" + strCol + (m_nExcelFlightDataCurrentRow - 1).ToString() + ")");
            double dMaxTempOut = fFactor * (double)m_excelDocument.Workbook.FormulaParserManager.Parse("MAX('Flight Data'!" + strCol + "2:" + strCol + (m_nExcelFlightDataCurrentRow - 1).ToString() + ")");

            ExcelChartsheet chartsheetTempOut = m_excelDocument.Workbook.Worksheets.AddChart(strLegend + " Chart", OfficeOpenXml.Drawing.Chart.eChartType.Line);
            OfficeOpenXml.Drawing.Chart.ExcelChart chartTempOut = chartsheetTempOut.Chart;
            var series1 = chartTempOut.Series.Add(m_excelWorksheetFlightData.Cells[strCol + "2:" + strCol + (m_nExcelFlightDataCurrentRow - 1).ToString()], m_excelWorksheetFlightData.Cells["0:0"]);
            series1.Header = strLegend + " " + strUnit;
            chartTempOut.XAxis.MajorTickMark = OfficeOpenXml.Drawing.Chart.eAxisTickMark.None;
            chartTempOut.XAxis.MinorTickMark = OfficeOpenXml.Drawing.Chart.eAxisTickMark.None;
            // Math.Round goes to the nearest multiple, so the following check adds a step when the
            // result is below the maximum. With a maximum of 47.3 and a step of 20, Round(2.365)
            // gives 40, which is below 47.3, so the axis ends at 60.
            chartTempOut.YAxis.MaxValue = Math.Round(dMaxTempOut / fYMajorTick) * fYMajorTick;//rounding up
            if (chartTempOut.YAxis.MaxValue < dMaxTempOut)
                chartTempOut.YAxis.MaxValue = chartTempOut.YAxis.MaxValue + fYMajorTick;
            // Mirrors the maximum case: a minimum of 12 with a step of 20 rounds to 20, which is
            // above 12, so the axis starts at 0.
            chartTempOut.YAxis.MinValue = Math.Round(dMinTempOut / fYMajorTick) * fYMajorTick;//rounding down
            if (dMinTempOut < chartTempOut.YAxis.MinValue)
                chartTempOut.YAxis.MinValue = chartTempOut.YAxis.MinValue - fYMajorTick;
            chartTempOut.YAxis.MajorUnit = fYMajorTick;
            chartTempOut.YAxis.MinorUnit = fYMinorTick;

            //finally, remove the categories from the chart
            System.Xml.XmlDocument xml = chartTempOut.ChartXml;
            // Edits the chart XML directly. Each series of the first line chart loses its c:cat
            // element; the inner loop stops after that removal instead of continuing over a child
            // list that has just changed.
            System.Xml.XmlNodeList nodes = xml.GetElementsByTagName("c:lineChart");
            foreach (System.Xml.XmlNode node in nodes[0].ChildNodes)
            {
                if (node.Name.Equals("c:ser"))
                {
                    foreach (System.Xml.XmlNode node_each in node.ChildNodes)
                    {
                        if (node_each.Name.Equals("c:cat"))
                        {
                            node.RemoveChild(node_each);
                            break;
                        }
                    }
                }
            }
            }
            catch (Exception ex)
            {
                //a column holding NaN gives an error value instead of a double; skip its chart, so the workbook is still saved
                CommonLogWriter.WriteErrorLogEntry(false, () => "Exception in AddChartForColumn:\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
            }
        }

        /// <summary>
        /// Each outbound autopilot command becomes "&lt;Cmd&gt;; Trgt=&lt;value&gt;". A command
        /// identical to the previous one is not written again, and with no workbook open nothing is
        /// written.
        /// </summary>
        private void HandleOutboundAutopilotCommand(SubMessageCommand txAPCmd)
        {
            String strAPCmdLogEntry = txAPCmd.Cmd.ToString() + "; Trgt=" + txAPCmd.Int32Value.ToString();
            AppendFlightDataRowToExcel(EExcelWorksheet.APCmds, strAPCmdLogEntry, false);
        }

        /// <summary>
        /// Column A receives the line starter: empty for FlightStats and FlightData, and the
        /// FlightData counter at write time for the autopilot sheets, which ties each state or
        /// command to the next flight data row. Split fields fill column B onwards. The row counter
        /// advances before any cell is written, so a failure in the middle leaves a partly written
        /// row whose number is already used.
        /// </summary>
        private void AppendFlightDataRowToExcel(EExcelWorksheet eWorksheet, String strLineOut, bool bWithAutoFilter) 
        {
            try
            {
                lock (m_excelLock)
                {
                    ExcelWorksheet workSheetOut = null;
                    int nDataRowOut = 1;
                    String strLineStarter = "";
                    switch (eWorksheet)
                    {
                        case EExcelWorksheet.FlightStats:
                            workSheetOut = m_excelWorksheetFlightStats;
                            nDataRowOut = m_nExcelFlightStatsCurrentRow;
                            m_nExcelFlightStatsCurrentRow++;
                            break;
                        case EExcelWorksheet.FlightData:
                            workSheetOut = m_excelWorksheetFlightData;
                            nDataRowOut = m_nExcelFlightDataCurrentRow++;
                            break;
                        case EExcelWorksheet.APState:
                            // Only a change from the previous entry is written, but the last entry
                            // is updated in both cases, even when no worksheet is open.
                            if (!m_strLastAPState.Equals(strLineOut))
                            {
                                workSheetOut = m_excelWorksheetAPState;
                                nDataRowOut = m_nExcelAPStateCurrentRow;
                                m_nExcelAPStateCurrentRow++;
                                strLineStarter = m_nExcelFlightDataCurrentRow.ToString();
                            }
                            m_strLastAPState = strLineOut;
                            break;
                        case EExcelWorksheet.APCmds:
                            if (!m_strLastAPCmd.Equals(strLineOut))
                            {
                                workSheetOut = m_excelWorksheetAPCmds;
                                nDataRowOut = m_nExcelAPCmdsCurrentRow;
                                m_nExcelAPCmdsCurrentRow++;
                                strLineStarter = m_nExcelFlightDataCurrentRow.ToString();
                            }
                            m_strLastAPCmd = strLineOut;
                            break;
                    }

                    if (workSheetOut != null)
                    {
                        workSheetOut.Cells[(nDataRowOut), 1].Value = strLineStarter;

                        String[] strSplitData = strLineOut.Split(';');
                        for (int i = 0; i < strSplitData.Length; i++)
                        {
                            String strColData = strSplitData[i];
                            double dTmpNumCell;
                            // Numeric fields become numbers with a display format that keeps their
                            // digits. "-12.345" loses its sign for the pattern, has length 6 and a
                            // '.' at index 2, and gets "00.000"; "1500" gets "0". TryParse accepts
                            // trailing whitespace, so a field ending in "\n" still counts as a
                            // number.
                            if (double.TryParse(strColData, out dTmpNumCell))
                            {
                                workSheetOut.Cells[nDataRowOut, (i + 2)].Value = dTmpNumCell;
                                strColData = strColData.TrimStart('-');
                                int iPos = strColData.IndexOf('.');
                                if (iPos != -1)
                                {
                                    StringBuilder sbFormatRepr = new StringBuilder(new string('0', strColData.Length));
                                    sbFormatRepr[iPos] = '.';
                                    workSheetOut.Cells[nDataRowOut, (i + 2)].Style.Numberformat.Format = sbFormatRepr.ToString();
                                }
                                else
                                    workSheetOut.Cells[nDataRowOut, (i + 2)].Style.Numberformat.Format = "0";
                            }
                            else
                            {
                                workSheetOut.Cells[nDataRowOut, (i + 2)].Value = strColData;
                            }
                        }

                        if (bWithAutoFilter)
                        {
                            // The filter covers column A through the last field column; a line
                            // with 30 fields spans columns 1 to 31.
                            workSheetOut.Cells[(nDataRowOut), 1, nDataRowOut, (strSplitData.Length + 1)].AutoFilter = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLogger.WriteLine("ExcelGeneration", "AppendFlightDataRowToExcel failed");
                CommonLogWriter.WriteErrorLogEntry(false, () => "Exception while adding this row to the Excelfile:\n" + eWorksheet + ":" + strLineOut + "\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
            }
        }

        /// <summary>
        /// Returns true when a chunk with a file name was processed, including ignored or rejected
        /// ones, and false for a null chunk, an empty name or an exception. A new transfer starts
        /// when none is running and either the name differs from the last one or more than 15 s
        /// have passed since the last transfer finished.
        /// </summary>
        private bool HandleFileTransfer(SubMessageFileTransfer rxFileChunk)
        {
            bool bChunkHandled = false;
            if (rxFileChunk != null && !String.IsNullOrEmpty(rxFileChunk.FileName))
            {
                try
                {
                    //a new transfer starts for another file, or for the same file once the last transfer is long enough ago
                    if (!m_bIsFileBeingReceived)
                    {
                        if (!m_strCurrentTransferedFileName.Equals(rxFileChunk.FileName) || DateTime.Now.Subtract(m_timeLastTransferFinished).TotalSeconds > 15.0)
                        {
                            m_bIsFileBeingReceived = true;
                            m_strCurrentTransferedFileName = rxFileChunk.FileName;
                            long nFileLength = rxFileChunk.FileLength;
                            // Total chunks is the length divided by the chunk size, rounded up: a
                            // length of 2.5 chunk sizes gives 2 full chunks plus 1, so 3.
                            m_nCurrentTransferedFileTotalChunks = (int)(nFileLength / SubMessageFileTransfer.DefaultChunkSize);
                            if (nFileLength % SubMessageFileTransfer.DefaultChunkSize != 0)
                                m_nCurrentTransferedFileTotalChunks++;
                            m_abFileTransferBuffer = new byte[nFileLength];
                            m_nFileTransferChunksCount = 0;
                            CommonLogWriter.WriteLogEntry(true, () => "NewFileTransferIni:" + m_strCurrentTransferedFileName + "/FileLength=" + nFileLength.ToString("000000000") + "/TotalChunks=" + m_nCurrentTransferedFileTotalChunks.ToString("00000") + "/");
                        }
                    }

                    // A chunk is accepted only for the current name and the declared length of its
                    // buffer. Chunks for a finished file that arrive within 15 s fail this test,
                    // because the buffer has been replaced with an empty array.
                    if (m_strCurrentTransferedFileName.Equals(rxFileChunk.FileName) && m_abFileTransferBuffer.Length == rxFileChunk.FileLength)
                    {
                        CommonLogWriter.WriteLogEntry(true, () => "Chunk received&added:ID=" + rxFileChunk.ChunkIndex + "/");
                        // The chunk index sets the byte offset; a chunk that would run past the
                        // end of the buffer is cut to the bytes that are left.
                        int nChunkOffset = rxFileChunk.ChunkIndex * SubMessageFileTransfer.DefaultChunkSize;
                        if (nChunkOffset + rxFileChunk.Chunk.Length <= m_abFileTransferBuffer.Length)
                        {
                            rxFileChunk.Chunk.CopyTo(m_abFileTransferBuffer, nChunkOffset);
                        }
                        else
                        {
                            //the last chunk only fills the rest of the buffer
                            int nRemainingChunkSize = m_abFileTransferBuffer.Length - nChunkOffset;
                            Array.Copy(rxFileChunk.Chunk.ToByteArray(), 0, m_abFileTransferBuffer, nChunkOffset, nRemainingChunkSize);
                            CommonLogWriter.WriteLogEntry(true, () => "LastChunk:RemainingSize=" + nRemainingChunkSize.ToString("0000"), "ConnectionTerminatorFromRennorexs");
                        }
                        m_nFileTransferChunksCount++;
                        CommonLogWriter.WriteLogEntry(true, () => "RxChunkCountComparison=" + m_nFileTransferChunksCount.ToString("00000") + "/" + m_nCurrentTransferedFileTotalChunks.ToString("00000") + "/", "ConnectionTerminatorFromRennorexs");

                        // Completion is judged by the count of accepted chunks, not by which
                        // indices have arrived.
                        if (m_nFileTransferChunksCount == m_nCurrentTransferedFileTotalChunks)
                        {
                            // The file goes to the Videos folder under the common application data
                            // folder, with ".wmv" appended to the received name.
                            String strVideoPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BelriNor\\Videos";
                            Directory.CreateDirectory(strVideoPath);
                            String strVideoBase = Path.GetFullPath(strVideoPath + "\\");
                            String strVideoFile = Path.GetFullPath(strVideoPath + "\\" + rxFileChunk.FileName + ".wmv");
                            // GetFullPath resolves ".." segments, so a name such as "..\x"
                            // resolves outside Videos. The data is then discarded and the transfer
                            // ends without writing a file.
                            if (!strVideoFile.StartsWith(strVideoBase, StringComparison.OrdinalIgnoreCase))
                            {
                                m_abFileTransferBuffer = new byte[0];
                                m_timeLastTransferFinished = DateTime.Now;
                                m_bIsFileBeingReceived = false;
                                CommonLogWriter.WriteLogEntry(false, () => "FileTransferIgnoredDueToInvalidFileName", "ConnectionTerminatorFromRennorexs");
                                return true;
                            }
                            // FileMode.Create replaces an existing file of the same name.
                            using (FileStream fileStream = new FileStream(strVideoFile, FileMode.Create))
                            {
                                using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                                {
                                    binaryWriter.Write(m_abFileTransferBuffer);
                                }
                            }
                            // The finish time recorded here drives the 15-second rule for
                            // restarting a transfer with the same name.
                            m_abFileTransferBuffer = new byte[0];
                            m_timeLastTransferFinished = DateTime.Now;
                            m_bIsFileBeingReceived = false;
                            CommonLogWriter.WriteLogEntry(true, () => "File written/");
                        }
                    }
                    else
                    {
                        CommonLogWriter.WriteLogEntry(false, () => "FileTransferIgnoredOrCanceledDueToNameOrBufferLengthMismatch", "ConnectionTerminatorFromRennorexs");
                        m_bIsFileBeingReceived = false;
                    }
                    bChunkHandled = true;
                }
                catch (Exception ex)
                {
                    CommonLogWriter.WriteErrorLogEntry(false, () => "FileTransferCanceledDueToException:\n" + ex.ToString(), "ConnectionTerminatorFromRennorexs");
                    m_bIsFileBeingReceived = false;
                }
            }
            return bChunkHandled;
        }

        /// <summary>
        /// Returns the last received feed and the last system state. The state is updated on every
        /// message but the feed only by messages that carry one, so both can come from different
        /// messages; before any feed the sub-message is null.
        /// </summary>
        public void GetObtainedFeed(out SubMessage outTxSubMsgFeed, out uint outSystemState, out String strOutFeedSource)
        {
            outTxSubMsgFeed = m_obtainedFeed;
            outSystemState = m_nObtainedSystemState;
            strOutFeedSource = "From Rennorexs";
        }



        /// <summary>
        /// True between the messages that set and clear the Locked bit.
        /// </summary>
        bool m_bIsLocked;
        /// <summary>
        /// Set on lock entry and cleared by the first feed with |Lat| &lt; 90 or by leaving the
        /// phase; while set, it also blocks a new lock entry.
        /// </summary>
        bool m_bMarkToLockedTranstion;
        DateTime m_timeLockedPhaseStarted;
        String m_strFlightLogFileName = "fzg.csv";
        /// <summary>
        /// Ends with a backslash, so the timestamp file name built at lock entry lands inside this
        /// folder.
        /// </summary>
        String m_strLogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BelriNor\\";
        GeoCoordinate m_posInitial = new GeoCoordinate();

        long m_nRennorexsMsgIndication = 0;

        /// <summary>
        /// The initiate flags are set by the public Initiate* calls and consumed by ProcessMsg. The
        /// capturing flags stay set until a Captured or Failed reply arrives or the connection is
        /// reset.
        /// </summary>
        bool m_bInitiateCapturingNormal = false;
        bool m_bInitiateCapturingPitchAxis = false;
        bool m_bCapturingNormal = false;
        bool m_bCapturingPitchAxis = false;

        bool m_bIsFileBeingReceived = false;
        String m_strCurrentTransferedFileName = "";
        /// <summary>
        /// Starts at construction time, so the 15-second rule already applies to the first transfer
        /// after start-up.
        /// </summary>
        DateTime m_timeLastTransferFinished = DateTime.Now;
        int m_nCurrentTransferedFileTotalChunks = 0;
        /// <summary>
        /// Holds the whole file being received; it is replaced with an empty array after a transfer
        /// finishes.
        /// </summary>
        byte[] m_abFileTransferBuffer = null;
        int m_nFileTransferChunksCount = 0;


        SubMessage m_obtainedFeed;
        uint m_nObtainedSystemState;
        bool m_bAccelerationDataIsPresent = false;

        /// <summary>
        /// Each counter holds the next free row of its worksheet. A FlightData counter of 1 means
        /// no workbook is open.
        /// </summary>
        int m_nExcelFlightStatsCurrentRow = 1;
        int m_nExcelFlightDataCurrentRow = 1;
        int m_nExcelAPStateCurrentRow = 1;
        int m_nExcelAPCmdsCurrentRow = 1;
        ExcelPackage m_excelDocument;
        ExcelWorksheet m_excelWorksheetFlightData;
        ExcelWorksheet m_excelWorksheetFlightStats;

        ExcelWorksheet m_excelWorksheetAPState;
        ExcelWorksheet m_excelWorksheetAPCmds;

        /// <summary>
        /// Last entry passed in per autopilot sheet; an equal next entry is not written.
        /// </summary>
        String m_strLastAPState = "";
        String m_strLastAPCmd = "";

        /// <summary>
        /// Tick timestamp of the last feed used for the capacity sum; 0 means the next feed only
        /// seeds it.
        /// </summary>
        long m_nTimeStampOfLastCapacityUpdate;
        /// <summary>
        /// Accumulated mAh since the current lock phase started.
        /// </summary>
        double m_fBatteryCapacity;
    }
}
