/*
 * Turns device replies into the side panel's texts and handles the menu and button commands that
 * talk to the serial port. Profile, cut-off and teeth codes reach nRichTextLabel1 to
 * nRichTextLabel3 either from a live feedback message or from the map reply read after a port is
 * chosen, through two copies of the same code tables. Rin and CCA go through UpdateLabelRin and
 * UpdateLabelCca. Every serial command shares CompleteSerialClientHandler, so a port must be
 * connected through TryConnectSerial before SerialClientHandlerOnDataReceived is subscribed or a
 * reply is read. Progress dialogs and the report window run on threads of their own, and monitor
 * files move StructureData to and from XML.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.Chart.Windows;
using Nevron.GraphicsCore;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using pump_pressure_rev_1.class_lib.library_pump_press;
using power_booster_ui_v1._0.Report;
using power_booster_ui_v1._0.progressbar;

namespace power_booster_ui_v1._0
{
    public partial class POWER_BOOSTERMAIN : Form
    {
        /// <summary>
        /// Shows the profile, cut-off and teeth codes from a live feedback message. Fields 1 to 3
        /// must hold integers. Fewer than four fields throws IndexOutOfRangeException, and a
        /// non-integer field throws FormatException. A code not listed in a switch leaves that
        /// label showing its previous text.
        /// </summary>
        private void ProcessDataLiveFeedbackPressure(string[] x)
        {
            // All three fields are parsed before any label is touched. A missing or non-numeric
            // field therefore throws while the profile, cut-off and teeth labels all keep their
            // previous text.
            int profileCode = int.Parse(x[1]);
            int teethCode = int.Parse(x[3]);
            // Field 2 arrives 100 times larger than the cut-off codes below and is
            // integer-divided, so "85000" becomes 850 and shows 8.5 V. The remainder is dropped,
            // so "85099" also gives 850.
            int cutOffCode =int.Parse( x[2]) / 100;
            // Only the text changes here. Font and alignment stay as the designer set them or as
            // toolStripMenuItem6_Click last left them.
            switch (profileCode)
            {
                // Profile codes are the profile number times 100: 100 is profile 1, and 1200 is
                // profile 12.
                case 100:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text = "Profile - 1 (MF 3-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 1 (MF 3-AH)";
                    break;
                case 200:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 2 (MF 3.5-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 2 (MF 3.5-AH)";
                    break;
                case 300:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text = "Profile - 3 (MF 5-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 3 (MF 5-AH)";
                    break;
                case 400:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text = "Profile - 4 (MF 6-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 4 (MF 6-AH)";
                    break;
                case 500:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 5 (GEL 7.5-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 5 (GEL 7.5-AH)";
                    break;
                // int.Parse ignores leading zeros, so a field of "0600" still lands in this case.
                case 600:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 6 (GEL 4.5-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 6 (GEL 4.5-AH)";
                    break;
                case 700:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 7 (SLI 5-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 7 (SLI 5-AH)";
                    break;
                case 800:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 8 (SLI 40-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 8 (SLI 40-AH)";
                    break;
                case 900:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 9 (SLI 45-AH)";
                    }
                    this.nRichTextLabel1.Item.Text = "Profile - 9 (SLI 45-AH)";
                    break;
                case 1000:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 10 (SLI 50-AH)";
                    }
                    this.nRichTextLabel1.Item.Text =
                        "Profile - 10 (SLI 50-AH)";
                    break;
                case 1100:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 11 (SLI 60-AH)";
                    }
                    this.nRichTextLabel1.Item.Text =
                        "Profile - 11 (SLI 60-AH)";
                    break;
                case 1200:
                    if (this.nRichTextLabel1.InvokeRequired)
                    {
                        this.nRichTextLabel1.Item.Text =
                            "Profile - 12 (SLI 120-AH)";
                    }
                    this.nRichTextLabel1.Item.Text =
                        "Profile - 12 (SLI 120-AH)";
                    break;
            }

            // Worked cases: "110000" gives 1100 and shows 11 V. "87500" gives 875, which falls
            // between steps, matches no case and leaves the label unchanged.
            switch (cutOffCode)
            {
                // Cut-off codes are hundredths of a volt in 0.5 V steps: 800 is 8 V, 1050 is 10.5
                // V, and 1100 is 11 V.
                case 800:
                    if(this.nRichTextLabel2.InvokeRequired)
                    {
                        this.nRichTextLabel2.Item.Text = "CutOff Value = 8 Volt";
                    }
                    this.nRichTextLabel2.Item.Text = "CutOff Value = 8 Volt";
                    break;
                case 850:
                    if(this.nRichTextLabel2.InvokeRequired)
                    {
                        this.nRichTextLabel2.Item.Text =
                            "CutOff Value = 8.5 Volt";
                    }
                    this.nRichTextLabel2.Item.Text = "CutOff Value = 8.5 Volt";
                    break;
                case 900:
                    if(this.nRichTextLabel2.InvokeRequired)
                    {
                        this.nRichTextLabel2.Item.Text =
                            "CutOff Value = 9 Volt";
                    }
                    this.nRichTextLabel2.Item.Text = "CutOff Value = 9 Volt";
                    break;
                case 950:
                    if(this.nRichTextLabel2.InvokeRequired)
                    {
                        this.nRichTextLabel2.Item.Text =
                            "CutOff Value = 9.5 Volt";
                    }
                    this.nRichTextLabel2.Item.Text = "CutOff Value = 9.5 Volt";
                    break;
                case 1000:
                    if(this.nRichTextLabel2.InvokeRequired)
                    {
                        this.nRichTextLabel2.Item.Text =
                            "CutOff Value = 10 Volt";
                    }
                    this.nRichTextLabel2.Item.Text = "CutOff Value = 10 Volt";
                    break;
                case 1050:
                    if(this.nRichTextLabel2.InvokeRequired)
                    {
                        this.nRichTextLabel2.Item.Text =
                            "CutOff Value = 10.5 Volt";
                    }
                    this.nRichTextLabel2.Item.Text = "CutOff Value = 10.5 Volt";
                    break;
                case 1100:
                    if(this.nRichTextLabel2.InvokeRequired)
                    {
                        this.nRichTextLabel2.Item.Text =
                            "CutOff Value = 11 Volt";
                    }
                    this.nRichTextLabel2.Item.Text = "CutOff Value = 11 Volt";
                    break;
            }

            // Teeth codes are matched as sent, with no scaling. Only 1, 5, 9, 11 and 17 are shown.
            switch (teethCode)
            {
                case 1:
                    if(this.nRichTextLabel3.InvokeRequired)
                    {
                        this.nRichTextLabel3.Item.Text = "Teeth : 1 (Karburator)";
                    }
                    this.nRichTextLabel3.Item.Text = "Teeth : 1 (Karburator)";
                    break;
                // A field of "05" parses to 5 as well, so it lands here too.
                case 5:
                    if(this.nRichTextLabel3.InvokeRequired)
                    {
                        this.nRichTextLabel3.Item.Text =
                            "Teeth : 5 (Honda/Yamaha ESP)";
                    }
                    this.nRichTextLabel3.Item.Text = "Teeth : 5 (Honda/Yamaha ESP)";
                    break;
                case 9:
                    if(this.nRichTextLabel3.InvokeRequired)
                    {
                        this.nRichTextLabel3.Item.Text = "Teeth : 9 (Honda)";
                    }
                    this.nRichTextLabel3.Item.Text = "Teeth : 9 (Honda)";
                    break;
                case 11:
                    if(this.nRichTextLabel3.InvokeRequired)
                    {
                        this.nRichTextLabel3.Item.Text =
                            "Teeth : 11 (Yamaha)";
                    }
                    this.nRichTextLabel3.Item.Text = "Teeth : 11 (Yamaha)";
                    break;
                case 17:
                    if(this.nRichTextLabel3.InvokeRequired)
                    {
                        this.nRichTextLabel3.Item.Text =
                            "Teeth : 17 (Yamaha Z1)";
                    }
                    this.nRichTextLabel3.Item.Text =
                        "Teeth : 17 (Yamaha Z1)";
                    break;
            }
        }

        /// <summary>
        /// Shows one internal resistance and CCA result, then the diagnostic stage for its scan
        /// number. Field 1 is the scan number, field 2 the resistance in hundredths of a milliohm,
        /// and field 3 the CCA text, shown unchanged.
        /// </summary>
        private void PrintRinCcaResult(string[] x)
        {
            // Every field is read before the first label update. A short array therefore throws
            // IndexOutOfRangeException with both labels and the stage display left unchanged.
            int scanNumber = int.Parse(x[1]);
            // Parsed as int but held in a double so the division below keeps the fraction: "1234"
            // gives 12.34 mΩ, where integer division would give 12. A decimal string such as
            // "12.5" is rejected by int.Parse.
            double RinValue = int.Parse(x[2]);
            // Taken as text with no check, so even an empty field is shown after "CCA = ".
            string CcaResult = x[3];

            // The number is formatted with the current culture, so on some locales the decimal
            // separator shows as a comma.
            string rinText = "Rin = " + (RinValue / 100).ToString() + " mΩ";
            string ccaText= "CCA = " + CcaResult;
            // CCA is updated first, then Rin, and only then the stage for scanNumber.
            UpdateLabelCca(ccaText);
            UpdateLabelRin(rinText);
            PrintStageResultDiagnostic(scanNumber);
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Does the same as exitToolStripMenuItem1_Click, which is the handler the File menu's
            // Exit item is wired to.
            Close();
        }

        private void sendMapToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int delay = 500; //miliseconds
            int timeout = 10; //seconds
            // Connects only when no port handler exists or its port is closed. An open port is
            // reused as it is.
            if ((this.CompleteSerialClientHandler.SerialClientHandler == null) ||
                (!this.CompleteSerialClientHandler.SerialClientHandler.IsOpen))
            {
                // The second argument is 1 here and 60 in every other connect call in this file.
                // The rest are 115200 baud, one stop bit, no parity and 8 data bits.
                if (this.CompleteSerialClientHandler.TryConnectSerial(  115200,
                                                                        1,
                                                                        StopBits.One,
                                                                        Parity.None,
                                                                        8))
                {
                    // A true return is not taken as proof of an open port, so IsOpen is checked
                    // again. When TryConnectSerial returns false, no message is shown and the
                    // status item keeps its text.
                    if(this.CompleteSerialClientHandler.SerialClientHandler.IsOpen)
                    {
                        this.toolStripMenuItem6.Text = "Connected to Serial Port " + this.CompleteSerialClientHandler.SerialClientHandler.PortName;
                    }
                    else
                    {
                        MessageBox.Show(this, "The Port Cannot Be Opened",
                            "Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Checked again because the connect attempt above may have failed. The progress dialog
            // is shown only on an open port and only while no PC command is awaited.
            if((this.CompleteSerialClientHandler.SerialClientHandler != null) &&
                (this.CompleteSerialClientHandler.SerialClientHandler.IsOpen) &&
                !this.waitForPcCommand)
            {
                // The dialog object is created on the click thread but shown on the new thread,
                // which then owns its window.
                var progressDialogObject =  new ProgressDialog();
                // ShowDialog blocks, so it runs on its own thread and the click handler returns at
                // once. This is a foreground thread, so the process stays alive until the dialog
                // closes.
                var dialogThreadObject = new Thread(() =>
                {
                    // Runs on the dialog thread before ShowDialog, so the setting is in place
                    // before the window appears.
                    progressDialogObject.SetIndeterminate(false);    
                    progressDialogObject.ShowDialog();
                });
                dialogThreadObject.Start();
            }
        }

        private void toolStripMenuItem1_Click_2(object sender, System.EventArgs e)
        {
            // The using block disposes the dialog when the handler ends. filePath is copied out
            // into a local first, so the report thread never reads from the dialog.
            using (OpenFileDialog file_dialog = new OpenFileDialog())
            {
                file_dialog.Filter = "Logger Files (*.txt)|*.txt";
                file_dialog.DefaultExt = ".txt";
                file_dialog.RestoreDirectory = true;
                file_dialog.ShowDialog();
                try
                {
                    var filePath = file_dialog.FileName;
                    // GetExtension returns the text from the last dot, dot included, so
                    // "run.log.TXT" gives ".TXT", which the lower-casing below turns into ".txt".
                    var fileExtension = Path.GetExtension(filePath);
                    if (fileExtension != null)
                    {
                        // Lower-casing lets ".TXT" or ".Txt" match the case below. Any other
                        // extension opens nothing.
                        switch (fileExtension.ToLower())
                        {
                            case ".txt":
                                // The report window runs on its own thread with its own message
                                // loop, so it stays responsive apart from this form. Exceptions
                                // thrown inside that thread do not reach the catch below.
                                Thread reportThread = new Thread(() =>
                                {
                                    // Only the path is handed to ReportAnalysis. This handler
                                    // never opens the file itself.
                                    ReportAnalysis reportForm = new ReportAnalysis(filePath);
                                    Application.Run(reportForm);
                                });
                                // As a background thread it ends when the application's foreground
                                // threads exit, taking the report window with it.
                                reportThread.IsBackground = true;
                                // Windows Forms needs a single-threaded apartment for dialogs, the
                                // clipboard and drag and drop, and the apartment must be set
                                // before Start.
                                reportThread.TrySetApartmentState(ApartmentState.STA);
                                reportThread.Start();
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Invalid Log File");
                }
                // Repaints the main form once the file dialog has closed over it.
                this.Invalidate();
            }
        }

        private void toolStripMenuItem2_Click_1(object sender, System.EventArgs e)
        {
            // Unlike sendMapToolStripMenuItem_Click, this connects whether or not a port is
            // already open, and it subscribes to DataReceived straight after.
            if (this.CompleteSerialClientHandler.TryConnectSerial(  115200,
                                                                    60, 
                                                                    StopBits.One,
                                                                    Parity.None,
                                                                    8))
            {
                if (this.CompleteSerialClientHandler.SerialClientHandler.IsOpen)
                {
                    this.toolStripMenuItem6.Text = "Connected to Serial Port " + this.CompleteSerialClientHandler.SerialClientHandler.PortName;
                }
                else
                {
                    MessageBox.Show(this, "The Port Cannot Be Opened",
                        "Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Removing the handler before adding it keeps exactly one subscription, so repeated
            // clicks do not make each received chunk get processed more than once. Removing a
            // handler that is not subscribed does nothing.
            this.CompleteSerialClientHandler.SerialClientHandler.DataReceived -= SerialClientHandlerOnDataReceived;
            this.CompleteSerialClientHandler.SerialClientHandler.DataReceived +=SerialClientHandlerOnDataReceived;
            // The progress dialog appears only on an open port. Otherwise the handler ends after
            // the subscription with no message.
            if (this.CompleteSerialClientHandler.SerialClientHandler.IsOpen)
            {
                var progressDialogObject =  new ProgressDialog();
                // Same two-thread pattern as sendMapToolStripMenuItem_Click, except that this
                // handler closes the dialog again straight away.
                var dialogThreadObject = new Thread(() =>
                {
                    progressDialogObject.SetIndeterminate(true);    
                    progressDialogObject.ShowDialog();
                });
                // The dialog's window is made on its own thread, so the close below is sent there.
                dialogThreadObject.Start();
                // Polls for at most 1000 ms until the dialog thread has created the window handle,
                // which BeginInvoke needs in order to post to that thread.
                SpinWait.SpinUntil(() => progressDialogObject.IsHandleCreated, 1000);
                // True once the handle exists on the dialog thread. The close and the message are
                // then posted there instead of being run from this thread.
                if(progressDialogObject.InvokeRequired)
                {
                    //close the dialog, then give notification satisfy message
                    progressDialogObject.BeginInvoke(new Action(() =>
                    {
                        // Close and the message box run together on the dialog thread, in the
                        // single delegate posted by BeginInvoke.
                        progressDialogObject.Close();
                        // DefaultDesktopOnly shows the box on the default desktop without an owner
                        // window.
                        MessageBox.Show("Get MAP Success", "Get Map", buttons:MessageBoxButtons.OK,icon:MessageBoxIcon.None, defaultButton:MessageBoxDefaultButton.Button1,options:MessageBoxOptions.DefaultDesktopOnly);
                    }));
                }
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The New item (Ctrl+N) leaves all of its work to StructureRefresh.
            StructureRefresh();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckFileExists and CheckPathExists make the dialog refuse names that do not exist,
            // so FileName is an existing path when OK is returned. ReadOnlyChecked only pre-ticks
            // the read-only box and does not restrict access to the file.
            OpenFileDialog fileOpenDialog = new OpenFileDialog
            {
                InitialDirectory = @"C:\",
                Title = "Browse Monitor Files",
                CheckFileExists = true,
                CheckPathExists = true,
                Filter = "Monitor File (*.mon)|*.mon|All files (*.*)|*.*",
                DefaultExt = "mon",
                FilterIndex = 1,
                RestoreDirectory = true,
                ReadOnlyChecked = true,
                ShowReadOnly = true
            };
            if (fileOpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var fileExtension = Path.GetExtension(fileOpenDialog.FileName);
                // This comparison is case-sensitive, unlike the log-file handler, so only a
                // lowercase ".mon" extension is read.
                if (fileExtension != null && fileExtension.Equals(".mon"))
                {
                    var filename = fileOpenDialog.FileName;
                    // The whole file is read as one string, and XMLDeserialize parses that string
                    // below.
                    var monitorXml = System.IO.File.ReadAllText(filename);
                    try
                    {
                        // StructureData is assigned only when XMLDeserialize returns. A file that
                        // fails to parse leaves the loaded data as it was.
                        StructureData = MasterStructureData.XMLDeserialize(monitorXml);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Invalid Monitor File");
                        return;
                    }
                    // Runs only after a successful load, because the early return above skips it
                    // for a bad file.
                    ResetChangedDataBaseFlag();
                    MessageBox.Show("Open File Success");
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // DefaultExt adds ".mon" when the typed name has no extension.
            SaveFileDialog fileSaveDialog = new SaveFileDialog
            {
                Title = "Save Monitor File",
                Filter = "Monitor File (*.mon)|*.mon",
                DefaultExt = "mon",
                RestoreDirectory = true
            };
            if (fileSaveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The dialog's OverwritePrompt defaults to true, so the user confirms before an
                // existing file is replaced. WriteAllText then replaces its whole contents with
                // the XML from StructureData.
                System.IO.File.WriteAllText(fileSaveDialog.FileName, StructureData.XMLSerialize());
                MessageBox.Show("Save File Success");
            }
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void nButton1_Click(object sender, EventArgs e)
        {
            // Uses the same connect, subscribe and progress-dialog sequence as
            // toolStripMenuItem2_Click_1, with the same arguments.
            if (this.CompleteSerialClientHandler.TryConnectSerial(  115200,
                                                                   60,
                                                                   StopBits.One,
                                                                   Parity.None,
                                                                   8))
            {
                if (this.CompleteSerialClientHandler.SerialClientHandler.IsOpen)
                {
                    this.toolStripMenuItem6.Text = "Connected to Serial Port " + this.CompleteSerialClientHandler.SerialClientHandler.PortName;
                }
                else
                {
                    MessageBox.Show(this, "The Port Cannot Be Opened",
                        "Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Removed first for the same reason as in toolStripMenuItem2_Click_1, so there is one
            // subscription however often the button is pressed.
            this.CompleteSerialClientHandler.SerialClientHandler.DataReceived -= SerialClientHandlerOnDataReceived;
            this.CompleteSerialClientHandler.SerialClientHandler.DataReceived +=
                SerialClientHandlerOnDataReceived;
            if (this.CompleteSerialClientHandler.SerialClientHandler.IsOpen)
            {
                var progressDialogObject =  new ProgressDialog();
                var dialogThreadObject = new Thread(() =>
                {
                    progressDialogObject.SetIndeterminate(true);    
                    progressDialogObject.ShowDialog();
                });
                // The dialog's window is made on its own thread, so the close below is sent there.
                dialogThreadObject.Start();
                // Waits at most 1000 ms for the dialog's handle before posting the close, as
                // toolStripMenuItem2_Click_1 does.
                SpinWait.SpinUntil(() => progressDialogObject.IsHandleCreated, 1000);
                if(progressDialogObject.InvokeRequired)
                {
                    //close the dialog, then give notification satisfy message
                    progressDialogObject.BeginInvoke(new Action(() =>
                    {
                        progressDialogObject.Close();
                        MessageBox.Show("Get MAP Success", "Get Map", buttons:MessageBoxButtons.OK,icon:MessageBoxIcon.None, defaultButton:MessageBoxDefaultButton.Button1,options:MessageBoxOptions.DefaultDesktopOnly);
                    }));
                }
            }
        }

        private void nButton3_Click(object sender, System.EventArgs e)
        {
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // Lists the ports present at this moment. The array is empty when the machine has
            // none.
            string[] portNames =  SerialPort.GetPortNames();
            // Both calls use InputBoxComplete's static members, so the language set here is
            // already in place when ShowDialog runs.
            pump_pressure_rev_1.class_lib.library_pump_press.InputBoxComplete.SetLanguage(pump_pressure_rev_1.class_lib.library_pump_press.InputBoxComplete.Language.English);
            // The port names fill the dialog's combo box, and the chosen entry is read back later
            // from ResultValue.
            DialogResult result = pump_pressure_rev_1.class_lib.library_pump_press.InputBoxComplete.ShowDialog("Select Serial Port:",
                                                                                                                "Serial Port Select",
                                                                                                                icon:pump_pressure_rev_1.class_lib.library_pump_press.InputBoxComplete.Icon.Nothing,
                                                                                                                buttons:pump_pressure_rev_1.class_lib.library_pump_press.InputBoxComplete.Buttons.OkCancel,
                                                                                                                type:pump_pressure_rev_1.class_lib.library_pump_press.InputBoxComplete.Type.ComboBox,
                                                                                                                objects:portNames,
                                                                                                                allowCancel:true,
                                                                                                                font:new Font("Calibri", 10.0f, FontStyle.Bold));
            // Cancel leaves the current port, its subscription and the status item untouched.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                if (this.CompleteSerialClientHandler.SerialClientHandler != null)
                {
                    // Closing first releases the old port. A COM port is held exclusively while
                    // open, so choosing the same port again would otherwise fail to open.
                    this.CompleteSerialClientHandler.SerialClientHandler.Close();
                }
                // The new name is taken from the combo box selection made in the dialog above.
                this.CompleteSerialClientHandler.SerialPortName =  pump_pressure_rev_1.class_lib.library_pump_press.InputBoxComplete.ResultValue;
                // 115200 baud, one stop bit, no parity, 8 data bits.
                if (this.CompleteSerialClientHandler.TryConnectSerial(  115200,
                                                                        60,
                                                                        StopBits.One,
                                                                        Parity.None,
                                                                        8))
                {
                    // Checks both null and IsOpen before the handler is used for the status text,
                    // the subscription and the map request.
                    if (this.CompleteSerialClientHandler.SerialClientHandler != null && this.CompleteSerialClientHandler.SerialClientHandler.IsOpen)
                    {
                        this.toolStripMenuItem6.Text = "Connected to Serial Port " + this.CompleteSerialClientHandler.SerialClientHandler.PortName;
                        this.CompleteSerialClientHandler.SerialClientHandler.DataReceived +=
                            SerialClientHandlerOnDataReceived;
                        // Green replaces the red that the status item has in the designer.
                        this.toolStripMenuItem6.BackColor = Color.Green;
                        // Declared outside the try so the switches below can read them. Definite
                        // assignment holds because the catch always returns.
                        int profileCode, teethCode, cutOffCode;
                        try
                        {
                            // Any exception from this call or from the parsing below lands in the
                            // catch, which shows a message and leaves all three labels unchanged.
                            string mapReply = CompleteSerialClientHandler.ReadCommandTimeout("2605", 500, 10, "1A00");
                            // The reply is split on ';' with field 1 the profile, field 2 the cut-off
                            // and field 3 the teeth, the same field order as the live feedback. No
                            // reply in time, fewer than four fields or a non-numeric field leaves
                            // the labels as they are, with a message.
                            string[] mapFields = mapReply.Split(';');
                            // Example: a reply whose fields 1 to 3 are 300, 950 and 11 shows
                            // profile 3, a cut-off of 9.5 V and teeth 11.
                            profileCode = int.Parse(mapFields[1]);
                            teethCode = int.Parse(mapFields[3]);
                            // Unlike the live feedback, the cut-off field is matched as sent, with no
                            // division, so this reply must already carry hundredths of a volt, e.g.
                            // 850 for 8.5 V.
                            cutOffCode = int.Parse(mapFields[2]);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(this, "The Device Sent No Map",
                                "Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Same profile codes as the live feedback: the profile number times 100.
                        switch (profileCode)
                        {
                            case 100:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text = "Profile - 1 (MF 3-AH)";
                                }
                                this.nRichTextLabel1.Item.Style.FontInfo = new NThemeFontInfo("calibri", 24F, FontStyleEx.Bold);
                                this.nRichTextLabel1.Item.Text = "Profile - 1 (MF 3-AH)";
                                break;
                            case 200:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 2 (MF 3.5-AH)";
                                }
                                this.nRichTextLabel1.Item.Text = "Profile - 2 (MF 3.5-AH)";
                                break;
                            case 300:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text = "Profile - 3 (MF 5-AH)";
                                }
                                this.nRichTextLabel1.Item.Style.FontInfo = new NThemeFontInfo("calibri", 24F, FontStyleEx.Bold);
                                this.nRichTextLabel1.Item.ContentAlign = ContentAlignment.MiddleCenter;
                                this.nRichTextLabel1.Item.Text = "Profile - 3 (MF 5-AH)";
                                break;
                            case 400:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text = "Profile - 4 (MF 6-AH)";
                                }
                                this.nRichTextLabel1.Item.Text = "Profile - 4 (MF 6-AH)";
                                break;
                            case 500:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 5 (GEL 7.5-AH)";
                                }
                                this.nRichTextLabel1.Item.Text = "Profile - 5 (GEL 7.5-AH)";
                                break;
                            case 600:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 6 (GEL 4.5-AH)";
                                }
                                this.nRichTextLabel1.Item.Text = "Profile - 6 (GEL 4.5-AH)";
                                break;
                            case 700:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 7 (SLI 5-AH)";
                                }
                                this.nRichTextLabel1.Item.Text = "Profile - 7 (SLI 5-AH)";
                                break;
                            case 800:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 8 (SLI 40-AH)";
                                }
                                this.nRichTextLabel1.Item.Text = "Profile - 8 (SLI 40-AH)";
                                break;
                            case 900:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 9 (SLI 45-AH)";
                                }
                                this.nRichTextLabel1.Item.Text = "Profile - 9 (SLI 45-AH)";
                                break;
                            case 1000:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 10 (SLI 50-AH)";
                                }
                                this.nRichTextLabel1.Item.Text =
                                    "Profile - 10 (SLI 50-AH)";
                                break;
                            case 1100:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 11 (SLI 60-AH)";
                                }
                                this.nRichTextLabel1.Item.Text =
                                    "Profile - 11 (SLI 60-AH)";
                                break;
                            case 1200:
                                if (this.nRichTextLabel1.InvokeRequired)
                                {
                                    this.nRichTextLabel1.Item.Text =
                                        "Profile - 12 (SLI 120-AH)";
                                }
                                this.nRichTextLabel1.Item.Text =
                                    "Profile - 12 (SLI 120-AH)";
                                break;
                        }

                        // Set after the switch, so every profile, including an unlisted code, ends
                        // with this alignment and font, whatever style a case applied.
                        this.nRichTextLabel1.Item.ContentAlign = ContentAlignment.MiddleCenter;
                        this.nRichTextLabel1.Item.Style.FontInfo = new NThemeFontInfo("verdana", 16F, FontStyleEx.Bold);
                        // Same cut-off codes as the live feedback after its division, in
                        // hundredths of a volt.
                        switch (cutOffCode)
                        {
                            case 800:
                                if(this.nRichTextLabel2.InvokeRequired)
                                {
                                    this.nRichTextLabel2.Item.Text = "CutOff Value = 8 Volt";
                                }
                                this.nRichTextLabel2.Item.Text = "CutOff Value = 8 Volt";
                                break;
                            // A map reply carrying 850 lands here. 85000, the live feedback's
                            // scale, would match no case, because this path does no division.
                            case 850:
                                if(this.nRichTextLabel2.InvokeRequired)
                                {
                                    this.nRichTextLabel2.Item.Text =
                                        "CutOff Value = 8.5 Volt";
                                }
                                this.nRichTextLabel2.Item.Text = "CutOff Value = 8.5 Volt";
                                break;
                            case 900:
                                if(this.nRichTextLabel2.InvokeRequired)
                                {
                                    this.nRichTextLabel2.Item.Text =
                                        "CutOff Value = 9 Volt";
                                }
                                this.nRichTextLabel2.Item.Text = "CutOff Value = 9 Volt";
                                break;
                            case 950:
                                if(this.nRichTextLabel2.InvokeRequired)
                                {
                                    this.nRichTextLabel2.Item.Text =
                                        "CutOff Value = 9.5 Volt";
                                }
                                this.nRichTextLabel2.Item.Text = "CutOff Value = 9.5 Volt";
                                break;
                            case 1000:
                                if(this.nRichTextLabel2.InvokeRequired)
                                {
                                    this.nRichTextLabel2.Item.Text =
                                        "CutOff Value = 10 Volt";
                                }
                                this.nRichTextLabel2.Item.Text = "CutOff Value = 10 Volt";
                                break;
                            case 1050:
                                if(this.nRichTextLabel2.InvokeRequired)
                                {
                                    this.nRichTextLabel2.Item.Text =
                                        "CutOff Value = 10.5 Volt";
                                }
                                this.nRichTextLabel2.Item.Text = "CutOff Value = 10.5 Volt";
                                break;
                            case 1100:
                                if(this.nRichTextLabel2.InvokeRequired)
                                {
                                    this.nRichTextLabel2.Item.Text =
                                        "CutOff Value = 11 Volt";
                                }
                                this.nRichTextLabel2.Item.Text = "CutOff Value = 11 Volt";
                                break;
                        }

                        // Applied after the switch for the same reason, so the cut-off label
                        // always ends with this alignment and font.
                        this.nRichTextLabel2.Item.ContentAlign = ContentAlignment.MiddleCenter;
                        this.nRichTextLabel2.Item.Style.FontInfo = new NThemeFontInfo("verdana", 16F, FontStyleEx.Bold);
                        // Same teeth codes as the live feedback, matched as sent.
                        switch (teethCode)
                        {
                            case 1:
                                if(this.nRichTextLabel3.InvokeRequired)
                                {
                                    this.nRichTextLabel3.Item.Text = "Teeth : 1 (Karburator)";
                                }
                                this.nRichTextLabel3.Item.Text = "Teeth : 1 (Karburator)";
                                break;
                            // A field of "05" parses to 5, so it lands here as in the live
                            // feedback.
                            case 5:
                                if(this.nRichTextLabel3.InvokeRequired)
                                {
                                    this.nRichTextLabel3.Item.Text =
                                        "Teeth : 5 (Honda/Yamaha ESP)";
                                }
                                this.nRichTextLabel3.Item.Text = "Teeth : 5 (Honda/Yamaha ESP)";
                                break;
                            case 9:
                                if(this.nRichTextLabel3.InvokeRequired)
                                {
                                    this.nRichTextLabel3.Item.Text = "Teeth : 9 (Honda)";
                                }
                                this.nRichTextLabel3.Item.Text = "Teeth : 9 (Honda)";
                                break;
                            case 11:
                                if(this.nRichTextLabel3.InvokeRequired)
                                {
                                    this.nRichTextLabel3.Item.Text =
                                        "Teeth : 11 (Yamaha)";
                                }
                                this.nRichTextLabel3.Item.Text = "Teeth : 11 (Yamaha)";
                                break;
                            case 17:
                                if(this.nRichTextLabel3.InvokeRequired)
                                {
                                    this.nRichTextLabel3.Item.Text =
                                        "Teeth : 17 (Yamaha Z1)";
                                }
                                this.nRichTextLabel3.Item.Text =
                                    "Teeth : 17 (Yamaha Z1)";
                                break;
                        }

                        // Gives the teeth label the same final alignment and font as the other two
                        // labels, whichever case ran.
                        this.nRichTextLabel3.Item.ContentAlign = ContentAlignment.MiddleCenter;
                        this.nRichTextLabel3.Item.Style.FontInfo = new NThemeFontInfo("verdana", 16F, FontStyleEx.Bold);
                    }
                    else
                    {
                        // Shown when TryConnectSerial returned true but the handler is null or its
                        // port is not open. A false return shows no message at all.
                        MessageBox.Show(this, "The Port Cannot Be Opened",
                            "Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
