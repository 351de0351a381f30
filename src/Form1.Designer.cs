namespace LORRALIO {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.rawTestDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.darkThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crosshairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wheelZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xAxisZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yAxisZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.coarseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelPlot = new System.Windows.Forms.Panel();
            this.xyPlot1 = new LORRALIO.xyPlot();
            this.panelAxes = new System.Windows.Forms.Panel();
            this.labelX = new System.Windows.Forms.Label();
            this.comboBoxX = new System.Windows.Forms.ComboBox();
            this.labelY = new System.Windows.Forms.Label();
            this.comboBoxY = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTests = new System.Windows.Forms.Panel();
            this.textBoxDetails = new System.Windows.Forms.TextBox();
            this.listBoxTests = new System.Windows.Forms.ListBox();
            this.menuStrip1.SuspendLayout();
            this.panelTests.SuspendLayout();
            this.panelPlot.SuspendLayout();
            this.panelAxes.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rawTestDataToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.plotToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1200, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // rawTestDataToolStripMenuItem
            // 
            this.rawTestDataToolStripMenuItem.Name = "rawTestDataToolStripMenuItem";
            this.rawTestDataToolStripMenuItem.Size = new System.Drawing.Size(94, 20);
            this.rawTestDataToolStripMenuItem.Text = "Raw Test Data";
            this.rawTestDataToolStripMenuItem.Click += new System.EventHandler(this.rawTestDataToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siUnitsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // siUnitsToolStripMenuItem
            // 
            this.siUnitsToolStripMenuItem.CheckOnClick = true;
            this.siUnitsToolStripMenuItem.Name = "siUnitsToolStripMenuItem";
            this.siUnitsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.siUnitsToolStripMenuItem.Text = "SI Units";
            this.siUnitsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.siUnitsToolStripMenuItem_CheckedChanged);
            // 
            // plotToolStripMenuItem
            // 
            this.plotToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.darkThemeToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.crosshairToolStripMenuItem,
            this.wheelZoomToolStripMenuItem,
            this.xAxisZoomToolStripMenuItem,
            this.yAxisZoomToolStripMenuItem,
            this.toolStripSeparator1,
            this.coarseToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.fineToolStripMenuItem,
            this.toolStripSeparator2,
            this.pointsToolStripMenuItem,
            this.logXToolStripMenuItem,
            this.logYToolStripMenuItem});
            this.plotToolStripMenuItem.Name = "plotToolStripMenuItem";
            this.plotToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.plotToolStripMenuItem.Text = "Plot";
            // 
            // darkThemeToolStripMenuItem
            // 
            this.darkThemeToolStripMenuItem.CheckOnClick = true;
            this.darkThemeToolStripMenuItem.Name = "darkThemeToolStripMenuItem";
            this.darkThemeToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.darkThemeToolStripMenuItem.Text = "Dark Theme";
            this.darkThemeToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.CheckOnClick = true;
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.legendToolStripMenuItem.Text = "Legend";
            this.legendToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // crosshairToolStripMenuItem
            // 
            this.crosshairToolStripMenuItem.CheckOnClick = true;
            this.crosshairToolStripMenuItem.Checked = true;
            this.crosshairToolStripMenuItem.Name = "crosshairToolStripMenuItem";
            this.crosshairToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.crosshairToolStripMenuItem.Text = "Crosshair";
            this.crosshairToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // wheelZoomToolStripMenuItem
            // 
            this.wheelZoomToolStripMenuItem.CheckOnClick = true;
            this.wheelZoomToolStripMenuItem.Checked = true;
            this.wheelZoomToolStripMenuItem.Name = "wheelZoomToolStripMenuItem";
            this.wheelZoomToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.wheelZoomToolStripMenuItem.Text = "Mouse Wheel Zoom";
            this.wheelZoomToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // xAxisZoomToolStripMenuItem
            // 
            this.xAxisZoomToolStripMenuItem.CheckOnClick = true;
            this.xAxisZoomToolStripMenuItem.Name = "xAxisZoomToolStripMenuItem";
            this.xAxisZoomToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.xAxisZoomToolStripMenuItem.Text = "X Axis Zoom";
            this.xAxisZoomToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // yAxisZoomToolStripMenuItem
            // 
            this.yAxisZoomToolStripMenuItem.CheckOnClick = true;
            this.yAxisZoomToolStripMenuItem.Name = "yAxisZoomToolStripMenuItem";
            this.yAxisZoomToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.yAxisZoomToolStripMenuItem.Text = "Y Axis Zoom";
            this.yAxisZoomToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
            // 
            // coarseToolStripMenuItem
            // 
            this.coarseToolStripMenuItem.Name = "coarseToolStripMenuItem";
            this.coarseToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.coarseToolStripMenuItem.Text = "Coarse Intervals";
            this.coarseToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // mediumToolStripMenuItem
            // 
            this.mediumToolStripMenuItem.Checked = true;
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.mediumToolStripMenuItem.Text = "Medium Intervals";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // fineToolStripMenuItem
            // 
            this.fineToolStripMenuItem.Name = "fineToolStripMenuItem";
            this.fineToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.fineToolStripMenuItem.Text = "Fine Intervals";
            this.fineToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // pointsToolStripMenuItem
            // 
            this.pointsToolStripMenuItem.CheckOnClick = true;
            this.pointsToolStripMenuItem.Name = "pointsToolStripMenuItem";
            this.pointsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.pointsToolStripMenuItem.Text = "Points";
            this.pointsToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // logXToolStripMenuItem
            // 
            this.logXToolStripMenuItem.CheckOnClick = true;
            this.logXToolStripMenuItem.Name = "logXToolStripMenuItem";
            this.logXToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.logXToolStripMenuItem.Text = "Log X Axis";
            this.logXToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // logYToolStripMenuItem
            // 
            this.logYToolStripMenuItem.CheckOnClick = true;
            this.logYToolStripMenuItem.Name = "logYToolStripMenuItem";
            this.logYToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.logYToolStripMenuItem.Text = "Log Y Axis";
            this.logYToolStripMenuItem.Click += new System.EventHandler(this.plotMenuItem_Click);
            // 
            // panelPlot
            // 
            this.panelPlot.Controls.Add(this.xyPlot1);
            this.panelPlot.Controls.Add(this.panelAxes);
            this.panelPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPlot.Location = new System.Drawing.Point(575, 24);
            this.panelPlot.Name = "panelPlot";
            this.panelPlot.Size = new System.Drawing.Size(625, 676);
            this.panelPlot.TabIndex = 3;
            // 
            // xyPlot1
            // 
            this.xyPlot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xyPlot1.Location = new System.Drawing.Point(0, 30);
            this.xyPlot1.Name = "xyPlot1";
            this.xyPlot1.Size = new System.Drawing.Size(625, 646);
            this.xyPlot1.TabIndex = 1;
            // 
            // panelAxes
            // 
            this.panelAxes.Controls.Add(this.comboBoxY);
            this.panelAxes.Controls.Add(this.labelY);
            this.panelAxes.Controls.Add(this.comboBoxX);
            this.panelAxes.Controls.Add(this.labelX);
            this.panelAxes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAxes.Location = new System.Drawing.Point(0, 0);
            this.panelAxes.Name = "panelAxes";
            this.panelAxes.Size = new System.Drawing.Size(625, 30);
            this.panelAxes.TabIndex = 0;
            // 
            // labelX
            // 
            this.labelX.Location = new System.Drawing.Point(6, 8);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(16, 16);
            this.labelX.Text = "X";
            // 
            // comboBoxX
            // 
            this.comboBoxX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxX.Location = new System.Drawing.Point(24, 4);
            this.comboBoxX.Name = "comboBoxX";
            this.comboBoxX.Size = new System.Drawing.Size(260, 21);
            this.comboBoxX.TabIndex = 0;
            this.comboBoxX.SelectedIndexChanged += new System.EventHandler(this.comboBoxAxis_SelectedIndexChanged);
            // 
            // labelY
            // 
            this.labelY.Location = new System.Drawing.Point(300, 8);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(16, 16);
            this.labelY.Text = "Y";
            // 
            // comboBoxY
            // 
            this.comboBoxY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY.Location = new System.Drawing.Point(318, 4);
            this.comboBoxY.Name = "comboBoxY";
            this.comboBoxY.Size = new System.Drawing.Size(260, 21);
            this.comboBoxY.TabIndex = 1;
            this.comboBoxY.SelectedIndexChanged += new System.EventHandler(this.comboBoxAxis_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(245, 676);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // panelTests
            // 
            this.panelTests.Controls.Add(this.textBoxDetails);
            this.panelTests.Controls.Add(this.listBoxTests);
            this.panelTests.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTests.Location = new System.Drawing.Point(245, 24);
            this.panelTests.Name = "panelTests";
            this.panelTests.Size = new System.Drawing.Size(330, 676);
            this.panelTests.TabIndex = 2;
            // 
            // textBoxDetails
            // 
            this.textBoxDetails.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.textBoxDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDetails.Location = new System.Drawing.Point(0, 260);
            this.textBoxDetails.Multiline = true;
            this.textBoxDetails.Name = "textBoxDetails";
            this.textBoxDetails.ReadOnly = true;
            this.textBoxDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDetails.Size = new System.Drawing.Size(330, 416);
            this.textBoxDetails.TabIndex = 1;
            // 
            // listBoxTests
            // 
            this.listBoxTests.Dock = System.Windows.Forms.DockStyle.Top;
            this.listBoxTests.Location = new System.Drawing.Point(0, 0);
            this.listBoxTests.Name = "listBoxTests";
            this.listBoxTests.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxTests.Size = new System.Drawing.Size(330, 260);
            this.listBoxTests.TabIndex = 0;
            this.listBoxTests.SelectedIndexChanged += new System.EventHandler(this.listBoxTests_SelectedIndexChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.panelPlot);
            this.Controls.Add(this.panelTests);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "LORRALIO";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelTests.ResumeLayout(false);
            this.panelTests.PerformLayout();
            this.panelPlot.ResumeLayout(false);
            this.panelAxes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem rawTestDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siUnitsToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelTests;
        private System.Windows.Forms.TextBox textBoxDetails;
        private System.Windows.Forms.ListBox listBoxTests;
        private System.Windows.Forms.ToolStripMenuItem plotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darkThemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crosshairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wheelZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xAxisZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yAxisZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem coarseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fineToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem pointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logYToolStripMenuItem;
        private System.Windows.Forms.Panel panelPlot;
        private LORRALIO.xyPlot xyPlot1;
        private System.Windows.Forms.Panel panelAxes;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.ComboBox comboBoxX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.ComboBox comboBoxY;
    }
}
