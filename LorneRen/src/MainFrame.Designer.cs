namespace LorneRen
{
    partial class MainFrame
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxRennorexs = new System.Windows.Forms.GroupBox();
            this.groupBoxGroundStation = new System.Windows.Forms.GroupBox();
            this.labelEXIP1 = new System.Windows.Forms.Label();
            this.labelEXP1 = new System.Windows.Forms.Label();
            this.labelMR1 = new System.Windows.Forms.Label();
            this.labelMC1 = new System.Windows.Forms.Label();
            this.textBoxEXIP1 = new System.Windows.Forms.TextBox();
            this.textBoxEXP1 = new System.Windows.Forms.TextBox();
            this.textBoxMR1 = new System.Windows.Forms.TextBox();
            this.textBoxMC1 = new System.Windows.Forms.TextBox();
            this.labelEXIP2 = new System.Windows.Forms.Label();
            this.labelEXP2 = new System.Windows.Forms.Label();
            this.labelMR2 = new System.Windows.Forms.Label();
            this.labelMC2 = new System.Windows.Forms.Label();
            this.textBoxEXIP2 = new System.Windows.Forms.TextBox();
            this.textBoxEXP2 = new System.Windows.Forms.TextBox();
            this.textBoxMR2 = new System.Windows.Forms.TextBox();
            this.textBoxMC2 = new System.Windows.Forms.TextBox();
            this.groupBoxCapture = new System.Windows.Forms.GroupBox();
            this.labelCaptNStatus = new System.Windows.Forms.Label();
            this.labelCaptPStatus = new System.Windows.Forms.Label();
            this.textBoxCaptNStatus = new System.Windows.Forms.TextBox();
            this.textBoxCaptPStatus = new System.Windows.Forms.TextBox();
            this.groupBoxTxFeed = new System.Windows.Forms.GroupBox();
            this.labelTxFeedSource = new System.Windows.Forms.Label();
            this.textBoxTxFeedSource = new System.Windows.Forms.TextBox();
            this.textBoxTxFeed = new System.Windows.Forms.TextBox();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.buttonNavigationMap = new System.Windows.Forms.Button();
            this.buttonBluetoothModule = new System.Windows.Forms.Button();
            this.buttonCaptureNormal = new System.Windows.Forms.Button();
            this.buttonCapturePitchAxis = new System.Windows.Forms.Button();
            this.buttonResetConnections = new System.Windows.Forms.Button();
            this.groupBoxFeedSource = new System.Windows.Forms.GroupBox();
            this.radioButtonFeedLive = new System.Windows.Forms.RadioButton();
            this.radioButtonFeedSimulation = new System.Windows.Forms.RadioButton();
            this.radioButtonFeedReplay = new System.Windows.Forms.RadioButton();
            this.labelRxFeed = new System.Windows.Forms.Label();
            this.textBoxRxFeed = new System.Windows.Forms.TextBox();
            this.groupBoxSimulation = new System.Windows.Forms.GroupBox();
            this.labelSimSpeed = new System.Windows.Forms.Label();
            this.labelSimCourse = new System.Windows.Forms.Label();
            this.labelSimAltitude = new System.Windows.Forms.Label();
            this.numericUpDownSimSpeed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSimCourse = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSimAltitude = new System.Windows.Forms.NumericUpDown();
            this.buttonSimStart = new System.Windows.Forms.Button();
            this.buttonSimStop = new System.Windows.Forms.Button();
            this.labelTargetSpeed = new System.Windows.Forms.Label();
            this.labelTargetVs = new System.Windows.Forms.Label();
            this.labelTargetAlt = new System.Windows.Forms.Label();
            this.labelTargetTrack = new System.Windows.Forms.Label();
            this.numericUpDownTargetSpeed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTargetVs = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTargetAlt = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTargetTrack = new System.Windows.Forms.NumericUpDown();
            this.buttonSimSetTargets = new System.Windows.Forms.Button();
            this.checkBoxUseJoystick = new System.Windows.Forms.CheckBox();
            this.buttonJoystickSettings = new System.Windows.Forms.Button();
            this.groupBoxReplay = new System.Windows.Forms.GroupBox();
            this.buttonReplayOpen = new System.Windows.Forms.Button();
            this.textBoxReplayFile = new System.Windows.Forms.TextBox();
            this.buttonReplayStepBack = new System.Windows.Forms.Button();
            this.buttonReplayPlay = new System.Windows.Forms.Button();
            this.buttonReplayStop = new System.Windows.Forms.Button();
            this.buttonReplayStepForward = new System.Windows.Forms.Button();
            this.labelReplayPosition = new System.Windows.Forms.Label();
            this.textBoxReplayPosition = new System.Windows.Forms.TextBox();
            this.labelReplayTime = new System.Windows.Forms.Label();
            this.textBoxReplayTime = new System.Windows.Forms.TextBox();
            this.textBoxReplayState = new System.Windows.Forms.TextBox();
            this.groupBoxRennorexs.SuspendLayout();
            this.groupBoxGroundStation.SuspendLayout();
            this.groupBoxCapture.SuspendLayout();
            this.groupBoxTxFeed.SuspendLayout();
            this.groupBoxFeedSource.SuspendLayout();
            this.groupBoxSimulation.SuspendLayout();
            this.groupBoxReplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimCourse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetVs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetAlt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetTrack)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxRennorexs
            // 
            this.groupBoxRennorexs.Controls.Add(this.labelEXIP1);
            this.groupBoxRennorexs.Controls.Add(this.labelEXP1);
            this.groupBoxRennorexs.Controls.Add(this.labelMR1);
            this.groupBoxRennorexs.Controls.Add(this.labelMC1);
            this.groupBoxRennorexs.Controls.Add(this.textBoxEXIP1);
            this.groupBoxRennorexs.Controls.Add(this.textBoxEXP1);
            this.groupBoxRennorexs.Controls.Add(this.textBoxMR1);
            this.groupBoxRennorexs.Controls.Add(this.textBoxMC1);
            this.groupBoxRennorexs.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRennorexs.Name = "groupBoxRennorexs";
            this.groupBoxRennorexs.Size = new System.Drawing.Size(380, 75);
            this.groupBoxRennorexs.Text = "Rennorexs Device";
            this.groupBoxRennorexs.TabIndex = 0;
            // 
            // groupBoxGroundStation
            // 
            this.groupBoxGroundStation.Controls.Add(this.labelEXIP2);
            this.groupBoxGroundStation.Controls.Add(this.labelEXP2);
            this.groupBoxGroundStation.Controls.Add(this.labelMR2);
            this.groupBoxGroundStation.Controls.Add(this.labelMC2);
            this.groupBoxGroundStation.Controls.Add(this.textBoxEXIP2);
            this.groupBoxGroundStation.Controls.Add(this.textBoxEXP2);
            this.groupBoxGroundStation.Controls.Add(this.textBoxMR2);
            this.groupBoxGroundStation.Controls.Add(this.textBoxMC2);
            this.groupBoxGroundStation.Location = new System.Drawing.Point(400, 12);
            this.groupBoxGroundStation.Name = "groupBoxGroundStation";
            this.groupBoxGroundStation.Size = new System.Drawing.Size(380, 75);
            this.groupBoxGroundStation.Text = "Ground Station";
            this.groupBoxGroundStation.TabIndex = 1;
            // 
            // labelEXIP1
            // 
            this.labelEXIP1.AutoSize = true;
            this.labelEXIP1.Location = new System.Drawing.Point(6, 22);
            this.labelEXIP1.Name = "labelEXIP1";
            this.labelEXIP1.Text = "External IP";
            this.labelEXIP1.TabIndex = 2;
            // 
            // labelEXP1
            // 
            this.labelEXP1.AutoSize = true;
            this.labelEXP1.Location = new System.Drawing.Point(136, 22);
            this.labelEXP1.Name = "labelEXP1";
            this.labelEXP1.Text = "Port";
            this.labelEXP1.TabIndex = 3;
            // 
            // labelMR1
            // 
            this.labelMR1.AutoSize = true;
            this.labelMR1.Location = new System.Drawing.Point(206, 22);
            this.labelMR1.Name = "labelMR1";
            this.labelMR1.Text = "Rx";
            this.labelMR1.TabIndex = 4;
            // 
            // labelMC1
            // 
            this.labelMC1.AutoSize = true;
            this.labelMC1.Location = new System.Drawing.Point(246, 22);
            this.labelMC1.Name = "labelMC1";
            this.labelMC1.Text = "Count/Pending";
            this.labelMC1.TabIndex = 5;
            // 
            // textBoxEXIP1
            // 
            this.textBoxEXIP1.Location = new System.Drawing.Point(9, 40);
            this.textBoxEXIP1.Name = "textBoxEXIP1";
            this.textBoxEXIP1.ReadOnly = true;
            this.textBoxEXIP1.Size = new System.Drawing.Size(120, 20);
            this.textBoxEXIP1.TabIndex = 6;
            // 
            // textBoxEXP1
            // 
            this.textBoxEXP1.Location = new System.Drawing.Point(139, 40);
            this.textBoxEXP1.Name = "textBoxEXP1";
            this.textBoxEXP1.ReadOnly = true;
            this.textBoxEXP1.Size = new System.Drawing.Size(60, 20);
            this.textBoxEXP1.TabIndex = 7;
            // 
            // textBoxMR1
            // 
            this.textBoxMR1.Location = new System.Drawing.Point(209, 40);
            this.textBoxMR1.Name = "textBoxMR1";
            this.textBoxMR1.ReadOnly = true;
            this.textBoxMR1.Size = new System.Drawing.Size(30, 20);
            this.textBoxMR1.TabIndex = 8;
            // 
            // textBoxMC1
            // 
            this.textBoxMC1.Location = new System.Drawing.Point(249, 40);
            this.textBoxMC1.Name = "textBoxMC1";
            this.textBoxMC1.ReadOnly = true;
            this.textBoxMC1.Size = new System.Drawing.Size(120, 20);
            this.textBoxMC1.TabIndex = 9;
            // 
            // labelEXIP2
            // 
            this.labelEXIP2.AutoSize = true;
            this.labelEXIP2.Location = new System.Drawing.Point(6, 22);
            this.labelEXIP2.Name = "labelEXIP2";
            this.labelEXIP2.Text = "External IP";
            this.labelEXIP2.TabIndex = 10;
            // 
            // labelEXP2
            // 
            this.labelEXP2.AutoSize = true;
            this.labelEXP2.Location = new System.Drawing.Point(136, 22);
            this.labelEXP2.Name = "labelEXP2";
            this.labelEXP2.Text = "Port";
            this.labelEXP2.TabIndex = 11;
            // 
            // labelMR2
            // 
            this.labelMR2.AutoSize = true;
            this.labelMR2.Location = new System.Drawing.Point(206, 22);
            this.labelMR2.Name = "labelMR2";
            this.labelMR2.Text = "Rx";
            this.labelMR2.TabIndex = 12;
            // 
            // labelMC2
            // 
            this.labelMC2.AutoSize = true;
            this.labelMC2.Location = new System.Drawing.Point(246, 22);
            this.labelMC2.Name = "labelMC2";
            this.labelMC2.Text = "Count/Pending";
            this.labelMC2.TabIndex = 13;
            // 
            // textBoxEXIP2
            // 
            this.textBoxEXIP2.Location = new System.Drawing.Point(9, 40);
            this.textBoxEXIP2.Name = "textBoxEXIP2";
            this.textBoxEXIP2.ReadOnly = true;
            this.textBoxEXIP2.Size = new System.Drawing.Size(120, 20);
            this.textBoxEXIP2.TabIndex = 14;
            // 
            // textBoxEXP2
            // 
            this.textBoxEXP2.Location = new System.Drawing.Point(139, 40);
            this.textBoxEXP2.Name = "textBoxEXP2";
            this.textBoxEXP2.ReadOnly = true;
            this.textBoxEXP2.Size = new System.Drawing.Size(60, 20);
            this.textBoxEXP2.TabIndex = 15;
            // 
            // textBoxMR2
            // 
            this.textBoxMR2.Location = new System.Drawing.Point(209, 40);
            this.textBoxMR2.Name = "textBoxMR2";
            this.textBoxMR2.ReadOnly = true;
            this.textBoxMR2.Size = new System.Drawing.Size(30, 20);
            this.textBoxMR2.TabIndex = 16;
            // 
            // textBoxMC2
            // 
            this.textBoxMC2.Location = new System.Drawing.Point(249, 40);
            this.textBoxMC2.Name = "textBoxMC2";
            this.textBoxMC2.ReadOnly = true;
            this.textBoxMC2.Size = new System.Drawing.Size(120, 20);
            this.textBoxMC2.TabIndex = 17;
            // 
            // groupBoxCapture
            // 
            this.groupBoxCapture.Controls.Add(this.labelCaptNStatus);
            this.groupBoxCapture.Controls.Add(this.labelCaptPStatus);
            this.groupBoxCapture.Controls.Add(this.textBoxCaptNStatus);
            this.groupBoxCapture.Controls.Add(this.textBoxCaptPStatus);
            this.groupBoxCapture.Controls.Add(this.buttonCaptureNormal);
            this.groupBoxCapture.Controls.Add(this.buttonCapturePitchAxis);
            this.groupBoxCapture.Location = new System.Drawing.Point(12, 93);
            this.groupBoxCapture.Name = "groupBoxCapture";
            this.groupBoxCapture.Size = new System.Drawing.Size(380, 75);
            this.groupBoxCapture.Text = "Craft Geometry Capture";
            this.groupBoxCapture.TabIndex = 18;
            // 
            // labelCaptNStatus
            // 
            this.labelCaptNStatus.AutoSize = true;
            this.labelCaptNStatus.Location = new System.Drawing.Point(6, 22);
            this.labelCaptNStatus.Name = "labelCaptNStatus";
            this.labelCaptNStatus.Text = "Normal";
            this.labelCaptNStatus.TabIndex = 19;
            // 
            // labelCaptPStatus
            // 
            this.labelCaptPStatus.AutoSize = true;
            this.labelCaptPStatus.Location = new System.Drawing.Point(196, 22);
            this.labelCaptPStatus.Name = "labelCaptPStatus";
            this.labelCaptPStatus.Text = "Pitch Axis";
            this.labelCaptPStatus.TabIndex = 20;
            // 
            // textBoxCaptNStatus
            // 
            this.textBoxCaptNStatus.Location = new System.Drawing.Point(9, 40);
            this.textBoxCaptNStatus.Name = "textBoxCaptNStatus";
            this.textBoxCaptNStatus.ReadOnly = true;
            this.textBoxCaptNStatus.Size = new System.Drawing.Size(100, 20);
            this.textBoxCaptNStatus.TabIndex = 21;
            // 
            // textBoxCaptPStatus
            // 
            this.textBoxCaptPStatus.Location = new System.Drawing.Point(199, 40);
            this.textBoxCaptPStatus.Name = "textBoxCaptPStatus";
            this.textBoxCaptPStatus.ReadOnly = true;
            this.textBoxCaptPStatus.Size = new System.Drawing.Size(100, 20);
            this.textBoxCaptPStatus.TabIndex = 22;
            // 
            // groupBoxTxFeed
            // 
            this.groupBoxTxFeed.Controls.Add(this.labelTxFeedSource);
            this.groupBoxTxFeed.Controls.Add(this.textBoxTxFeedSource);
            this.groupBoxTxFeed.Controls.Add(this.textBoxTxFeed);
            this.groupBoxTxFeed.Location = new System.Drawing.Point(400, 93);
            this.groupBoxTxFeed.Name = "groupBoxTxFeed";
            this.groupBoxTxFeed.Size = new System.Drawing.Size(380, 75);
            this.groupBoxTxFeed.Text = "Feed Sent to Ground Station";
            this.groupBoxTxFeed.TabIndex = 23;
            // 
            // labelTxFeedSource
            // 
            this.labelTxFeedSource.AutoSize = true;
            this.labelTxFeedSource.Location = new System.Drawing.Point(6, 22);
            this.labelTxFeedSource.Name = "labelTxFeedSource";
            this.labelTxFeedSource.Text = "Source";
            this.labelTxFeedSource.TabIndex = 24;
            // 
            // textBoxTxFeedSource
            // 
            this.textBoxTxFeedSource.Location = new System.Drawing.Point(60, 19);
            this.textBoxTxFeedSource.Name = "textBoxTxFeedSource";
            this.textBoxTxFeedSource.ReadOnly = true;
            this.textBoxTxFeedSource.Size = new System.Drawing.Size(309, 20);
            this.textBoxTxFeedSource.TabIndex = 25;
            // 
            // textBoxTxFeed
            // 
            this.textBoxTxFeed.Location = new System.Drawing.Point(9, 45);
            this.textBoxTxFeed.Name = "textBoxTxFeed";
            this.textBoxTxFeed.ReadOnly = true;
            this.textBoxTxFeed.Size = new System.Drawing.Size(360, 20);
            this.textBoxTxFeed.TabIndex = 26;
            // 
            // buttonCaptureNormal
            // 
            this.buttonCaptureNormal.Location = new System.Drawing.Point(115, 38);
            this.buttonCaptureNormal.Name = "buttonCaptureNormal";
            this.buttonCaptureNormal.Size = new System.Drawing.Size(70, 23);
            this.buttonCaptureNormal.Text = "Capture";
            this.buttonCaptureNormal.UseVisualStyleBackColor = true;
            this.buttonCaptureNormal.Click += new System.EventHandler(this.buttonCaptureNormal_Click);
            this.buttonCaptureNormal.TabIndex = 31;
            // 
            // buttonCapturePitchAxis
            // 
            this.buttonCapturePitchAxis.Location = new System.Drawing.Point(305, 38);
            this.buttonCapturePitchAxis.Name = "buttonCapturePitchAxis";
            this.buttonCapturePitchAxis.Size = new System.Drawing.Size(70, 23);
            this.buttonCapturePitchAxis.Text = "Capture";
            this.buttonCapturePitchAxis.UseVisualStyleBackColor = true;
            this.buttonCapturePitchAxis.Click += new System.EventHandler(this.buttonCapturePitchAxis_Click);
            this.buttonCapturePitchAxis.TabIndex = 32;
            // 
            // buttonResetConnections
            // 
            this.buttonResetConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetConnections.Location = new System.Drawing.Point(650, 572);
            this.buttonResetConnections.Name = "buttonResetConnections";
            this.buttonResetConnections.Size = new System.Drawing.Size(130, 23);
            this.buttonResetConnections.Text = "Reset Connections";
            this.buttonResetConnections.UseVisualStyleBackColor = true;
            this.buttonResetConnections.Click += new System.EventHandler(this.buttonResetConnections_Click);
            this.buttonResetConnections.TabIndex = 33;
            // 
            // groupBoxFeedSource
            // 
            this.groupBoxFeedSource.Controls.Add(this.radioButtonFeedLive);
            this.groupBoxFeedSource.Controls.Add(this.radioButtonFeedSimulation);
            this.groupBoxFeedSource.Controls.Add(this.radioButtonFeedReplay);
            this.groupBoxFeedSource.Controls.Add(this.labelRxFeed);
            this.groupBoxFeedSource.Controls.Add(this.textBoxRxFeed);
            this.groupBoxFeedSource.Location = new System.Drawing.Point(12, 174);
            this.groupBoxFeedSource.Name = "groupBoxFeedSource";
            this.groupBoxFeedSource.Size = new System.Drawing.Size(768, 75);
            this.groupBoxFeedSource.Text = "Feed Source for the Ground Station";
            this.groupBoxFeedSource.TabIndex = 34;
            // 
            // radioButtonFeedLive
            // 
            this.radioButtonFeedLive.AutoSize = true;
            this.radioButtonFeedLive.Checked = true;
            this.radioButtonFeedLive.Location = new System.Drawing.Point(9, 20);
            this.radioButtonFeedLive.Name = "radioButtonFeedLive";
            this.radioButtonFeedLive.Text = "Live (Rennorexs)";
            this.radioButtonFeedLive.UseVisualStyleBackColor = true;
            this.radioButtonFeedLive.CheckedChanged += new System.EventHandler(this.radioButtonFeedSource_CheckedChanged);
            this.radioButtonFeedLive.TabIndex = 35;
            // 
            // radioButtonFeedSimulation
            // 
            this.radioButtonFeedSimulation.AutoSize = true;
            this.radioButtonFeedSimulation.Location = new System.Drawing.Point(160, 20);
            this.radioButtonFeedSimulation.Name = "radioButtonFeedSimulation";
            this.radioButtonFeedSimulation.Text = "Simulation";
            this.radioButtonFeedSimulation.UseVisualStyleBackColor = true;
            this.radioButtonFeedSimulation.CheckedChanged += new System.EventHandler(this.radioButtonFeedSource_CheckedChanged);
            this.radioButtonFeedSimulation.TabIndex = 36;
            // 
            // radioButtonFeedReplay
            // 
            this.radioButtonFeedReplay.AutoSize = true;
            this.radioButtonFeedReplay.Location = new System.Drawing.Point(290, 20);
            this.radioButtonFeedReplay.Name = "radioButtonFeedReplay";
            this.radioButtonFeedReplay.Text = "Replay";
            this.radioButtonFeedReplay.UseVisualStyleBackColor = true;
            this.radioButtonFeedReplay.CheckedChanged += new System.EventHandler(this.radioButtonFeedSource_CheckedChanged);
            this.radioButtonFeedReplay.TabIndex = 37;
            // 
            // labelRxFeed
            // 
            this.labelRxFeed.AutoSize = true;
            this.labelRxFeed.Location = new System.Drawing.Point(6, 48);
            this.labelRxFeed.Name = "labelRxFeed";
            this.labelRxFeed.Text = "Received";
            this.labelRxFeed.TabIndex = 38;
            // 
            // textBoxRxFeed
            // 
            this.textBoxRxFeed.Location = new System.Drawing.Point(70, 45);
            this.textBoxRxFeed.Name = "textBoxRxFeed";
            this.textBoxRxFeed.ReadOnly = true;
            this.textBoxRxFeed.Size = new System.Drawing.Size(689, 20);
            this.textBoxRxFeed.TabIndex = 39;
            // 
            // groupBoxSimulation
            // 
            this.groupBoxSimulation.Controls.Add(this.labelSimSpeed);
            this.groupBoxSimulation.Controls.Add(this.labelSimCourse);
            this.groupBoxSimulation.Controls.Add(this.labelSimAltitude);
            this.groupBoxSimulation.Controls.Add(this.numericUpDownSimSpeed);
            this.groupBoxSimulation.Controls.Add(this.numericUpDownSimCourse);
            this.groupBoxSimulation.Controls.Add(this.numericUpDownSimAltitude);
            this.groupBoxSimulation.Controls.Add(this.buttonSimStart);
            this.groupBoxSimulation.Controls.Add(this.buttonSimStop);
            this.groupBoxSimulation.Controls.Add(this.labelTargetSpeed);
            this.groupBoxSimulation.Controls.Add(this.labelTargetVs);
            this.groupBoxSimulation.Controls.Add(this.labelTargetAlt);
            this.groupBoxSimulation.Controls.Add(this.labelTargetTrack);
            this.groupBoxSimulation.Controls.Add(this.numericUpDownTargetSpeed);
            this.groupBoxSimulation.Controls.Add(this.numericUpDownTargetVs);
            this.groupBoxSimulation.Controls.Add(this.numericUpDownTargetAlt);
            this.groupBoxSimulation.Controls.Add(this.numericUpDownTargetTrack);
            this.groupBoxSimulation.Controls.Add(this.buttonSimSetTargets);
            this.groupBoxSimulation.Controls.Add(this.checkBoxUseJoystick);
            this.groupBoxSimulation.Controls.Add(this.buttonJoystickSettings);
            this.groupBoxSimulation.Location = new System.Drawing.Point(12, 255);
            this.groupBoxSimulation.Name = "groupBoxSimulation";
            this.groupBoxSimulation.Size = new System.Drawing.Size(380, 135);
            this.groupBoxSimulation.Text = "Simulation";
            this.groupBoxSimulation.TabIndex = 40;
            // 
            // labelSimSpeed
            // 
            this.labelSimSpeed.AutoSize = true;
            this.labelSimSpeed.Location = new System.Drawing.Point(6, 18);
            this.labelSimSpeed.Name = "labelSimSpeed";
            this.labelSimSpeed.Text = "Speed m/s";
            this.labelSimSpeed.TabIndex = 41;
            // 
            // labelSimCourse
            // 
            this.labelSimCourse.AutoSize = true;
            this.labelSimCourse.Location = new System.Drawing.Point(76, 18);
            this.labelSimCourse.Name = "labelSimCourse";
            this.labelSimCourse.Text = "Course °";
            this.labelSimCourse.TabIndex = 42;
            // 
            // labelSimAltitude
            // 
            this.labelSimAltitude.AutoSize = true;
            this.labelSimAltitude.Location = new System.Drawing.Point(146, 18);
            this.labelSimAltitude.Name = "labelSimAltitude";
            this.labelSimAltitude.Text = "Altitude m";
            this.labelSimAltitude.TabIndex = 43;
            // 
            // numericUpDownSimSpeed
            // 
            this.numericUpDownSimSpeed.Location = new System.Drawing.Point(9, 34);
            this.numericUpDownSimSpeed.Maximum = new decimal(new int[] { 200, 0, 0, 0});
            this.numericUpDownSimSpeed.Name = "numericUpDownSimSpeed";
            this.numericUpDownSimSpeed.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownSimSpeed.Value = new decimal(new int[] { 20, 0, 0, 0});
            this.numericUpDownSimSpeed.TabIndex = 44;
            // 
            // numericUpDownSimCourse
            // 
            this.numericUpDownSimCourse.Location = new System.Drawing.Point(79, 34);
            this.numericUpDownSimCourse.Maximum = new decimal(new int[] { 359, 0, 0, 0});
            this.numericUpDownSimCourse.Name = "numericUpDownSimCourse";
            this.numericUpDownSimCourse.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownSimCourse.TabIndex = 45;
            // 
            // numericUpDownSimAltitude
            // 
            this.numericUpDownSimAltitude.Location = new System.Drawing.Point(149, 34);
            this.numericUpDownSimAltitude.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.numericUpDownSimAltitude.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648});
            this.numericUpDownSimAltitude.Name = "numericUpDownSimAltitude";
            this.numericUpDownSimAltitude.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownSimAltitude.Value = new decimal(new int[] { 500, 0, 0, 0});
            this.numericUpDownSimAltitude.TabIndex = 46;
            // 
            // buttonSimStart
            // 
            this.buttonSimStart.Location = new System.Drawing.Point(229, 32);
            this.buttonSimStart.Name = "buttonSimStart";
            this.buttonSimStart.Size = new System.Drawing.Size(70, 23);
            this.buttonSimStart.Text = "Start";
            this.buttonSimStart.UseVisualStyleBackColor = true;
            this.buttonSimStart.Click += new System.EventHandler(this.buttonSimStart_Click);
            this.buttonSimStart.TabIndex = 47;
            // 
            // buttonSimStop
            // 
            this.buttonSimStop.Location = new System.Drawing.Point(303, 32);
            this.buttonSimStop.Name = "buttonSimStop";
            this.buttonSimStop.Size = new System.Drawing.Size(70, 23);
            this.buttonSimStop.Text = "Stop";
            this.buttonSimStop.UseVisualStyleBackColor = true;
            this.buttonSimStop.Click += new System.EventHandler(this.buttonSimStop_Click);
            this.buttonSimStop.TabIndex = 48;
            // 
            // labelTargetSpeed
            // 
            this.labelTargetSpeed.AutoSize = true;
            this.labelTargetSpeed.Location = new System.Drawing.Point(6, 60);
            this.labelTargetSpeed.Name = "labelTargetSpeed";
            this.labelTargetSpeed.Text = "Target Spd";
            this.labelTargetSpeed.TabIndex = 49;
            // 
            // labelTargetVs
            // 
            this.labelTargetVs.AutoSize = true;
            this.labelTargetVs.Location = new System.Drawing.Point(76, 60);
            this.labelTargetVs.Name = "labelTargetVs";
            this.labelTargetVs.Text = "Target VS";
            this.labelTargetVs.TabIndex = 50;
            // 
            // labelTargetAlt
            // 
            this.labelTargetAlt.AutoSize = true;
            this.labelTargetAlt.Location = new System.Drawing.Point(146, 60);
            this.labelTargetAlt.Name = "labelTargetAlt";
            this.labelTargetAlt.Text = "Target Alt";
            this.labelTargetAlt.TabIndex = 51;
            // 
            // labelTargetTrack
            // 
            this.labelTargetTrack.AutoSize = true;
            this.labelTargetTrack.Location = new System.Drawing.Point(216, 60);
            this.labelTargetTrack.Name = "labelTargetTrack";
            this.labelTargetTrack.Text = "Target Trk";
            this.labelTargetTrack.TabIndex = 52;
            // 
            // numericUpDownTargetSpeed
            // 
            this.numericUpDownTargetSpeed.Location = new System.Drawing.Point(9, 76);
            this.numericUpDownTargetSpeed.Maximum = new decimal(new int[] { 200, 0, 0, 0});
            this.numericUpDownTargetSpeed.Name = "numericUpDownTargetSpeed";
            this.numericUpDownTargetSpeed.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownTargetSpeed.Value = new decimal(new int[] { 20, 0, 0, 0});
            this.numericUpDownTargetSpeed.TabIndex = 53;
            // 
            // numericUpDownTargetVs
            // 
            this.numericUpDownTargetVs.Location = new System.Drawing.Point(79, 76);
            this.numericUpDownTargetVs.Maximum = new decimal(new int[] { 50, 0, 0, 0});
            this.numericUpDownTargetVs.Minimum = new decimal(new int[] { 50, 0, 0, -2147483648});
            this.numericUpDownTargetVs.Name = "numericUpDownTargetVs";
            this.numericUpDownTargetVs.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownTargetVs.TabIndex = 54;
            // 
            // numericUpDownTargetAlt
            // 
            this.numericUpDownTargetAlt.Location = new System.Drawing.Point(149, 76);
            this.numericUpDownTargetAlt.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.numericUpDownTargetAlt.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648});
            this.numericUpDownTargetAlt.Name = "numericUpDownTargetAlt";
            this.numericUpDownTargetAlt.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownTargetAlt.Value = new decimal(new int[] { 500, 0, 0, 0});
            this.numericUpDownTargetAlt.TabIndex = 55;
            // 
            // numericUpDownTargetTrack
            // 
            this.numericUpDownTargetTrack.Location = new System.Drawing.Point(219, 76);
            this.numericUpDownTargetTrack.Maximum = new decimal(new int[] { 359, 0, 0, 0});
            this.numericUpDownTargetTrack.Name = "numericUpDownTargetTrack";
            this.numericUpDownTargetTrack.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownTargetTrack.TabIndex = 56;
            // 
            // buttonSimSetTargets
            // 
            this.buttonSimSetTargets.Location = new System.Drawing.Point(303, 74);
            this.buttonSimSetTargets.Name = "buttonSimSetTargets";
            this.buttonSimSetTargets.Size = new System.Drawing.Size(70, 23);
            this.buttonSimSetTargets.Text = "Set";
            this.buttonSimSetTargets.UseVisualStyleBackColor = true;
            this.buttonSimSetTargets.Click += new System.EventHandler(this.buttonSimSetTargets_Click);
            this.buttonSimSetTargets.TabIndex = 57;
            // 
            // checkBoxUseJoystick
            // 
            this.checkBoxUseJoystick.AutoSize = true;
            this.checkBoxUseJoystick.Location = new System.Drawing.Point(9, 106);
            this.checkBoxUseJoystick.Name = "checkBoxUseJoystick";
            this.checkBoxUseJoystick.Text = "Use Joystick";
            this.checkBoxUseJoystick.UseVisualStyleBackColor = true;
            this.checkBoxUseJoystick.CheckedChanged += new System.EventHandler(this.checkBoxUseJoystick_CheckedChanged);
            this.checkBoxUseJoystick.TabIndex = 58;
            // 
            // buttonJoystickSettings
            // 
            this.buttonJoystickSettings.Location = new System.Drawing.Point(229, 103);
            this.buttonJoystickSettings.Name = "buttonJoystickSettings";
            this.buttonJoystickSettings.Size = new System.Drawing.Size(144, 23);
            this.buttonJoystickSettings.Text = "Joystick Settings...";
            this.buttonJoystickSettings.UseVisualStyleBackColor = true;
            this.buttonJoystickSettings.Click += new System.EventHandler(this.buttonJoystickSettings_Click);
            this.buttonJoystickSettings.TabIndex = 59;
            // 
            // groupBoxReplay
            // 
            this.groupBoxReplay.Controls.Add(this.buttonReplayOpen);
            this.groupBoxReplay.Controls.Add(this.textBoxReplayFile);
            this.groupBoxReplay.Controls.Add(this.buttonReplayStepBack);
            this.groupBoxReplay.Controls.Add(this.buttonReplayPlay);
            this.groupBoxReplay.Controls.Add(this.buttonReplayStop);
            this.groupBoxReplay.Controls.Add(this.buttonReplayStepForward);
            this.groupBoxReplay.Controls.Add(this.labelReplayPosition);
            this.groupBoxReplay.Controls.Add(this.textBoxReplayPosition);
            this.groupBoxReplay.Controls.Add(this.labelReplayTime);
            this.groupBoxReplay.Controls.Add(this.textBoxReplayTime);
            this.groupBoxReplay.Controls.Add(this.textBoxReplayState);
            this.groupBoxReplay.Location = new System.Drawing.Point(400, 255);
            this.groupBoxReplay.Name = "groupBoxReplay";
            this.groupBoxReplay.Size = new System.Drawing.Size(380, 135);
            this.groupBoxReplay.Text = "Replay";
            this.groupBoxReplay.TabIndex = 60;
            // 
            // buttonReplayOpen
            // 
            this.buttonReplayOpen.Location = new System.Drawing.Point(9, 17);
            this.buttonReplayOpen.Name = "buttonReplayOpen";
            this.buttonReplayOpen.Size = new System.Drawing.Size(90, 23);
            this.buttonReplayOpen.Text = "Open Log...";
            this.buttonReplayOpen.UseVisualStyleBackColor = true;
            this.buttonReplayOpen.Click += new System.EventHandler(this.buttonReplayOpen_Click);
            this.buttonReplayOpen.TabIndex = 61;
            // 
            // textBoxReplayFile
            // 
            this.textBoxReplayFile.Location = new System.Drawing.Point(105, 19);
            this.textBoxReplayFile.Name = "textBoxReplayFile";
            this.textBoxReplayFile.ReadOnly = true;
            this.textBoxReplayFile.Size = new System.Drawing.Size(268, 20);
            this.textBoxReplayFile.TabIndex = 62;
            // 
            // buttonReplayStepBack
            // 
            this.buttonReplayStepBack.Location = new System.Drawing.Point(9, 46);
            this.buttonReplayStepBack.Name = "buttonReplayStepBack";
            this.buttonReplayStepBack.Size = new System.Drawing.Size(40, 23);
            this.buttonReplayStepBack.Text = "<";
            this.buttonReplayStepBack.UseVisualStyleBackColor = true;
            this.buttonReplayStepBack.Click += new System.EventHandler(this.buttonReplayStepBack_Click);
            this.buttonReplayStepBack.TabIndex = 63;
            // 
            // buttonReplayPlay
            // 
            this.buttonReplayPlay.Location = new System.Drawing.Point(55, 46);
            this.buttonReplayPlay.Name = "buttonReplayPlay";
            this.buttonReplayPlay.Size = new System.Drawing.Size(70, 23);
            this.buttonReplayPlay.Text = "Play";
            this.buttonReplayPlay.UseVisualStyleBackColor = true;
            this.buttonReplayPlay.Click += new System.EventHandler(this.buttonReplayPlay_Click);
            this.buttonReplayPlay.TabIndex = 64;
            // 
            // buttonReplayStop
            // 
            this.buttonReplayStop.Location = new System.Drawing.Point(131, 46);
            this.buttonReplayStop.Name = "buttonReplayStop";
            this.buttonReplayStop.Size = new System.Drawing.Size(70, 23);
            this.buttonReplayStop.Text = "Stop";
            this.buttonReplayStop.UseVisualStyleBackColor = true;
            this.buttonReplayStop.Click += new System.EventHandler(this.buttonReplayStop_Click);
            this.buttonReplayStop.TabIndex = 65;
            // 
            // buttonReplayStepForward
            // 
            this.buttonReplayStepForward.Location = new System.Drawing.Point(207, 46);
            this.buttonReplayStepForward.Name = "buttonReplayStepForward";
            this.buttonReplayStepForward.Size = new System.Drawing.Size(40, 23);
            this.buttonReplayStepForward.Text = ">";
            this.buttonReplayStepForward.UseVisualStyleBackColor = true;
            this.buttonReplayStepForward.Click += new System.EventHandler(this.buttonReplayStepForward_Click);
            this.buttonReplayStepForward.TabIndex = 66;
            // 
            // labelReplayPosition
            // 
            this.labelReplayPosition.AutoSize = true;
            this.labelReplayPosition.Location = new System.Drawing.Point(6, 80);
            this.labelReplayPosition.Name = "labelReplayPosition";
            this.labelReplayPosition.Text = "Record";
            this.labelReplayPosition.TabIndex = 67;
            // 
            // textBoxReplayPosition
            // 
            this.textBoxReplayPosition.Location = new System.Drawing.Point(60, 77);
            this.textBoxReplayPosition.Name = "textBoxReplayPosition";
            this.textBoxReplayPosition.ReadOnly = true;
            this.textBoxReplayPosition.Size = new System.Drawing.Size(120, 20);
            this.textBoxReplayPosition.TabIndex = 68;
            // 
            // labelReplayTime
            // 
            this.labelReplayTime.AutoSize = true;
            this.labelReplayTime.Location = new System.Drawing.Point(190, 80);
            this.labelReplayTime.Name = "labelReplayTime";
            this.labelReplayTime.Text = "Time";
            this.labelReplayTime.TabIndex = 69;
            // 
            // textBoxReplayTime
            // 
            this.textBoxReplayTime.Location = new System.Drawing.Point(230, 77);
            this.textBoxReplayTime.Name = "textBoxReplayTime";
            this.textBoxReplayTime.ReadOnly = true;
            this.textBoxReplayTime.Size = new System.Drawing.Size(143, 20);
            this.textBoxReplayTime.TabIndex = 70;
            // 
            // textBoxReplayState
            // 
            this.textBoxReplayState.Location = new System.Drawing.Point(9, 105);
            this.textBoxReplayState.Name = "textBoxReplayState";
            this.textBoxReplayState.ReadOnly = true;
            this.textBoxReplayState.Size = new System.Drawing.Size(364, 20);
            this.textBoxReplayState.TabIndex = 71;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(12, 396);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(768, 170);
            this.textBoxLog.TabIndex = 27;
            // 
            // buttonNavigationMap
            // 
            this.buttonNavigationMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNavigationMap.Location = new System.Drawing.Point(12, 572);
            this.buttonNavigationMap.Name = "buttonNavigationMap";
            this.buttonNavigationMap.Size = new System.Drawing.Size(130, 23);
            this.buttonNavigationMap.Text = "Navigation Map...";
            this.buttonNavigationMap.UseVisualStyleBackColor = true;
            this.buttonNavigationMap.Click += new System.EventHandler(this.buttonNavigationMap_Click);
            this.buttonNavigationMap.TabIndex = 28;
            // 
            // buttonBluetoothModule
            // 
            this.buttonBluetoothModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBluetoothModule.Location = new System.Drawing.Point(148, 572);
            this.buttonBluetoothModule.Name = "buttonBluetoothModule";
            this.buttonBluetoothModule.Size = new System.Drawing.Size(130, 23);
            this.buttonBluetoothModule.Text = "Bluetooth Module...";
            this.buttonBluetoothModule.UseVisualStyleBackColor = true;
            this.buttonBluetoothModule.Click += new System.EventHandler(this.buttonBluetoothModule_Click);
            this.buttonBluetoothModule.TabIndex = 29;
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 607);
            this.Controls.Add(this.groupBoxRennorexs);
            this.Controls.Add(this.groupBoxGroundStation);
            this.Controls.Add(this.groupBoxCapture);
            this.Controls.Add(this.groupBoxTxFeed);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.buttonNavigationMap);
            this.Controls.Add(this.buttonBluetoothModule);
            this.Controls.Add(this.groupBoxFeedSource);
            this.Controls.Add(this.groupBoxSimulation);
            this.Controls.Add(this.groupBoxReplay);
            this.Controls.Add(this.buttonResetConnections);
            this.Name = "MainFrame";
            this.Text = "BelriNor Relay Server";
            this.groupBoxRennorexs.ResumeLayout(false);
            this.groupBoxRennorexs.PerformLayout();
            this.groupBoxGroundStation.ResumeLayout(false);
            this.groupBoxGroundStation.PerformLayout();
            this.groupBoxCapture.ResumeLayout(false);
            this.groupBoxCapture.PerformLayout();
            this.groupBoxTxFeed.ResumeLayout(false);
            this.groupBoxTxFeed.PerformLayout();
            this.groupBoxFeedSource.ResumeLayout(false);
            this.groupBoxFeedSource.PerformLayout();
            this.groupBoxSimulation.ResumeLayout(false);
            this.groupBoxSimulation.PerformLayout();
            this.groupBoxReplay.ResumeLayout(false);
            this.groupBoxReplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimCourse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetVs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetAlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetTrack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxRennorexs;
        private System.Windows.Forms.GroupBox groupBoxGroundStation;
        private System.Windows.Forms.Label labelEXIP1;
        private System.Windows.Forms.Label labelEXP1;
        private System.Windows.Forms.Label labelMR1;
        private System.Windows.Forms.Label labelMC1;
        internal System.Windows.Forms.TextBox textBoxEXIP1;
        internal System.Windows.Forms.TextBox textBoxEXP1;
        internal System.Windows.Forms.TextBox textBoxMR1;
        internal System.Windows.Forms.TextBox textBoxMC1;
        private System.Windows.Forms.Label labelEXIP2;
        private System.Windows.Forms.Label labelEXP2;
        private System.Windows.Forms.Label labelMR2;
        private System.Windows.Forms.Label labelMC2;
        internal System.Windows.Forms.TextBox textBoxEXIP2;
        internal System.Windows.Forms.TextBox textBoxEXP2;
        internal System.Windows.Forms.TextBox textBoxMR2;
        internal System.Windows.Forms.TextBox textBoxMC2;
        private System.Windows.Forms.GroupBox groupBoxCapture;
        private System.Windows.Forms.Label labelCaptNStatus;
        private System.Windows.Forms.Label labelCaptPStatus;
        internal System.Windows.Forms.TextBox textBoxCaptNStatus;
        internal System.Windows.Forms.TextBox textBoxCaptPStatus;
        private System.Windows.Forms.GroupBox groupBoxTxFeed;
        private System.Windows.Forms.Label labelTxFeedSource;
        internal System.Windows.Forms.TextBox textBoxTxFeedSource;
        internal System.Windows.Forms.TextBox textBoxTxFeed;
        internal System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button buttonNavigationMap;
        private System.Windows.Forms.Button buttonBluetoothModule;
        private System.Windows.Forms.Button buttonCaptureNormal;
        private System.Windows.Forms.Button buttonCapturePitchAxis;
        private System.Windows.Forms.Button buttonResetConnections;
        private System.Windows.Forms.GroupBox groupBoxFeedSource;
        private System.Windows.Forms.RadioButton radioButtonFeedLive;
        private System.Windows.Forms.RadioButton radioButtonFeedSimulation;
        private System.Windows.Forms.RadioButton radioButtonFeedReplay;
        private System.Windows.Forms.Label labelRxFeed;
        internal System.Windows.Forms.TextBox textBoxRxFeed;
        private System.Windows.Forms.GroupBox groupBoxSimulation;
        private System.Windows.Forms.Label labelSimSpeed;
        private System.Windows.Forms.Label labelSimCourse;
        private System.Windows.Forms.Label labelSimAltitude;
        private System.Windows.Forms.NumericUpDown numericUpDownSimSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDownSimCourse;
        private System.Windows.Forms.NumericUpDown numericUpDownSimAltitude;
        private System.Windows.Forms.Button buttonSimStart;
        private System.Windows.Forms.Button buttonSimStop;
        private System.Windows.Forms.Label labelTargetSpeed;
        private System.Windows.Forms.Label labelTargetVs;
        private System.Windows.Forms.Label labelTargetAlt;
        private System.Windows.Forms.Label labelTargetTrack;
        private System.Windows.Forms.NumericUpDown numericUpDownTargetSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDownTargetVs;
        private System.Windows.Forms.NumericUpDown numericUpDownTargetAlt;
        private System.Windows.Forms.NumericUpDown numericUpDownTargetTrack;
        private System.Windows.Forms.Button buttonSimSetTargets;
        private System.Windows.Forms.CheckBox checkBoxUseJoystick;
        private System.Windows.Forms.Button buttonJoystickSettings;
        private System.Windows.Forms.GroupBox groupBoxReplay;
        private System.Windows.Forms.Button buttonReplayOpen;
        private System.Windows.Forms.TextBox textBoxReplayFile;
        private System.Windows.Forms.Button buttonReplayStepBack;
        private System.Windows.Forms.Button buttonReplayPlay;
        private System.Windows.Forms.Button buttonReplayStop;
        private System.Windows.Forms.Button buttonReplayStepForward;
        private System.Windows.Forms.Label labelReplayPosition;
        private System.Windows.Forms.TextBox textBoxReplayPosition;
        private System.Windows.Forms.Label labelReplayTime;
        private System.Windows.Forms.TextBox textBoxReplayTime;
        private System.Windows.Forms.TextBox textBoxReplayState;
    }
}
