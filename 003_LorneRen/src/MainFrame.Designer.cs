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
            this.groupBoxRennorexs.SuspendLayout();
            this.groupBoxGroundStation.SuspendLayout();
            this.groupBoxCapture.SuspendLayout();
            this.groupBoxTxFeed.SuspendLayout();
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
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(12, 176);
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
            this.buttonNavigationMap.Location = new System.Drawing.Point(12, 352);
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
            this.buttonBluetoothModule.Location = new System.Drawing.Point(148, 352);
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
            this.ClientSize = new System.Drawing.Size(792, 387);
            this.Controls.Add(this.groupBoxRennorexs);
            this.Controls.Add(this.groupBoxGroundStation);
            this.Controls.Add(this.groupBoxCapture);
            this.Controls.Add(this.groupBoxTxFeed);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.buttonNavigationMap);
            this.Controls.Add(this.buttonBluetoothModule);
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
    }
}
