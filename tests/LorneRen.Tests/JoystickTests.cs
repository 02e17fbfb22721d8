/*
 * Runs the joystick setup dialog against axis values written to a state file named by an
 * environment variable, then checks that the saved settings survive a restart and steer the
 * simulated feed. Each capture button is clicked right after the file is rewritten, so the dialog
 * reads the axes as they stand at that click. After Accept And Save the settings are reloaded and
 * the manager instance is dropped, and then the relay's simulation runs with the joystick. Two
 * feeds one second apart are read from a ground-station peer to measure the turn and the speed.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using LorneRen;
using Xunit;
using static LorneRen.Tests.FeedSourceTests;

namespace LorneRen.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, so the shared relay, settings and
    /// state file are not used by two tests at once.
    /// </summary>
    [Collection("Relay")]
    public class JoystickTests
    {
        [Fact]
        public void TheStandInStickIsSetUpSavedReadBackOnTheNextStartAndSteersTheSimulation()
        {
            string strState = Path.GetTempFileName();
            // Every axis reading below comes from this temporary file, one "Axis=value" pair per
            // line.
            Environment.SetEnvironmentVariable("LORNEREN_JOYSTICK_STATE", strState);
            using (JoystickManagementForm form = new JoystickManagementForm())
            {
                // Set up twice: a new centre locks Accept And Save until pitch, bank and yaw are
                // captured again. The second time the throttle stays unassigned.
                foreach (string strRest in new[] { "Z=-20000", "" })
                {
                    // The pass's throttle line (or nothing) is written before centring, so the
                    // centre is captured with the throttle in that position.
                    File.WriteAllText(strState, strRest);
                    Click(form, "buttonCentered");
                    // Right after centring, the dialog must refuse to save until the other axes
                    // are captured again.
                    Assert.False(Find<Button>(form, "buttonOk").Enabled);
                    File.WriteAllText(strState, "Y=-30000\n" + strRest);
                    Click(form, "buttonPitchForward");
                    File.WriteAllText(strState, "X=30000\n" + strRest);
                    Click(form, "buttonBankRight");
                    File.WriteAllText(strState, "RotationZ=30000\n" + strRest);
                    Click(form, "buttonYawRight");
                    // Only the first pass assigns a throttle, so the saved setup is the second
                    // pass, with no throttle axis.
                    if (strRest != "")
                    {
                        File.WriteAllText(strState, "Z=30000");
                        Click(form, "buttonFullThrottle");
                    }
                    Assert.True(Find<Button>(form, "buttonOk").Enabled);
                }
                Click(form, "buttonOk");
            }
            // A new Settings instance reads what Accept And Save stored: bank from axis X, and
            // pitch forward at Y = -30000 kept as the pitch maximum.
            Assert.Equal(EJoystickAxes.X, new Properties.Settings().JoystickBankAxisSource);
            Assert.Equal(-30000, new Properties.Settings().JoystickPitchAxisMax);

            // The next start: the settings as saved, a new JoystickManager.
            Properties.Settings.Default.Reload();
            JoystickManager.m_singleton = null;
            MainFrame frame = Relay.Start();
            using (UdpClient groundStation = Relay.NewPeer())
            {
                try
                {
                    Find<RadioButton>(frame, "radioButtonFeedSimulation").Checked = true;
                    CheckBox checkBoxUseJoystick = Find<CheckBox>(frame, "checkBoxUseJoystick");
                    checkBoxUseJoystick.Checked = true;
                    Assert.True(checkBoxUseJoystick.Checked);
                    // X = 30000 is the full-right bank captured during setup.
                    File.WriteAllText(strState, "X=30000");
                    Find<NumericUpDown>(frame, "numericUpDownSimCourse").Value = 200;
                    Click(frame, "buttonSimStart");
                    // The waits space the two readings roughly one simulation step apart.
                    Thread.Sleep(1300);
                    SubMessageSensorFeed first = FeedToGroundStation(groundStation);
                    Thread.Sleep(1000);
                    SubMessageSensorFeed second = FeedToGroundStation(groundStation);

                    // The heading starts at the course. Full right bank turns it by 50 degrees a
                    // step; the unassigned throttle reads as centred: (0 + 100) / 1.5 m/s.
                    Assert.InRange(first.TrueCourse, 200, 250.1);
                    // Adding 360 before the modulo keeps the turn positive across north, e.g.
                    // first 340 and second 30 give (30 - 340 + 360) % 360 = 50.
                    Assert.InRange((second.TrueCourse - first.TrueCourse + 360) % 360, 45, 50.1);
                    Assert.Equal(100 / 1.5, second.GndSpeed, 3);
                }
                finally
                {
                    // The frame is put back to live feed with no joystick, whatever failed, so
                    // later tests in the collection start from that state.
                    Find<CheckBox>(frame, "checkBoxUseJoystick").Checked = false;
                    Click(frame, "buttonSimStop");
                    Find<RadioButton>(frame, "radioButtonFeedLive").Checked = true;
                }
            }
        }
    }
}
