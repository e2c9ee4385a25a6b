namespace power_booster_ui_v1._0
{
    partial class POWER_BOOSTERMAIN
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the menu, the side panel and the chart controls: gauges 5, 6, 7, 8 over the
        /// readouts 9, 1, 4, 2 and the clock 3, with the trend chart 10 on top, the same layout as
        /// PressureControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataLoggerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cutOffVoltageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateDeviceFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ejectUSBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.nChartControl1 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl2 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl3 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl4 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl5 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl6 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl7 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl8 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl9 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl10 = new Nevron.Chart.WinForm.NChartControl();
            this.nGroupBox1 = new Nevron.UI.WinForm.Controls.NGroupBox();
            this.nRichTextLabel1 = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            this.nRichTextLabel2 = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            this.nRichTextLabel3 = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            this.RinLabel = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            this.CcaLabel = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            this.nButton6 = new Nevron.UI.WinForm.Controls.NButton();
            this.nButton7 = new Nevron.UI.WinForm.Controls.NButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.nGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.dataLoggerToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.cutOffVoltageToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripMenuItem6});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Stretch = true;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Text = "E&xit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // dataLoggerToolStripMenuItem1
            // 
            this.dataLoggerToolStripMenuItem1.Name = "dataLoggerToolStripMenuItem1";
            this.dataLoggerToolStripMenuItem1.Text = "Data Logger";
            this.dataLoggerToolStripMenuItem1.Click += new System.EventHandler(this.dataLoggerToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Open Logger File";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click_2);
            // 
            // cutOffVoltageToolStripMenuItem
            // 
            this.cutOffVoltageToolStripMenuItem.Name = "cutOffVoltageToolStripMenuItem";
            this.cutOffVoltageToolStripMenuItem.Text = "Cut Off Voltage";
            this.cutOffVoltageToolStripMenuItem.Click += new System.EventHandler(this.cutOffVoltageToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateDeviceFirmwareToolStripMenuItem,
            this.ejectUSBToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            this.updateDeviceFirmwareToolStripMenuItem.Name = "updateDeviceFirmwareToolStripMenuItem";
            this.updateDeviceFirmwareToolStripMenuItem.Text = "Update Device Firmware";
            this.updateDeviceFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updateDeviceFirmwareToolStripMenuItem_Click);
            this.ejectUSBToolStripMenuItem.Name = "ejectUSBToolStripMenuItem";
            this.ejectUSBToolStripMenuItem.Text = "Eject USB";
            this.ejectUSBToolStripMenuItem.Click += new System.EventHandler(this.ejectUSBToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItem6.BackColor = System.Drawing.Color.Red;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Text = "No Serial Port Connected";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // tableLayoutPanel1: the main view (or the pressure dashboard) and the side panel
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.nChartControl10, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.SetColumnSpan(this.nChartControl10, 2);
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel5.Controls.Add(this.nChartControl5, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl6, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl7, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl8, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl9, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl1, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl4, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl2, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl3, 4, 1);
            this.tableLayoutPanel5.SetColumnSpan(this.nChartControl3, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            // 
            // nChartControl1 to nChartControl10
            // 
            foreach (Nevron.Chart.WinForm.NChartControl chartControl in new[] {
                this.nChartControl1, this.nChartControl2, this.nChartControl3, this.nChartControl4, this.nChartControl5,
                this.nChartControl6, this.nChartControl7, this.nChartControl8, this.nChartControl9, this.nChartControl10 })
            {
                chartControl.AutoRefresh = false;
                chartControl.BackColor = System.Drawing.SystemColors.Control;
                chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
                chartControl.InputKeys = new System.Windows.Forms.Keys[0];
            }
            this.nChartControl1.Name = "nChartControl1";
            this.nChartControl2.Name = "nChartControl2";
            this.nChartControl3.Name = "nChartControl3";
            this.nChartControl4.Name = "nChartControl4";
            this.nChartControl5.Name = "nChartControl5";
            this.nChartControl6.Name = "nChartControl6";
            this.nChartControl7.Name = "nChartControl7";
            this.nChartControl8.Name = "nChartControl8";
            this.nChartControl9.Name = "nChartControl9";
            this.nChartControl10.Name = "nChartControl10";
            // 
            // tableLayoutPanel2: the side panel
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.nGroupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.RinLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.CcaLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.nButton7, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.nButton6, 0, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 31F));
            // 
            // nGroupBox1: profile, cut-off and teeth
            // 
            this.nGroupBox1.Controls.Add(this.tableLayoutPanel6);
            this.nGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Text = "Charging Parameters";
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.nRichTextLabel1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.nRichTextLabel2, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.nRichTextLabel3, 0, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            foreach (Nevron.UI.WinForm.Controls.NRichTextLabel label in new[] {
                this.nRichTextLabel1, this.nRichTextLabel2, this.nRichTextLabel3, this.RinLabel, this.CcaLabel })
            {
                label.Dock = System.Windows.Forms.DockStyle.Fill;
                label.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label.Item.Style.FontInfo = new Nevron.UI.NThemeFontInfo("verdana", 16F, Nevron.GraphicsCore.FontStyleEx.Bold);
            }
            this.nRichTextLabel1.Name = "nRichTextLabel1";
            this.nRichTextLabel1.Text = "Profile -";
            this.nRichTextLabel2.Name = "nRichTextLabel2";
            this.nRichTextLabel2.Text = "CutOff Value =";
            this.nRichTextLabel3.Name = "nRichTextLabel3";
            this.nRichTextLabel3.Text = "Teeth :";
            this.RinLabel.Name = "RinLabel";
            this.RinLabel.Text = "Rin =";
            this.CcaLabel.Name = "CcaLabel";
            this.CcaLabel.Text = "CCA =";
            // 
            // nButton7 shows the pressure dashboard, nButton6 brings the booster view back
            // 
            this.nButton7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nButton7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.nButton7.Name = "nButton7";
            this.nButton7.Text = "Pressure";
            this.nButton7.Click += new System.EventHandler(this.nButton7_Click);
            this.nButton7.Click += new System.EventHandler(this.ShownViewRow);
            this.nButton6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nButton6.Enabled = false;
            this.nButton6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.nButton6.Name = "nButton6";
            this.nButton6.Text = "Booster";
            this.nButton6.Click += new System.EventHandler(this.nButton6_Click);
            this.nButton6.Click += new System.EventHandler(this.ShownViewRow);
            // 
            // POWER_BOOSTERMAIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.toolStripContainer1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "POWER_BOOSTERMAIN";
            this.Text = "Power Booster";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.nGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Mono's table layout keeps a hidden control in its cell, so the pressure dashboard that
        /// nButton7_Click puts in the main view's cell may land in the row below it. The row of
        /// the view on show gets the height and the other row none.
        /// </summary>
        private void ShownViewRow(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control shown = pressurecontrol != null && pressurecontrol.Visible ? (System.Windows.Forms.Control)pressurecontrol : tableLayoutPanel3;
            int row = tableLayoutPanel1.GetPositionFromControl(shown).Row;
            tableLayoutPanel1.RowStyles[0].Height = row == 0 ? 100F : 0F;
            tableLayoutPanel1.RowStyles[1].Height = row == 1 ? 100F : 0F;
        }
    }
}
