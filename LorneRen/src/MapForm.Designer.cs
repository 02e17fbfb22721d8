namespace LorneRen
{
    partial class MapForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapForm));
            this.checkBoxLivePosition = new System.Windows.Forms.CheckBox();
            this.buttonShowDuplicatedFrequencies = new System.Windows.Forms.Button();
            this.buttonZoomMinus = new System.Windows.Forms.Button();
            this.buttonZoomPlus = new System.Windows.Forms.Button();
            this.buttonAddRunway = new System.Windows.Forms.Button();
            this.buttonAddAirport = new System.Windows.Forms.Button();
            this.buttonAddNavaid = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.mapGMapControl = new GMap.NET.WindowsForms.GMapControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonRelocate = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelSelectedObjectType = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPrintNavigationData = new System.Windows.Forms.Button();
            this.buttonEditNavaids = new System.Windows.Forms.Button();
            this.buttonRefreshNavaids = new System.Windows.Forms.Button();
            this.pictureBoxAerialImage = new System.Windows.Forms.PictureBox();
            this.pictureBoxTopo = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAerialImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopo)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxLivePosition
            // 
            this.checkBoxLivePosition.AutoSize = true;
            this.checkBoxLivePosition.Location = new System.Drawing.Point(629, 9);
            this.checkBoxLivePosition.Margin = new System.Windows.Forms.Padding(3, 9, 10, 3);
            this.checkBoxLivePosition.Name = "checkBoxLivePosition";
            this.checkBoxLivePosition.Size = new System.Drawing.Size(86, 17);
            this.checkBoxLivePosition.TabIndex = 8;
            this.checkBoxLivePosition.Text = "Live Position";
            this.checkBoxLivePosition.UseVisualStyleBackColor = true;
            this.checkBoxLivePosition.CheckedChanged += new System.EventHandler(this.checkBoxLivePosition_CheckedChanged);
            // 
            // buttonShowDuplicatedFrequencies
            // 
            this.buttonShowDuplicatedFrequencies.Location = new System.Drawing.Point(728, 3);
            this.buttonShowDuplicatedFrequencies.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.buttonShowDuplicatedFrequencies.Name = "buttonShowDuplicatedFrequencies";
            this.buttonShowDuplicatedFrequencies.Size = new System.Drawing.Size(139, 27);
            this.buttonShowDuplicatedFrequencies.TabIndex = 7;
            this.buttonShowDuplicatedFrequencies.Text = "Duplicated Frequencies...";
            this.buttonShowDuplicatedFrequencies.UseVisualStyleBackColor = true;
            this.buttonShowDuplicatedFrequencies.Click += new System.EventHandler(this.buttonShowDuplicatedFrequencies_Click);
            // 
            // buttonZoomMinus
            // 
            this.buttonZoomMinus.Location = new System.Drawing.Point(505, 3);
            this.buttonZoomMinus.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.buttonZoomMinus.Name = "buttonZoomMinus";
            this.buttonZoomMinus.Size = new System.Drawing.Size(111, 27);
            this.buttonZoomMinus.TabIndex = 6;
            this.buttonZoomMinus.Text = "Zoom Out -";
            this.buttonZoomMinus.UseVisualStyleBackColor = true;
            this.buttonZoomMinus.Click += new System.EventHandler(this.buttonZoomMinus_Click);
            // 
            // buttonZoomPlus
            // 
            this.buttonZoomPlus.Location = new System.Drawing.Point(388, 3);
            this.buttonZoomPlus.Name = "buttonZoomPlus";
            this.buttonZoomPlus.Size = new System.Drawing.Size(111, 27);
            this.buttonZoomPlus.TabIndex = 5;
            this.buttonZoomPlus.Text = "Zoom In +";
            this.buttonZoomPlus.UseVisualStyleBackColor = true;
            this.buttonZoomPlus.Click += new System.EventHandler(this.buttonZoomPlus_Click);
            // 
            // buttonAddRunway
            // 
            this.buttonAddRunway.Location = new System.Drawing.Point(255, 3);
            this.buttonAddRunway.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.buttonAddRunway.Name = "buttonAddRunway";
            this.buttonAddRunway.Size = new System.Drawing.Size(120, 27);
            this.buttonAddRunway.TabIndex = 4;
            this.buttonAddRunway.Text = "Add Runway...";
            this.buttonAddRunway.UseVisualStyleBackColor = true;
            this.buttonAddRunway.Click += new System.EventHandler(this.buttonAddRunway_Click);
            // 
            // buttonAddAirport
            // 
            this.buttonAddAirport.Location = new System.Drawing.Point(129, 3);
            this.buttonAddAirport.Name = "buttonAddAirport";
            this.buttonAddAirport.Size = new System.Drawing.Size(120, 27);
            this.buttonAddAirport.TabIndex = 3;
            this.buttonAddAirport.Text = "Add Airport...";
            this.buttonAddAirport.UseVisualStyleBackColor = true;
            this.buttonAddAirport.Click += new System.EventHandler(this.buttonAddAirport_Click);
            // 
            // buttonAddNavaid
            // 
            this.buttonAddNavaid.Location = new System.Drawing.Point(3, 3);
            this.buttonAddNavaid.Name = "buttonAddNavaid";
            this.buttonAddNavaid.Size = new System.Drawing.Size(120, 27);
            this.buttonAddNavaid.TabIndex = 2;
            this.buttonAddNavaid.Text = "Add Navigation Aid...";
            this.buttonAddNavaid.UseVisualStyleBackColor = true;
            this.buttonAddNavaid.Click += new System.EventHandler(this.buttonAddNavaid_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1012, 400);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 3);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.pictureBoxTopo);
            this.splitContainer.Panel1.Controls.Add(this.pictureBoxAerialImage);
            this.splitContainer.Panel1.Controls.Add(this.mapGMapControl);
            this.splitContainer.Panel1MinSize = 400;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer.Panel2MinSize = 100;
            this.splitContainer.Size = new System.Drawing.Size(1006, 322);
            this.splitContainer.SplitterDistance = 735;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 2;
            // 
            // mapGMapControl
            // 
            this.mapGMapControl.Bearing = 0F;
            this.mapGMapControl.CanDragMap = true;
            this.mapGMapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapGMapControl.EmptyTileColor = System.Drawing.Color.Navy;
            this.mapGMapControl.GrayScaleMode = false;
            this.mapGMapControl.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.mapGMapControl.LevelsKeepInMemmory = 5;
            this.mapGMapControl.Location = new System.Drawing.Point(0, 0);
            this.mapGMapControl.MarkersEnabled = true;
            this.mapGMapControl.MaxZoom = 2;
            this.mapGMapControl.MinZoom = 2;
            this.mapGMapControl.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.mapGMapControl.Name = "mapGMapControl";
            this.mapGMapControl.NegativeMode = false;
            this.mapGMapControl.PolygonsEnabled = true;
            this.mapGMapControl.RetryLoadTile = 0;
            this.mapGMapControl.RoutesEnabled = true;
            this.mapGMapControl.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.mapGMapControl.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.mapGMapControl.ShowTileGridLines = false;
            this.mapGMapControl.Size = new System.Drawing.Size(735, 322);
            this.mapGMapControl.TabIndex = 0;
            this.mapGMapControl.Zoom = 0D;
            this.mapGMapControl.OnMarkerClick += new GMap.NET.WindowsForms.MarkerClick(this.mapGMapControl_OnMarkerClick);
            this.mapGMapControl.Load += new System.EventHandler(this.GMapControl_Load);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.propertyGrid, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(266, 322);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Location = new System.Drawing.Point(3, 30);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(260, 219);
            this.propertyGrid.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel1.Controls.Add(this.buttonDelete);
            this.flowLayoutPanel1.Controls.Add(this.buttonSave);
            this.flowLayoutPanel1.Controls.Add(this.buttonRelocate);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 255);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(260, 64);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(190, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(67, 27);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(117, 3);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(67, 27);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(44, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(67, 27);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonRelocate
            // 
            this.buttonRelocate.Location = new System.Drawing.Point(190, 36);
            this.buttonRelocate.Name = "buttonRelocate";
            this.buttonRelocate.Size = new System.Drawing.Size(67, 27);
            this.buttonRelocate.TabIndex = 4;
            this.buttonRelocate.Text = "Relocate";
            this.buttonRelocate.UseVisualStyleBackColor = true;
            this.buttonRelocate.Click += new System.EventHandler(this.buttonRelocate_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Controls.Add(this.buttonClose, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelSelectedObjectType, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(266, 27);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // buttonClose
            // 
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Location = new System.Drawing.Point(243, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(20, 21);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "x";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonCollapse_Click);
            // 
            // labelSelectedObjectType
            // 
            this.labelSelectedObjectType.AutoSize = true;
            this.labelSelectedObjectType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelSelectedObjectType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectedObjectType.Location = new System.Drawing.Point(3, 11);
            this.labelSelectedObjectType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.labelSelectedObjectType.Name = "labelSelectedObjectType";
            this.labelSelectedObjectType.Size = new System.Drawing.Size(233, 13);
            this.labelSelectedObjectType.TabIndex = 6;
            this.labelSelectedObjectType.Text = "label1";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.buttonAddNavaid);
            this.flowLayoutPanel2.Controls.Add(this.buttonAddAirport);
            this.flowLayoutPanel2.Controls.Add(this.buttonAddRunway);
            this.flowLayoutPanel2.Controls.Add(this.buttonZoomPlus);
            this.flowLayoutPanel2.Controls.Add(this.buttonZoomMinus);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxLivePosition);
            this.flowLayoutPanel2.Controls.Add(this.buttonShowDuplicatedFrequencies);
            this.flowLayoutPanel2.Controls.Add(this.buttonPrintNavigationData);
            this.flowLayoutPanel2.Controls.Add(this.buttonEditNavaids);
            this.flowLayoutPanel2.Controls.Add(this.buttonRefreshNavaids);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 331);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1006, 66);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // buttonPrintNavigationData
            // 
            this.buttonPrintNavigationData.Location = new System.Drawing.Point(3, 36);
            this.buttonPrintNavigationData.Name = "buttonPrintNavigationData";
            this.buttonPrintNavigationData.Size = new System.Drawing.Size(125, 27);
            this.buttonPrintNavigationData.TabIndex = 9;
            this.buttonPrintNavigationData.Text = "Print Navigation Data...";
            this.buttonPrintNavigationData.UseVisualStyleBackColor = true;
            this.buttonPrintNavigationData.Click += new System.EventHandler(this.buttonPrintNavigationData_Click);
            // 
            // buttonEditNavaids
            // 
            this.buttonEditNavaids.Location = new System.Drawing.Point(134, 36);
            this.buttonEditNavaids.Name = "buttonEditNavaids";
            this.buttonEditNavaids.Size = new System.Drawing.Size(125, 27);
            this.buttonEditNavaids.TabIndex = 10;
            this.buttonEditNavaids.Text = "Edit Navigation Data...";
            this.buttonEditNavaids.UseVisualStyleBackColor = true;
            this.buttonEditNavaids.Click += new System.EventHandler(this.buttonEditNavaids_Click);
            // 
            // buttonRefreshNavaids
            // 
            this.buttonRefreshNavaids.Location = new System.Drawing.Point(265, 36);
            this.buttonRefreshNavaids.Name = "buttonRefreshNavaids";
            this.buttonRefreshNavaids.Size = new System.Drawing.Size(125, 27);
            this.buttonRefreshNavaids.TabIndex = 11;
            this.buttonRefreshNavaids.Text = "Push Navigation Data";
            this.buttonRefreshNavaids.UseVisualStyleBackColor = true;
            this.buttonRefreshNavaids.Click += new System.EventHandler(this.buttonRefreshNavaids_Click);
            // 
            // pictureBoxAerialImage
            // 
            this.pictureBoxAerialImage.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAerialImage.Image")));
            this.pictureBoxAerialImage.Location = new System.Drawing.Point(10, 9);
            this.pictureBoxAerialImage.Name = "pictureBoxAerialImage";
            this.pictureBoxAerialImage.Size = new System.Drawing.Size(37, 37);
            this.pictureBoxAerialImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAerialImage.TabIndex = 1;
            this.pictureBoxAerialImage.TabStop = false;
            this.pictureBoxAerialImage.Click += new System.EventHandler(this.pictureBoxAerialImage_Click);
            // 
            // pictureBoxTopo
            // 
            this.pictureBoxTopo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTopo.Image")));
            this.pictureBoxTopo.Location = new System.Drawing.Point(10, 52);
            this.pictureBoxTopo.Name = "pictureBoxTopo";
            this.pictureBoxTopo.Size = new System.Drawing.Size(37, 37);
            this.pictureBoxTopo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxTopo.TabIndex = 2;
            this.pictureBoxTopo.TabStop = false;
            this.pictureBoxTopo.Click += new System.EventHandler(this.pictureBoxTopo_Click);
            // 
            // MapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MapForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Navaid Drawing Map";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAerialImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonZoomMinus;
        private System.Windows.Forms.Button buttonZoomPlus;
        private System.Windows.Forms.Button buttonAddRunway;
        private System.Windows.Forms.Button buttonAddAirport;
        private System.Windows.Forms.Button buttonAddNavaid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer;
        private GMap.NET.WindowsForms.GMapControl mapGMapControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelSelectedObjectType;
        private System.Windows.Forms.Button buttonRelocate;
        private System.Windows.Forms.Button buttonShowDuplicatedFrequencies;
        private System.Windows.Forms.CheckBox checkBoxLivePosition;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button buttonPrintNavigationData;
        private System.Windows.Forms.Button buttonEditNavaids;
        private System.Windows.Forms.Button buttonRefreshNavaids;
        private System.Windows.Forms.PictureBox pictureBoxAerialImage;
        private System.Windows.Forms.PictureBox pictureBoxTopo;
    }
}
