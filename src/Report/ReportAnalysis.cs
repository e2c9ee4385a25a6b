using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using power_booster_ui_v1._0.CrankAnalysis;
using power_booster_ui_v1._0.ReportPressureUser;

namespace power_booster_ui_v1._0.Report
{
    /// <summary>
    /// Report of a logger file: the pressure, current and RPM panels on one tab and the crank
    /// sensor analysis on the other. Each record line holds oil;fuel;current;rpm;crank interval,
    /// the first three in hundredths. A file with no more than 34 records, fewer than the crank
    /// analysis needs, shows "Invalid Log File" and the window closes without a report.
    /// </summary>
    public class ReportAnalysis : Form
    {
        private readonly bool _hasRecords;

        public ReportAnalysis(string path)
        {
            Text = "Report - " + Path.GetFileName(path);
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(1200, 700);

            var oil = new List<double>();
            var fuel = new List<double>();
            var current = new List<double>();
            var rpm = new List<double>();
            var crank = new List<double>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] fields = line.Split(';');
                if (fields.Length < 5 || !int.TryParse(fields[0], out int oilValue)) continue;
                oil.Add(oilValue / 100.0);
                fuel.Add(int.Parse(fields[1]) / 100.0);
                current.Add(int.Parse(fields[2]) / 100.0);
                rpm.Add(int.Parse(fields[3]));
                crank.Add(int.Parse(fields[4]));
            }
            _hasRecords = oil.Count > 34;
            if (!_hasRecords) return;

            var pressureReport = new ReportBoosterPressureUser { Dock = DockStyle.Fill };
            pressureReport.SetValue(oil.ToArray(), fuel.ToArray(), current.ToArray(), rpm.ToArray());
            var crankReport = new CrankDetection { Dock = DockStyle.Fill };
            crankReport.SetValue2(crank.ToArray());

            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(CreatePage("Pressure / Current / RPM", pressureReport, pressureReport.ZoomModeToggle));
            tabs.TabPages.Add(CreatePage("Crank Sensor", crankReport, crankReport.ZoomModeToggleCrank));
            Controls.Add(tabs);
        }

        private static TabPage CreatePage(string title, Control report, Action zoomToggle)
        {
            var zoomButton = new Button { Text = "Zoom", Dock = DockStyle.Top, Height = 30 };
            zoomButton.Click += (sender, args) => zoomToggle();
            var page = new TabPage(title);
            page.Controls.Add(report);
            page.Controls.Add(zoomButton);
            return page;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_hasRecords) return;
            MessageBox.Show(this, "Invalid Log File");
            BeginInvoke(new Action(Close));
        }
    }
}
