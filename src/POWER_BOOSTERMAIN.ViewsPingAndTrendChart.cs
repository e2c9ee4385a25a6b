/*
 * Builds and drives a live trend chart of voltage, current, output voltage and RPM, with an axis
 * cursor that pins marker dots and value labels to the sample under it. It also turns coded
 * settings values into status label text and switches between two panels in the same layout cell.
 * It opens a popup editor and a modal logger, and runs a timer that sends a serial command once
 * live feedback has stalled. Several methods share state: the timer counts ticks in
 * _LiveFeedbackTimeout and stays silent while waitForPcCommand is set, which happens only while
 * the logger dialog is open. BoosterInit builds the chart first, and AddCursor must run afterwards
 * because it reads Charts[0] and _rpmAxis.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using ApplicationUpdater;
using ListViewItem = System.Windows.Forms.ListViewItem;
using Nevron;
using Nevron.UI;
using Nevron.Chart;
using Nevron.Dom;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Nevron.Chart.Windows;

namespace power_booster_ui_v1._0
{
    public partial class POWER_BOOSTERMAIN : Form
    {
        #region richTextBox

        /// <summary>
        /// Turns three coded values into text for three labels. A switch on a double matches only
        /// exact constants, so a value such as 350 matches no case and leaves the old text in
        /// place. Alignment and font are still reset after each switch, whether or not a case
        /// matched. Note that the labels are processed in the order profile, cutoff, teeth, which
        /// differs from the parameter order.
        /// </summary>
        public void UpdateRichTextLabel(
            double ProfileUpdate, 
            double teethUpdate, 
            double CutOffUpdate)
        {
            // Profile codes run in steps of 100 from 100 to 1200, and each code maps to profile
            // number code/100, so 700 gives "Profile - 7".
            switch (ProfileUpdate)
            {
                case 100:
                    // The unconditional assignment below sets the same text whether or not
                    // InvokeRequired is true, so the label ends with this text on either path, and
                    // both assignments run on the caller's thread.
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 1 (MF 3-AH)";
                    }
                    // The font assignment after the switch replaces this one, so every profile
                    // label ends up in Verdana 16 bold.
                    nRichTextLabel1.Item.Style.FontInfo = new NThemeFontInfo("calibri", 24f, FontStyleEx.Bold);
                    nRichTextLabel1.Item.Text = "Profile - 1 (MF 3-AH)";
                    break;
                case 200:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 2 (MF 3.5-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 2 (MF 3.5-AH)";
                    break;
                case 300:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 3 (MF 5-AH)";
                    }
                    nRichTextLabel1.Item.Style.FontInfo = new NThemeFontInfo("calibri", 24f, FontStyleEx.Bold);
                    nRichTextLabel1.Item.ContentAlign = ContentAlignment.MiddleCenter;
                    nRichTextLabel1.Item.Text = "Profile - 3 (MF 5-AH)";
                    break;
                case 400:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 4 (MF 6-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 4 (MF 6-AH)";
                    break;
                case 500:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 5 (GEL 7.5-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 5 (GEL 7.5-AH)";
                    break;
                case 600:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 6 (GEL 4.5-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 6 (GEL 4.5-AH)";
                    break;
                case 700:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 7 (SLI 5-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 7 (SLI 5-AH)";
                    break;
                case 800:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 8 (SLI 40-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 8 (SLI 40-AH)";
                    break;
                case 900:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 9 (SLI 45-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 9 (SLI 45-AH)";
                    break;
                case 1000:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 10 (SLI 50-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 10 (SLI 50-AH)";
                    break;
                case 1100:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 11 (SLI 60-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 11 (SLI 60-AH)";
                    break;
                case 1200:
                    if (nRichTextLabel1.InvokeRequired)
                    {
                        nRichTextLabel1.Item.Text = "Profile - 12 (SLI 120-AH)";
                    }
                    nRichTextLabel1.Item.Text = "Profile - 12 (SLI 120-AH)";
                    break;
            }
            // These settings run after the switch for every input, matched or not, and they
            // override any font or alignment set inside a case.
            nRichTextLabel1.Item.ContentAlign = ContentAlignment.MiddleCenter;
            nRichTextLabel1.Item.Style.FontInfo = new NThemeFontInfo("verdana", 16f, FontStyleEx.Bold);

            // Cutoff codes are volts times 100 in steps of 50 from 800 to 1100; for example, 1050
            // gives "10.5 Volt". Any other value leaves the previous text.
            switch (CutOffUpdate)
            {
                case 800:
                    if (nRichTextLabel2.InvokeRequired)
                    {
                        nRichTextLabel2.Item.Text = "CutOff Value = 8 Volt";
                    }
                    nRichTextLabel2.Item.Text = "CutOff Value = 8 Volt";
                    break;
                case 850:
                    if (nRichTextLabel2.InvokeRequired)
                    {
                        nRichTextLabel2.Item.Text = "CutOff Value = 8.5 Volt";
                    }
                    nRichTextLabel2.Item.Text = "CutOff Value = 8.5 Volt";
                    break;
                case 900:
                    if (nRichTextLabel2.InvokeRequired)
                    {
                        nRichTextLabel2.Item.Text = "CutOff Value = 9 Volt";
                    }
                    nRichTextLabel2.Item.Text = "CutOff Value = 9 Volt";
                    break;
                case 950:
                    if (nRichTextLabel2.InvokeRequired)
                    {
                        nRichTextLabel2.Item.Text = "CutOff Value = 9.5 Volt";
                    }
                    nRichTextLabel2.Item.Text = "CutOff Value = 9.5 Volt";
                    break;
                case 1000:
                    if (nRichTextLabel2.InvokeRequired)
                    {
                        nRichTextLabel2.Item.Text = "CutOff Value = 10 Volt";
                    }
                    nRichTextLabel2.Item.Text = "CutOff Value = 10 Volt";
                    break;
                case 1050:
                    if (nRichTextLabel2.InvokeRequired)
                    {
                        nRichTextLabel2.Item.Text = "CutOff Value = 10.5 Volt";
                    }
                    nRichTextLabel2.Item.Text = "CutOff Value = 10.5 Volt";
                    break;
                case 1100:
                    if (nRichTextLabel2.InvokeRequired)
                    {
                        nRichTextLabel2.Item.Text = "CutOff Value = 11 Volt";
                    }
                    nRichTextLabel2.Item.Text = "CutOff Value = 11 Volt";
                    break;
            }
            nRichTextLabel2.Item.ContentAlign = ContentAlignment.MiddleCenter;
            nRichTextLabel2.Item.Style.FontInfo = new NThemeFontInfo("verdana", 16f, FontStyleEx.Bold);

            // Teeth codes match only the exact counts 1, 5, 9, 11 and 17, and any other count
            // leaves the label unchanged.
            switch (teethUpdate)
            {
                case 1:
                    if (nRichTextLabel3.InvokeRequired)
                    {
                        nRichTextLabel3.Item.Text = "Teeth : 1 (Karburator)";
                    }
                    nRichTextLabel3.Item.Text = "Teeth : 1 (Karburator)";
                    break;
                case 5:
                    if (nRichTextLabel3.InvokeRequired)
                    {
                        nRichTextLabel3.Item.Text = "Teeth : 5 (Honda/Yamaha ESP)";
                    }
                    nRichTextLabel3.Item.Text = "Teeth : 5 (Honda/Yamaha ESP)";
                    break;
                case 9:
                    if (nRichTextLabel3.InvokeRequired)
                    {
                        nRichTextLabel3.Item.Text = "Teeth : 9 (Honda)";
                    }
                    nRichTextLabel3.Item.Text = "Teeth : 9 (Honda)";
                    break;
                case 11:
                    if (nRichTextLabel3.InvokeRequired)
                    {
                        nRichTextLabel3.Item.Text = "Teeth : 11 (Yamaha)";
                    }
                    nRichTextLabel3.Item.Text = "Teeth : 11 (Yamaha)";
                    break;
                case 17:
                    if (nRichTextLabel3.InvokeRequired)
                    {
                        nRichTextLabel3.Item.Text = "Teeth : 17 (Yamaha Z1)";
                    }
                    nRichTextLabel3.Item.Text = "Teeth : 17 (Yamaha Z1)";
                    break;
            }
            nRichTextLabel3.Item.ContentAlign = ContentAlignment.MiddleCenter;
            nRichTextLabel3.Item.Style.FontInfo = new NThemeFontInfo("verdana", 16f, FontStyleEx.Bold);
        }

        
        #endregion

        #region smart controller

       /// <summary>
       /// Shows the table panel and hides the pressure view. The two buttons' Enabled states are
       /// mirrored, so only the button for the hidden view can be clicked.
       /// </summary>
       private void nButton6_Click(object sender, EventArgs e)
        {
            if (pressurecontrol != null) pressurecontrol.Visible = false;
            if (tableLayoutPanel3 != null) tableLayoutPanel3.Visible = true;
            nButton6.Enabled = false;
            nButton7.Enabled = true;
        }

        /// <summary>
        /// Creates the pressure view on its first use only, then reuses it on later clicks; each
        /// click swaps visibility so it takes tableLayoutPanel3's place.
        /// </summary>
        private void nButton7_Click(object sender, EventArgs e)
        {
            if (pressurecontrol == null)
            {
                pressurecontrol = new Pressure.PressureControl
                {
                    Dock = DockStyle.Fill
                };

                // A WinForms control has only one parent, so the Add into tableLayoutPanel1 below
                // moves the control out of ContentPanel. It ends up as a cell in the table.
                toolStripContainer1.ContentPanel.Controls.Add(pressurecontrol);
                
            
                // Copies tableLayoutPanel3's cell and column span so both views occupy the same
                // slot; toggling Visible then swaps which one is seen.
                var position = tableLayoutPanel1.GetPositionFromControl(tableLayoutPanel3);
                tableLayoutPanel1.Controls.Add(pressurecontrol, position.Column, position.Row);

                var span = tableLayoutPanel1.GetColumnSpan(tableLayoutPanel3);
                tableLayoutPanel1.SetColumnSpan(pressurecontrol, span);
            }
            if (pressurecontrol != null) pressurecontrol.Visible = true;
            if (tableLayoutPanel3 != null) tableLayoutPanel3.Visible = false;
            nButton7.Enabled = false;
            nButton6.Enabled = true;
        }
        #endregion
        #region smart controller v2

        private void cutOffVoltageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The Tag records which data the popup was set up for. Tag is an object, so this is a
            // reference comparison, and the setup runs only the first time or after another caller
            // has replaced the hosted control.
            if (m_Popup.HostedControl.Tag != _localDataBase)
            {
                // This link is made only inside the setup branch, on the same pass that tags the
                // popup with _localDataBase.
                _localDataBase.ParentMasterStructureData = StructureData;

                m_Popup.HostedControl = m_popup_editor;
                m_Popup.HostedControl.Tag = _localDataBase;
                // Adds a 20-unit margin in each direction; for example, an editor of 300 by 200
                // gets a popup of 320 by 220.
                m_Popup.Size = new NSize(m_popup_editor.Size.Width + 20, m_popup_editor.Size.Height + 20);
                m_Popup.PlacementInfo.Offset = new NPoint(0, 0);
            }

            // Display runs on every click, whether or not the setup branch ran.
            m_Popup.Display();
        }
        #endregion
        #region dataLogger

        private void dataLoggerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The charge state blocks the logger. The message tells the user, in Indonesian, to
            // unplug the charger cable first or to wait until charging has finished.
            if (_displayState == (int)DisplayState.DisplayCharge)
            {
                MessageBox.Show(this,"Lepaskan Kabel Charger terlebih dahulu atau tunggu sampai charge selesai","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            else
            {
                // The using block disposes the logger form once its modal dialog closes.
                using (var logger = new power_booster_ui_v1._0.Logger.LoggerForm()) 
                {
                    logger.CompleteSerialPort = CompleteSerialClientHandler;
                    if (CompleteSerialClientHandler.SerialClientHandler != null)
                    {
                        // Detaching stops the form's own data handler from processing incoming
                        // serial data while the modal logger runs. It is re-attached after
                        // ShowDialog returns. If no serial client exists, nothing is detached or
                        // re-attached.
                        CompleteSerialClientHandler.SerialClientHandler.DataReceived -= SerialClientHandlerOnDataReceived;    
                    }
                    
                    // While this flag is set, the ping timer skips its write, so the logger has
                    // the port without keep-alive traffic mixed in.
                    waitForPcCommand = true;
                    logger.ShowDialog(this);
                    waitForPcCommand = false;
                    if (CompleteSerialClientHandler.SerialClientHandler != null)
                    {
                        CompleteSerialClientHandler.SerialClientHandler.DataReceived += SerialClientHandlerOnDataReceived;
                    }
                }
            }
        }
        #endregion

        #region Ping Handler

        /// <summary>
        /// Creates a 500 ms System.Timers.Timer with no SynchronizingObject, so Elapsed fires on a
        /// thread-pool thread rather than the UI thread.
        /// </summary>
        private void initPingHandler()
        {
            pingTimer = new System.Timers.Timer(500);
            pingTimer.Elapsed += PingTimerOnElapsed;
            pingTimer.Start();
        }

        /// <summary>
        /// Acts only while a serial client exists and its port is open. Each tick adds one to
        /// _LiveFeedbackTimeout, and this method never resets it. Starting from 0, ticks one and
        /// two bring it to 2, and tick three (about 1.5 s in) brings it to 3 and sends "2000".
        /// Every later tick sends it again until the counter is lowered.
        /// </summary>
        private void PingTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            if (CompleteSerialClientHandler.SerialClientHandler != null && CompleteSerialClientHandler.SerialClientHandler.IsOpen)
            {
                //check liveFeedback timeout
                _LiveFeedbackTimeout++;
                if (_LiveFeedbackTimeout > 2)
                {
                    try
                    {
                        if (!waitForPcCommand) CompleteSerialClientHandler.SerialClientHandler.WriteLine("2000");
                    }
                    catch (Exception ioe)
                    {
                        // Write failures are only printed to the console, so the exception does
                        // not escape the timer callback and the timer keeps ticking.
                        Console.WriteLine(ioe);
                    }
                }
            }
        }


        /// <summary>
        /// Removing the handler before adding it leaves each database with exactly one
        /// subscription, even when this runs repeatedly, because removing a handler that is not
        /// attached does nothing. It then clears sendParamFlag.
        /// </summary>
        private void ResetChangedDataBaseFlag()
        {
            foreach (BatMonDataBase dataBase in StructureData.ListChargerDataBases)
            {
                dataBase.PropertyChanged -= StructureDataListChargerDataBaseOnPropertyChanged;
                dataBase.PropertyChanged += StructureDataListChargerDataBaseOnPropertyChanged;
            }
            sendParamFlag = false;
        }

        #endregion

        #region Chart Handler

        /// <summary>
        /// Keeps a sliding window. Once listVoltage holds more than 500 entries, the oldest value
        /// is dropped from each of the four traces, matching the 0 to 500 X view set in
        /// BoosterInit.
        /// </summary>
        private void refreshinit(double voltage, double current, double voltageout,double rpm)
        {
            if (listVoltage.Count > 500)
            {
                _voltageSeries1.Values.RemoveAt(0);
                _currentSeries1.Values.RemoveAt(0);
                _voltageoutSeries1.Values.RemoveAt(0);
                _rpmseries1.Values.RemoveAt(0);
            }
        }

        /// <summary>
        /// Rebuilds the trend chart from scratch. Clearing labels, legends and panels first keeps
        /// repeated calls from stacking duplicate panels. The order matters: the chart and callout
        /// are created, then the axes, then the tools, then the series, and a single Refresh at the
        /// end draws the result.
        /// </summary>
        private void BoosterInit()
        {
            #region DragChart

            nChartControl10.Clear();
            nChartControl10.Legends.Clear();
            nChartControl10.Panels.Clear();
            // Prevent updating the NChartControl until all new objects are created
            nChartControl10.AutoRefresh = false;

            // Create a chart title
            _chartTitle1 = nChartControl10.Labels.AddHeader("Contoso Motorsport SPARKTRON");
            _chartTitle1.TextStyle.FontStyle = new NFontStyle("Times New Roman", 18, System.Drawing.FontStyle.Italic);
            _chartTitle1.ContentAlignment = ContentAlignment.BottomCenter;
            _chartTitle1.TextStyle.FillStyle = new NColorFillStyle(Color.Blue);
            _chartTitle1.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage),
                new NLength(2, NRelativeUnit.ParentPercentage));

            // Add a chart area
            _chart1 = new NCartesianChart();
            nChartControl10.Panels.Add(_chart1);

            // Select the area for better visualization
            nChartControl10.Controller.Selection.Add(_chart1);
            _chart1.Margins = new NMarginsL(new NLength(10, NGraphicsUnit.Display), new NLength(50, NGraphicsUnit.Display),
                new NLength(10, NGraphicsUnit.Display), new NLength(20, NGraphicsUnit.Display));
            _chart1.BoundsMode = BoundsMode.Stretch; // bounds determined by available space
            _chart1.DockMode = PanelDockMode.Fill; // stretch to the chart control's client area

            // set black wall
            _chart1.Wall(ChartWallType.Back).FillStyle = new NColorFillStyle(Color.Black);
            // Both lines set the same black fill on the back wall.
            _chart1.Wall(ChartWallType.Back).FillStyle = new NColorFillStyle(Color.Black);


            // Page the values displayed on the x-series
            _chart1.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(new NRange1DD(0, 500), true, true);
            // The X range is fixed at 0 to 500 samples and the axis itself is hidden, so samples
            // are placed by index with no visible X scale.
            _chart1.Axis(StandardAxis.PrimaryX).Visible = false;

            // Create a new style sheet
            NStyleSheet styleSheet = NStyleSheet.CreatePredefinedStyleSheet(PredefinedStyleSheet.FreshMultiColor);

            // Apply the style sheet to the chart document
            styleSheet.Apply(nChartControl10.Document);

            // Create a callout
            m_Callout1 = new NRectangularCallout();
            // The callout is built here but starts hidden, and its anchor uses fixed scale
            // coordinates, so it points at the same chart position whatever data is shown.
            m_Callout1.Size = new NSizeL(150, 100);
            m_Callout1.Text = "DIAGNOSTIC MODE";
            m_Callout1.TextStyle.FontStyle = new NFontStyle("Times New Roman", 14, System.Drawing.FontStyle.Italic);
            m_Callout1.FillStyle = new NColorFillStyle(Color.Aqua);
            m_Callout1.Orientation = 125;
            m_Callout1.ArrowLength = new NLength(150, NGraphicsUnit.Point);
            m_Callout1.Anchor = new NScalePointAnchor(_chart1, 2, 0, 4, AxisValueAnchorMode.Clip, new NVector3DD(107, 7, 0));

            // Add the callout to the chart
            _chart1.ChildPanels.Add(m_Callout1);
            m_Callout1.Visible = false;

            // Initialize the axes
            InitAxis1(_chart1);

            // Initialize the controller
            NevronControllerRefresh1();

            // Series setup comes after the axes because AddCursor and the markers rely on _rpmAxis
            // and the secondary Y axis being in place.
            NevronSeriesInit1();

            CreateLineSeries1();

            nChartControl10.Refresh();

            #endregion
        }

        /// <summary>
        /// Each trace gets a visible marker series and a label series. Label series have size 0, so
        /// only their data label is drawn. This method reads Charts[0] and _rpmAxis, so it must run
        /// after the chart and its axes exist.
        /// </summary>
        private void AddCursor() 
        {
            NChart chart = nChartControl10.Charts[0];
            // Add the point series to the chart
            _voltageMarker = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _voltageMarker.UseXValues = true;
            _voltageMarker.DataLabelStyle.Visible = false;
            _voltageMarker.Size = new NLength(6);
            _voltageMarker.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _voltageMarker.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            //// Add the point series to the chart
            _voltageOutMarker = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _voltageOutMarker.UseXValues = true;
            _voltageOutMarker.DataLabelStyle.Visible = false;
            _voltageOutMarker.Size = new NLength(6);
            _voltageOutMarker.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _voltageOutMarker.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            //// Add the point series to the chart
            _rpmMarker = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _rpmMarker.UseXValues = true;
            _rpmMarker.DataLabelStyle.Visible = false;
            _rpmMarker.Size = new NLength(6);
            // The RPM marker label is aligned to the top, while the voltage and current labels sit
            // at the bottom, so they do not overlap at the same X.
            _rpmMarker.DataLabelStyle.VertAlign = VertAlign.Top;
            // The RPM marker is plotted against _rpmAxis instead of the primary Y axis, so it lines
            // up with the RPM trace's scale.
            _rpmMarker.DisplayOnAxis(_rpmAxis.AxisId, true);
            _rpmMarker.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _rpmMarker.Values.ValueFormatter = new NNumericValueFormatter("0.00");


            // Add the point series to the chart
            _currentMarker = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _currentMarker.UseXValues = true; // Use the XValues data member
            _currentMarker.DataLabelStyle.Visible = false;
            _currentMarker.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _currentMarker.Size = new NLength(6);
            _currentMarker.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _currentMarker.DisplayOnAxis(StandardAxis.SecondaryY, true);
            _currentMarker.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            // _mPointY2 is also plotted against _rpmAxis. The cursor handler clears it but never
            // refills it.
            _mPointY2 = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _mPointY2.UseXValues = true; // Use the XValues data member
            _mPointY2.DataLabelStyle.Visible = false;
            _mPointY2.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _mPointY2.Size = new NLength(6);
            _mPointY2.DisplayOnAxis(_rpmAxis.AxisId, true);
            _mPointY2.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _mPointY2.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            //Array Labelnya

            
            _voltageMarkerLabel = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _voltageMarkerLabel.UseXValues = true; // Use the XValues data member
            _voltageMarkerLabel.DataLabelStyle.Visible = true;
            _voltageMarkerLabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0);
            _voltageMarkerLabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.DeepSkyBlue);
            // A size of 0 hides the point itself and leaves only the coloured data label, which
            // appears beside its marker.
            _voltageMarkerLabel.Size = new NLength(0);
            _voltageMarkerLabel.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _voltageMarkerLabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            //// Add the point series to the chart
            _voltageOutMarkerLabel = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _voltageOutMarkerLabel.UseXValues = true; // Use the XValues data member
            _voltageOutMarkerLabel.DataLabelStyle.Visible = true;
            _voltageOutMarkerLabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0);
            _voltageOutMarkerLabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.ForestGreen);
            _voltageOutMarkerLabel.Size = new NLength(0);
            _voltageOutMarkerLabel.DataLabelStyle.VertAlign = VertAlign.Top;
            _voltageOutMarkerLabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            //// Add the point series to the chart
            _rpmMarkerLabel = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _rpmMarkerLabel.UseXValues = true; // Use the XValues data member
            _rpmMarkerLabel.DataLabelStyle.Visible = true;
            _rpmMarkerLabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0);
            _rpmMarkerLabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.Aqua);
            _rpmMarkerLabel.Size = new NLength(0);
            _rpmMarkerLabel.DataLabelStyle.VertAlign = VertAlign.Top;
            _rpmMarkerLabel.DisplayOnAxis(_rpmAxis.AxisId, true);
            _rpmMarkerLabel.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _rpmMarkerLabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");


            // Add the point series to the chart
            _currentMarkerLabel = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _currentMarkerLabel.UseXValues = true; // Use the XValues data member
            _currentMarkerLabel.DataLabelStyle.Visible = true;
            _currentMarkerLabel.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _currentMarkerLabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0);
            _currentMarkerLabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.PaleVioletRed);
            _currentMarkerLabel.Size = new NLength(0);
            _currentMarkerLabel.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _currentMarkerLabel.DisplayOnAxis(StandardAxis.SecondaryY, true);
            _currentMarkerLabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            // add x-cursor
            _mXCursor = new NAxisCursor();
            // Ties the cursor's vertical extent to the primary Y axis, so the cursor line spans
            // the full plot height.
            _mXCursor.BeginEndAxis = (int)StandardAxis.PrimaryY;
            _mXCursor.ValueChanged += MxCursorOnValueChanged;
            // The cursor value updates on mouse release rather than during a drag, so the marker
            // update runs once per click.
            _mXCursor.SynchronizeOnMouseAction = MouseAction.Up;
            // Ctrl+Left and Ctrl+Right move the cursor along the X axis from the keyboard, and
            // each move raises ValueChanged.
            _mXCursor.MoveLeftShortcut.Key = Nevron.Chart.Windows.Key.Left;
            _mXCursor.MoveLeftShortcut.Modifiers = Nevron.Chart.Windows.Key.Control;
            _mXCursor.MoveRightShortcut.Key = Nevron.Chart.Windows.Key.Right;
            _mXCursor.MoveRightShortcut.Modifiers = Nevron.Chart.Windows.Key.Control;
            _mXCursor.EnableKeyboardMove = true;
            // Attaching the cursor to the X axis makes cursor.Value a sample position in the 0 to
            // 500 range.
            chart.Axis(StandardAxis.PrimaryX).Cursors.Add(_mXCursor);
        }

        /// <summary>
        /// Clears all nine marker and label series, so each holds at most one point after this
        /// runs. The cursor value is then rounded to a sample index; for example, 123.6 reads
        /// sample 124 from each of the four traces.
        /// </summary>
        private void MxCursorOnValueChanged(object sender, EventArgs eventArgs)
        {
            var cursor = (NAxisCursor)sender;
            _voltageMarker.Values.Clear();
            _voltageMarker.XValues.Clear();
            _voltageMarker.FillStyles.Clear();

            _voltageOutMarker.Values.Clear();
            _voltageOutMarker.XValues.Clear();
            _voltageOutMarker.FillStyles.Clear();

            _rpmMarker.Values.Clear();
            _rpmMarker.XValues.Clear();
            _rpmMarker.FillStyles.Clear();

            _currentMarker.Values.Clear();
            _currentMarker.XValues.Clear();
            _currentMarker.FillStyles.Clear();

            _mPointY2.Values.Clear();
            _mPointY2.XValues.Clear();
            _mPointY2.FillStyles.Clear();

            _voltageMarkerLabel.Values.Clear();
            _voltageMarkerLabel.XValues.Clear();
            _voltageMarkerLabel.FillStyles.Clear();

            _voltageOutMarkerLabel.Values.Clear();
            _voltageOutMarkerLabel.XValues.Clear();
            _voltageOutMarkerLabel.FillStyles.Clear();

            _rpmMarkerLabel.Values.Clear();
            _rpmMarkerLabel.XValues.Clear();
            _rpmMarkerLabel.FillStyles.Clear();

            _currentMarkerLabel.Values.Clear();
            _currentMarkerLabel.XValues.Clear();
            _currentMarkerLabel.FillStyles.Clear();

            // If the rounded index falls outside a trace, for example when the cursor is beyond
            // the last sample, the indexer throws. The empty catch keeps the markers added before
            // the failing read, leaves the rest empty, and skips the refresh.
            try
            {
                var voltageValue = _voltageSeries1.Values[(int)Math.Round(cursor.Value)];
                // The label offset is 1/50 of the visible X range. With a range of 0 to 500 it is
                // 10, so the voltage, output-voltage and RPM labels sit 10 units to the right of
                // the cursor and the current label sits 10 units to the left.
                var labelOffset = (_chart1.Axis(StandardAxis.PrimaryX).PagingView.EndValue - _chart1.Axis(StandardAxis.PrimaryX).PagingView.BeginValue)/50.0;
                _voltageMarker.XValues.Add(cursor.Value);
                _voltageMarker.Values.Add(voltageValue);
                // After the clear and a single Add, Count - 1 is 0, so this colours the only
                // point. The same holds for the other markers, even where another series' Count is
                // used.
                _voltageMarker.FillStyles[_voltageMarker.Values.Count - 1] = new NColorFillStyle(Color.Blue);
                _voltageMarkerLabel.XValues.Add(cursor.Value+labelOffset);
                _voltageMarkerLabel.Values.Add(voltageValue);

                var currentValue = _currentSeries1.Values[(int)Math.Round(cursor.Value)];
                _currentMarker.XValues.Add(cursor.Value);
                _currentMarker.Values.Add(currentValue);
                _currentMarker.FillStyles[_currentMarker.Values.Count - 1] = new NColorFillStyle(Color.Red);
                _currentMarkerLabel.XValues.Add(cursor.Value-labelOffset);
                _currentMarkerLabel.Values.Add(currentValue);
            

                var voltageOutValue = _voltageoutSeries1.Values[(int)Math.Round(cursor.Value)];
                _voltageOutMarker.XValues.Add(cursor.Value);
                _voltageOutMarker.Values.Add(voltageOutValue);
                _voltageOutMarker.FillStyles[_currentMarker.Values.Count - 1] = new NColorFillStyle(Color.ForestGreen);
                _voltageOutMarkerLabel.XValues.Add(cursor.Value + labelOffset);
                _voltageOutMarkerLabel.Values.Add(voltageOutValue);

                var rpmValue = _rpmseries1.Values[(int)Math.Round(cursor.Value)];
                _rpmMarker.XValues.Add(cursor.Value);
                _rpmMarker.Values.Add(rpmValue);
                _rpmMarker.FillStyles[_voltageMarker.Values.Count - 1] = new NColorFillStyle(Color.Aqua);
                _rpmMarkerLabel.XValues.Add(cursor.Value + labelOffset);
                _rpmMarkerLabel.Values.Add(rpmValue);

                // Stores where the cursor last landed in pointerLastPosition.
                pointerLastPosition = cursor.Value;
                nChartControl10.Refresh();
                // Both chart controls are refreshed, so nChartControl1 is redrawn as well as the
                // chart whose cursor moved.
                nChartControl1.Refresh();
            }
            catch (Exception)
            {
            }
          
        }

        /// <summary>
        /// Sets a 50 ms animation interval. Clearing the tool list first keeps repeated calls from
        /// adding duplicate tools. The custom tool is added before the data cursor tool, which sets
        /// their order in the list.
        /// </summary>
        private void NevronControllerRefresh1()
        {
            nChartControl10.Settings.AnimationInterval = 50;
            nChartControl10.Controller.Tools.Clear();
            nChartControl10.Controller.Tools.Add(new MyCustomTool());
            nChartControl10.Controller.Tools.Add(new NDataCursorTool()); 
        }

        #endregion
    }
}
