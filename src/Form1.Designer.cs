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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTests = new System.Windows.Forms.Panel();
            this.textBoxDetails = new System.Windows.Forms.TextBox();
            this.listBoxTests = new System.Windows.Forms.ListBox();
            this.menuStrip1.SuspendLayout();
            this.panelTests.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rawTestDataToolStripMenuItem,
            this.optionsToolStripMenuItem});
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
    }
}
