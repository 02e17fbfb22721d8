/*
 * Lets the user pick an input device and calibrate it in a fixed sequence: capture the centre
 * first, then four axis extremes, then save. All device and calibration state lives in the
 * JoystickManager singleton. The form only mirrors that state through which buttons are enabled
 * and the colour of a status panel. A successful centring unlocks the four capture buttons, and
 * each successful capture locks its own button and re-checks readiness. Saving is reachable only
 * after a readiness check succeeds, and it is the last step before the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorneRen
{
    public class JoystickManagementForm : Form
    {
        /// <summary>
        /// Released in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private Button buttonCentered;
        private ComboBox comboBoxJoystickSelection;
        private GroupBox groupBox1;
        private Label label5;
        private Button buttonYawRight;
        private Label label4;
        private Button buttonFullThrottle;
        private Label label3;
        private Button buttonBankRight;
        private Label label2;
        private Button buttonPitchForward;
        private Label label1;
        private Label label6;
        private Button buttonOk;
        /// <summary>
        /// Status light set by SetStatusGreen and SetStatusRed. The designer starts it DarkRed,
        /// matching buttonOk starting disabled.
        /// </summary>
        private Panel panelStatus;
        public JoystickManagementForm()
        {
            InitializeComponent();

            // The combo box's indices are passed straight to SetSelectedDeviceIndex, so this list
            // must keep the manager's device order.
            JoystickManager.Instance.CollectDevicesForComboBox(comboBoxJoystickSelection.Items);
            // Setting SelectedIndex raises SelectedIndexChanged, which writes the same index back
            // to JoystickManager and refreshes the status. It must follow filling the items,
            // because an index outside the list throws.
            comboBoxJoystickSelection.SelectedIndex = JoystickManager.Instance.GetSelectedDeviceIndex();

            // Still needed because the event does not fire when the index stays the same, for
            // example at -1.
            UpdateJoystickStatus();
        }

        /// <summary>
        /// Accept And Save is enabled only while the light is green, so settings can be saved only
        /// when IsJoystickReady returns true.
        /// </summary>
        private void UpdateJoystickStatus()
        {
            if (JoystickManager.Instance.IsJoystickReady())
            {
                SetStatusGreen();
                this.buttonOk.Enabled = true;
            }
            else
            {
                SetStatusRed();
                this.buttonOk.Enabled = false;
            }
        }

        private void buttonCentered_Click(object sender, EventArgs e)
        {
            // If centring fails, nothing changes and no message is shown. The later steps stay
            // locked until a centre is captured.
            if (JoystickManager.Instance.SetCentered())
            {
                buttonPitchForward.Enabled = true;
                buttonBankRight.Enabled = true;
                buttonFullThrottle.Enabled = true;
                buttonYawRight.Enabled = true;

                buttonPitchForward.Text = "Capture Pitch Forward State";
                buttonBankRight.Text = "Capture Bank Right State";

                buttonFullThrottle.Text = "Capture Full Throttle State";
                buttonYawRight.Text = "Capture Yaw Right State";

                // A new centre restarts steps 2–5, so all four capture buttons reopen with their
                // original labels. The light stays red, and Accept And Save disabled, until the next
                // successful capture re-checks readiness.
                SetStatusRed();
                this.buttonOk.Enabled = false;
            }
        }

        /// <summary>
        /// Only UpdateJoystickStatus turns the light green, and it does so only when the manager
        /// reports the device ready.
        /// </summary>
        private void SetStatusGreen()
        {
            this.panelStatus.BackColor = Color.ForestGreen;
        }

        /// <summary>
        /// Called both when readiness fails and after a new centring, so red covers both "not
        /// ready" and "calibration restarted".
        /// </summary>
        private void SetStatusRed()
        {
            this.panelStatus.BackColor = Color.DarkRed;
        }

        private void buttonPitchForward_Click(object sender, EventArgs e)
        {
            // On success the button locks so the axis is captured only once per centring. On
            // failure it stays enabled for a retry.
            if (JoystickManager.Instance.EvalutePitchForward())
            {
                buttonPitchForward.Enabled = false;
                buttonPitchForward.Text = "Pitch Forward Captured!";

                // Readiness is re-checked after every capture rather than after all four. The form
                // does not count captures itself; whether the device is ready is left to
                // IsJoystickReady.
                UpdateJoystickStatus();
            }
            else
            {
                // The same message is used for all four axes, and the button stays enabled for
                // another try.
                MessageBox.Show("No distinct stick deflections detected!");
            }
        }

        /// <summary>
        /// Same pattern as the pitch step: on success the button locks and is relabelled and the
        /// status is re-checked; on failure only a message is shown.
        /// </summary>
        private void buttonBankRight_Click(object sender, EventArgs e)
        {
            if (JoystickManager.Instance.EvaluteBankRight())
            {
                buttonBankRight.Enabled = false;
                buttonBankRight.Text = "Bank Right Captured!";

                UpdateJoystickStatus();
            }
            else
            {
                MessageBox.Show("No distinct stick deflections detected!");
            }
        }

        /// <summary>
        /// Same pattern as the pitch step, but for the throttle axis. It is labelled step 5 on the
        /// form even though its button comes third in tab order.
        /// </summary>
        private void buttonFullThrottle_Click(object sender, EventArgs e)
        {
            if (JoystickManager.Instance.EvaluteFullThrottle())
            {
                buttonFullThrottle.Enabled = false;
                buttonFullThrottle.Text = "Throttle Captured!";

                UpdateJoystickStatus();
            }
            else
            {
                MessageBox.Show("No distinct stick deflections detected!");
            }
        }

        /// <summary>
        /// Same pattern as the pitch step, but for the yaw axis. It is labelled step 4 on the form.
        /// </summary>
        private void buttonYawRight_Click(object sender, EventArgs e)
        {
            if (JoystickManager.Instance.EvaluteYawRight())
            {
                buttonYawRight.Enabled = false;
                buttonYawRight.Text = "Yaw Right Captured!";

                UpdateJoystickStatus();
            }
            else
            {
                MessageBox.Show("No distinct stick deflections detected!");
            }
        }

        /// <summary>
        /// No readiness check is made here; the handler relies on buttonOk being enabled only after
        /// IsJoystickReady last returned true. SaveSettings is called only from this handler, so
        /// closing the form any other way saves nothing.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            JoystickManager.Instance.SaveSettings();
            this.Close();
        }

        private void comboBoxJoystickSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the device re-checks readiness but leaves the capture buttons as they are.
            JoystickManager.Instance.SetSelectedDeviceIndex(comboBoxJoystickSelection.SelectedIndex);

            UpdateJoystickStatus();
        }

        /// <summary>
        /// Managed components are released only when disposing is true. The base call then disposes
        /// the form and the controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCentered = new System.Windows.Forms.Button();
            this.comboBoxJoystickSelection = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonYawRight = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonFullThrottle = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonBankRight = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonPitchForward = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCentered
            // 
            this.buttonCentered.Location = new System.Drawing.Point(405, 28);
            this.buttonCentered.Name = "buttonCentered";
            this.buttonCentered.Size = new System.Drawing.Size(154, 23);
            this.buttonCentered.TabIndex = 0;
            this.buttonCentered.Text = "Capture Centered State";
            this.buttonCentered.UseVisualStyleBackColor = true;
            this.buttonCentered.Click += new System.EventHandler(this.buttonCentered_Click);
            // 
            // comboBoxJoystickSelection
            // 
            this.comboBoxJoystickSelection.FormattingEnabled = true;
            this.comboBoxJoystickSelection.Location = new System.Drawing.Point(161, 12);
            this.comboBoxJoystickSelection.Name = "comboBoxJoystickSelection";
            this.comboBoxJoystickSelection.Size = new System.Drawing.Size(267, 21);
            this.comboBoxJoystickSelection.TabIndex = 1;
            this.comboBoxJoystickSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxJoystickSelection_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.buttonYawRight);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.buttonFullThrottle);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.buttonBankRight);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.buttonPitchForward);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.buttonCentered);
            this.groupBox1.Location = new System.Drawing.Point(12, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(573, 200);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Calibration";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(377, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "4. Step: Move the yaw axis to the maximum right position and press this button:";
            // 
            // buttonYawRight
            // 
            this.buttonYawRight.Enabled = false;
            this.buttonYawRight.Location = new System.Drawing.Point(405, 127);
            this.buttonYawRight.Name = "buttonYawRight";
            this.buttonYawRight.Size = new System.Drawing.Size(154, 23);
            this.buttonYawRight.TabIndex = 8;
            this.buttonYawRight.Text = "Capture Yaw Right State";
            this.buttonYawRight.UseVisualStyleBackColor = true;
            this.buttonYawRight.Click += new System.EventHandler(this.buttonYawRight_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(369, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "5. Step: Move the throttle axis to the full power position and press this button:";
            // 
            // buttonFullThrottle
            // 
            this.buttonFullThrottle.Enabled = false;
            this.buttonFullThrottle.Location = new System.Drawing.Point(406, 160);
            this.buttonFullThrottle.Name = "buttonFullThrottle";
            this.buttonFullThrottle.Size = new System.Drawing.Size(154, 23);
            this.buttonFullThrottle.TabIndex = 6;
            this.buttonFullThrottle.Text = "Capture Full Throttle State";
            this.buttonFullThrottle.UseVisualStyleBackColor = true;
            this.buttonFullThrottle.Click += new System.EventHandler(this.buttonFullThrottle_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(382, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "3. Step: Move the bank axis to the maximum right position and press this button:";
            // 
            // buttonBankRight
            // 
            this.buttonBankRight.Enabled = false;
            this.buttonBankRight.Location = new System.Drawing.Point(405, 94);
            this.buttonBankRight.Name = "buttonBankRight";
            this.buttonBankRight.Size = new System.Drawing.Size(154, 23);
            this.buttonBankRight.TabIndex = 4;
            this.buttonBankRight.Text = "Capture Bank Right State";
            this.buttonBankRight.UseVisualStyleBackColor = true;
            this.buttonBankRight.Click += new System.EventHandler(this.buttonBankRight_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(396, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "2. Step: Move the pitch axis to the maximum forward position and press this butto" +
    "n:";
            // 
            // buttonPitchForward
            // 
            this.buttonPitchForward.Enabled = false;
            this.buttonPitchForward.Location = new System.Drawing.Point(405, 61);
            this.buttonPitchForward.Name = "buttonPitchForward";
            this.buttonPitchForward.Size = new System.Drawing.Size(154, 23);
            this.buttonPitchForward.TabIndex = 2;
            this.buttonPitchForward.Text = "Capture Pitch Forward State";
            this.buttonPitchForward.UseVisualStyleBackColor = true;
            this.buttonPitchForward.Click += new System.EventHandler(this.buttonPitchForward_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "1. Step: Center all axes and press this button:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Select a device as joystick:";
            // 
            // buttonOk
            // 
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(418, 269);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(154, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Accept And Save";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.DarkRed;
            this.panelStatus.Location = new System.Drawing.Point(446, 13);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(29, 20);
            this.panelStatus.TabIndex = 5;
            // 
            // JoystickManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 304);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBoxJoystickSelection);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "JoystickManagementForm";
            this.Text = "Joystick Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
