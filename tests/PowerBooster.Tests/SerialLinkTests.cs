/*
 * Runs the main window against a FakeDevice that serves a port path and answers each command
 * through a reply function. Connect opens the program's own port dialog and answers it through
 * Ui.OnDialog. Later tests use that connection for live feedback, eject, firmware update and
 * sending parameters. Ui.WaitFor polls until a condition holds or gives up, because replies reach
 * the form asynchronously. Every test closes the handler's port before the form and device are
 * disposed.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.UI.WinForm.Controls;
using power_booster_ui_v1._0;
using Xunit;

namespace PowerBooster.Tests
{
    public class SerialLinkTests
    {
        private static string Map(string command)
        {
            // Only command 2605 gets a fixed reply; every other command gets null. Its 500, 950
            // and 11 fields are what the connect test expects to see as profile 5, a cut-off of
            // 9.5 volts and 11 teeth.
            return command == "2605" ? "A605;500;950;11;1A00" : null;
        }

        private static string Label(POWER_BOOSTERMAIN form, string name)
        {
            return Reach.Field<NRichTextLabel>(form, name).Item.Text;
        }

        /// <summary>Picks the device's port in the program's port dialog, as a user does.</summary>
        internal static void Connect(POWER_BOOSTERMAIN form, FakeDevice device)
        {
            // The dialog handler is armed before the status item is clicked, so it can answer the
            // dialog that the click opens. The using block removes the handler once the click
            // returns.
            using (Ui.OnDialog("Serial Port Select", dialog =>
            {
                var ports = Ui.Find<ComboBox>(dialog);
                // Items.Add returns the new entry's index, so the fake path gets selected even
                // when no real ports are listed.
                ports.SelectedIndex = ports.Items.Add(device.AppPath);
                dialog.AcceptButton.PerformClick();
            }))
                Reach.Field<ToolStripMenuItem>(form, "toolStripMenuItem6").PerformClick();
        }

        [Fact]
        public void Connect_TurnsStatusGreenAndFillsTheMapLabels()
        {
            using (var device = new FakeDevice(Map))
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                Connect(form, device);
                var status = Reach.Field<ToolStripMenuItem>(form, "toolStripMenuItem6");
                Assert.Equal("Connected to Serial Port " + device.AppPath, status.Text);
                // Green status and filled labels come from the map reply that the connect
                // requests.
                Assert.Equal(Color.Green, status.BackColor);
                Assert.Equal("Profile - 5 (GEL 7.5-AH)", Label(form, "nRichTextLabel1"));
                Assert.Equal("CutOff Value = 9.5 Volt", Label(form, "nRichTextLabel2"));
                Assert.Equal("Teeth : 11 (Yamaha)", Label(form, "nRichTextLabel3"));
                // The port takes the settings the connect asks for, not the constructor's.
                Assert.Equal(1000, form.CompleteSerialClientHandler.SerialClientHandler.ReadTimeout);
                form.CompleteSerialClientHandler.SerialClientHandler.Close();
            }
        }

        [Fact]
        public void Connect_DeviceSendsNoMap_WarnsAndLeavesTheLabels()
        {
            // A device that never answers makes the connect raise a Serial Error dialog. The
            // handler records the dialog and closes it, and the labels keep their initial text.
            using (var device = new FakeDevice(command => null))
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                bool warned = false;
                using (Ui.OnDialog("Serial Error", dialog => { warned = true; dialog.Close(); }))
                    Connect(form, device);
                Assert.True(warned);
                Assert.Equal("Profile -", Label(form, "nRichTextLabel1"));
                form.CompleteSerialClientHandler.SerialClientHandler.Close();
            }
        }

        [Fact]
        public void LiveFeedback_DropsAShortLineThenMovesGaugesReadoutsClockChartAndResultLabels()
        {
            using (var device = new FakeDevice(Map))
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                Connect(form, device);
                // The handler reads a line once 60 bytes wait, so ping replies push the last lines through.
                device.Send("9608;1250;420", "9608;1250;420;1380;250;2100;300;0;2;65", "9607;100;80000;17",
                    "9606;1;3025;117", "1B00", "1B00", "1B00", "1B00", "1B00", "1B00", "1B00", "1B00", "1B00", "1B00", "1B00", "1B00");
                // Lines are handled on the UI thread, so nothing moves while it is busy.
                Thread.Sleep(1000);
                Assert.Equal(0.0, Reach.Field<NNeedleValueIndicator>(form, "m_RotationIndicator").Value);
                // The CCA label comes from the last data line. Once it shows 117, the earlier
                // lines have been handled, and the checks below read settled values.
                Assert.True(Ui.WaitFor(() => Label(form, "CcaLabel") == "CCA = 117"));

                // These values come from the 9608 line: 1250, 420 and 1380 divided by 100, rpm
                // 2100, and 65 seconds on the clock.
                Assert.Equal(12.5, Reach.Field<NNeedleValueIndicator>(form, "m_VoltageIndicator").Value);
                Assert.Equal(4.2, Reach.Field<NNeedleValueIndicator>(form, "m_CurrentIndicator").Value);
                Assert.Equal(13.8, Reach.Field<NNeedleValueIndicator>(form, "m_VoltageOutIndicator").Value);
                Assert.Equal(2100.0, Reach.Field<NNeedleValueIndicator>(form, "m_RotationIndicator").Value);
                Assert.Equal(12.5, Reach.Field<NNumericDisplayPanel>(form, "_angkaDigitalVoltage").Value);
                Assert.Equal(TimeSpan.FromSeconds(65), Reach.Field<NDigitalClockPanel>(form, "_digitalClock").TimeSpan);
                // A single voltage sample shows that the three-field line added nothing to the
                // trend.
                Assert.Equal(1, Reach.Field<NLineSeries>(form, "_voltageSeries1").Values.Count);
                Assert.True(Reach.Field<NRectangularCallout>(form, "m_Callout1").Visible);
                Assert.Equal(0, Reach.Field<int>(form, "_LiveFeedbackTimeout"));
                // These three labels now follow the 9607 line, replacing the values set from the
                // map reply.
                Assert.Equal("Profile - 1 (MF 3-AH)", Label(form, "nRichTextLabel1"));
                Assert.Equal("CutOff Value = 8 Volt", Label(form, "nRichTextLabel2"));
                Assert.Equal("Teeth : 17 (Yamaha Z1)", Label(form, "nRichTextLabel3"));
                Assert.Equal("Rin = " + 30.25 + " mΩ", Label(form, "RinLabel"));
                // Exactly one stage result callout exists, and it is attached to the trend chart
                // as a child panel.
                var stageResult = Assert.Single(Reach.Field<System.Collections.Generic.List<NCutEdgeRectangularCallout>>(form, "_calloutList"));
                Assert.Contains(stageResult, Reach.Field<NCartesianChart>(form, "_chart1").ChildPanels.ToArray());
                form.CompleteSerialClientHandler.SerialClientHandler.Close();
            }
        }

        /// <summary>Sends live lines until the RPM gauge shows the given value.</summary>
        private static bool StreamMovesTheGauge(POWER_BOOSTERMAIN form, FakeDevice device, int rpm)
        {
            string line = "9608;1250;420;1380;250;" + rpm + ";300;0;3;70";
            // The line goes out four times so the buffered bytes pass the handler's read threshold
            // and at least one line gets parsed.
            device.Send(line, line, line, line);
            // WaitFor returns false if the gauge never reaches the value, and the caller asserts
            // on that result.
            return Ui.WaitFor(() => Reach.Field<NNeedleValueIndicator>(form, "m_RotationIndicator").Value == rpm);
        }

        [Fact]
        public void EjectUsb_ClosesThePortAndZeroesTheView_AndTheTrendFillsAgainAfterReconnecting()
        {
            using (var device = new FakeDevice(Map))
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                Connect(form, device);
                // A sample is fed first so the eject has gauges, a clock and a trend to clear.
                MainFormTests.Feed(form, "9608;1250;420;1380;250;2100;300;0;3;65");

                Reach.Field<ToolStripMenuItem>(form, "ejectUSBToolStripMenuItem").PerformClick();

                Assert.False(form.CompleteSerialClientHandler.SerialClientHandler.IsOpen);
                Assert.Equal("No Serial Port Connected", Reach.Field<ToolStripMenuItem>(form, "toolStripMenuItem6").Text);
                Assert.Equal(0.0, Reach.Field<NNeedleValueIndicator>(form, "m_VoltageIndicator").Value);
                Assert.Equal(0.0, Reach.Field<NNumericDisplayPanel>(form, "_angkaDigitalVoltage").Value);
                Assert.Equal(TimeSpan.Zero, Reach.Field<NDigitalClockPanel>(form, "_digitalClock").TimeSpan);
                Assert.Equal(0, Reach.Field<NLineSeries>(form, "_voltageSeries1").Values.Count);

                // Reconnecting to the same device must restart feedback: the gauge reaches 2300
                // and the trend gains samples again.
                Connect(form, device);
                Assert.True(StreamMovesTheGauge(form, device, 2300));
                Assert.True(Ui.WaitFor(() => Reach.Field<NLineSeries>(form, "_voltageSeries1").Values.Count > 0));
                form.CompleteSerialClientHandler.SerialClientHandler.Close();
            }
        }

        [Fact]
        public void UpdateDeviceFirmware_LiveFeedbackMovesTheGaugesAgainAfterTheDialogCloses()
        {
            using (var device = new FakeDevice(Map))
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                Connect(form, device);
                // The firmware dialog is closed at once. The stream check then proves that
                // feedback resumes afterwards.
                using (Ui.OnDialog("Update Device Firmware", dialog => dialog.Close()))
                    Reach.Field<ToolStripMenuItem>(form, "updateDeviceFirmwareToolStripMenuItem").PerformClick();
                Assert.True(StreamMovesTheGauge(form, device, 2400));
                form.CompleteSerialClientHandler.SerialClientHandler.Close();
            }
        }

        [Fact]
        public void CutOffVoltageSend_PortClosedChangesNothing_AcknowledgedChangesTheLabels()
        {
            string sent = null;
            // The assignment inside the condition stores any 2604 command in sent. Because that
            // value is never null, those commands are answered with 1A00, and all others get null.
            using (var device = new FakeDevice(command => command.StartsWith("2604;") ? (sent = command) == null ? null : "1A00" : null))
            using (var form = new POWER_BOOSTERMAIN())
            {
                form.Show();
                Reach.Field<ToolStripMenuItem>(form, "cutOffVoltageToolStripMenuItem").PerformClick();
                var editor = Reach.Field<ParameterTab>(form, "m_popup_editor");
                // Indexes 4, 3 and 3 pick the entries that the acknowledged send below encodes as
                // 500;950;11.
                Reach.Field<ComboBox>(editor, "_profileComboBox").SelectedIndex = 4;
                Reach.Field<ComboBox>(editor, "_cutOffComboBox").SelectedIndex = 3;
                Reach.Field<ComboBox>(editor, "_teethComboBox").SelectedIndex = 3;
                var send = Reach.Field<Button>(editor, "_sendButton");

                bool warned = false;
                // With no port open, sending raises the Send Parameters warning, reaches no device
                // and leaves the labels unchanged.
                using (Ui.OnDialog("Send Parameters", dialog => { warned = true; dialog.Close(); }))
                    send.PerformClick();
                Assert.True(warned);
                Assert.Null(sent);
                Assert.Equal("Profile -", Label(form, "nRichTextLabel1"));

                // This connects through the handler directly instead of the dialog;
                // TryConnectSerial returns true once the fake port opens.
                form.CompleteSerialClientHandler.SerialPortName = device.AppPath;
                Assert.True(form.CompleteSerialClientHandler.TryConnectSerial(115200, 60, StopBits.One, Parity.None, 8));
                // This time the device acknowledges the send, and the labels take the values that
                // were sent.
                send.PerformClick();
                Assert.Equal("2604;500;950;11", sent);
                Assert.Equal("Profile - 5 (GEL 7.5-AH)", Label(form, "nRichTextLabel1"));
                Assert.Equal("CutOff Value = 9.5 Volt", Label(form, "nRichTextLabel2"));
                Assert.Equal("Teeth : 11 (Yamaha)", Label(form, "nRichTextLabel3"));
                form.CompleteSerialClientHandler.SerialClientHandler.Close();
            }
        }
    }
}
