/*
 * Turns three drop-down choices into numeric codes, sends them as one command over the shared
 * serial port and reports success to subscribers. The constructor lays the lists out in a
 * two-column table, and AddRow selects each list's first item, so a click always finds a valid
 * index. SendButton_Click derives the codes from the selected indexes, so the order of each names
 * array is part of the command's format.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace power_booster_ui_v1._0
{
    /// <summary>
    /// Editor for the charging parameters: profile, cut-off voltage and crank teeth. Send writes
    /// "2604;profile;cut-off;teeth" to the device and, once the device acknowledges with "1A00",
    /// raises sendClickSuccess with the profile code, the teeth and the cut-off code.
    /// </summary>
    public class ParameterTab : UserControl
    {
        /// <summary>
        /// The arguments come in the order profile, teeth, cut-off, unlike the command, which
        /// carries profile, cut-off, teeth.
        /// </summary>
        public delegate void eventDlgt(double profile, double teeth, double cutOff);

        public event eventDlgt sendClickSuccess;

        private const string SetParameters = "2604";
        private const string Acknowledge = "1A00";

        /// <summary>
        /// Profile n has code n × 100, cut-off codes are volts × 100 in 0.5 V steps, and the teeth
        /// are sent as they are, the same codes the device reports back.
        /// </summary>
        private static readonly string[] ProfileNames =
        {
            "Profile - 1 (MF 3-AH)", "Profile - 2 (MF 3.5-AH)", "Profile - 3 (MF 5-AH)", "Profile - 4 (MF 6-AH)",
            "Profile - 5 (GEL 7.5-AH)", "Profile - 6 (GEL 4.5-AH)", "Profile - 7 (SLI 5-AH)", "Profile - 8 (SLI 40-AH)",
            "Profile - 9 (SLI 45-AH)", "Profile - 10 (SLI 50-AH)", "Profile - 11 (SLI 60-AH)", "Profile - 12 (SLI 120-AH)",
        };
        private static readonly string[] CutOffNames = { "8 Volt", "8.5 Volt", "9 Volt", "9.5 Volt", "10 Volt", "10.5 Volt", "11 Volt" };
        /// <summary>
        /// Paired with TeethNames by index: the list shows TeethNames and the click looks the code
        /// up here, so both arrays need the same length and order.
        /// </summary>
        private static readonly int[] TeethValues = { 1, 5, 9, 11, 17 };
        private static readonly string[] TeethNames =
        {
            "1 (Karburator)", "5 (Honda/Yamaha ESP)", "9 (Honda)", "11 (Yamaha)", "17 (Yamaha Z1)",
        };

        private readonly CompleteSerialPort _serialPort;
        private readonly ComboBox _profileComboBox = new ComboBox();
        private readonly ComboBox _cutOffComboBox = new ComboBox();
        private readonly ComboBox _teethComboBox = new ComboBox();
        private readonly Button _sendButton = new Button();

        public ParameterTab(CompleteSerialPort serialPort)
        {
            _serialPort = serialPort;
            Size = new Size(300, 150);

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            // Profile and cut-off codes are computed from the selected position, so inserting or
            // reordering names in those arrays changes the codes that are sent.
            AddRow(table, 0, "Profile", _profileComboBox, ProfileNames);
            AddRow(table, 1, "Cut Off", _cutOffComboBox, CutOffNames);
            AddRow(table, 2, "Teeth", _teethComboBox, TeethNames);
            _sendButton.Text = "Send";
            _sendButton.Dock = DockStyle.Fill;
            _sendButton.Click += SendButton_Click;
            table.Controls.Add(_sendButton, 1, 3);
            Controls.Add(table);
        }

        private static void AddRow(TableLayoutPanel table, int row, string caption, ComboBox comboBox, object[] items)
        {
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            table.Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, row);
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Dock = DockStyle.Fill;
            comboBox.Items.AddRange(items);
            // DropDownList forbids typed text, and index 0 keeps SelectedIndex inside the list
            // from the start; with an empty items array this assignment would throw.
            comboBox.SelectedIndex = 0;
            table.Controls.Add(comboBox, 1, row);
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            // Index 2, "Profile - 3", gives (2 + 1) × 100 = 300.
            double profile = (_profileComboBox.SelectedIndex + 1) * 100;
            // Index 5, "10.5 Volt", gives 800 + 5 × 50 = 1050.
            double cutOff = 800 + _cutOffComboBox.SelectedIndex * 50;
            double teeth = TeethValues[_teethComboBox.SelectedIndex];
            // Whole doubles print without a decimal part, so the third profile, 10.5 Volt and 5
            // teeth give "2604;300;1050;5".
            string command = SetParameters + ";" + profile + ";" + cutOff + ";" + teeth;
            // A false result is reported as a disconnected port and an ArgumentNullException as a
            // missing acknowledgement; both return early, so the event is raised only when neither
            // happens.
            try
            {
                // 1000 ms checked every 100 ms, with the command sent at the start and again
                // half way.
                if (!_serialPort.WriteCommandTimeout(command, 1000, 100, Acknowledge))
                {
                    MessageBox.Show(this, "The serial port is not connected.", "Send Parameters",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show(this, "The device did not acknowledge the parameters.", "Send Parameters",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With no subscriber, the null-conditional call skips the event.
            sendClickSuccess?.Invoke(profile, teeth, cutOff);
        }
    }
}
