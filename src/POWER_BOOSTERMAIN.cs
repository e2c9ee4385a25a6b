/*
 * Builds the main window of the booster tool and sets up its digital readouts. The constructor
 * installs the Nevron license before InitializeComponent creates the designer controls, then runs
 * the gauge inits, creates one CompleteSerialPort and hands that same instance to a ParameterTab
 * editor shown in a popup, and maximizes the form. Event hookups come last. GaugeInit rebuilds
 * four chart controls so that each holds one fill-docked numeric display in its own color, and
 * puts a clock in a fifth control. The panels it builds are kept in fields so they can be reached
 * after construction. The string constants pair command codes with the reply codes expected back.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Nevron;
using Nevron.Chart;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.GraphicsCore;
using System.Threading;
using power_booster_ui_v1._0.Pressure;

#pragma warning disable CS0162

namespace power_booster_ui_v1._0
{
    public partial class POWER_BOOSTERMAIN : Form
    {


        /// <summary>
        /// Each numbered group of gear, speed and rotation keeps the state for one gauge, and the
        /// suffix matches the timer of the same number: 3 the current gauge, 2 voltage out, 1
        /// voltage and no number the RPM gauge.
        /// </summary>
        int m_Gear3 = 1;
        float m_Speed3 = 0.0f;
        float m_Rotation3 = 0.0f;

        int m_Gear2 = 1;
        float m_Speed2 = 0.0f;
        float m_Rotation2 = 0.0f;

        int m_Gear1 = 1;
        float m_Speed1 = 0.0f;
        float m_Rotation1 = 0.0f;

        int m_Gear = 1;
        float m_Speed = 0.0f;
        float m_Rotation = 0.0f;

        /// <summary>
        /// Both are built in the constructor: the popup hosts m_popup_editor, and its size is
        /// derived from the editor's size.
        /// </summary>
        NPopup m_Popup;
        ParameterTab m_popup_editor;

        /// <summary>
        /// Command and reply codes kept as four hex-digit strings. Each 96xx reply shares its last
        /// two digits with a 16xx read code, as with 1601/9601, 1602/9602 and 1604/9604.
        /// </summary>
        const string PingReply = "1B00";
        const string BusyReply = "1C00";
        const string ReadVersion = "1602";
        const string ReplyVersion = "9602";
        const string ReadDef = "1601";
        const string ReplyDef = "9601";
        const string ReadChgProfileName = "1603";
        const string ReplyLiveFeedback = "9605";
        const string ReplyCcaResult = "9606";
        const string ReplyChgProfileParam = "9604";
        const string ReadChgProfileParam = "1604";
        const string ReplyLogParamHead = "9119";
        const string ReplyLiveFeedbackPressure = "9607";
        const string ReplyLiveFeedbackBooster = "9608";

        /// <summary>
        /// Null until GaugeInit stores the panels it builds. Voltage lives in nChartControl1,
        /// current in nChartControl2, voltage out in nChartControl4 and RPM in nChartControl9.
        /// </summary>
        NNumericDisplayPanel _angkaDigitalVoltage;
        NNumericDisplayPanel _angkaDigitalCurrent;
        NNumericDisplayPanel _angkaDigitalVoltageOut;
        NNumericDisplayPanel _angkaDigitalRpm;
        /// <summary>
        /// Created by GaugeInit as the only panel of nChartControl3.
        /// </summary>
        NDigitalClockPanel _digitalClock;

        private int _displayState;
        private int _LiveFeedbackTimeout;

        List<double> listVoltage = new List<double>();
        
        /// <summary>
        /// Holds 96 DBNull entries; the 100 passed to the constructor is only the initial capacity.
        /// readonly fixes the reference, but the list's contents can still be changed.
        /// </summary>
        readonly List<object> _nullData = new List<object>(100)
        {
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value,
            DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value
        };

        /// <summary>
        /// Starts true, so no plot counts as in progress before any data arrives.
        /// </summary>
        bool plotComplete = true;
        private NNeedleValueIndicator m_CurrentIndicator;
        private NStateIndicatorPanel m_RotationStateIndicator3;
        private NVScrollBar CurrentScrollBar;
        private System.Windows.Forms.Timer m_Timer3;
        private NNeedleValueIndicator m_VoltageOutIndicator;
        private NStateIndicatorPanel m_RotationStateIndicator2;
        private NVScrollBar OutputScrollBar;
        private System.Windows.Forms.Timer m_Timer2;
        private NNeedleValueIndicator m_VoltageIndicator;
        private NStateIndicatorPanel m_RotationStateIndicator1;
        private NVScrollBar InputScrollBar;
        private System.Windows.Forms.Timer m_Timer1;
        private NNeedleValueIndicator m_RotationIndicator;
        private NStateIndicatorPanel m_RotationStateIndicator;
        private NVScrollBar GasScrollBar;
        private System.Windows.Forms.Timer m_Timer;
        /// <summary>
        /// Public so other code can reach the handler. The constructor passes this same instance to
        /// ParameterTab, so the form and the editor share one port object.
        /// </summary>
        public CompleteSerialPort CompleteSerialClientHandler;

        VoltageCurrentBuffer bufferValue = new VoltageCurrentBuffer();
        private bool limitto100Data;

        private bool _zoomed;
        private bool zoomprocess;
        private int _zoomedSection;
        Nevron.Chart.NCartesianChart _chart1;
        Pressure.PressureControl pressurecontrol;
        /// <summary>
        /// Unlike the System.Windows.Forms timers above, a System.Timers.Timer raises Elapsed on a
        /// thread-pool thread unless SynchronizingObject is set. Handlers that touch controls must
        /// marshal back to the UI thread.
        /// </summary>
        private System.Timers.Timer pingTimer;
        private NLabel _chartTitle1;
        private NLabel _chartTitle2;
        Nevron.Chart.NRectangularCallout m_Callout1;
        NAxisCursor _mXCursor;
        NAxisCursor _mYCursor;
        NAxisCursor _mXCursor1;
        NPointSeries _voltageMarker;
        NPointSeries _currentMarker;
        NPointSeries _mPointY2;
        NPointSeries _voltageOutMarker;
        NPointSeries _rpmMarker;
        NPointSeries _voltageMarkerLabel;
        NPointSeries _rpmMarkerLabel;
        NPointSeries _voltageOutMarkerLabel;
        NPointSeries _currentMarkerLabel;

        private double pointerLastPosition;
        private NAxis _rpmAxis;

        private NAxis _impedanceAxis1;
        private NLineSeries _currentSeries1;
        private NLineSeries _voltageSeries1;
        private NLineSeries _voltageoutSeries1;
        private NLineSeries _rpmseries1;
        private NRichTextLabel _labeldiagnostic;

        private List<NScaleSectionStyle> _sectionList;

        private List<NArrowAnnotation> _arrowAnnotations = new List<NArrowAnnotation>();
        private List<NCutEdgeRectangularCallout> _calloutList = new List<NCutEdgeRectangularCallout>();
        /// <summary>
        /// Static, so every instance of the form shares one value, and it can be reached without an
        /// instance.
        /// </summary>
        public static MasterStructureData StructureData;
        BatMonDataBase _localDataBase;
        bool sendParamFlag;
        private bool waitForPcCommand = false;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private Nevron.Chart.WinForm.NChartControl nChartControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Nevron.Chart.WinForm.NChartControl nChartControl2;
        private Nevron.Chart.WinForm.NChartControl nChartControl3;
        private Nevron.Chart.WinForm.NChartControl nChartControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Nevron.UI.WinForm.Controls.NButton nButton6;
        private Nevron.UI.WinForm.Controls.NButton nButton7;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private Nevron.UI.WinForm.Controls.NRichTextLabel CcaLabel;
        private Nevron.UI.WinForm.Controls.NRichTextLabel RinLabel;
        private System.Windows.Forms.ToolStripMenuItem dataLoggerToolStripMenuItem1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private Nevron.Chart.WinForm.NChartControl nChartControl5;
        private Nevron.Chart.WinForm.NChartControl nChartControl6;
        private Nevron.Chart.WinForm.NChartControl nChartControl7;
        private Nevron.Chart.WinForm.NChartControl nChartControl8;
        private Nevron.Chart.WinForm.NChartControl nChartControl9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private Nevron.Chart.WinForm.NChartControl nChartControl10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ToolStripMenuItem cutOffVoltageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateDeviceFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ejectUSBToolStripMenuItem;
        private Nevron.UI.WinForm.Controls.NGroupBox nGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private Nevron.UI.WinForm.Controls.NRichTextLabel nRichTextLabel1;
        private Nevron.UI.WinForm.Controls.NRichTextLabel nRichTextLabel2;
        private Nevron.UI.WinForm.Controls.NRichTextLabel nRichTextLabel3;
        private System.ComponentModel.IContainer components = null;



        public POWER_BOOSTERMAIN()
        {

            // The splash bar is stepped through 0, 10, 50, 50, 90 and 100 as construction
            // proceeds, and it reaches 100 before the half-second sleep and the maximize.
            SplashForm.UpdateProgressBar(0);
            // The license is set and locked before InitializeComponent, so every Nevron control
            // created there is built after licensing.
            Nevron.NLicense lic = new NLicense("YOUR-NEVRON-LICENSE-KEY");
            NLicenseManager.Instance.SetLicense(lic);
            NLicenseManager.Instance.LockLicense = true;

            InitializeComponent();

            SplashForm.UpdateProgressBar(10);
            // GaugeInit clears the panel collections of nChartControl1, 2, 4 and 9. Any panel put
            // on those controls before this call would be wiped, so it runs first among the inits.
            this.GaugeInit();
            this.RPMInit();
            this.VoltageInputinit();
            this.VoltageOutinit();
            this.Currentinit();
            this.BoosterInit();
            // The gauge inits above were written for a 180 x 500 user control and rename and
            // resize the form; the designer's name and size are given back.
            this.Name = "POWER_BOOSTERMAIN";
            // ClientSize excludes the title bar and borders. Because the window is maximized
            // further down, 1280 x 760 becomes the client size of the restored window.
            this.ClientSize = new Size(1280, 760);
            SplashForm.UpdateProgressBar(50);
            // Must exist before the ParameterTab is built below, which receives this reference in
            // its constructor.
            this.CompleteSerialClientHandler = new CompleteSerialPort();

            m_Popup = new NPopup();
            m_Popup.Owner = this;
            m_Popup.SizeStyle = PopupSizeStyle.BottomRight;
            m_Popup.TopMost = false;
            // Zero padding leaves the popup's spare space to the 20 pixels added to its size
            // below.
            m_Popup.Padding = new NPadding(0);
            
            SplashForm.UpdateProgressBar(50);

            m_popup_editor = new ParameterTab(CompleteSerialClientHandler);
            SplashForm.UpdateProgressBar(90);
            m_Popup.HostedControl = m_popup_editor;

            // Tag receives whatever reference _localDataBase holds at this moment. Assigning the
            // field later does not change Tag.
            m_Popup.HostedControl.Tag = _localDataBase;

            // The popup is 20 pixels wider and taller than the editor; an editor of 400 x 300
            // gives a popup of 420 x 320.
            m_Popup.Size = new NSize(m_popup_editor.Size.Width + 20, m_popup_editor.Size.Height + 20);
            m_Popup.PlacementInfo.Offset = new NPoint(0, 0);

            SplashForm.UpdateProgressBar(100);

            // Blocks the constructing thread for half a second after the bar reports 100, before
            // the window is maximized.
            Thread.Sleep(500);

            this.WindowState = FormWindowState.Maximized;

            this.AddCursor();
            this.StructureRefresh();
            this.initPingHandler();

            // Clicks on nChartControl10 are routed to ChartControl_MouseClick.
            this.nChartControl10.MouseClick += new MouseEventHandler(ChartControl_MouseClick);
            // Subscribed last, after the editor is fully set up. Any sendClickSuccess raised
            // before this line has no handler here.
            m_popup_editor.sendClickSuccess += new ParameterTab.eventDlgt(M_popup_editor_sendClickSuccess);
        }

        

        /// <summary>
        /// Passes the editor's three values to UpdateRichTextLabel unchanged and in the same order.
        /// </summary>
        private void M_popup_editor_sendClickSuccess(double a, double b, double c)
        {
            this.UpdateRichTextLabel(a, b, c);

        }

        /// <summary>
        /// For each of four chart controls, clears the existing panels, removes the frame, fills
        /// the background with the form's BackColor and adds one fill-docked NDockPanel. A numeric
        /// display is built for each dock panel, zeroed and stored in a field. A clock is then
        /// placed in nChartControl3. Each dock panel is named after the display that is later added
        /// to it, and the ChildPanels.Add calls further down set the actual pairing.
        /// </summary>
        private void GaugeInit()
        {
            // reset our chart...
            this.nChartControl2.Panels.Clear();
            // Hiding the frame and painting the form's BackColor makes the chart area match the
            // surrounding form.
            this.nChartControl2.BackgroundStyle.FrameStyle.Visible = false;
            this.nChartControl2.BackgroundStyle.FillStyle = new NColorFillStyle(this.BackColor);

            // add a docking panel...
            NDockPanel currentDockPanel = new NDockPanel();
            currentDockPanel.DockMode = PanelDockMode.Fill;
            this.nChartControl2.Panels.Add(currentDockPanel);


            this.nChartControl9.Panels.Clear();
            this.nChartControl9.BackgroundStyle.FrameStyle.Visible = false;
            this.nChartControl9.BackgroundStyle.FillStyle = new NColorFillStyle(this.BackColor);

            // add a docking panel...
            NDockPanel rpmDockPanel = new NDockPanel();
            rpmDockPanel.DockMode = PanelDockMode.Fill;
            this.nChartControl9.Panels.Add(rpmDockPanel);

            this.nChartControl1.Panels.Clear();
            this.nChartControl1.BackgroundStyle.FrameStyle.Visible = false;
            this.nChartControl1.BackgroundStyle.FillStyle = new NColorFillStyle(this.BackColor);

            // add a docking panel...
            NDockPanel voltageDockPanel = new NDockPanel();
            voltageDockPanel.DockMode = PanelDockMode.Fill;
            this.nChartControl1.Panels.Add(voltageDockPanel);

            this.nChartControl4.Panels.Clear();
            this.nChartControl4.BackgroundStyle.FrameStyle.Visible = false;
            this.nChartControl4.BackgroundStyle.FillStyle = new NColorFillStyle(this.BackColor);

            // add a docking panel...
            NDockPanel voltageOutDockPanel = new NDockPanel();
            voltageOutDockPanel.DockMode = PanelDockMode.Fill;
            this.nChartControl4.Panels.Add(voltageOutDockPanel);

            // configure the digital display panels...
            NNumericDisplayPanel voltageDisplayPanel = new NNumericDisplayPanel();
            // The voltage display alone gets an absolute width of 500 and a height of 10% of its
            // parent. The other three use width 0 and 50% height.
            voltageDisplayPanel.Size = new NSizeL(new NLength(500), new NLength(10.0f, NRelativeUnit.ParentPercentage));
            voltageDisplayPanel.LitFillStyle = new NGradientFillStyle(Color.Blue, Color.Blue);
            // Unlit segments are painted in SystemColors.Control, the same color used for unlit
            // segments on all four displays; only the lit color differs per display.
            voltageDisplayPanel.DimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            voltageDisplayPanel.DecimalLitFillStyle = new NGradientFillStyle(Color.Blue, Color.Blue);
            voltageDisplayPanel.DecimalDimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            voltageDisplayPanel.DockMode = PanelDockMode.Fill;
            voltageDisplayPanel.BoundsMode = BoundsMode.Fit;
            voltageDisplayPanel.Margins = new NMarginsL(10, 0, 10, 3);
            voltageDisplayPanel.ContentAlignment = ContentAlignment.MiddleCenter;
            voltageDisplayPanel.ShowLeadingZeros = true;

            NNumericDisplayPanel currentDisplayPanel = new NNumericDisplayPanel();
            // Red marks current, as blue marks voltage, green marks voltage out and black marks
            // RPM.
            currentDisplayPanel.Size = new NSizeL(new NLength(0), new NLength(50f, NRelativeUnit.ParentPercentage));
            currentDisplayPanel.LitFillStyle = new NGradientFillStyle(Color.Red, Color.Red);
            currentDisplayPanel.DimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            currentDisplayPanel.DecimalLitFillStyle = new NGradientFillStyle(Color.Red, Color.Red);
            currentDisplayPanel.DecimalDimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            currentDisplayPanel.DockMode = PanelDockMode.Fill;
            currentDisplayPanel.BoundsMode = BoundsMode.Fit;
            currentDisplayPanel.Margins = new NMarginsL(10, 0, 10, 3);
            currentDisplayPanel.ContentAlignment = ContentAlignment.MiddleCenter;
            currentDisplayPanel.ShowLeadingZeros = true;
            // Decimal formatting is off for the current readout only.
            currentDisplayPanel.EnableDecimalFormatting = false;

            NNumericDisplayPanel voltageOutDisplayPanel = new NNumericDisplayPanel();
            voltageOutDisplayPanel.Size = new NSizeL(new NLength(0), new NLength(50f, NRelativeUnit.ParentPercentage));
            voltageOutDisplayPanel.LitFillStyle = new NGradientFillStyle(Color.Green, Color.Green);
            voltageOutDisplayPanel.DimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            voltageOutDisplayPanel.DecimalLitFillStyle = new NGradientFillStyle(Color.Green, Color.Green);
            voltageOutDisplayPanel.DecimalDimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            voltageOutDisplayPanel.DockMode = PanelDockMode.Fill;
            voltageOutDisplayPanel.BoundsMode = BoundsMode.Fit;
            voltageOutDisplayPanel.Margins = new NMarginsL(10, 0, 10, 3);
            voltageOutDisplayPanel.ContentAlignment = ContentAlignment.MiddleCenter;
            voltageOutDisplayPanel.ShowLeadingZeros = true;

            NNumericDisplayPanel rpmDisplayPanel = new NNumericDisplayPanel();
            rpmDisplayPanel.Size = new NSizeL(new NLength(0), new NLength(50f, NRelativeUnit.ParentPercentage));
            rpmDisplayPanel.LitFillStyle = new NGradientFillStyle(Color.Black, Color.Black);
            rpmDisplayPanel.DimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            rpmDisplayPanel.DecimalLitFillStyle = new NGradientFillStyle(Color.Black, Color.Black);
            rpmDisplayPanel.DecimalDimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            rpmDisplayPanel.DockMode = PanelDockMode.Fill;
            rpmDisplayPanel.BoundsMode = BoundsMode.Fit;
            rpmDisplayPanel.Margins = new NMarginsL(10, 0, 10, 3);
            rpmDisplayPanel.ContentAlignment = ContentAlignment.MiddleCenter;
            rpmDisplayPanel.ShowLeadingZeros = true;
            // RPM is the only display with the decimal separator hidden, and it is zeroed with an
            // integer 0.
            rpmDisplayPanel.ShowDecimalSeparator = false;
            
            // add the panels to the chart...
            voltageDockPanel.ChildPanels.Add(voltageDisplayPanel);
            currentDockPanel.ChildPanels.Add(currentDisplayPanel);
            voltageOutDockPanel.ChildPanels.Add(voltageOutDisplayPanel);
            rpmDockPanel.ChildPanels.Add(rpmDisplayPanel);

            // initialize the digital display panels with some values...
            voltageDisplayPanel.Value = 0.0;
            currentDisplayPanel.Value = 0.0;
            voltageOutDisplayPanel.Value = 0.0;
            rpmDisplayPanel.Value = 0;

            // Keeping references lets code outside this method set the displays through the
            // _angkaDigital fields after GaugeInit returns.
            this._angkaDigitalVoltage = voltageDisplayPanel;
            this._angkaDigitalCurrent = currentDisplayPanel;
            this._angkaDigitalVoltageOut = voltageOutDisplayPanel;
            this._angkaDigitalRpm = rpmDisplayPanel;

            // Refreshed after the panels are added so the controls repaint with the new content.
            this.nChartControl1.Refresh();
            this.nChartControl2.Refresh();
            this.nChartControl4.Refresh();
            this.nChartControl9.Refresh();


            this.nChartControl3.Panels.Clear();
            // Set up like the four gauge controls, except no NDockPanel is added; the clock panel
            // goes straight into Panels.
            this.nChartControl3.BackgroundStyle.FillStyle = new NColorFillStyle(this.BackColor);
            this.nChartControl3.BackgroundStyle.FrameStyle.Visible = false;

            this._digitalClock = new NDigitalClockPanel();
            this._digitalClock.Size = new NSizeL(new NLength(15.0f, NRelativeUnit.ParentPercentage), new NLength(100.0f, NRelativeUnit.ParentPercentage));
            this._digitalClock.Location = new NPointL(new NLength(50.0f, NRelativeUnit.ParentPercentage), new NLength(50.0f, NRelativeUnit.ParentPercentage));
            this._digitalClock.LitFillStyle = new NGradientFillStyle(Color.Black, Color.Black);
            this._digitalClock.DimFillStyle = new NGradientFillStyle(SystemColors.Control, SystemColors.Control);
            this._digitalClock.DockMode = PanelDockMode.Fill;
            this._digitalClock.ContentAlignment = ContentAlignment.MiddleCenter;
            // The clock runs in ClockTimeMode.Timer rather than in another of the library's time
            // modes.
            this._digitalClock.ClockTimeMode = ClockTimeMode.Timer;

            // set the clock segments style properties
            this._digitalClock.SegmentWidth = new NLength(2.0f, NRelativeUnit.ParentPercentage);
            this._digitalClock.SegmentGap = new NLength(1.0f, NRelativeUnit.ParentPercentage);
            this._digitalClock.CellSize = new NSizeL(new NLength(10.0f, NRelativeUnit.ParentPercentage), new NLength(100.0f, NRelativeUnit.ParentPercentage));
            this.nChartControl3.Panels.Add(_digitalClock);
            this.nChartControl3.Refresh();

        }

        // helper method for creating configured numeric display controls...
        Nevron.Chart.NNumericDisplayPanel CreateNumericDisplay(Color color)
        {
            // Builds a display like the four in GaugeInit, but with a caller-chosen lit color and
            // margins of 10 on all sides. Dim styles are not set, so the library defaults apply.
            NNumericDisplayPanel display = new NNumericDisplayPanel();

            display.Size = new NSizeL(new NLength(0), new NLength(50f, NRelativeUnit.ParentPercentage));

            display.LitFillStyle = new NGradientFillStyle(color, color);
            display.DecimalLitFillStyle = new NGradientFillStyle(color, color);

            display.DockMode = PanelDockMode.Fill;
            display.BoundsMode = BoundsMode.Fit;
            display.Margins = new NMarginsL(10, 10, 10, 10);
            display.ContentAlignment = ContentAlignment.MiddleCenter;
            display.ShowLeadingZeros = true;
            return display;
        }

        /// <summary>
        /// Builds a status display: six fixed cells, top-aligned at 50% across and 85% down, lit in
        /// LawnGreen on black, with no decimal formatting or separator, inside a rounded, beveled
        /// border.
        /// </summary>
        private NNumericDisplayPanel CreateNumericDisplay2()
        {
            NNumericDisplayPanel _labelStatus = new NNumericDisplayPanel();
            _labelStatus.Location = new NPointL(new NLength(50.0f, NRelativeUnit.ParentPercentage), new NLength(85.0f, NRelativeUnit.ParentPercentage));
            _labelStatus.EnableDecimalFormatting = false;
            _labelStatus.ContentAlignment = ContentAlignment.TopCenter;
            _labelStatus.SegmentWidth = new NLength(2, NGraphicsUnit.Point);
            _labelStatus.SegmentGap = new NLength(1, NGraphicsUnit.Point);
            _labelStatus.CellSize = new NSizeL(new NLength(5.0f, NRelativeUnit.ParentPercentage), new NLength(12.0f, NRelativeUnit.ParentPercentage));
            _labelStatus.DecimalSegmentGap = new NLength(1, NGraphicsUnit.Point);
            _labelStatus.ShowDecimalSeparator = false;
            _labelStatus.CellAlignment = VertAlign.Top;
            _labelStatus.BackgroundFillStyle = new NColorFillStyle(Color.Black);
            _labelStatus.LitFillStyle = new NGradientFillStyle(Color.LawnGreen, Color.LawnGreen);
            // Fixed mode with CellCount 6 gives the display six cells no matter how many digits
            // the value has.
            _labelStatus.CellCountMode = DisplayCellCountMode.Fixed;
            _labelStatus.CellCount = 6;
            _labelStatus.Padding = new NMarginsL(6, 3, 6, 3);
            // Outer and middle bevels are each 2 wide around a rounded rectangle.
            NEdgeBorderStyle borderStyle = new NEdgeBorderStyle(BorderShape.RoundedRect);
            borderStyle.OuterBevelWidth = new NLength(2);
            borderStyle.MiddleBevelWidth = new NLength(2);
            _labelStatus.BorderStyle = borderStyle;
            return _labelStatus;
        }

    }
}
