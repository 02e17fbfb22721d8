/*
 * Main window logic that chooses which feed source the ground station gets and drives the
 * simulation and the flight-log replay from buttons. A feed radio button becoming checked calls
 * SubscribeFeedSource, which detaches the replay's extra collectors and attaches the chosen feed
 * collector to the ground station terminator and to the map. Replay records come in through
 * NewReplayDataReady, subscribed in the constructor, and are moved to the UI thread before the
 * position boxes change. The capture and reset buttons reach the terminators through
 * MessageHub.Instance and skip the call while a terminator does not exist yet.
 */
using System;
using System.Windows.Forms;
using LorneRen.Connection;

namespace LorneRen
{
    /// <summary>
    /// The main window: both peers' connection state, the capture state, the feed sent to the
    /// ground station and the log. The terminators write the text boxes from their threads.
    /// It also starts the capture, resets the connections, and chooses the ground station's feed
    /// source: the live feed of the device, the simulation or the replay of a flight log.
    /// </summary>
    public partial class MainFrame : Form
    {
        #region Member variables
        /// <summary>
        /// Created once per window and kept for its lifetime; the simulation source whose
        /// GetObtainedFeed can replace the device's feed.
        /// </summary>
        internal readonly FlightTrajectory m_flightTrajectory = new FlightTrajectory();
        /// <summary>
        /// Created once per window; the replay source, which also offers wind, status texts and
        /// autopilot state.
        /// </summary>
        internal readonly ReplayFlightData m_replayFlightData = new ReplayFlightData();
        #endregion
        //-------------------------------------------
        #region Constructors
        public MainFrame()
        {
            InitializeComponent();
            // Subscribed once here; the handler moves itself to the UI thread, so the replay may
            // raise the event from any thread.
            m_replayFlightData.NewReplayDataReady += OnNewReplayDataReady;
        }
        #endregion
        //-------------------------------------------
        #region Methods
        /// <summary>
        /// Subscribes the ground station's feed collection, and the map's live position, to the chosen
        /// source. Each subscription replaces the earlier one; only the replay also gives wind, status
        /// texts and autopilot state.
        /// </summary>
        private void SubscribeFeedSource()
        {
            ConnectionTerminatorToGroundStation terminatorToGroundStation = MessageHub.Instance.TerminatorToGroundStation;
            // Null until MessageHub.Run has created the terminators; a source chosen before then
            // attaches nothing.
            if (terminatorToGroundStation == null)
                return;
            // Removing a handler that is not attached does nothing, so these three lines run every
            // time; they detach the replay extras when switching away and avoid attaching them
            // twice when replay is chosen again.
            terminatorToGroundStation.CollectingTxWind -= m_replayFlightData.GetObtainedWind;
            terminatorToGroundStation.CollectingTxMAVLinkStatus -= m_replayFlightData.GetObtainedMAVLinkStatus;
            terminatorToGroundStation.CollectingTxAPState -= m_replayFlightData.GetObtainedAPState;
            // The default when neither simulation nor replay is checked. Run creates this
            // terminator before the ground station one, so here it is not null and the method
            // group binds.
            ConnectionTerminatorToGroundStation.TxFeedCollector collectTxFeed = MessageHub.Instance.TerminatorFromRennorexs.GetObtainedFeed;
            if (radioButtonFeedSimulation.Checked)
            {
                collectTxFeed = m_flightTrajectory.GetObtainedFeed;
            }
            else if (radioButtonFeedReplay.Checked)
            {
                collectTxFeed = m_replayFlightData.GetObtainedFeed;
                terminatorToGroundStation.CollectingTxWind += m_replayFlightData.GetObtainedWind;
                terminatorToGroundStation.CollectingTxMAVLinkStatus += m_replayFlightData.GetObtainedMAVLinkStatus;
                terminatorToGroundStation.CollectingTxAPState += m_replayFlightData.GetObtainedAPState;
            }
            // The same collector goes to the terminator and to the map's static event, so both
            // show one source.
            terminatorToGroundStation.CollectingTxFeed += collectTxFeed;
            MapForm.CollectingTxFeed += collectTxFeed;
        }

        /// <summary>
        /// Shows the feed last received from the device. Raised on the terminator's thread.
        /// </summary>
        internal void OnUpdateObtainedFeedDataOnGUI(FlightData.SingleFeederRecord feederRecord, string strFromSource)
        {
            // Only the sensor-feed part of the record is shown, after the source name and a colon.
            ThreadHelperClass.SetText(this, textBoxRxFeed, strFromSource + ":  " + FormatFeed(feederRecord.m_feed.SimpleSubMsg.SubMsgFeed));
        }

        /// <summary>
        /// A feed's position, altitude, track and ground speed in one line.
        /// </summary>
        internal static string FormatFeed(SubMessageSensorFeed feed)
        {
            // Invariant culture keeps the decimal point a dot in any locale. Example: Lat
            // 47.1234567 gives "47.123457", Alt 1523.6 gives "1524", GS 12.34 gives "12.3".
            // MessageHub uses the same format for the sent feed.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Lat {0:0.000000}  Long {1:0.000000}  Alt {2:0} m  Track {3:0}°  GS {4:0.0} m/s",
                feed.Lat, feed.Long, feed.Alt, feed.TrueCourse, feed.GndSpeed);
        }

        /// <summary>
        /// Shows the replay's position, and its end. Raised on the replay timer's thread while
        /// playing, on the UI thread when loading or stepping.
        /// </summary>
        private void OnNewReplayDataReady(FlightData.SingleFeederRecord feederRecord, ReplayFlightData.EEvent eEvent)
        {
            if (InvokeRequired)
            {
                // Posts the same arguments back on the UI thread without waiting, so the replay
                // timer thread is not held up by the window.
                BeginInvoke(new ReplayFlightData.NewDataReadyHandler(OnNewReplayDataReady), feederRecord, eEvent);
                return;
            }
            ShowReplayPosition();
            // Any other event only refreshes the position; the end also resets the play button
            // label.
            if (eEvent == ReplayFlightData.EEvent.EndReached)
            {
                textBoxReplayState.Text = "End of the log reached.";
                buttonReplayPlay.Text = "Play";
            }
        }

        private void ShowReplayPosition()
        {
            // The index counts from zero, so the first record of 250 shows "1 / 250".
            textBoxReplayPosition.Text = (m_replayFlightData.GetCurrentRecordIndex() + 1) + " / " + m_replayFlightData.GetRecordCount();
            // The backslashes make the colons literal; a block time of 1 h 5 min 9 s shows
            // "01:05:09".
            textBoxReplayTime.Text = m_replayFlightData.GetCurrentBlockTime().ToString(@"hh\:mm\:ss");
        }
        #endregion
        //-------------------------------------------
        #region Events and Event handling
        private void buttonNavigationMap_Click(object sender, EventArgs e)
        {
            // A new non-modal window each click, so several maps can be open at once.
            new MapForm().Show();
        }
        //.................................
        private void buttonBluetoothModule_Click(object sender, EventArgs e)
        {
            ConfigureBTDeviceForm configureBTDevice = new ConfigureBTDeviceForm();
            // Modal: the main window waits until the dialog closes.
            configureBTDevice.ShowDialog();
        }
        //.................................
        private void buttonCaptureNormal_Click(object sender, EventArgs e)
        {
            // Shows "Requested" even when no terminator exists and the call below is skipped.
            textBoxCaptNStatus.Text = "Requested";
            MessageHub.Instance.TerminatorFromRennorexs?.InitiateCapturingNormal();
        }
        //.................................
        private void buttonCapturePitchAxis_Click(object sender, EventArgs e)
        {
            textBoxCaptPStatus.Text = "Requested";
            MessageHub.Instance.TerminatorFromRennorexs?.InitiateCapturingPitchAxis();
        }
        //.................................
        private void buttonResetConnections_Click(object sender, EventArgs e)
        {
            // Both peers are reset before the boxes are cleared.
            MessageHub.Instance.TerminatorFromRennorexs?.ResetConnection();
            MessageHub.Instance.TerminatorToGroundStation?.ResetConnection();
            // Clears both peers' connection boxes and both capture statuses. The feed and log
            // boxes keep their text.
            foreach (TextBox textBox in new TextBox[] { textBoxEXIP1, textBoxEXP1, textBoxMR1, textBoxMC1, textBoxEXIP2, textBoxEXP2, textBoxMR2, textBoxMC2, textBoxCaptNStatus, textBoxCaptPStatus })
            {
                textBox.Text = "";
            }
        }
        //.................................
        private void radioButtonFeedSource_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the former choice raises this too.
            if (((RadioButton)sender).Checked)
                SubscribeFeedSource();
        }
        //.................................
        private void buttonSimStart_Click(object sender, EventArgs e)
        {
            // The simulation starts where the device last was; with no feed from it yet, at 0 / 0.
            SubMessage deviceFeed = null;
            // The out arguments are required by the signature; only the feed is used. With no
            // terminator, deviceFeed stays null.
            MessageHub.Instance.TerminatorFromRennorexs?.GetObtainedFeed(out deviceFeed, out uint nSystemState, out string strFeedSource);
            if (deviceFeed != null)
                m_flightTrajectory.SetCurrentFeederRecord(new FlightData.SingleFeederRecord { m_feed = deviceFeed.Clone() }, deviceFeed);
            // The decimal values of the controls are cast to float for the trajectory.
            m_flightTrajectory.StartSimulationFeed((float)numericUpDownSimSpeed.Value, (float)numericUpDownSimCourse.Value, (float)numericUpDownSimAltitude.Value);
            // The start sets the targets to the start values.
            numericUpDownTargetSpeed.Value = numericUpDownSimSpeed.Value;
            numericUpDownTargetTrack.Value = numericUpDownSimCourse.Value;
            numericUpDownTargetAlt.Value = numericUpDownSimAltitude.Value;
        }
        //.................................
        private void buttonSimStop_Click(object sender, EventArgs e)
        {
            m_flightTrajectory.StopSimulationFeed();
        }
        //.................................
        private void buttonSimSetTargets_Click(object sender, EventArgs e)
        {
            // The vertical speed target is set only here; Start copies only speed, track and
            // altitude into the target boxes.
            m_flightTrajectory.TargetSpeed = (float)numericUpDownTargetSpeed.Value;
            m_flightTrajectory.TargetVs = (float)numericUpDownTargetVs.Value;
            m_flightTrajectory.TargetAlt = (float)numericUpDownTargetAlt.Value;
            m_flightTrajectory.TargetTrack = (float)numericUpDownTargetTrack.Value;
        }
        //.................................
        private void checkBoxUseJoystick_CheckedChanged(object sender, EventArgs e)
        {
            // Stays unchecked when no set-up joystick is ready.
            checkBoxUseJoystick.Checked = m_flightTrajectory.SetJoystickUsage(checkBoxUseJoystick.Checked);
        }
        //.................................
        private void buttonJoystickSettings_Click(object sender, EventArgs e)
        {
            m_flightTrajectory.ShowJoystickSettings();
        }
        //.................................
        private void buttonReplayOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Flight logs (*.csv)|*.csv|All files (*.*)|*.*";
                // On cancel the loaded log and any running replay stay as they were.
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // A running replay stops before another file is loaded, and the button goes back
                // to "Play".
                m_replayFlightData.StopReplayFeed();
                buttonReplayPlay.Text = "Play";
                textBoxReplayState.Text = "";
                // The file box shows the path only when loading succeeded, otherwise it is
                // emptied.
                textBoxReplayFile.Text = m_replayFlightData.SetReplayFilePathAndName(openFileDialog.FileName) ? openFileDialog.FileName : "";
            }
        }
        //.................................
        private void buttonReplayPlay_Click(object sender, EventArgs e)
        {
            // The label follows the returned flag: true shows "Pause", false shows "Play".
            buttonReplayPlay.Text = m_replayFlightData.StartReplayFeed() ? "Pause" : "Play";
            textBoxReplayState.Text = "";
        }
        //.................................
        private void buttonReplayStop_Click(object sender, EventArgs e)
        {
            m_replayFlightData.StopReplayFeed();
            buttonReplayPlay.Text = "Play";
            textBoxReplayState.Text = "Stopped";
            // The position boxes are refreshed here directly after stopping.
            ShowReplayPosition();
        }
        //.................................
        private void buttonReplayStepBack_Click(object sender, EventArgs e)
        {
            // One record back. OnNewReplayDataReady updates the position boxes; this handler does
            // not.
            m_replayFlightData.TryIncrementCurrentRecordBy(-1);
        }
        //.................................
        private void buttonReplayStepForward_Click(object sender, EventArgs e)
        {
            // One record forward; the display updates the same way as a step back.
            m_replayFlightData.TryIncrementCurrentRecordBy(1);
        }
        #endregion
    }
}
