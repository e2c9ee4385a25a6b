/*
 * Checks the main window's startup state, trend chart, cursor labels, pressure dashboard swap and
 * exit menu without a serial port. Private members are reached by field name through Reach. Feed
 * splits a semicolon-separated line and hands it straight to the form's live-feedback parser, so
 * samples arrive as if a device had sent them. The trend assertions show the parser dividing some
 * fields by 100: for example, 1250 becomes 12.5. StructureData is static, so it is shared by every
 * test that builds a form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using power_booster_ui_v1._0;
using power_booster_ui_v1._0.Pressure;
using Xunit;

namespace PowerBooster.Tests
{
    public class MainFormTests
    {
        /// <summary>Hands one live feedback line to the form's booster parser.</summary>
        internal static void Feed(POWER_BOOSTERMAIN form, string line)
        {
            // The cast to object passes the split array as one argument instead of letting it
            // spread across a params object array.
            Reach.Call(form, "ProcessDataLiveFeedbackBooster", (object)line.Split(';'));
        }

        private static NLineSeries Series(POWER_BOOSTERMAIN form, string name)
        {
            return Reach.Field<NLineSeries>(form, name);
        }

        [Fact]
        public void Start_SetsUpGaugesReadoutsClockTrendChartAndProfiles()
        {
            // StructureData outlives each form, so nulling it first lets the count check below
            // prove that the constructor rebuilds it with 20 entries.
            POWER_BOOSTERMAIN.StructureData = null;
            using (var form = new POWER_BOOSTERMAIN())
            {
                foreach (string needle in new[] { "m_RotationIndicator", "m_VoltageIndicator", "m_VoltageOutIndicator", "m_CurrentIndicator" })
                    Assert.Equal(0.0, Reach.Field<NNeedleValueIndicator>(form, needle).Value);
                foreach (string readout in new[] { "_angkaDigitalVoltage", "_angkaDigitalCurrent", "_angkaDigitalVoltageOut", "_angkaDigitalRpm" })
                    Assert.Equal(0.0, Reach.Field<NNumericDisplayPanel>(form, readout).Value);
                Assert.Equal(TimeSpan.Zero, Reach.Field<NDigitalClockPanel>(form, "_digitalClock").TimeSpan);
                foreach (string series in new[] { "_voltageSeries1", "_currentSeries1", "_voltageoutSeries1", "_rpmseries1" })
                    Assert.Equal(0, Series(form, series).Values.Count);
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Assert.Equal(new Size(1280, 760), form.ClientSize);
                Assert.Equal(20, POWER_BOOSTERMAIN.StructureData.ListChargerDataBases.Count);
                Assert.NotNull(Reach.Field<System.Timers.Timer>(form, "pingTimer"));
            }
        }

        [Fact]
        public void RightClickOnTheTrendChart_TogglesBetweenLast500SamplesAndWholeHistory()
        {
            using (var form = new POWER_BOOSTERMAIN())
            {
                // The second field is 1000+i, so the voltage samples run from 10.00 to 15.99. The
                // view keeps only the last 500 samples, which makes sample 100 (11.00) the first
                // one kept.
                for (int i = 0; i < 600; i++)
                    Feed(form, "9608;" + (1000 + i) + ";300;1380;250;2000;300;0;3;" + i);
                var chartControl = Reach.Field<NChartControl>(form, "nChartControl10");
                var xAxis = Reach.Field<NCartesianChart>(form, "_chart1").Axis(StandardAxis.PrimaryX);
                NLineSeries voltage = Series(form, "_voltageSeries1");
                Assert.Equal(500, voltage.Values.Count);
                Assert.Equal(11.0, (double)voltage.Values[0]);

                // A right click switches to whole history: all 600 samples come back and the x
                // axis widens to 5000.
                Reach.Mouse(chartControl, "OnMouseClick", MouseButtons.Right, 10, 10);
                Assert.Equal(600, voltage.Values.Count);
                Assert.Equal(5000, ((NRangeAxisView)xAxis.View).Range.End);
                // A sample that arrives in the whole-history view goes after the others.
                Feed(form, "9608;1600;300;1380;250;2000;300;0;3;600");
                // The history still starts at sample 0 (10.00). The new sample 1600 lands at index
                // 600 as 16.00.
                Assert.Equal(10.0, (double)voltage.Values[0]);
                Assert.Equal(16.0, (double)voltage.Values[600]);

                // Switching back trims 601 samples to the last 500, so index 0 is sample 101: 1101
                // / 100 = 11.01.
                Reach.Mouse(chartControl, "OnMouseClick", MouseButtons.Right, 10, 10);
                Assert.Equal(500, voltage.Values.Count);
                Assert.Equal(11.01, (double)voltage.Values[0]);
                Assert.Equal(500, ((NRangeAxisView)xAxis.View).Range.End);
            }
        }

        [Fact]
        public void LeftClickOnTheTrendChart_PutsCursorAndValueLabelsAtThatSample()
        {
            using (var form = new POWER_BOOSTERMAIN())
            {
                for (int i = 0; i < 20; i++)
                    Feed(form, "9608;" + (1200 + i) + ";" + (300 + i) + ";1380;250;" + (2000 + i) + ";300;0;3;" + i);
                var chartControl = Reach.Field<NChartControl>(form, "nChartControl10");
                int width = chartControl.ClientSize.Width;

                // The x pixel maps linearly onto the 0..500 view.
                Reach.Mouse(chartControl, "OnMouseUp", MouseButtons.Left, width / 50, 10);

                double cursor = Reach.Field<NAxisCursor>(form, "_mXCursor").Value;
                // The integer division width / 50 can make the cursor fall slightly under 10, so
                // the comparison allows six decimal places.
                Assert.Equal(500.0 * (width / 50) / width, cursor, 6);
                // Rounding the cursor picks the sample the labels must show. For example, a cursor
                // of 9.98 gives sample 10, so the labels read 12.10, 3.10 and 2010.
                int sample = (int)Math.Round(cursor);
                Assert.Equal(12.0 + sample / 100.0, (double)Reach.Field<NPointSeries>(form, "_voltageMarkerLabel").Values[0], 6);
                Assert.Equal(3.0 + sample / 100.0, (double)Reach.Field<NPointSeries>(form, "_currentMarkerLabel").Values[0], 6);
                Assert.Equal(2000.0 + sample, (double)Reach.Field<NPointSeries>(form, "_rpmMarkerLabel").Values[0]);
            }
        }

        [Fact]
        public void PressureAndBoosterButtons_SwapThePressureDashboardIntoTheMainCell()
        {
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                var table = Reach.Field<TableLayoutPanel>(form, "tableLayoutPanel1");
                var mainView = Reach.Field<TableLayoutPanel>(form, "tableLayoutPanel3");
                // nButton7 puts the pressure control into tableLayoutPanel1 and hides the main
                // view. The height check allows a 10-pixel margin for the control to count as
                // filling the cell.
                Reach.Field<Button>(form, "nButton7").PerformClick();

                var pressure = Reach.Field<PressureControl>(form, "pressurecontrol");
                Assert.Same(table, pressure.Parent);
                Assert.True(pressure.Visible);
                Assert.False(mainView.Visible);
                Assert.True(pressure.Height > table.Height - 10);

                Feed(form, "9608;1250;420;1380;250;2000;300;0;3;5");
                // Feedback keeps reaching the pressure control while it is shown, adding one rpm
                // sample.
                Assert.Equal(1, Reach.Field<NLineSeries>(pressure, "_rpmseries").Values.Count);

                // nButton6 reverses the swap and gives the cell back to the main view.
                Reach.Field<Button>(form, "nButton6").PerformClick();
                Assert.False(pressure.Visible);
                Assert.True(mainView.Visible);
                Assert.True(mainView.Height > table.Height - 10);
            }
        }

        [Fact]
        public void PressureDashboard_ShowsEachPressureUnderItsGauge_AndKeepsTheLast500Samples()
        {
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                Reach.Field<Button>(form, "nButton7").PerformClick();
                var pressure = Reach.Field<PressureControl>(form, "pressurecontrol");
                // The fifth field (156) appears as 1.56 on gauge 1 and the oil pressure readout.
                // The seventh field (295) appears as 2.95 on gauge 2 and the pressure readout.
                Feed(form, "9608;1250;420;1380;156;2000;295;0;3;5");
                Assert.Equal(1.56, Reach.Field<NNeedleValueIndicator>(pressure, "m_RotationIndicator1").Value);
                Assert.Equal(1.56, Reach.Field<NNumericDisplayPanel>(pressure, "_angkaDigitalOilPressure").Value);
                Assert.Equal(2.95, Reach.Field<NNeedleValueIndicator>(pressure, "m_RotationIndicator2").Value);
                Assert.Equal(2.95, Reach.Field<NNumericDisplayPanel>(pressure, "_angkaDigitalPressure").Value);

                for (int i = 0; i < 520; i++)
                    Feed(form, "9608;1250;420;1380;156;2000;295;0;3;" + i);
                foreach (string series in new[] { "_oilpressureSeries", "_pressureseries", "_currentseries", "_rpmseries" })
                    Assert.Equal(500, Reach.Field<NLineSeries>(pressure, series).Values.Count);
            }
        }

        [Fact]
        public void FileExit_ClosesTheWindow()
        {
            // No using block here, because the exit item must dispose the form itself for the
            // assertion to mean anything.
            var form = new POWER_BOOSTERMAIN();
            form.Show();
            Reach.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem1").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
