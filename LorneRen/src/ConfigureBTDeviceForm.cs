/*
 * Finds the baud rate of a serial-attached Bluetooth module, then programs its name, PIN and baud
 * rate with AT commands. At start and on each port change, a one-second timer steps through the
 * rate table, sending "AT" at each rate, while a 100 ms timer collects the reply and acts on its
 * prefix. A plain "OK" ends detection and enables the program button. The button sends AT+NAME,
 * and each expected reply triggers the next command: PIN, then baud rate. Both timers share the
 * expected length, reply buffer and tick count, which WriteAndPrepareResponse resets before each
 * wait.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using System.ComponentModel;
using System.Globalization;

namespace LorneRen
{
    public class ConfigureBTDeviceForm : Form
    {
        #region Member Variables

        /// <summary>
        /// Stays null when no COM port is found; detection then never starts, so the timer
        /// handlers, which use it without a check, never run.
        /// </summary>
        private SerialPort m_port;

        /// <summary>
        /// Rates are probed in this order, so 9600 and 57600 are tried first. The second item is
        /// the number paired with each rate; 57600 pairs with 7, the number in the AT+BAUD7 command
        /// sent when programming.
        /// </summary>
        Tuple<int, int>[] m_aSupportedBaudRates = new Tuple<int, int>[]
        {
            new Tuple<int, int>(9600, 4), 
            new Tuple<int, int>(57600, 7),
            new Tuple<int, int>(1200, 1),
            new Tuple<int, int>(2400, 2),
            new Tuple<int, int>(4800, 3),
            new Tuple<int, int>(19200, 5),
            new Tuple<int, int>(38400, 6),
            new Tuple<int, int>(115200, 8),
            new Tuple<int, int>(230400, 9)
        };

        /// <summary>
        /// Each tick moves detection on to the next rate of the table.
        /// </summary>
        private System.Timers.Timer m_timerBaudDetection = new System.Timers.Timer();
        /// <summary>
        /// Each tick reads whatever has arrived and counts toward the reply timeout.
        /// </summary>
        private System.Timers.Timer m_timerResponseAwaiting = new System.Timers.Timer();

        /// <summary>
        /// Index into m_aSupportedBaudRates of the rate being probed; after an OK it stays on the
        /// rate that answered.
        /// </summary>
        private int m_nCurrentBaudRateIndex;
        private bool m_bBaudDetectionIsRunning;

        /// <summary>
        /// Set once some rate has answered; it gates both the program button and its click handler.
        /// </summary>
        private bool m_bConnectionValid;

        private Random m_randomGenerator;

        /// <summary>
        /// Built anew for each programming run and shown once the name reply arrives.
        /// </summary>
        private string m_strName;
        /// <summary>
        /// Countdown of reply characters still awaited.
        /// </summary>
        private int m_nExpectedResponseLength;

        private string m_strResponse;
        /// <summary>
        /// Ticks of m_timerResponseAwaiting since the last write.
        /// </summary>
        private int m_nResponseTicks;

        #endregion // Member Variables

        public ConfigureBTDeviceForm()
        {
            InitializeComponent();

            buttonProgram.Enabled = false;

            m_randomGenerator = new Random((int)DateTime.Now.Ticks);

            string[] ports = SerialPort.GetPortNames();
            Array.Sort<string>(ports);

            foreach (string port in ports)
            {
                comboBoxCOMPorts.Items.Add(port);
            }

            if(comboBoxCOMPorts.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, but m_port is still null at that
                // point, so the handler does nothing and detection is started only once, below.
                comboBoxCOMPorts.SelectedIndex = 0;

                // The rate given here is replaced by each probe in CheckNextBaudRate.
                m_port = new SerialPort(ports[0], 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            }

            // Both timers raise their events on the dialog's thread, so a probe and the handling of
            // a reply never run at the same time.
            m_timerBaudDetection.Elapsed += m_timerBaudDetection_Elapsed;
            m_timerBaudDetection.AutoReset = true;
            m_timerBaudDetection.Interval = 1000;
            m_timerBaudDetection.SynchronizingObject = this;

            m_timerResponseAwaiting.Elapsed += m_timerResponseAwaiting_Elapsed;
            m_timerResponseAwaiting.AutoReset = true;
            m_timerResponseAwaiting.Interval = 100;
            m_timerResponseAwaiting.SynchronizingObject = this;

            if (m_port != null)
            {
                StartBaudDetermination();
            }
        }

        private void comboBoxCOMPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_port != null)
            {
                // The port keeps its name while open, so it is closed before taking the chosen one.
                m_port.Close();
                m_port.PortName = comboBoxCOMPorts.SelectedItem.ToString();
                StartBaudDetermination();
            }
        }

        private void m_timerBaudDetection_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (m_bBaudDetectionIsRunning)
            {
                // Reaching this tick means the previous probe got no OK within its second. With
                // nine rates, the last is probed about eight seconds after the start, and the
                // failure shows one second later.
                m_nCurrentBaudRateIndex++;

                if (m_nCurrentBaudRateIndex < m_aSupportedBaudRates.Length)
                {
                    CheckNextBaudRate();
                }
                else
                {
                    // No rate of the table was answered. The wait for the last probe's reply ends
                    // too, and its own status text, if already posted, is shown before this one.
                    m_bBaudDetectionIsRunning = false;
                    m_timerBaudDetection.Stop();
                    m_timerResponseAwaiting.Stop();
                    m_nResponseTicks = 0;
                    labelCOMStatus.BeginInvoke(new Action(() =>
                    {
                        labelCOMStatus.Text = "Baud rate determination failed!";
                    }));
                }
            }
        }

        private void m_timerResponseAwaiting_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_nResponseTicks++;

            // At 100 ms per tick, the wait gives up on the eleventh tick, about 1100 ms after the
            // write. During detection, each probe resets the count every 1000 ms, before that
            // point is reached.
            if (m_nResponseTicks > 10)
            {
                // The wait ends here; the program button is given back for another try.
                m_timerResponseAwaiting.Stop();
                labelCOMStatus.BeginInvoke(new Action(() =>
                {
                    labelCOMStatus.Text = "Programming failed! Caputured response: " + m_strResponse;
                    buttonProgram.Enabled = m_bConnectionValid;
                }));
            }
            else
            {
                // Under Mono ReadExisting waits for data when none has come, so it is only called
                // when bytes are there.
                string strNewResponse = m_port.BytesToRead > 0 ? m_port.ReadExisting() : "";
                m_strResponse += strNewResponse;

                // Example: "AT" awaits 2 characters. If "O" arrives on one tick, the count drops
                // to 1, and a "K" on a later tick meets it. A tick with no data subtracts zero.
                if (strNewResponse.Length < m_nExpectedResponseLength)
                {
                    m_nExpectedResponseLength -= strNewResponse.Length;
                }
                else
                {
                    m_timerResponseAwaiting.Stop();

                    // The longer prefixes are tested before the plain "OK" that all of them begin
                    // with. A reply matching none of them stops the wait with no further step.
                    if (m_strResponse.StartsWith("OKsetname"))
                    {
                        labelStateName.BeginInvoke(new Action(() =>
                        {
                            labelStateName.Text = "done! (" + m_strName + ")";
                        }));

                        // This default covers the empty PIN that buttonProgram_Click lets through.
                        string strNewPin = "1234";
                        if (textBoxPassword.Text.Length > 0)
                        {
                            strNewPin = textBoxPassword.Text;
                        }

                        labelStatePIN.BeginInvoke(new Action(() =>
                        {
                            labelStatePIN.Text = "...";
                        }));

                        // 8 is the length of "OKsetPIN", the reply tested above.
                        WriteAndPrepareResponse("AT+PIN" + strNewPin, 8);
                    }
                    else if (m_strResponse.StartsWith("OKsetPIN"))
                    {
                        labelStatePIN.BeginInvoke(new Action(() =>
                        {
                            labelStatePIN.Text = "done!";
                        }));

                        labelStateBaudrate.BeginInvoke(new Action(() =>
                        {
                            labelStateBaudrate.Text = "...";
                        }));

                        // 7 is the length of "OK57600", the reply tested below.
                        WriteAndPrepareResponse("AT+BAUD7", 7);
                    }
                    else if (m_strResponse.StartsWith("OK57600"))
                    {
                        labelStateBaudrate.BeginInvoke(new Action(() =>
                        {
                            labelStateBaudrate.Text = "done!";
                        }));

                        buttonProgram.BeginInvoke(new Action(() =>
                        {
                            // Enabled again so another device can be programmed.
                            buttonProgram.Enabled = true;
                        }));

                        labelCOMStatus.BeginInvoke(new Action(() =>
                        {
                            labelCOMStatus.Text = "Programming finished!";
                        }));
                    }
                    else if (m_strResponse.StartsWith("OK"))
                    {
                        // Stopping the detection timer here freezes m_nCurrentBaudRateIndex on the rate
                        // that answered. The status text and the open port both rely on that
                        // index.
                        m_bBaudDetectionIsRunning = false;
                        m_timerBaudDetection.Stop();

                        labelCOMStatus.BeginInvoke(new Action(() =>
                        {
                            labelCOMStatus.Text = "Baud rate determined: " + m_aSupportedBaudRates[m_nCurrentBaudRateIndex].Item1.ToString();
                        }));

                        m_bConnectionValid = true;

                        buttonProgram.BeginInvoke(new Action(() =>
                        {
                            buttonProgram.Enabled = true;
                        }));
                    }
                }
            }
        }

        private void WriteAndPrepareResponse(string strWrite, int nResponseLength)
        {
            // This runs on the dialog's thread, like the timer handlers, so no tick can read
            // between the write and the reset below. Reply bytes wait in the port's buffer until
            // the next tick.
            m_port.Write(strWrite);

            m_nExpectedResponseLength = nResponseLength;
            m_strResponse = "";
            m_nResponseTicks = 0;

            // Starting only when stopped leaves a running timer's tick schedule as it is.
            if (!m_timerResponseAwaiting.Enabled)
            {
                m_timerResponseAwaiting.Start();
            }
        }

        private void StartBaudDetermination()
        {
            m_bBaudDetectionIsRunning = true;
            // Every detection starts again at the first entry of the table.
            m_nCurrentBaudRateIndex = 0;
            // The timer starts before the first probe, so its first tick, one second later, moves
            // on to index 1.
            m_timerBaudDetection.Start();

            CheckNextBaudRate();

            labelCOMStatus.Text = "Baud rate determination started...";
        }

        private void CheckNextBaudRate()
        {
            try
            {
                // The port stays open between probes; only its rate changes.
                if (!m_port.IsOpen)
                {
                    m_port.Open();
                }

                m_port.BaudRate = m_aSupportedBaudRates[m_nCurrentBaudRateIndex].Item1;

                WriteAndPrepareResponse("AT", 2);
            }
            catch (Exception)
            {
                // Clearing the flag makes later detection ticks do nothing, though that timer
                // keeps running.
                m_bBaudDetectionIsRunning = false;
                MessageBox.Show("Failed to open the COM port!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonProgram_Click(object sender, EventArgs e)
        {
            if (m_bConnectionValid)
            {
                short nValue;
                string strPW = textBoxPassword.Text;
                // An empty PIN is accepted here and later replaced by the default 1234. Otherwise
                // the text must be digits only, and the box allows at most four characters.
                if ((strPW.Length == 0) || short.TryParse(strPW, NumberStyles.None, CultureInfo.InvariantCulture, out nValue))
                {
                    buttonProgram.Enabled = false;

                    labelStateName.Text = "";
                    labelStatePIN.Text = "";
                    labelStateBaudrate.Text = "";
                    labelCOMStatus.Text = "Programming started...";

                    // Next(1, 9999) yields 1 to 9998, padded to four digits. For example, 42 gives
                    // MAVLINK0042, or MAVLINK0042_A with the one-character suffix A.
                    int nSubseqentNumberOfName = m_randomGenerator.Next(1, 9999);
                    m_strName = "MAVLINK" + nSubseqentNumberOfName.ToString("0000");
                    if (textBoxAppendix.Text.Length > 0)
                    {
                        m_strName += "_" + textBoxAppendix.Text;
                    }

                    // Posted to the message queue, so it runs after this handler returns and
                    // replaces the blank set above.
                    labelStateName.BeginInvoke(new Action(() =>
                    {
                        labelStateName.Text = "...";
                    }));

                    // 9 is the length of "OKsetname", whatever the length of the name.
                    WriteAndPrepareResponse("AT+NAME" + m_strName, 9);
                }
                else
                {
                    MessageBox.Show("PIN code must be numeric!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Closing the port releases the COM port when the dialog closes. Both timers are
            // stopped first, as the next probe would open the port again.
            if(m_port != null)
            {
                m_timerBaudDetection.Stop();
                m_timerResponseAwaiting.Stop();
                m_port.Close();
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The serial port is not among components; it is closed in OnFormClosing instead.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureBTDeviceForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxCOMPorts = new System.Windows.Forms.ComboBox();
            this.labelCOMStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonProgram = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxAppendix = new System.Windows.Forms.TextBox();
            this.labelStateBaudrate = new System.Windows.Forms.Label();
            this.labelStateName = new System.Windows.Forms.Label();
            this.labelStatePIN = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(472, 169);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(82, 201);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Port:";
            // 
            // comboBoxCOMPorts
            // 
            this.comboBoxCOMPorts.FormattingEnabled = true;
            this.comboBoxCOMPorts.Location = new System.Drawing.Point(129, 198);
            this.comboBoxCOMPorts.Name = "comboBoxCOMPorts";
            this.comboBoxCOMPorts.Size = new System.Drawing.Size(60, 21);
            this.comboBoxCOMPorts.TabIndex = 2;
            this.comboBoxCOMPorts.SelectedIndexChanged += new System.EventHandler(this.comboBoxCOMPorts_SelectedIndexChanged);
            // 
            // labelCOMStatus
            // 
            this.labelCOMStatus.AutoSize = true;
            this.labelCOMStatus.Location = new System.Drawing.Point(274, 201);
            this.labelCOMStatus.Name = "labelCOMStatus";
            this.labelCOMStatus.Size = new System.Drawing.Size(10, 13);
            this.labelCOMStatus.TabIndex = 3;
            this.labelCOMStatus.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(227, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Status:";
            // 
            // buttonProgram
            // 
            this.buttonProgram.Location = new System.Drawing.Point(83, 234);
            this.buttonProgram.Name = "buttonProgram";
            this.buttonProgram.Size = new System.Drawing.Size(360, 23);
            this.buttonProgram.TabIndex = 5;
            this.buttonProgram.Text = "Program device with...";
            this.buttonProgram.UseVisualStyleBackColor = true;
            this.buttonProgram.Click += new System.EventHandler(this.buttonProgram_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(83, 320);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "- A baud rate of 57600";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(82, 270);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(141, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "- Optional suffix to the name:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(82, 295);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(219, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "- A user defined PIN (optional, default 1234): ";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(300, 292);
            this.textBoxPassword.MaxLength = 4;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(62, 20);
            this.textBoxPassword.TabIndex = 9;
            // 
            // textBoxAppendix
            // 
            this.textBoxAppendix.Location = new System.Drawing.Point(300, 267);
            this.textBoxAppendix.MaxLength = 1;
            this.textBoxAppendix.Name = "textBoxAppendix";
            this.textBoxAppendix.Size = new System.Drawing.Size(62, 20);
            this.textBoxAppendix.TabIndex = 9;
            // 
            // labelStateBaudrate
            // 
            this.labelStateBaudrate.AutoSize = true;
            this.labelStateBaudrate.Location = new System.Drawing.Point(371, 320);
            this.labelStateBaudrate.Name = "labelStateBaudrate";
            this.labelStateBaudrate.Size = new System.Drawing.Size(10, 13);
            this.labelStateBaudrate.TabIndex = 10;
            this.labelStateBaudrate.Text = "-";
            // 
            // labelStateName
            // 
            this.labelStateName.AutoSize = true;
            this.labelStateName.Location = new System.Drawing.Point(371, 270);
            this.labelStateName.Name = "labelStateName";
            this.labelStateName.Size = new System.Drawing.Size(10, 13);
            this.labelStateName.TabIndex = 10;
            this.labelStateName.Text = "-";
            // 
            // labelStatePIN
            // 
            this.labelStatePIN.AutoSize = true;
            this.labelStatePIN.Location = new System.Drawing.Point(371, 295);
            this.labelStatePIN.Name = "labelStatePIN";
            this.labelStatePIN.Size = new System.Drawing.Size(10, 13);
            this.labelStatePIN.TabIndex = 10;
            this.labelStatePIN.Text = "-";
            // 
            // ConfigureBTDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 370);
            this.Controls.Add(this.labelStatePIN);
            this.Controls.Add(this.labelStateName);
            this.Controls.Add(this.labelStateBaudrate);
            this.Controls.Add(this.textBoxAppendix);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonProgram);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelCOMStatus);
            this.Controls.Add(this.comboBoxCOMPorts);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConfigureBTDeviceForm";
            this.Text = "Bluetooth Configuration Utility";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Controls created in InitializeComponent. textBoxPassword accepts at most 4 characters
        /// and textBoxAppendix 1, which bounds the PIN and the name suffix.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxCOMPorts;
        private System.Windows.Forms.Label labelCOMStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonProgram;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxAppendix;
        private System.Windows.Forms.Label labelStateBaudrate;
        private System.Windows.Forms.Label labelStateName;
        private System.Windows.Forms.Label labelStatePIN;
    }
}
