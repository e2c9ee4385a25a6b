/*
 * These tests drive the program's data-logger, report, crank-detection and main forms end to end.
 * A download test connects a CompleteSerialPort to a FakeDevice that answers the logger's request.
 * Report tests write a semicolon-separated log to a temp file and open it in ReportAnalysis. Crank
 * tests feed tooth-interval arrays from CrankIntervals to CrankDetection and then drive the miss
 * list it opens. Private fields and protected methods are reached through Reach. The last test
 * round-trips the main form's static structure data through XML, so it shares that state with
 * anything else that touches it.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.UI.WinForm.Controls;
using power_booster_ui_v1._0;
using power_booster_ui_v1._0.CrankAnalysis;
using power_booster_ui_v1._0.Logger;
using power_booster_ui_v1._0.Report;
using power_booster_ui_v1._0.ReportPressureUser;
using Xunit;

namespace PowerBooster.Tests
{
    public class LogAndReportTests
    {
        /// <summary>Tooth intervals of 40 revolutions of 5 teeth and a gap, one tooth missed in revolutions 10 and 25 when asked.</summary>
        private static double[] CrankIntervals(bool missTooth)
        {
            // A steady capture has 40 revolutions, each made of five tooth intervals of 1000 and a
            // gap interval of 3000, which gives 240 values.
            var intervals = new System.Collections.Generic.List<double>();
            for (int revolution = 0; revolution < 40; revolution++)
            {
                for (int tooth = 0; tooth < 5; tooth++)
                {
                    // In revolutions 10 and 25, tooth 2's interval becomes 2000 and tooth 3 is
                    // skipped. That revolution reads 1000, 1000, 2000, 1000, 3000, so it keeps its
                    // 8000 total with one interval fewer, and the array has 238 values.
                    if (missTooth && (revolution == 10 || revolution == 25) && tooth == 2) { intervals.Add(2000); tooth++; }
                    else intervals.Add(1000);
                }
                intervals.Add(3000);
            }
            return intervals.ToArray();
        }

        [Fact]
        public void DataLoggerDownload_ReadsTheDevicesLogRecords()
        {
            // Only the command "1119" gets a reply: the line "9119;2" followed by two five-field
            // records. Every other command gets no reply.
            using (var device = new FakeDevice(command => command == "1119" ? "9119;2\r\n250;300;420;2100;1000\r\n260;310;430;2200;1010" : null))
            using (var logger = new LoggerForm())
            {
                var port = new CompleteSerialPort { SerialPortName = device.AppPath };
                // The port must be connected before it is handed to the logger, because the
                // Download click below uses it at once.
                Assert.True(port.TryConnectSerial(115200, 60, StopBits.One, Parity.None, 8));
                logger.CompleteSerialPort = port;
                logger.Show();
                logger.Controls.OfType<Button>().First(b => b.Text == "Download").PerformClick();

                // The status text is read from the first Label among the form's direct controls,
                // so the test depends on control order.
                Assert.Equal("2 records downloaded.", logger.Controls.OfType<Label>().First().Text);
                Assert.True(logger.Controls.OfType<Button>().First(b => b.Text == "Save").Enabled);
                // The port is closed here, before the using blocks dispose the logger and then the
                // device.
                port.SerialClientHandler.Close();
            }
        }

        [Fact]
        public void Report_OfASavedLog_FillsPressureCurrentAndRpmPanels_ZoomPagesFromTheFirstRecord_AndAShortLogOpensNoReport()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Line i reads (100+i);200;(300+i);(2000+i);interval, so record 5 is
                // "105;200;305;2005;1000". The asserts below expect the first three fields divided
                // by 100 (1.05, 2.0, 3.05) and the fourth field unchanged (2005).
                File.WriteAllLines(path, Enumerable.Range(0, 60).Select(i => (100 + i) + ";200;" + (300 + i) + ";" + (2000 + i) + ";" + CrankIntervals(false)[i]));
                using (var report = new ReportAnalysis(path))
                {
                    var panels = Ui.Find<ReportBoosterPressureUser>(report);
                    Assert.Equal(1.05, (double)Reach.Field<NLineSeries>(panels, "_oilPressureSeries").Values[5]);
                    Assert.Equal(2.0, (double)Reach.Field<NLineSeries>(panels, "_fuelPressureSeries").Values[5]);
                    Assert.Equal(3.05, (double)Reach.Field<NLineSeries>(panels, "_currentSeries").Values[5]);
                    Assert.Equal(2005.0, (double)Reach.Field<NLineSeries>(panels, "_RpmSeries").Values[5]);
                    // There is one X value per log line, so 60 in total.
                    Assert.Equal(60, Reach.Field<NLineSeries>(panels, "_RpmSeries").XValues.Count);
                    panels.ZoomModeToggle();
                    // After ZoomModeToggle, the X axis pages by date, and the first page must
                    // begin at the first record's X value read as an OLE Automation date.
                    var page = (NDateTimeAxisPagingView)Reach.Field<NCartesianChart>(panels, "_chart").Axis(StandardAxis.PrimaryX).PagingView;
                    Assert.Equal(DateTime.FromOADate((double)Reach.Field<NLineSeries>(panels, "_RpmSeries").XValues[0]), page.Begin);
                    Assert.NotNull(Ui.Find<CrankDetection>(report));
                }

                // A log of 20 identical lines must open no report panels.
                File.WriteAllLines(path, Enumerable.Repeat("100;200;300;2000;1000", 20));
                using (var report = new ReportAnalysis(path))
                    Assert.Null(Ui.Find<ReportBoosterPressureUser>(report));
            }
            finally
            {
                // The temp file is deleted even when an assert fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void CrankDetection_ReportsAMissedTooth_AndNotASteadyTrace()
        {
            using (var crank = new CrankDetection())
            {
                crank.SetValue2(CrankIntervals(true));
                // With a missed tooth, the label must show the detection message, the list button
                // must be enabled, and no RPM value may be infinite.
                Assert.Equal("Terjadi MissCrank/MissCrank Detected", Reach.Field<NRichTextLabel>(crank, "nRichTextLabel1").Text);
                Assert.True(Reach.Field<NButton>(crank, "nButton1").Enabled);
                Assert.DoesNotContain(double.PositiveInfinity, Reach.Field<NLineSeries>(crank, "_RpmSeries").Values.Cast<double>());
            }
            using (var crank = new CrankDetection())
            {
                crank.SetValue2(CrankIntervals(false));
                Assert.Equal("Tidak Ada MissCrank/MissCrank No Detected", Reach.Field<NRichTextLabel>(crank, "nRichTextLabel1").Text);
                Assert.False(Reach.Field<NButton>(crank, "nButton1").Enabled);
            }
            using (var crank = new CrankDetection())
            {
                // Sixty equal intervals contain no longer gap interval. The asserts expect no
                // detection and no RPM points at all.
                crank.SetValue2(Enumerable.Repeat(1000.0, 60).ToArray());
                Assert.Equal("Tidak Ada MissCrank/MissCrank No Detected", Reach.Field<NRichTextLabel>(crank, "nRichTextLabel1").Text);
                Assert.Equal(0, Reach.Field<NLineSeries>(crank, "_RpmSeries").Values.Count);
            }
        }

        [Fact]
        public void MissCrankList_ClickZoomsToTheMiss_CloseHidesItAndRedrawsTheTrace()
        {
            using (var crank = new CrankDetection())
            {
                // The control sits on a shown form so it has a window handle, and the list it
                // opens gets real item bounds to click.
                var form = new Form();
                form.Controls.Add(crank);
                form.Show();
                crank.SetValue2(CrankIntervals(true));
                Reach.Field<NButton>(crank, "nButton1").PerformClick();
                // The miss list is found by its form name among Application.OpenForms, because the
                // button opens it itself.
                var list = (ListviewCrank)Application.OpenForms["ListviewCrank"];
                var items = Ui.Find<ListView>(list);
                Assert.True(items.Items.Count > 1);

                var axis = Reach.Field<NCartesianChart>(crank, "_chart").Axis(StandardAxis.PrimaryX);
                double fullEnd = ((NRangeAxisView)axis.View).Range.End;
                // A click is made by calling the protected OnMouseClick at a point 5 px right of
                // and 2 px below the item's top-left corner, which is inside the item.
                Action<int> click = i => Reach.Call(items, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, items.Items[i].Bounds.X + 5, items.Items[i].Bounds.Y + 2, 0));
                click(1);
                // Clicking a second item after the first must leave exactly one visible MissCrank
                // callout, so the earlier one must not stay shown.
                click(0);
                double zoomedEnd = ((NRangeAxisView)axis.View).Range.End;
                Assert.True(zoomedEnd < fullEnd);
                var panels = Reach.Field<Nevron.Chart.WinForm.NChartControl>(crank, "nChartControl1").Panels;
                Assert.Single(panels.OfType<NRectangularCallout>().Where(c => c.Visible && c.Text == "MissCrank"));

                // Closing from code must only hide the list and widen the axis again. The step
                // series must then hold two values per crank interval, for example 2 × 238 = 476
                // for this capture.
                list.Close();
                Assert.False(list.Visible);
                Assert.False(list.IsDisposed);
                Assert.True(((NRangeAxisView)axis.View).Range.End > zoomedEnd);
                Assert.Equal(2 * Reach.Field<double[]>(crank, "_crankArray").Length, Reach.Field<NStepLineSeries>(crank, "_crankseries").Values.Count);
                // The list stays alive after Close, so it is disposed here explicitly.
                list.Dispose();
                form.Dispose();
            }
        }

        [Fact]
        public void CrankDetection_ANewCaptureReplacesTheLastOne_AndItsListedMissesZoom()
        {
            // The trace joins the step series' value count and X values with the RPM values, so
            // two captures can be compared as one string.
            Func<CrankDetection, string> trace = c => Reach.Field<NStepLineSeries>(c, "_crankseries").Values.Count + "|" +
                string.Join(";", Reach.Field<NStepLineSeries>(c, "_crankseries").XValues.Cast<object>()) + "|" +
                string.Join(";", Reach.Field<NLineSeries>(c, "_RpmSeries").Values.Cast<object>());
            string steady;
            using (var fresh = new CrankDetection())
            {
                fresh.SetValue2(CrankIntervals(false));
                // The steady trace comes from a fresh control and serves as the reference.
                steady = trace(fresh);
            }
            using (var crank = new CrankDetection())
            {
                var form = new Form();
                form.Controls.Add(crank);
                form.Show();
                crank.SetValue2(CrankIntervals(true));
                string first = trace(crank);
                Reach.Field<NButton>(crank, "nButton1").PerformClick();
                var list = (ListviewCrank)Application.OpenForms["ListviewCrank"];
                var items = Ui.Find<ListView>(list);
                int misses = items.Items.Count;

                crank.SetValue2(CrankIntervals(false));
                // A steady capture on the same control must give the fresh control's trace exactly
                // and empty the open list, so nothing may carry over from the earlier capture.
                Assert.Equal(steady, trace(crank));
                Assert.Equal("Tidak Ada MissCrank/MissCrank No Detected", Reach.Field<NRichTextLabel>(crank, "nRichTextLabel1").Text);
                Assert.Empty(items.Items);

                crank.SetValue2(CrankIntervals(true));
                // Capturing the missed teeth again must rebuild the same trace and list the same
                // number of misses.
                Assert.Equal(first, trace(crank));
                Assert.Equal(misses, items.Items.Count);
                var axis = Reach.Field<NCartesianChart>(crank, "_chart").Axis(StandardAxis.PrimaryX);
                double fullEnd = ((NRangeAxisView)axis.View).Range.End;
                Reach.Call(items, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, items.Items[misses - 1].Bounds.X + 5, items.Items[misses - 1].Bounds.Y + 2, 0));
                Assert.True(((NRangeAxisView)axis.View).Range.End < fullEnd);
                list.Dispose();
                form.Dispose();
            }
        }

        [Fact]
        public void MonitorStructure_NewThenSavedXmlReadsBack_AndMalformedXmlIsRefused()
        {
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                // StructureData is static. The edit made here must be undone by the New menu item,
                // which restores "Profile 1".
                POWER_BOOSTERMAIN.StructureData.ListChargerDataBases[0].ProfileName = "Edited";
                Reach.Field<ToolStripMenuItem>(form, "newToolStripMenuItem").PerformClick();
                Assert.Equal("Profile 1", POWER_BOOSTERMAIN.StructureData.ListChargerDataBases[0].ProfileName);

                string xml = POWER_BOOSTERMAIN.StructureData.XMLSerialize();
                var read = POWER_BOOSTERMAIN.MasterStructureData.XMLDeserialize(xml);
                // A fresh structure must hold 20 profiles named "Profile 1" to "Profile 20", and
                // the last one must have 10 stage entries.
                Assert.Equal(Enumerable.Range(1, 20).Select(i => "Profile " + i), read.ListChargerDataBases.Select(d => d.ProfileName));
                Assert.Equal(POWER_BOOSTERMAIN.StructureData.TextResult, read.TextResult);
                Assert.Equal(10, read.ListChargerDataBases[19].StageDatas.Length);

                // XmlSerializer reports malformed input as an InvalidOperationException, and this
                // is what the test expects to be thrown.
                Assert.Throws<InvalidOperationException>(() => POWER_BOOSTERMAIN.MasterStructureData.XMLDeserialize("<MasterStructureData><broken"));
            }
        }
    }
}
