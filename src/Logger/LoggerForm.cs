/*
 * Downloads the device's stored log over the serial port the owner hands in, and saves it as a
 * text file. The owner must set CompleteSerialPort before Download is pressed. Download sends the
 * request, buffers serial text until the head line and the promised number of record lines have
 * arrived, and keeps them in _records. Save writes that list one record per line. Any handled
 * failure empties the list and disables Save, so only a complete download can ever be written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace power_booster_ui_v1._0.Logger
{
    /// <summary>
    /// Downloads the device's log and saves it as a logger file, one record per line:
    /// oil;fuel;current;rpm;crank interval. The device answers "1119" with "9119;n" and then n
    /// record lines.
    /// </summary>
    public class LoggerForm : Form
    {
        private const string ReadLog = "1119";
        private const string ReplyLogHead = "9119";

        private readonly Label _statusLabel;
        private readonly Button _downloadButton;
        private readonly Button _saveButton;
        /// <summary>
        /// Replaced whole by each download and never appended to. Save writes exactly what it
        /// holds.
        /// </summary>
        private List<string> _records = new List<string>();

        public LoggerForm()
        {
            Text = "Data Logger";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 110);

            _statusLabel = new Label { Text = "Press Download to read the device's log.", Dock = DockStyle.Top, Height = 50, TextAlign = ContentAlignment.MiddleCenter };
            _downloadButton = new Button { Text = "Download", Location = new Point(90, 65), Size = new Size(85, 30) };
            // Starts disabled so nothing can be saved before a download has produced records.
            _saveButton = new Button { Text = "Save", Location = new Point(185, 65), Size = new Size(85, 30), Enabled = false };
            _downloadButton.Click += DownloadButton_Click;
            _saveButton.Click += SaveButton_Click;
            Controls.AddRange(new Control[] { _statusLabel, _downloadButton, _saveButton });
        }

        /// <summary>
        /// Set by the owning form before the dialog is used. While it is null, or its port is
        /// closed, Download only shows a warning.
        /// </summary>
        public CompleteSerialPort CompleteSerialPort { get; set; }

        private void DownloadButton_Click(object sender, EventArgs e)
        {
            if (CompleteSerialPort == null || CompleteSerialPort.SerialClientHandler == null || !CompleteSerialPort.SerialClientHandler.IsOpen)
            {
                MessageBox.Show(this, "The serial port is not connected.", "Data Logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Download runs on the UI thread and sleeps between polls, so the form does not
            // respond until it returns.
            Cursor = Cursors.WaitCursor;
            try
            {
                _records = Download();
                _statusLabel.Text = _records.Count + " records downloaded.";
                _saveButton.Enabled = _records.Count > 0;
            }
            catch (Exception ex) when (ex is ArgumentNullException || ex is FormatException || ex is TimeoutException)
            {
                // The old records are dropped on failure, so Save cannot write a log left over
                // from an earlier download.
                _records = new List<string>();
                _saveButton.Enabled = false;
                _statusLabel.Text = "No log received.";
                MessageBox.Show(this, "The device did not send its log.", "Data Logger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the log request, reads the head for the record count, then gathers record lines
        /// until that many have come. Throws TimeoutException when the records stop coming first.
        /// </summary>
        private List<string> Download()
        {
            string response = CompleteSerialPort.ReadCommandTimeout(ReadLog, 3000, 100, ReplyLogHead);
            // Stream lines sent before the request are dropped; the log starts at its head.
            response = response.Substring(response.IndexOf(ReplyLogHead, StringComparison.Ordinal));
            var records = new List<string>();
            // -1 means the head line has not been parsed yet, so the first complete line is always
            // taken as the head.
            int expected = -1;
            // Counts polls in a row that brought no new text. Any received text resets it to zero.
            int quietChecks = 0;
            // Example: head "9119;3" sets expected to 3, and the loop ends after the third
            // non-empty line. Text after that line stays unread in response.
            while (expected < 0 || records.Count < expected)
            {
                int lineEnd = response.IndexOf("\r\n", StringComparison.Ordinal);
                if (lineEnd < 0)
                {
                    // Ten checks of 100 ms without new data end the download.
                    if (++quietChecks > 10) throw new TimeoutException();
                    // With ten allowed checks of 100 ms each, about one second of silence ends the
                    // download on the eleventh check.
                    Thread.Sleep(100);
                    string more = CompleteSerialPort.SerialClientHandler.ReadExisting();
                    if (more.Length > 0) quietChecks = 0;
                    response += more;
                    continue;
                }
                string line = response.Substring(0, lineEnd);
                // Skips the two characters of "\r\n", so the next pass starts at the following
                // line.
                response = response.Substring(lineEnd + 2);
                // Blank lines after the head are skipped and do not count toward expected.
                if (expected < 0)
                    expected = int.Parse(line.Split(';')[1]);
                else if (line.Length > 0)
                    records.Add(line);
            }
            return records;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "Logger Files (*.txt)|*.txt";
                dialog.DefaultExt = ".txt";
                dialog.RestoreDirectory = true;
                // Cancel returns at once, and the records stay available for another save.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // WriteAllLines replaces the contents of an existing file.
                File.WriteAllLines(dialog.FileName, _records);
                _statusLabel.Text = _records.Count + " records saved to " + Path.GetFileName(dialog.FileName) + ".";
            }
        }
    }
}
