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
    [Collection("Relay")]
    public class JoystickTests
    {
        [Fact]
        public void TheStandInStickIsSetUpSavedReadBackOnTheNextStartAndSteersTheSimulation()
        {
            string strState = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("LORNEREN_JOYSTICK_STATE", strState);
            using (JoystickManagementForm form = new JoystickManagementForm())
            {
                Click(form, "buttonCentered");
                File.WriteAllText(strState, "Y=-30000");
                Click(form, "buttonPitchForward");
                File.WriteAllText(strState, "X=30000");
                Click(form, "buttonBankRight");
                File.WriteAllText(strState, "RotationZ=30000");
                Click(form, "buttonYawRight");
                File.WriteAllText(strState, "Z=30000");
                Click(form, "buttonFullThrottle");
                Assert.True(Find<Button>(form, "buttonOk").Enabled);
                Click(form, "buttonOk");
            }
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
                    File.WriteAllText(strState, "X=30000");
                    Click(frame, "buttonSimStart");
                    Thread.Sleep(1300);
                    SubMessageSensorFeed first = FeedToGroundStation(groundStation);
                    Thread.Sleep(1000);
                    SubMessageSensorFeed second = FeedToGroundStation(groundStation);

                    // Full right bank turns the heading by 50 degrees a step; the centred throttle
                    // gives (0 + 100) / 1.5 m/s.
                    Assert.InRange((second.TrueCourse - first.TrueCourse + 360) % 360, 45, 50.1);
                    Assert.Equal(100 / 1.5, second.GndSpeed, 3);
                }
                finally
                {
                    Find<CheckBox>(frame, "checkBoxUseJoystick").Checked = false;
                    Click(frame, "buttonSimStop");
                    Find<RadioButton>(frame, "radioButtonFeedLive").Checked = true;
                }
            }
        }
    }
}
