/*
 * Builds a WinForms dashboard control that shows live readings on Nevron chart controls: four
 * radial gauges, four numeric readouts, an elapsed-time clock and one scrolling trend chart with
 * several vertical scales. The constructor lays out the grid in InitializeComponent and then runs
 * the init methods. Each init method clears one chart control, builds its panels and keeps the
 * needle, readout or series it will update later in a field. After construction, callers push each
 * sample through SetValue or SetValue2. These write the needles, readouts, clock and trend series,
 * then call Refresh on each chart control, since most of them have AutoRefresh turned off.
 * SetValue2 also counts samples in listOilPressure so refreshinit can hold the trend series to a
 * 500-point window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nevron;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.Chart.Windows;
using Nevron.Dom;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;

namespace power_booster_ui_v1._0.Pressure
{
    /// <summary>
    /// A UserControl whose layout comes from InitializeComponent and whose Nevron content is built
    /// in code by the constructor. All display state lives in instance fields, and the public entry
    /// points are SetValue and SetValue2. Like any WinForms control, these must be called on the
    /// thread that created the control.
    /// </summary>
    public class PressureControl : UserControl
    {

        /// <summary>
        /// The four readout panels are created in GaugeInit and stored here so the setters can
        /// change their Value. GaugeInit must therefore have run before SetValue or SetValue2 is
        /// called.
        /// </summary>
        private NNumericDisplayPanel _angkaDigitalOilPressure;
        private NNumericDisplayPanel _angkaDigitalCurrent;
        private NNumericDisplayPanel _angkaDigitalPressure;
        private NNumericDisplayPanel _angkaDigitalRPM;
        /// <summary>
        /// Runs in timer mode; both setters set its TimeSpan from the elapsed seconds they receive.
        /// </summary>
        private NDigitalClockPanel _digitalClock;

        /// <summary>
        /// The Cartesian chart inside nChartControl10, created by BoosterInit; _rpmAxis,
        /// _impedanceAxis and the four trend series below belong to it.
        /// </summary>
        private NCartesianChart _chart;
        private NLabel _chartTitle;
        /// <summary>
        /// AddCursor attaches the X cursor and the two point markers to the first chart of
        /// nChartControl1, not to _chart.
        /// </summary>
        private NAxisCursor _mXCursor;
        private NAxisCursor _mYCursor;
        private NPointSeries _mPointX;
        private NPointSeries _mPointY;
        /// <summary>
        /// Custom vertical axes created by InitAxis; _rpmseries is drawn against _rpmAxis.
        /// </summary>
        private NAxis _rpmAxis;
        private NAxis _impedanceAxis;
        /// <summary>
        /// _oilpressureSeries and _pressureseries each get exactly one value per call of either
        /// setter, so one index picks the same sample in both. MxCursorOnValueChanged relies on
        /// this when it reads both at one index.
        /// </summary>
        private NLineSeries _pressureseries;
        private NLineSeries _currentseries;
        private NLineSeries _oilpressureSeries;
        private NLineSeries _rpmseries;

        private int m_Gear3 = 1;

        private float m_Speed3 = 0;
        private float m_Rotation3 = 0;
        /// <summary>
        /// Needle on the Current gauge in nChartControl8; both setters write the current value to
        /// it.
        /// </summary>
        private NNeedleValueIndicator m_RotationIndicator3;
        private NStateIndicatorPanel m_RotationStateIndicator3;
        private NVScrollBar CurrentScrollBar;
        /// <summary>
        /// Created inside the components container, so Dispose releases it together with the other
        /// gauge timers.
        /// </summary>
        private System.Windows.Forms.Timer m_Timer3;

        private int m_Gear2 = 1;

        private float m_Speed2 = 0;
        private float m_Rotation2 = 0;
        /// <summary>
        /// Needle on the Pump Pressure gauge in nChartControl7; both setters write pressure to it.
        /// </summary>
        private NNeedleValueIndicator m_RotationIndicator2;
        private NStateIndicatorPanel m_RotationStateIndicator2;
        private NVScrollBar OutputScrollBar;
        private System.Windows.Forms.Timer m_Timer2;

        private int m_Gear1 = 1;

        private float m_Speed1 = 0;
        private float m_Rotation1 = 0;
        /// <summary>
        /// Needle on the Oil Pressure gauge in nChartControl6; both setters write oilpressure to
        /// it.
        /// </summary>
        private NNeedleValueIndicator m_RotationIndicator1;
        private NStateIndicatorPanel m_RotationStateIndicator1;
        private NVScrollBar InputScrollBar;
        private System.Windows.Forms.Timer m_Timer1;

        private int m_Gear = 1;

        private float m_Speed = 0;
        private float m_Rotation = 0;
        /// <summary>
        /// Needle on the RPM gauge in nChartControl5; only SetValue2 moves it, since SetValue takes
        /// no RPM value.
        /// </summary>
        private NNeedleValueIndicator m_RotationIndicator;
        /// <summary>
        /// Each CreateRotationStateIndicator method rebuilds this field, and its gauge then reads
        /// it. After the constructor, it refers to the panel made for the Current gauge, which is
        /// built last.
        /// </summary>
        private NStateIndicatorPanel m_RotationStateIndicator;
        private NVScrollBar GasScrollBar;
        private System.Windows.Forms.Timer m_Timer;

        // consts for protocol
        private const string PingReply = "1B00";
        private const string BusyReply = "1C00";

        //SOC7 PROTOCOL--------------------------------
        private const string ReadVersion = "1602";
        private const string ReplyVersion = "9602";
        // define 
        private const string ReadDef = "1601";
        private const string ReplyDef = "9601";
        private const string ReadChgProfileName = "1603";
        // LIVE FEEDBACK
        private const string ReplyLiveFeedback = "9605";
        // END CHG RESULT READ SERIAL
        private const string ReplyCcaResult = "9606";
        private const string ReplyChgProfileParam = "9604";
        private const string ReadChgProfileParam = "1604";
        private const string ReplyLogParamHead = "9119";
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private NChartControl nChartControl5;
        private NChartControl nChartControl6;
        private NChartControl nChartControl2;
        private NChartControl nChartControl3;
        private NChartControl nChartControl7;
        private NChartControl nChartControl4;
        private NChartControl nChartControl8;
        private NChartControl nChartControl1;
        private NChartControl nChartControl9;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private const string ReplyLiveFeedbackPressure = "9607";
        private const string ReplyLiveFeedbackBooster = "9608";
        private NChartControl nChartControl10;
        /// <summary>
        /// Receives one oil-pressure reading per SetValue2 call and is never trimmed. refreshinit
        /// only uses its Count as a running sample counter.
        /// </summary>
        private List<double> listOilPressure = new List<double>();
        /// <summary>
        /// Null until RPMInit creates the Container; Dispose only disposes it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the chart controls that every init
        /// method clears and fills. RPMInit must run before OilPressureinit, PumpPressureinit and
        /// Currentinit, because it assigns components a new Container unconditionally. Run later,
        /// it would cut timers already registered in the earlier container off from Dispose. The
        /// setters may only be called after all of these have run.
        /// </summary>
        public PressureControl()
        {
            InitializeComponent();
            GaugeInit();
            RPMInit();
            OilPressureinit();
            PumpPressureinit();
            Currentinit();
            BoosterInit();

        }

        /// <summary>
        /// Builds the four numeric readouts and the elapsed-time clock. Each host control is
        /// cleared and given a full-size dock panel, then one readout is docked into each: oil
        /// pressure into nChartControl1, current into nChartControl2, pressure into nChartControl4
        /// and RPM into nChartControl9. The clock goes into nChartControl3.
        /// </summary>
        void GaugeInit()
        {
            /////<summary>
            /////Pressure
            /////</summary>
            nChartControl2.Panels.Clear();
            // Hiding the frame and filling with this control's BackColor makes each readout host
            // blend into the surrounding form instead of looking like a separate chart.
            nChartControl2.BackgroundStyle.FrameStyle.Visible = false;
            nChartControl2.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            NDockPanel infodockpanel4 = new NDockPanel();
            infodockpanel4.DockMode = PanelDockMode.Fill;
            nChartControl2.Panels.Add(infodockpanel4);

            nChartControl9.Panels.Clear();
            nChartControl9.BackgroundStyle.FrameStyle.Visible = false;
            nChartControl9.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            NDockPanel infodockpanel3 = new NDockPanel();
            infodockpanel3.DockMode = PanelDockMode.Fill;
            nChartControl9.Panels.Add(infodockpanel3);

            nChartControl1.Panels.Clear();
            nChartControl1.BackgroundStyle.FrameStyle.Visible = false;
            nChartControl1.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            NDockPanel infodockpanel2 = new NDockPanel();
            infodockpanel2.DockMode = PanelDockMode.Fill;
            nChartControl1.Panels.Add(infodockpanel2);

            nChartControl4.Panels.Clear();
            nChartControl4.BackgroundStyle.FrameStyle.Visible = false;
            nChartControl4.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            NDockPanel infodockpanel1 = new NDockPanel();
            infodockpanel1.DockMode = PanelDockMode.Fill;
            nChartControl4.Panels.Add(infodockpanel1);

            // create a numeric digital display panel
            NNumericDisplayPanel angkaDigitalOilPressure = new NNumericDisplayPanel();
            // The oil-pressure readout gets a fixed width of 500 and a height of 10 percent of its
            // parent, while the other three use 0 by 50 percent. All four are Fill-docked with Fit
            // bounds mode.
            angkaDigitalOilPressure.Size = new NSizeL(new NLength(500), new NLength(10, NRelativeUnit.ParentPercentage));
            angkaDigitalOilPressure.LitFillStyle = new NGradientFillStyle(Color.Orange, Color.Orange);
            // Unlit segments use SystemColors.Control in every readout, so only the lit colour
            // tells the four apart: orange oil pressure, red current, violet pressure and black
            // RPM.
            angkaDigitalOilPressure.DimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            angkaDigitalOilPressure.DecimalLitFillStyle = new NGradientFillStyle(Color.Orange, Color.Orange);
            angkaDigitalOilPressure.DecimalDimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            angkaDigitalOilPressure.DockMode = PanelDockMode.Fill;
            angkaDigitalOilPressure.BoundsMode = BoundsMode.Fit;
            angkaDigitalOilPressure.Margins = new NMarginsL(10, 0, 10, 3);
            angkaDigitalOilPressure.ContentAlignment = ContentAlignment.MiddleCenter;
            angkaDigitalOilPressure.ShowLeadingZeros = true;

            // create a numeric digital display panel
            NNumericDisplayPanel angkaDigitalCurrent = new NNumericDisplayPanel();
            angkaDigitalCurrent.Size = new NSizeL(0, 50, NRelativeUnit.ParentPercentage);
            angkaDigitalCurrent.LitFillStyle = new NGradientFillStyle(Color.Red, Color.Red);
            angkaDigitalCurrent.DimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            angkaDigitalCurrent.DecimalLitFillStyle = new NGradientFillStyle(Color.Red, Color.Red);
            angkaDigitalCurrent.DecimalDimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            angkaDigitalCurrent.DockMode = PanelDockMode.Fill;
            angkaDigitalCurrent.BoundsMode = BoundsMode.Fit;
            angkaDigitalCurrent.Margins = new NMarginsL(10, 0, 10, 3);
            angkaDigitalCurrent.ContentAlignment = ContentAlignment.MiddleCenter;
            angkaDigitalCurrent.ShowLeadingZeros = true;
            // create a numeric digital display panel
            NNumericDisplayPanel angkaDigitalPressure = new NNumericDisplayPanel();
            angkaDigitalPressure.Size = new NSizeL(0, 50, NRelativeUnit.ParentPercentage);
            angkaDigitalPressure.LitFillStyle = new NGradientFillStyle(Color.Violet, Color.Violet);
            angkaDigitalPressure.DimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            angkaDigitalPressure.DecimalLitFillStyle = new NGradientFillStyle(Color.Violet, Color.Violet);
            angkaDigitalPressure.DecimalDimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            angkaDigitalPressure.DockMode = PanelDockMode.Fill;
            angkaDigitalPressure.BoundsMode = BoundsMode.Fit;
            angkaDigitalPressure.Margins = new NMarginsL(10, 0, 10, 3);
            angkaDigitalPressure.ContentAlignment = ContentAlignment.MiddleCenter;
            angkaDigitalPressure.ShowLeadingZeros = true;


            // create a numeric digital display panel
            NNumericDisplayPanel angkaDigitalRPM = new NNumericDisplayPanel();
            angkaDigitalRPM.Size = new NSizeL(0, 50, NRelativeUnit.ParentPercentage);
            angkaDigitalRPM.LitFillStyle = new NGradientFillStyle(Color.Black, Color.Black);
            angkaDigitalRPM.DimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            angkaDigitalRPM.DecimalLitFillStyle = new NGradientFillStyle(Color.Black, Color.Black);
            angkaDigitalRPM.DecimalDimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            angkaDigitalRPM.DockMode = PanelDockMode.Fill;
            angkaDigitalRPM.BoundsMode = BoundsMode.Fit;
            angkaDigitalRPM.Margins = new NMarginsL(10, 0, 10, 3);
            angkaDigitalRPM.ContentAlignment = ContentAlignment.MiddleCenter;
            angkaDigitalRPM.ShowLeadingZeros = true;
            // Only the RPM readout turns the decimal separator off; SetValue2 feeds it rpmnumber
            // rather than the rpm value that drives the needle and trend line.
            angkaDigitalRPM.ShowDecimalSeparator = false;

            // add children panels
            infodockpanel2.ChildPanels.Add(angkaDigitalOilPressure);
            // The pairing of panel to host is set here rather than by variable number:
            // infodockpanel2 sits in nChartControl1, infodockpanel4 in nChartControl2,
            // infodockpanel1 in nChartControl4 and infodockpanel3 in nChartControl9.
            infodockpanel4.ChildPanels.Add(angkaDigitalCurrent);
            infodockpanel1.ChildPanels.Add(angkaDigitalPressure);
            infodockpanel3.ChildPanels.Add(angkaDigitalRPM);

            // set values
            angkaDigitalOilPressure.Value = 0.0;
            // Zero starting values keep the readouts showing 0 until the first setter call.
            angkaDigitalCurrent.Value = 0.0;
            angkaDigitalPressure.Value = 0.0;
            angkaDigitalRPM.Value = 0;

            // remember the panels
            _angkaDigitalCurrent = angkaDigitalCurrent;
            _angkaDigitalOilPressure = angkaDigitalOilPressure;
            _angkaDigitalPressure = angkaDigitalPressure;
            _angkaDigitalRPM = angkaDigitalRPM;


            // These four controls have AutoRefresh set to false in InitializeComponent, so the new
            // panels only appear after an explicit Refresh.
            nChartControl1.Refresh();
            nChartControl2.Refresh();
            nChartControl4.Refresh();
            nChartControl9.Refresh();

            /////<summary>
            /////TIMER
            /////</summary>
            nChartControl3.Panels.Clear();
            // Unlike the readouts, the clock is added straight to the control's panels without a
            // dock panel between them.
            nChartControl3.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            nChartControl3.BackgroundStyle.FrameStyle.Visible = false;
            // create a digital clock panel
            _digitalClock = new NDigitalClockPanel();
            _digitalClock.Size = new NSizeL(15, 100, NRelativeUnit.ParentPercentage);
            _digitalClock.Location = new NPointL(50, 50, NRelativeUnit.ParentPercentage);
            _digitalClock.LitFillStyle = new NGradientFillStyle(Color.Black, Color.Black);
            _digitalClock.DimFillStyle = new NGradientFillStyle(
                SystemColors.Control, SystemColors.Control);

            _digitalClock.DockMode = PanelDockMode.Fill;
            _digitalClock.ContentAlignment = ContentAlignment.MiddleCenter;

            // Clock's working mode is a timer
            _digitalClock.ClockTimeMode = ClockTimeMode.Timer;

            // Adjust the clock's segments
            _digitalClock.SegmentWidth = new NLength(2, NRelativeUnit.ParentPercentage);
            // Segment width, gap and cell size are relative to the parent, so the clock digits
            // scale with nChartControl3, which spans the last two layout columns.
            _digitalClock.SegmentGap = new NLength(1, NRelativeUnit.ParentPercentage);
            _digitalClock.CellSize = new NSizeL(10, 100, NRelativeUnit.ParentPercentage);

            // Add the clock
            nChartControl3.Panels.Add(_digitalClock);

            nChartControl3.Refresh();

        }

        /// <summary>
        /// Returns a Fill-docked readout lit in the given colour. It is set up like the inline
        /// panels in GaugeInit, but with 10-unit margins on all four sides and no dim fill styles,
        /// so unlit segments keep the panel's default look. The caller must add it to a parent
        /// panel.
        /// </summary>
        private NNumericDisplayPanel CreateNumericDisplay(Color color)
        {
            NNumericDisplayPanel panel = new NNumericDisplayPanel();

            panel.Size = new NSizeL(0, 50, NRelativeUnit.ParentPercentage);

            panel.LitFillStyle = new NGradientFillStyle(color, color);
            panel.DecimalLitFillStyle = new NGradientFillStyle(color, color);

            panel.DockMode = PanelDockMode.Fill;
            panel.BoundsMode = BoundsMode.Fit;
            panel.Margins = new NMarginsL(10, 10, 10, 10);
            panel.ContentAlignment = ContentAlignment.MiddleCenter;
            panel.ShowLeadingZeros = true;

            return panel;

        }

        /// <summary>
        /// Returns a stand-alone readout with lawn-green digits on black inside a raised rounded
        /// border, with decimal formatting and the separator off. It is not docked, so its position
        /// comes from Location (50 and 85 percent of the parent) and TopCenter alignment.
        /// </summary>
        private NNumericDisplayPanel CreateNumericDisplay2()
        {
            // create a numeric display panel
            NNumericDisplayPanel panel = new NNumericDisplayPanel();

            // Position
            panel.Location = new NPointL(50, 85, NRelativeUnit.ParentPercentage);

            // Formatatting
            panel.EnableDecimalFormatting = false;
            panel.ContentAlignment = ContentAlignment.TopCenter;

            // Style control
            panel.SegmentWidth = new NLength(2, NGraphicsUnit.Point);
            panel.SegmentGap = new NLength(1, NGraphicsUnit.Point);
            // Cell size is relative: each of the six cells takes 5 percent of the parent's width
            // and 12 percent of its height, so the digits span about 30 percent of the width.
            panel.CellSize = new NSizeL(5, 12, NRelativeUnit.ParentPercentage);
            panel.DecimalSegmentGap = new NLength(1, NGraphicsUnit.Point);
            panel.ShowDecimalSeparator = false;
            panel.CellAlignment = Nevron.VertAlign.Top;
            panel.BackgroundFillStyle = new NColorFillStyle(Color.Black);
            panel.LitFillStyle = new NGradientFillStyle(Color.LawnGreen, Color.LawnGreen);

            // the cell count of the panel is fixed to six
            panel.CellCountMode = DisplayCellCountMode.Fixed;
            panel.CellCount = 6;

            // padding around the value
            panel.Padding = new NMarginsL(6, 3, 6, 3);

            // raised rounded border around the panel
            NEdgeBorderStyle borderStyle = new NEdgeBorderStyle(BorderShape.RoundedRect);
            borderStyle.OuterBevelWidth = new NLength(2);
            borderStyle.MiddleBevelWidth = new NLength(2);

            panel.BorderStyle = borderStyle;

            return panel;
        }

        /// <summary>
        /// Only SetValue2 calls this, after it has appended one value to each of the four trend
        /// series and to listOilPressure.
        /// </summary>
        private void refreshinit(double current1, double pressure1, double voltage1, double rpm1)
        {

            // This trims only when listOilPressure holds more than 500 entries. Each call then
            // drops one oldest value from each of the four trend series, so one append plus one
            // removal keeps their lengths steady.
            if (listOilPressure.Count > 500)
            {
                // Example: on the 501st SetValue2 call, listOilPressure.Count becomes 501, so each
                // series drops its first value and goes from 501 back to 500 points. That matches
                // the 0..500 X range set in BoosterInit. Values added through SetValue are counted
                // in the series but not in listOilPressure.
                _oilpressureSeries.Values.RemoveAt(0);
                _currentseries.Values.RemoveAt(0);
                _pressureseries.Values.RemoveAt(0);
                _rpmseries.Values.RemoveAt(0);

            };
        }

        /// <summary>
        /// Rebuilds nChartControl10 as the scrolling trend chart. It adds a red title and one black
        /// Cartesian chart, hides the 0..500 primary X axis and applies a style sheet. It then sets
        /// up the axes, the data-cursor tool and the four trend series, in that order.
        /// </summary>
        private void BoosterInit()
        {
            // Clearing the control, its legends and its panels leaves the chart added below as the
            // only panel.
            nChartControl10.Clear();
            nChartControl10.Legends.Clear();
            nChartControl10.Panels.Clear();

            // With AutoRefresh off, chart changes only appear on an explicit Refresh. BoosterInit
            // does one at its end, and the setters do one after each sample.
            nChartControl10.AutoRefresh = false;

            /////<summary>
            /////Chart Attribute
            /////</summary>
            //create title
            _chartTitle = nChartControl10.Labels.AddHeader("Delta Speed Crew");
            //set title properties
            _chartTitle.TextStyle.FontStyle = new NFontStyle("Times New Roman", 18, FontStyle.Italic);
            _chartTitle.ContentAlignment = ContentAlignment.BottomCenter;
            _chartTitle.TextStyle.FillStyle = new NColorFillStyle(Color.Red);
            _chartTitle.Location = new NPointL(50, 2, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage);
            // add a chart instance
            _chart = new NCartesianChart();
            nChartControl10.Panels.Add(_chart);
            // set the Nevron Chart Control background style
            nChartControl10.BackgroundStyle.FillStyle =
                new NColorFillStyle(Color.Black);
            // select the chart because selection lets you access the chart area directly from the Nevron Chart Control
            nChartControl10.Controller.Selection.Add(_chart);

            // set the chart margins
            // the margins define how much space the chart takes around its content
            _chart.Margins = new NMarginsL(new NLength(10, NGraphicsUnit.Display),
                new NLength(50, NGraphicsUnit.Display),
                new NLength(10, NGraphicsUnit.Display),
                new NLength(20, NGraphicsUnit.Display));

            // make the chart stretch
            _chart.BoundsMode = BoundsMode.Stretch;
            // dock the chart so that is fills the entire display area
            _chart.DockMode = PanelDockMode.Fill;
            // configure the chart's back wall
            _chart.Wall(ChartWallType.Back).FillStyle = new NColorFillStyle(Color.Black);
            _chart.Wall(ChartWallType.Back).FillStyle = new NColorFillStyle(Color.Black);

            // configure the primary X axis
            _chart.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(new NRange1DD(0, 500), true, true);
            // The 0..500 X range matches the 500 points refreshinit keeps, and the axis itself is
            // hidden.
            _chart.Axis(StandardAxis.PrimaryX).Visible = false;

            // apply a predefined style sheet to all text and primitive styles in the document
            NStyleSheet styleSheet = NStyleSheet.CreatePredefinedStyleSheet(PredefinedStyleSheet.FreshMultiColor);
            // The style sheet is applied before InitAxis and NevronSeriesInit create the scale
            // configurators and series. The colours set in those methods therefore stay as they
            // are written there.
            styleSheet.Apply(nChartControl10.Document);
            // InitAxis creates _rpmAxis. NevronSeriesInit binds _rpmseries to _rpmAxis.AxisId, so
            // this order must stay.
            InitAxis(_chart);
            // NevronControllerRefresh only changes the control's settings and tools, so its place
            // between the two init calls does not affect the axis-before-series order.
            NevronControllerRefresh();
            NevronSeriesInit();


            CreateLineSeries();
            // One Refresh at the end draws the assembled chart, needed because AutoRefresh was set
            // to false above.
            nChartControl10.Refresh();
        }

        /// <summary>
        /// Puts two point markers and a vertical cursor on the primary X axis of the first chart in
        /// nChartControl1. When the cursor moves, MxCursorOnValueChanged places the markers on the
        /// oil-pressure and pressure values at that position. It needs nChartControl1 to hold a
        /// chart at index 0.
        /// </summary>
        void AddCursor()
        {
            NChart chart = nChartControl1.Charts[0];

            {
                // add a point series
                _mPointX = (NPointSeries)chart.Series.Add(SeriesType.Point);
                // UseXValues makes each marker take the X value the handler supplies, the cursor
                // position, instead of its index in the series.
                _mPointX.UseXValues = true;
                _mPointX.DataLabelStyle.Visible = true;
                _mPointX.Size = new NLength(6);
                _mPointX.DataLabelStyle.VertAlign = VertAlign.Bottom;
                // Two-decimal formatting matches the trend series' formatters, so a marker label
                // reads like the value it copies.
                _mPointX.Values.ValueFormatter = new NNumericValueFormatter("0.00");

                _mPointY = (NPointSeries)chart.Series.Add(SeriesType.Point);
                _mPointY.UseXValues = true;
                _mPointY.DataLabelStyle.Visible = true;
                _mPointX.DataLabelStyle.VertAlign = VertAlign.Bottom;
                _mPointY.Size = new NLength(6);
                // The Y marker is bound to PrimaryY so it sits on the same scale as the orange
                // series it samples.
                _mPointY.DisplayOnAxis(StandardAxis.PrimaryY, true);
                _mPointY.DisplayOnAxis(StandardAxis.SecondaryY, false);
                _mPointY.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            }

            _mXCursor = new NAxisCursor();
            _mXCursor.BeginEndAxis = 0;
            _mXCursor.ValueChanged += new EventHandler(MxCursorOnValueChanged);

            // MouseAction.Up selects mouse release as the action that synchronises the cursor with
            // the pointer.
            _mXCursor.SynchronizeOnMouseAction = Nevron.Chart.Windows.MouseAction.Up;

            // finally, add the cursor to the primary X axis
            chart.Axis(StandardAxis.PrimaryX).Cursors.Add(_mXCursor);
        }

        /// <summary>
        /// Redraws both markers for the cursor's new value. The markers are emptied first, so each
        /// holds at most one point. The cursor value is then rounded to a sample index, which is
        /// used to read _oilpressureSeries for the blue marker and _pressureseries for the red one.
        /// </summary>
        void MxCursorOnValueChanged(object sender, EventArgs eventArgs)
        {
            NAxisCursor cursor = (NAxisCursor)sender;

            _mPointX.Values.Clear();
            _mPointX.XValues.Clear();
            _mPointX.FillStyles.Clear();
            _mPointY.Values.Clear();
            _mPointY.XValues.Clear();
            _mPointY.FillStyles.Clear();

            try
            {


                // Math.Round rounds halves to even by default: a cursor at 2.5 reads index 2, one
                // at 3.5 reads index 4, and one at 3.4 reads index 3. The marker keeps the
                // unrounded cursor.Value as its X, so it sits at the cursor while showing the
                // nearest sample's value.
                object valueX = _oilpressureSeries.Values[(int)Math.Round(cursor.Value)];

                _mPointX.XValues.Add(cursor.Value);
                _mPointX.Values.Add(valueX);
                // After the Clear calls above, this is index 0, so the fill style colours the
                // single marker point.
                _mPointX.FillStyles[_mPointX.Values.Count - 1] = new NColorFillStyle(Color.Blue);


                // If reading this index throws, the empty catch below ends the handler. The X
                // marker has already been filled at that point, and nChartControl1 is not
                // refreshed.
                object valueY = _pressureseries.Values[(int)Math.Round(cursor.Value)];
                _mPointY.XValues.Add(cursor.Value);
                _mPointY.Values.Add(valueY);
                _mPointY.FillStyles[_mPointY.Values.Count - 1] = new NColorFillStyle(Color.Red);

                nChartControl1.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets a 50 ms animation interval and replaces every controller tool on nChartControl10
        /// with a single NDataCursorTool, so any tool added earlier is dropped.
        /// </summary>
        private void NevronControllerRefresh()
        {
            nChartControl10.Settings.AnimationInterval = 50;
            nChartControl10.Controller.Tools.Clear();
            nChartControl10.Controller.Tools.Add(new NDataCursorTool());
        }

        /// <summary>
        /// Configures the trend chart's scales. PrimaryY (orange, front left) and SecondaryY (red,
        /// front right) both span 0..5, and a custom RPM axis spans 0..16000 on the left. A hidden
        /// custom axis spans 0..100, and SecondaryX spans 0..500 along the bottom. It also creates
        /// _rpmAxis, which NevronSeriesInit needs, and adds three styled line series of its own.
        /// </summary>
        private void InitAxis(NCartesianChart chart)
        {
            NAxis primaryY = chart.Axis(StandardAxis.PrimaryY);
            NAxis secondaryY = chart.Axis(StandardAxis.SecondaryY);
            secondaryY.Visible = true;
            NAxis secondaryX = chart.Axis(StandardAxis.SecondaryX);
            // This FrontTop anchor is replaced further down, where SecondaryX is docked to
            // FrontBottom.
            secondaryX.Anchor = new NDockAxisAnchor(AxisDockZone.FrontTop, true);
            // Both custom axes are vertical and docked FrontLeft, next to PrimaryY. The impedance
            // axis is hidden, leaving the RPM scale visible beside the fuel pressure scale.
            _rpmAxis = ((NCartesianAxisCollection)chart.Axes).AddCustomAxis(AxisOrientation.Vertical, AxisDockZone.FrontLeft);
            _impedanceAxis = ((NCartesianAxisCollection)chart.Axes).AddCustomAxis(AxisOrientation.Vertical, AxisDockZone.FrontLeft);
            _impedanceAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);
            _impedanceAxis.View = new NRangeAxisView(new NRange1DD(0, 100), true, true);
            _impedanceAxis.Visible = false;

            NLinearScaleConfigurator linScaleConfigurator;

            //colors
            Color colorFuelPressure = Color.Orange;
            Color colorOilPressure = Color.Red;
            Color colorRpm = Color.Black;

            // setup the primary Y axis
            linScaleConfigurator = new NLinearScaleConfigurator();
            // The local configurator variable is reused for each axis. It is reassigned with a new
            // instance before each axis is styled; without that, the styles would land on the
            // previous axis's scale.
            primaryY.ScaleConfigurator = linScaleConfigurator;
            primaryY.ScaleConfigurator.Title.Text = "FUEL PRESSURE";
            primaryY.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, colorFuelPressure);
            linScaleConfigurator.RulerStyle.FillStyle = new NColorFillStyle(colorFuelPressure); // Ruler
            linScaleConfigurator.RulerStyle.BorderStyle.Color = colorFuelPressure;
            linScaleConfigurator.InnerMajorTickStyle.LineStyle.Color = colorFuelPressure; // Inner ticks
            linScaleConfigurator.OuterMajorTickStyle.LineStyle.Color = colorFuelPressure; // Outer ticks
            // Grid settings are made only on the primary Y scale: major grid lines on the back and
            // left walls, in dark grey.
            linScaleConfigurator.MajorGridStyle.ShowAtWalls = new ChartWallType[] { ChartWallType.Back, ChartWallType.Left };
            linScaleConfigurator.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(colorFuelPressure); // Labels
            linScaleConfigurator.MajorGridStyle.LineStyle.Color = Color.DarkGray;

            // setup the secondary Y axis

            linScaleConfigurator = new NLinearScaleConfigurator();
            secondaryY.ScaleConfigurator = linScaleConfigurator;
            secondaryY.ScaleConfigurator.Title.Text = "OIL PRESSURE";
            secondaryY.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, colorOilPressure);
            linScaleConfigurator.RulerStyle.FillStyle = new NColorFillStyle(colorOilPressure); // Ruler
            linScaleConfigurator.RulerStyle.BorderStyle.Color = colorOilPressure;
            linScaleConfigurator.InnerMajorTickStyle.LineStyle.Color = colorOilPressure; // Inner ticks
            linScaleConfigurator.OuterMajorTickStyle.LineStyle.Color = colorOilPressure; // Outer ticks
            linScaleConfigurator.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(colorOilPressure); // Labels

            // setup the RPM axis
            linScaleConfigurator = new NLinearScaleConfigurator();
            _rpmAxis.ScaleConfigurator = linScaleConfigurator;
            _rpmAxis.ScaleConfigurator.Title.Text = "RPM";
            _rpmAxis.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, colorRpm);
            linScaleConfigurator.RulerStyle.FillStyle = new NColorFillStyle(colorRpm); // Ruler
            linScaleConfigurator.RulerStyle.BorderStyle.Color = colorRpm;
            linScaleConfigurator.InnerMajorTickStyle.LineStyle.Color = colorRpm; // Inner ticks
            linScaleConfigurator.OuterMajorTickStyle.LineStyle.Color = colorRpm; // Outer ticks
            linScaleConfigurator.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(colorRpm); // Labels
            linScaleConfigurator.RoundToTickMax = true;
            linScaleConfigurator.RoundToTickMin = true;
            // dock the axes
            primaryY.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);
            secondaryY.Anchor = new NDockAxisAnchor(AxisDockZone.FrontRight, true);
            secondaryX.Anchor = new NDockAxisAnchor(AxisDockZone.FrontBottom, true);
            _rpmAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);


            // setup the view ranges of the axes
            primaryY.View = new NRangeAxisView(new NRange1DD(0, 5), true, true);
            // The view ranges match the gauges: 0..5 as on the oil and pump pressure gauges,
            // 0..16000 as on the RPM gauge, and 0..500 for the sample window.
            secondaryY.View = new NRangeAxisView(new NRange1DD(0, 5), true, true);
            secondaryX.View = new NRangeAxisView(new NRange1DD(0, 500), true, true);
            _rpmAxis.View = new NRangeAxisView(new NRange1DD(0, 16000), true, true);

            // create primary y axis series
            NLineSeries pressureseries = CreateLineSeries();
            // CreateLineSeries returns a series attached to no chart; adding it to chart.Series is
            // what puts it on this chart.
            pressureseries.BorderStyle.Color = colorFuelPressure;
            chart.Series.Add(pressureseries);

            // create secondary y axis series
            NLineSeries pressureseries1 = CreateLineSeries();
            pressureseries1.BorderStyle.Color = colorOilPressure;
            chart.Series.Add(pressureseries1);
            // The red series is taken off PrimaryY and shown on SecondaryY, so its values read
            // against the 0..5 OIL PRESSURE scale.
            pressureseries1.DisplayOnAxis(StandardAxis.PrimaryY, false);
            pressureseries1.DisplayOnAxis(StandardAxis.SecondaryY, true);

            NLineSeries nseries = CreateLineSeries();
            nseries.BorderStyle.Color = colorRpm;
            chart.Series.Add(nseries);
            nseries.DisplayOnAxis(StandardAxis.PrimaryY, false);
            // The black series is bound by AxisId to SecondaryX, the 0..500 axis docked along the
            // bottom.
            nseries.DisplayOnAxis(secondaryX.AxisId, true);
        }

        /// <summary>
        /// Adds the four series the setters fill, each with two-decimal values and hidden data
        /// labels: _pressureseries (orange) and _oilpressureSeries (violet) on PrimaryY, _rpmseries
        /// (black) on _rpmAxis and _currentseries (red) on SecondaryY. They follow InitAxis's three
        /// series in _chart.Series.
        /// </summary>
        private void NevronSeriesInit()
        {

            _pressureseries = (NLineSeries)_chart.Series.Add(SeriesType.Line);
            _pressureseries.DataLabelStyle.Visible = false;
            _pressureseries.DisplayOnAxis(Nevron.Chart.StandardAxis.PrimaryY, true);
            // The orange series is drawn against the orange FUEL PRESSURE scale on the left.
            _pressureseries.DisplayOnAxis(Nevron.Chart.StandardAxis.SecondaryY, false);
            _pressureseries.BorderStyle.Color = Color.Orange;
            _pressureseries.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _oilpressureSeries = (NLineSeries)_chart.Series.Add(SeriesType.Line);
            // The violet oil-pressure line shares PrimaryY (0..5) with the orange line; the red
            // scale on SecondaryY is used by _currentseries.
            _oilpressureSeries.DisplayOnAxis(Nevron.Chart.StandardAxis.PrimaryY, true);
            _oilpressureSeries.DisplayOnAxis(Nevron.Chart.StandardAxis.SecondaryY, false);
            _oilpressureSeries.BorderStyle.Color = Color.Violet;
            _oilpressureSeries.DataLabelStyle.Visible = false;
            _oilpressureSeries.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _rpmseries = (NLineSeries)_chart.Series.Add(SeriesType.Line);
            // The RPM series must be bound to _rpmAxis, created in InitAxis, before this runs.
            // Otherwise its values (up to 16000) would be scaled on PrimaryY.
            _rpmseries.DisplayOnAxis(_rpmAxis.AxisId, true);
            _rpmseries.DisplayOnAxis(Nevron.Chart.StandardAxis.PrimaryY, false);
            _rpmseries.BorderStyle.Color = Color.Black;
            _rpmseries.DataLabelStyle.Visible = false;
            _rpmseries.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _currentseries = (NLineSeries)_chart.Series.Add(SeriesType.Line);
            _currentseries.DisplayOnAxis(Nevron.Chart.StandardAxis.PrimaryY, false);
            _currentseries.DisplayOnAxis(Nevron.Chart.StandardAxis.SecondaryY, true);
            _currentseries.BorderStyle.Color = Color.Red;
            _currentseries.DataLabelStyle.Visible = false;
            _currentseries.Values.ValueFormatter = new NNumericValueFormatter("0.00");
        }

        /// <summary>
        /// Changes the trend chart's Y view ranges. The current flag sets SecondaryY, where
        /// _currentseries is drawn, and the voltage flag sets PrimaryY, where the orange and violet
        /// lines are drawn. A false flag leaves that axis alone and ignores its min and max. For
        /// example, SetViewAxisY(true, false, 0, 10, 0, 0) widens only SecondaryY to 0..10.
        /// </summary>
        private void SetViewAxisY(bool current, bool voltage, double minCurrent, double maxCurrent, double minVoltage, double maxVoltage)
        {
            if (current) _chart.Axis(Nevron.Chart.StandardAxis.SecondaryY).View = new NRangeAxisView(new NRange1DD(minCurrent, maxCurrent), true, true);
            if (voltage) _chart.Axis(Nevron.Chart.StandardAxis.PrimaryY).View = new NRangeAxisView(new NRange1DD(minVoltage, maxVoltage), true, true);
        }
        /// <summary>
        /// Replaces the 0..500 PrimaryX view set in BoosterInit with the given range; the axis
        /// stays hidden, so only the span of samples drawn changes.
        /// </summary>
        private void SetViewRange(NRange1DD range)
        {
            _chart.Axis(Nevron.Chart.StandardAxis.PrimaryX).View = new NRangeAxisView(range, true, true);
        }

        /// <summary>
        /// Returns a new line series not yet added to any chart, with data labels hidden and
        /// sampling enabled at a one-pixel distance. Dense data is thereby reduced to about one
        /// drawn point per pixel.
        /// </summary>
        private NLineSeries CreateLineSeries()
        {
            NLineSeries lineSeries = new NLineSeries();


            lineSeries.DataLabelStyle.Visible = false;

            lineSeries.SamplingMode = SeriesSamplingMode.Enabled;
            lineSeries.SampleDistance = new NLength(1, NGraphicsUnit.Pixel);

            return lineSeries;
        }

        /// <summary>
        /// Builds the Current gauge in nChartControl8 along with CurrentScrollBar and m_Timer3. The
        /// scroll bar and timer are created first, with the timer in the shared container. The
        /// gauge is built next, and the timer is started last with a 50 ms interval.
        /// </summary>
        private void Currentinit()
        {
            // The init methods share the Container RPMInit creates, so Dispose reaches every
            // gauge timer.
            components = components ?? new System.ComponentModel.Container();
            this.CurrentScrollBar = new NVScrollBar();
            this.m_Timer3 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // CurrentScrollBar
            // 
            this.CurrentScrollBar.Location = new System.Drawing.Point(12, 17);
            this.CurrentScrollBar.Maximum = 200;
            this.CurrentScrollBar.Minimum = -200;
            this.CurrentScrollBar.MinimumSize = new System.Drawing.Size(16, 32);
            this.CurrentScrollBar.Name = "GasScrollBar";
            this.CurrentScrollBar.Size = new System.Drawing.Size(16, 208);
            this.CurrentScrollBar.TabIndex = 1;
            // 
            // NStateIndicatorsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // These lines set the host control's Name, Size and autoscale values, replacing the
            // ones InitializeComponent set. Each gauge init method repeats them, so the values
            // kept are those of Currentinit, the last to run.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The scroll bar is added to this control directly at location 12,17, outside the
            // table layout.
            this.Controls.Add(this.CurrentScrollBar);
            this.Name = "NStateIndicatorsUC";
            this.Size = new System.Drawing.Size(180, 500);
            this.ResumeLayout(false);


            // Clearing first makes the gauge built next the control's only top-level panel.
            nChartControl8.Panels.Clear();
            this.CreateCurrentGauge();
            nChartControl8.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            nChartControl8.BackgroundStyle.FrameStyle.Visible = false;
            // AutoRefresh is switched on for this control, and the setters still call Refresh on
            // it after each needle change.
            nChartControl8.AutoRefresh = true;

            NRangeIndicatorState stateRed = new NRangeIndicatorState();

            m_Timer3.Interval = 50;
            m_Timer3.Enabled = true;

        }

        /// <summary>
        /// Builds the Current gauge. It is a glass-effect radial panel with a white italic title
        /// and a 0..10 scale whose 5..10 section and range band are red. It also has a red needle
        /// starting at 0 and a state indicator anchored to the gauge. The needle is kept in
        /// m_RotationIndicator3 for the setters.
        /// </summary>
        private void CreateCurrentGauge()
        {
            // create a radial gauge panel
            NRadialGaugePanel gauge = new NRadialGaugePanel();
            gauge.PaintEffect = new NGlassEffectStyle();
            gauge.BorderStyle = new NEdgeBorderStyle(BorderShape.Auto);
            gauge.BackgroundFillStyle = CreateAdvancedGradient3();
            gauge.ContentAlignment = ContentAlignment.BottomRight;
            gauge.Location = new NPointL(-10, -2, NRelativeUnit.ParentPercentage);
            // Location -10,-2 percent with a size of 120 by 105 percent makes the gauge panel
            // larger than its control, so parts of it extend past the edges.
            gauge.Size = new NSizeL(120, 105, NRelativeUnit.ParentPercentage);

            // add a title label
            NLabel titleLabel = new NLabel("Current");
            titleLabel.ContentAlignment = ContentAlignment.BottomCenter;

            NTextStyle style = titleLabel.TextStyle;
            style.FontStyle.Name = "Palatino Linotype";
            style.FontStyle.Style = FontStyle.Italic;
            style.FillStyle = new NColorFillStyle(Color.White);
            style.ShadowStyle.Type = ShadowType.LinearBlur;
            titleLabel.BoundsMode = BoundsMode.Fit;
            titleLabel.UseAutomaticSize = false;
            titleLabel.Size = new NSizeL(60, 30, NRelativeUnit.ParentPercentage);
            titleLabel.Location = new NPointL(50, 55, NRelativeUnit.ParentPercentage);
            titleLabel.Cache = true;
            gauge.ChildPanels.Add(titleLabel);

            nChartControl8.Panels.Add(gauge);

            // get the gauge's inner axis and modify its range and scale
            NGaugeAxis axis = (NGaugeAxis)gauge.Axes[0];

            // change the range of the axis
            axis.Range = new NRange1DD(0.0, 10);

            // get the scale configurator
            NStandardScaleConfigurator scale = (NStandardScaleConfigurator)axis.ScaleConfigurator;

            // configure the scale
            ConfigureScale3(scale, new NRange1DD(5, 10));

            // create an indicator to show the red zone
            gauge.Indicators.Add(CreateRangeIndicator3(5));

            // add a needle indicator to the gauge
            m_RotationIndicator3 = new NNeedleValueIndicator();
            m_RotationIndicator3.Value = 0;
            m_RotationIndicator3.Shape.FillStyle =
            new NGradientFillStyle(Nevron.GraphicsCore.GradientStyle.Horizontal,
                Nevron.GraphicsCore.GradientVariant.Variant1, Color.White, Color.Red);
            m_RotationIndicator3.Shape.StrokeStyle.Color = Color.Red;
            gauge.Indicators.Add(m_RotationIndicator3);

            // change the sweep angle of the gauge
            gauge.BeginAngle = -240;
            // BeginAngle -240 plus SweepAngle 300 ends the scale at 60 degrees, leaving 60 of the
            // circle's 360 degrees without scale.
            gauge.SweepAngle = 300;

            // add a state indicator 
            NGaugeModelAnchor anchor = new NGaugeModelAnchor();
            // The anchor ties the state indicator panel to a point given in the gauge's own model
            // coordinates, so it moves with the gauge.
            anchor.ModelPoint = new NPointL(new NLength(100, NRelativeUnit.ParentPercentage), new NLength(60));
            anchor.Gauge = gauge;
            NAnchorPanel anchorPanel = new NAnchorPanel();
            anchorPanel.Anchor = anchor;
            // This call assigns the shared m_RotationStateIndicator field and the next line reads
            // it, so the order matters. The field points at this gauge's panel until the next
            // gauge is built.
            CreateRotationStateIndicator3();
            anchorPanel.ChildPanels.Add(m_RotationStateIndicator);
            gauge.ChildPanels.Add(anchorPanel);

        }

        /// <summary>
        /// Creates a fresh state indicator in m_RotationStateIndicator with two 10-by-10 states,
        /// orange for 5000..6000 and red for 6000..8000. The other three
        /// CreateRotationStateIndicator methods build identical panels.
        /// </summary>
        private void CreateRotationStateIndicator3()
        {
            m_RotationStateIndicator = new NStateIndicatorPanel();
            m_RotationStateIndicator.UseAutomaticSize = true;
            m_RotationStateIndicator.DefaultState.ShapeSize = new NSizeL(10, 10);

            // add the ondicator states
            NRangeIndicatorState stateOrange = new NRangeIndicatorState();
            stateOrange.Shape.FillStyle = new NColorFillStyle(Color.Orange);
            stateOrange.ShapeSize = new NSizeL(10, 10);
            stateOrange.Range = new NRange1DD(5000, 6000);
            m_RotationStateIndicator.States.Add(stateOrange);

            NRangeIndicatorState stateRed = new NRangeIndicatorState();
            stateRed.Shape.FillStyle = new NColorFillStyle(Color.Red);
            stateRed.Range = new NRange1DD(6000, 8000);
            stateRed.ShapeSize = new NSizeL(10, 10);
            m_RotationStateIndicator.States.Add(stateRed);
        }

        /// <summary>
        /// Returns a new fill on each call, so every gauge gets its own instance: a YellowGreen
        /// base with two dark-grey points both at 50,50. The RGB 51 point has intensity 70 and the
        /// RGB 41 point has intensity 50. The other three gradient methods build the same fill.
        /// </summary>
        private NFillStyle CreateAdvancedGradient3()
        {
            NAdvancedGradientFillStyle fillStyle = new NAdvancedGradientFillStyle();
            fillStyle.BackgroundColor = Color.YellowGreen;

            NAdvancedGradientPoint point1 = new NAdvancedGradientPoint();
            point1.X = 50;
            point1.Y = 50;
            point1.Color = Color.FromArgb(51, 51, 51);
            point1.Intensity = 70;
            fillStyle.Points.Add(point1);

            NAdvancedGradientPoint point2 = new NAdvancedGradientPoint();
            point2.X = 50;
            point2.Y = 50;
            point2.Color = Color.FromArgb(41, 41, 41);
            point2.Intensity = 50;
            fillStyle.Points.Add(point2);

            return fillStyle;
        }

        /// <summary>
        /// Styles a gauge scale. It starts from the PresentationNoStroke preset and adds bold white
        /// Arial 11 labels, one minor tick between major ticks and a borderless slate-grey ruler at
        /// alpha 125 of 255. A section turns ticks and labels red over redRange, which is given in
        /// the axis's own units, here 5..10 on the 0..10 Current scale.
        /// </summary>
        private void ConfigureScale3(NStandardScaleConfigurator scale, NRange1DD redRange)
        {
            // configure the scale
            scale.SetPredefinedScaleStyle(Nevron.Chart.PredefinedScaleStyle.PresentationNoStroke);
            scale.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 11, FontStyle.Bold);
            scale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.White);
            scale.LabelStyle.Angle = new NScaleLabelAngle(Nevron.Chart.ScaleLabelAngleMode.Scale, 0);

            scale.MinorTickCount = 1;

            scale.RulerStyle.BorderStyle.Width = new NLength(0);
            scale.RulerStyle.FillStyle =
                new NColorFillStyle(Color.FromArgb(125, Color.SlateGray));

            //// create and configure a scale section
            NScaleSectionStyle section = new NScaleSectionStyle();
            section.Range = redRange;

            section.MajorTickFillStyle = new NColorFillStyle(Color.Red);
            section.MinorTickFillStyle = new NColorFillStyle(Color.Red);

            NTextStyle textStyle = new NTextStyle();
            textStyle.FillStyle =
                new NGradientFillStyle(Color.Red, Color.DarkRed);
            textStyle.FontStyle = new NFontStyle("Arial", 11, FontStyle.Bold);

            section.LabelTextStyle = textStyle;

            // add the section to the scale
            scale.Sections.Add(section);
        }

        /// <summary>
        /// Returns a dark-red band whose Value is minValue and whose origin is the scale maximum,
        /// so it covers minValue up to the end of the scale. With minValue 5 on the 0..10 Current
        /// gauge, it covers 5..10, matching the red scale section.
        /// </summary>
        private NRangeIndicator CreateRangeIndicator3(double minValue)
        {
            NRangeIndicator indicator = new NRangeIndicator();
            indicator.Value = minValue;
            indicator.OriginMode = Nevron.Chart.OriginMode.ScaleMax;
            indicator.FillStyle = new NColorFillStyle(Color.DarkRed);
            indicator.StrokeStyle.Width = new NLength(0);

            // The begin and end widths differ, so the band's width changes from one end of the arc
            // to the other.
            indicator.BeginWidth = new NLength(-2);
            indicator.EndWidth = new NLength(-10);

            return indicator;
        }

        /// <summary>
        /// Builds the Pump Pressure gauge in nChartControl7 the same way Currentinit builds the
        /// Current gauge. It creates OutputScrollBar and m_Timer2 in the shared container and
        /// starts the timer at 50 ms.
        /// </summary>
        private void PumpPressureinit()
        {
            components = components ?? new System.ComponentModel.Container();
            this.OutputScrollBar = new NVScrollBar();
            this.m_Timer2 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // OutputScrollBar
            // 
            this.OutputScrollBar.Location = new System.Drawing.Point(12, 17);
            this.OutputScrollBar.Maximum = 200;
            this.OutputScrollBar.Minimum = -200;
            this.OutputScrollBar.MinimumSize = new System.Drawing.Size(16, 32);
            this.OutputScrollBar.Name = "GasScrollBar";
            this.OutputScrollBar.Size = new System.Drawing.Size(16, 208);
            this.OutputScrollBar.TabIndex = 1;
            // 
            // NStateIndicatorsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InputScrollBar);
            this.Name = "NStateIndicatorsUC";
            this.Size = new System.Drawing.Size(180, 500);
            this.ResumeLayout(false);


            nChartControl7.Panels.Clear();
            this.CreatePumpPressureGauge();
            nChartControl7.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            nChartControl7.BackgroundStyle.FrameStyle.Visible = false;
            nChartControl7.AutoRefresh = true;

            NRangeIndicatorState stateRed = new NRangeIndicatorState();

            m_Timer2.Interval = 50;
            m_Timer2.Enabled = true;

        }

        /// <summary>
        /// Builds the Pump Pressure gauge with the same panel, title, needle, sweep and
        /// state-indicator setup as the Current gauge. Its scale runs 0..5, with the red section
        /// and band covering 4.5..5. The needle, kept in m_RotationIndicator2, starts at 14 until a
        /// setter writes the first pressure value.
        /// </summary>
        private void CreatePumpPressureGauge()
        {
            // create a radial gauge panel
            NRadialGaugePanel gauge = new NRadialGaugePanel();
            gauge.PaintEffect = new NGlassEffectStyle();
            gauge.BorderStyle = new NEdgeBorderStyle(BorderShape.Auto);
            gauge.BackgroundFillStyle = CreateAdvancedGradient2();
            gauge.ContentAlignment = ContentAlignment.BottomRight;
            gauge.Location = new NPointL(-10, -2, NRelativeUnit.ParentPercentage);
            gauge.Size = new NSizeL(120, 105, NRelativeUnit.ParentPercentage);

            // add a title label
            NLabel titleLabel = new NLabel("Pump Pressure");
            titleLabel.ContentAlignment = ContentAlignment.BottomCenter;

            NTextStyle style = titleLabel.TextStyle;
            style.FontStyle.Name = "Palatino Linotype";
            style.FontStyle.Style = FontStyle.Italic;
            style.FillStyle = new NColorFillStyle(Color.White);
            style.ShadowStyle.Type = ShadowType.LinearBlur;
            titleLabel.BoundsMode = BoundsMode.Fit;
            titleLabel.UseAutomaticSize = false;
            titleLabel.Size = new NSizeL(60, 30, NRelativeUnit.ParentPercentage);
            titleLabel.Location = new NPointL(50, 55, NRelativeUnit.ParentPercentage);
            titleLabel.Cache = true;
            gauge.ChildPanels.Add(titleLabel);

            nChartControl7.Panels.Add(gauge);

            // get the gauge's inner axis and modify its range and scale
            NGaugeAxis axis = (NGaugeAxis)gauge.Axes[0];

            // change the range of the axis
            axis.Range = new NRange1DD(0.0, 5);

            // get the scale configurator
            NStandardScaleConfigurator scale = (NStandardScaleConfigurator)axis.ScaleConfigurator;

            // configure the scale
            ConfigureScale2(scale, new NRange1DD(4.5, 5));

            // create an indicator to show the red zone
            gauge.Indicators.Add(CreateRangeIndicator2(4.5));

            // add a needle indicator to the gauge
            m_RotationIndicator2 = new NNeedleValueIndicator();
            m_RotationIndicator2.Value = 14;
            m_RotationIndicator2.Shape.FillStyle =
            new NGradientFillStyle(Nevron.GraphicsCore.GradientStyle.Horizontal,
                Nevron.GraphicsCore.GradientVariant.Variant1, Color.White, Color.Red);
            m_RotationIndicator2.Shape.StrokeStyle.Color = Color.Red;
            gauge.Indicators.Add(m_RotationIndicator2);

            // change the sweep angle of the gauge
            gauge.BeginAngle = -240;
            gauge.SweepAngle = 300;

            // add a state indicator 
            NGaugeModelAnchor anchor = new NGaugeModelAnchor();
            anchor.ModelPoint = new NPointL(new NLength(100, NRelativeUnit.ParentPercentage), new NLength(60));
            anchor.Gauge = gauge;
            NAnchorPanel anchorPanel = new NAnchorPanel();
            anchorPanel.Anchor = anchor;
            // As in the Current gauge, this call replaces m_RotationStateIndicator just before the
            // next line reads it.
            CreateRotationStateIndicator2();
            anchorPanel.ChildPanels.Add(m_RotationStateIndicator);
            gauge.ChildPanels.Add(anchorPanel);

        }

        /// <summary>
        /// Same states and sizes as CreateRotationStateIndicator3, written to the same shared
        /// field.
        /// </summary>
        private void CreateRotationStateIndicator2()
        {
            m_RotationStateIndicator = new NStateIndicatorPanel();
            m_RotationStateIndicator.UseAutomaticSize = true;
            m_RotationStateIndicator.DefaultState.ShapeSize = new NSizeL(10, 10);

            // add the ondicator states
            NRangeIndicatorState stateOrange = new NRangeIndicatorState();
            stateOrange.Shape.FillStyle = new NColorFillStyle(Color.Orange);
            stateOrange.ShapeSize = new NSizeL(10, 10);
            stateOrange.Range = new NRange1DD(5000, 6000);
            m_RotationStateIndicator.States.Add(stateOrange);

            NRangeIndicatorState stateRed = new NRangeIndicatorState();
            stateRed.Shape.FillStyle = new NColorFillStyle(Color.Red);
            stateRed.Range = new NRange1DD(6000, 8000);
            stateRed.ShapeSize = new NSizeL(10, 10);
            m_RotationStateIndicator.States.Add(stateRed);
        }

        /// <summary>
        /// Same gradient as CreateAdvancedGradient3, built as a separate instance for this gauge.
        /// </summary>
        private NFillStyle CreateAdvancedGradient2()
        {
            NAdvancedGradientFillStyle fillStyle = new NAdvancedGradientFillStyle();
            fillStyle.BackgroundColor = Color.YellowGreen;

            NAdvancedGradientPoint point1 = new NAdvancedGradientPoint();
            point1.X = 50;
            point1.Y = 50;
            point1.Color = Color.FromArgb(51, 51, 51);
            point1.Intensity = 70;
            fillStyle.Points.Add(point1);

            NAdvancedGradientPoint point2 = new NAdvancedGradientPoint();
            point2.X = 50;
            point2.Y = 50;
            point2.Color = Color.FromArgb(41, 41, 41);
            point2.Intensity = 50;
            fillStyle.Points.Add(point2);

            return fillStyle;
        }

        /// <summary>
        /// Same scale styling as ConfigureScale3; here redRange is 4.5..5 on the 0..5 pump pressure
        /// scale.
        /// </summary>
        private void ConfigureScale2(NStandardScaleConfigurator scale, NRange1DD redRange)
        {
            // configure the scale
            scale.SetPredefinedScaleStyle(Nevron.Chart.PredefinedScaleStyle.PresentationNoStroke);
            scale.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 11, FontStyle.Bold);
            scale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.White);
            scale.LabelStyle.Angle = new NScaleLabelAngle(Nevron.Chart.ScaleLabelAngleMode.Scale, 0);

            scale.MinorTickCount = 1;

            scale.RulerStyle.BorderStyle.Width = new NLength(0);
            scale.RulerStyle.FillStyle =
                new NColorFillStyle(Color.FromArgb(125, Color.SlateGray));

            //// create and configure a scale section
            NScaleSectionStyle section = new NScaleSectionStyle();
            section.Range = redRange;

            section.MajorTickFillStyle = new NColorFillStyle(Color.Red);
            section.MinorTickFillStyle = new NColorFillStyle(Color.Red);

            NTextStyle textStyle = new NTextStyle();
            textStyle.FillStyle =
                new NGradientFillStyle(Color.Red, Color.DarkRed);
            textStyle.FontStyle = new NFontStyle("Arial", 11, FontStyle.Bold);

            section.LabelTextStyle = textStyle;

            // add the section to the scale
            scale.Sections.Add(section);
        }

        /// <summary>
        /// With minValue 4.5 and the origin at the scale maximum, the band covers 4.5..5 on the
        /// pump pressure gauge.
        /// </summary>
        private NRangeIndicator CreateRangeIndicator2(double minValue)
        {
            NRangeIndicator indicator = new NRangeIndicator();
            indicator.Value = minValue;
            indicator.OriginMode = Nevron.Chart.OriginMode.ScaleMax;
            indicator.FillStyle = new NColorFillStyle(Color.DarkRed);
            indicator.StrokeStyle.Width = new NLength(0);

            indicator.BeginWidth = new NLength(-2);
            indicator.EndWidth = new NLength(-10);

            return indicator;
        }

        /// <summary>
        /// Builds the Oil Pressure gauge in nChartControl6, creates InputScrollBar and m_Timer1 in
        /// the shared container, and starts the timer at 50 ms. Unlike Currentinit and
        /// PumpPressureinit, it leaves nChartControl6's AutoRefresh at false, so the gauge redraws
        /// only when a setter calls Refresh.
        /// </summary>
        private void OilPressureinit()
        {
            components = components ?? new System.ComponentModel.Container();
            this.InputScrollBar = new NVScrollBar();
            this.m_Timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // InputScrollBar
            // 
            this.InputScrollBar.Location = new System.Drawing.Point(12, 17);
            this.InputScrollBar.Maximum = 200;
            this.InputScrollBar.Minimum = -200;
            this.InputScrollBar.MinimumSize = new System.Drawing.Size(16, 32);
            this.InputScrollBar.Name = "GasScrollBar";
            this.InputScrollBar.Size = new System.Drawing.Size(16, 208);
            this.InputScrollBar.TabIndex = 1;
            // 
            // NStateIndicatorsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InputScrollBar);
            this.Name = "NStateIndicatorsUC";
            this.Size = new System.Drawing.Size(180, 500);
            this.ResumeLayout(false);

            nChartControl6.Panels.Clear();
            this.CreateOilPressureGauge();
            nChartControl6.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            nChartControl6.BackgroundStyle.FrameStyle.Visible = false;

            NRangeIndicatorState stateRed = new NRangeIndicatorState();

            m_Timer1.Interval = 50;
            m_Timer1.Enabled = true;

        }

        /// <summary>
        /// Oil Pressure gauge with the same layout as the others: a 0..5 range with the red section
        /// and band at 4.5..5, and a needle in m_RotationIndicator1 starting at 14.
        /// </summary>
        private void CreateOilPressureGauge()
        {
            // create a radial gauge panel
            NRadialGaugePanel gauge = new NRadialGaugePanel();
            gauge.PaintEffect = new NGlassEffectStyle();
            gauge.BorderStyle = new NEdgeBorderStyle(BorderShape.Auto);
            gauge.BackgroundFillStyle = CreateAdvancedGradient1();
            gauge.ContentAlignment = ContentAlignment.BottomRight;
            gauge.Location = new NPointL(-10, -2, NRelativeUnit.ParentPercentage);
            gauge.Size = new NSizeL(120, 105, NRelativeUnit.ParentPercentage);

            // add a title label
            NLabel titleLabel = new NLabel("Oil Pressure");
            titleLabel.ContentAlignment = ContentAlignment.BottomCenter;

            NTextStyle style = titleLabel.TextStyle;
            style.FontStyle.Name = "Palatino Linotype";
            style.FontStyle.Style = FontStyle.Italic;
            style.FillStyle = new NColorFillStyle(Color.White);
            style.ShadowStyle.Type = ShadowType.LinearBlur;
            titleLabel.BoundsMode = BoundsMode.Fit;
            titleLabel.UseAutomaticSize = false;
            titleLabel.Size = new NSizeL(60, 30, NRelativeUnit.ParentPercentage);
            titleLabel.Location = new NPointL(50, 55, NRelativeUnit.ParentPercentage);
            titleLabel.Cache = true;
            gauge.ChildPanels.Add(titleLabel);

            nChartControl6.Panels.Add(gauge);

            // get the gauge's inner axis and modify its range and scale
            NGaugeAxis axis = (NGaugeAxis)gauge.Axes[0];

            // change the range of the axis
            axis.Range = new NRange1DD(0.0, 5);

            // get the scale configurator
            NStandardScaleConfigurator scale = (NStandardScaleConfigurator)axis.ScaleConfigurator;

            // configure the scale
            ConfigureScale1(scale, new NRange1DD(4.5, 5));

            // create an indicator to show the red zone
            gauge.Indicators.Add(CreateRangeIndicator1(4.5));

            // add a needle indicator to the gauge
            m_RotationIndicator1 = new NNeedleValueIndicator();
            m_RotationIndicator1.Value = 14;
            m_RotationIndicator1.Shape.FillStyle =
            new NGradientFillStyle(Nevron.GraphicsCore.GradientStyle.Horizontal,
                Nevron.GraphicsCore.GradientVariant.Variant1, Color.White, Color.Red);
            m_RotationIndicator1.Shape.StrokeStyle.Color = Color.Red;
            gauge.Indicators.Add(m_RotationIndicator1);

            // change the sweep angle of the gauge
            gauge.BeginAngle = -240;
            gauge.SweepAngle = 300;

            // add a state indicator 
            NGaugeModelAnchor anchor = new NGaugeModelAnchor();
            anchor.ModelPoint = new NPointL(new NLength(100, NRelativeUnit.ParentPercentage), new NLength(60));
            anchor.Gauge = gauge;
            NAnchorPanel anchorPanel = new NAnchorPanel();
            anchorPanel.Anchor = anchor;
            // Replaces m_RotationStateIndicator just before the next line reads it, as in the
            // other gauges.
            CreateRotationStateIndicator1();
            anchorPanel.ChildPanels.Add(m_RotationStateIndicator);
            gauge.ChildPanels.Add(anchorPanel);

        }

        private void CreateRotationStateIndicator1()
        {
            m_RotationStateIndicator = new NStateIndicatorPanel();
            m_RotationStateIndicator.UseAutomaticSize = true;
            m_RotationStateIndicator.DefaultState.ShapeSize = new NSizeL(10, 10);

            // add the ondicator states
            NRangeIndicatorState stateOrange = new NRangeIndicatorState();
            stateOrange.Shape.FillStyle = new NColorFillStyle(Color.Orange);
            stateOrange.ShapeSize = new NSizeL(10, 10);
            stateOrange.Range = new NRange1DD(5000, 6000);
            m_RotationStateIndicator.States.Add(stateOrange);

            NRangeIndicatorState stateRed = new NRangeIndicatorState();
            stateRed.Shape.FillStyle = new NColorFillStyle(Color.Red);
            stateRed.Range = new NRange1DD(6000, 8000);
            stateRed.ShapeSize = new NSizeL(10, 10);
            m_RotationStateIndicator.States.Add(stateRed);
        }

        private NFillStyle CreateAdvancedGradient1()
        {
            NAdvancedGradientFillStyle fillStyle = new NAdvancedGradientFillStyle();
            fillStyle.BackgroundColor = Color.YellowGreen;

            NAdvancedGradientPoint point1 = new NAdvancedGradientPoint();
            point1.X = 50;
            point1.Y = 50;
            point1.Color = Color.FromArgb(51, 51, 51);
            point1.Intensity = 70;
            fillStyle.Points.Add(point1);

            NAdvancedGradientPoint point2 = new NAdvancedGradientPoint();
            point2.X = 50;
            point2.Y = 50;
            point2.Color = Color.FromArgb(41, 41, 41);
            point2.Intensity = 50;
            fillStyle.Points.Add(point2);

            return fillStyle;
        }

        /// <summary>
        /// Same scale styling as ConfigureScale3; the oil pressure gauge passes 4.5..5 as redRange.
        /// </summary>
        private void ConfigureScale1(NStandardScaleConfigurator scale, NRange1DD redRange)
        {
            // configure the scale
            scale.SetPredefinedScaleStyle(Nevron.Chart.PredefinedScaleStyle.PresentationNoStroke);
            scale.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 11, FontStyle.Bold);
            scale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.White);
            scale.LabelStyle.Angle = new NScaleLabelAngle(Nevron.Chart.ScaleLabelAngleMode.Scale, 0);

            scale.MinorTickCount = 1;

            scale.RulerStyle.BorderStyle.Width = new NLength(0);
            scale.RulerStyle.FillStyle =
                new NColorFillStyle(Color.FromArgb(125, Color.SlateGray));

            //// create and configure a scale section
            NScaleSectionStyle section = new NScaleSectionStyle();
            section.Range = redRange;

            section.MajorTickFillStyle = new NColorFillStyle(Color.Red);
            section.MinorTickFillStyle = new NColorFillStyle(Color.Red);

            NTextStyle textStyle = new NTextStyle();
            textStyle.FillStyle =
                new NGradientFillStyle(Color.Red, Color.DarkRed);
            textStyle.FontStyle = new NFontStyle("Arial", 11, FontStyle.Bold);

            section.LabelTextStyle = textStyle;

            // add the section to the scale
            scale.Sections.Add(section);
        }

        /// <summary>
        /// The band spans from minValue to the scale's end (4.5..5).
        /// </summary>
        private NRangeIndicator CreateRangeIndicator1(double minValue)
        {
            NRangeIndicator indicator = new NRangeIndicator();
            indicator.Value = minValue;
            indicator.OriginMode = Nevron.Chart.OriginMode.ScaleMax;
            indicator.FillStyle = new NColorFillStyle(Color.DarkRed);
            indicator.StrokeStyle.Width = new NLength(0);

            indicator.BeginWidth = new NLength(-2);
            indicator.EndWidth = new NLength(-10);

            return indicator;
        }

        /// <summary>
        /// Builds the RPM gauge in nChartControl5 and creates GasScrollBar and m_Timer. It is the
        /// one init method that creates components outright, which is why the constructor calls it
        /// before the other gauge init methods.
        /// </summary>
        private void RPMInit()
        {
            // Assigning a new Container replaces whatever was there; in the constructor nothing
            // has been assigned yet, so no timer is lost.
            components = new System.ComponentModel.Container();
            this.GasScrollBar = new NVScrollBar();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // GasScrollBar
            // 
            this.GasScrollBar.Location = new System.Drawing.Point(12, 17);
            this.GasScrollBar.Maximum = 200;
            this.GasScrollBar.Minimum = -200;
            this.GasScrollBar.MinimumSize = new System.Drawing.Size(16, 32);
            this.GasScrollBar.Name = "GasScrollBar";
            this.GasScrollBar.Size = new System.Drawing.Size(16, 208);
            this.GasScrollBar.TabIndex = 1;
            // 
            // NStateIndicatorsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GasScrollBar);
            this.Name = "NStateIndicatorsUC";
            this.Size = new System.Drawing.Size(180, 500);
            this.ResumeLayout(false);


            nChartControl5.Panels.Clear();
            nChartControl5.Panels.Clear();
            nChartControl5.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            nChartControl5.BackgroundStyle.FrameStyle.Visible = false;
            // Here the background is styled before the gauge is built, the reverse of the other
            // init methods; the panels and styles end up the same either way.
            this.CreateRPMGauge();
            nChartControl5.AutoRefresh = true;

            NRangeIndicatorState stateRed = new NRangeIndicatorState();
        }

        /// <summary>
        /// RPM gauge on a 0..16000 scale with the red section and band at 13000..16000, otherwise
        /// laid out like the other three gauges.
        /// </summary>
        private void CreateRPMGauge()
        {
            // create a radial gauge panel
            NRadialGaugePanel gauge = new NRadialGaugePanel();
            gauge.PaintEffect = new NGlassEffectStyle();
            gauge.BorderStyle = new NEdgeBorderStyle(BorderShape.Auto);
            gauge.BackgroundFillStyle = CreateAdvancedGradient();
            gauge.ContentAlignment = ContentAlignment.BottomRight;
            gauge.Location = new NPointL(-10, -2, NRelativeUnit.ParentPercentage);
            gauge.Size = new NSizeL(120, 105, NRelativeUnit.ParentPercentage);

            // add a title label
            NLabel titleLabel = new NLabel("RPM");
            titleLabel.ContentAlignment = ContentAlignment.BottomCenter;

            NTextStyle style = titleLabel.TextStyle;
            style.FontStyle.Name = "Palatino Linotype";
            style.FontStyle.Style = FontStyle.Italic;
            style.FillStyle = new NColorFillStyle(Color.White);
            style.ShadowStyle.Type = ShadowType.LinearBlur;
            titleLabel.BoundsMode = BoundsMode.Fit;
            titleLabel.UseAutomaticSize = false;
            titleLabel.Size = new NSizeL(60, 30, NRelativeUnit.ParentPercentage);
            titleLabel.Location = new NPointL(50, 55, NRelativeUnit.ParentPercentage);
            titleLabel.Cache = true;
            gauge.ChildPanels.Add(titleLabel);

            nChartControl5.Panels.Add(gauge);

            // get the gauge's inner axis and modify its range and scale
            NGaugeAxis axis = (NGaugeAxis)gauge.Axes[0];

            // change the range of the axis
            axis.Range = new NRange1DD(0.0, 16000);

            // get the scale configurator
            NStandardScaleConfigurator scale = (NStandardScaleConfigurator)axis.ScaleConfigurator;

            // configure the scale
            ConfigureScale(scale, new NRange1DD(13000, 16000));

            // create an indicator to show the red zone
            gauge.Indicators.Add(CreateRangeIndicator(13000));

            // add a needle indicator to the gauge
            m_RotationIndicator = new NNeedleValueIndicator();
            // The needle starts at 79 and only SetValue2 moves it. Its 0..16000 range matches the
            // _rpmAxis view on the trend chart, so needle and black line use the same scale.
            m_RotationIndicator.Value = 79;
            m_RotationIndicator.Shape.FillStyle =
            new NGradientFillStyle(Nevron.GraphicsCore.GradientStyle.Horizontal,
                Nevron.GraphicsCore.GradientVariant.Variant1, Color.White, Color.Red);
            m_RotationIndicator.Shape.StrokeStyle.Color = Color.Red;
            gauge.Indicators.Add(m_RotationIndicator);

            // change the sweep angle of the gauge
            gauge.BeginAngle = -240;
            gauge.SweepAngle = 300;

            // add a state indicator 
            NGaugeModelAnchor anchor = new NGaugeModelAnchor();
            anchor.ModelPoint = new NPointL(new NLength(100, NRelativeUnit.ParentPercentage), new NLength(60));
            anchor.Gauge = gauge;
            NAnchorPanel anchorPanel = new NAnchorPanel();
            anchorPanel.Anchor = anchor;
            CreateRotationStateIndicator();
            // CreateRotationStateIndicator, called just above, has replaced
            // m_RotationStateIndicator, so this adds the RPM gauge's own panel.
            anchorPanel.ChildPanels.Add(m_RotationStateIndicator);
            gauge.ChildPanels.Add(anchorPanel);

        }

        private void CreateRotationStateIndicator()
        {
            m_RotationStateIndicator = new NStateIndicatorPanel();
            m_RotationStateIndicator.UseAutomaticSize = true;
            m_RotationStateIndicator.DefaultState.ShapeSize = new NSizeL(10, 10);

            // add the ondicator states
            NRangeIndicatorState stateOrange = new NRangeIndicatorState();
            stateOrange.Shape.FillStyle = new NColorFillStyle(Color.Orange);
            stateOrange.ShapeSize = new NSizeL(10, 10);
            stateOrange.Range = new NRange1DD(5000, 6000);
            m_RotationStateIndicator.States.Add(stateOrange);

            NRangeIndicatorState stateRed = new NRangeIndicatorState();
            stateRed.Shape.FillStyle = new NColorFillStyle(Color.Red);
            stateRed.Range = new NRange1DD(6000, 8000);
            stateRed.ShapeSize = new NSizeL(10, 10);
            m_RotationStateIndicator.States.Add(stateRed);
        }

        private NFillStyle CreateAdvancedGradient()
        {
            NAdvancedGradientFillStyle fillStyle = new NAdvancedGradientFillStyle();
            fillStyle.BackgroundColor = Color.YellowGreen;

            NAdvancedGradientPoint point1 = new NAdvancedGradientPoint();
            point1.X = 50;
            point1.Y = 50;
            point1.Color = Color.FromArgb(51, 51, 51);
            point1.Intensity = 70;
            fillStyle.Points.Add(point1);

            NAdvancedGradientPoint point2 = new NAdvancedGradientPoint();
            point2.X = 50;
            point2.Y = 50;
            point2.Color = Color.FromArgb(41, 41, 41);
            point2.Intensity = 50;
            fillStyle.Points.Add(point2);

            return fillStyle;
        }

        private void ConfigureScale(NStandardScaleConfigurator scale, NRange1DD redRange)
        {
            // configure the scale
            scale.SetPredefinedScaleStyle(Nevron.Chart.PredefinedScaleStyle.PresentationNoStroke);
            scale.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 11, FontStyle.Bold);
            scale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.White);
            scale.LabelStyle.Angle = new NScaleLabelAngle(Nevron.Chart.ScaleLabelAngleMode.Scale, 0);

            scale.MinorTickCount = 1;

            scale.RulerStyle.BorderStyle.Width = new NLength(0);
            scale.RulerStyle.FillStyle =
                new NColorFillStyle(Color.FromArgb(125, Color.SlateGray));

            //// create and configure a scale section
            NScaleSectionStyle section = new NScaleSectionStyle();
            section.Range = redRange;

            section.MajorTickFillStyle = new NColorFillStyle(Color.Red);
            section.MinorTickFillStyle = new NColorFillStyle(Color.Red);

            NTextStyle textStyle = new NTextStyle();
            textStyle.FillStyle =
                new NGradientFillStyle(Color.Red, Color.DarkRed);
            textStyle.FontStyle = new NFontStyle("Arial", 11, FontStyle.Bold);

            section.LabelTextStyle = textStyle;

            // add the section to the scale
            scale.Sections.Add(section);
        }

        private NRangeIndicator CreateRangeIndicator(double minValue)
        {
            NRangeIndicator indicator = new NRangeIndicator();
            indicator.Value = minValue;
            indicator.OriginMode = Nevron.Chart.OriginMode.ScaleMax;
            indicator.FillStyle = new NColorFillStyle(Color.DarkRed);
            indicator.StrokeStyle.Width = new NLength(0);

            indicator.BeginWidth = new NLength(-2);
            indicator.EndWidth = new NLength(-10);

            return indicator;
        }

        /// <summary>
        /// Pushes one full sample to every display. It sets each needle and refreshes its control,
        /// appends one value to each of the four trend series, and updates the readouts and clock.
        /// Last, it counts the oil-pressure reading in listOilPressure so refreshinit can drop the
        /// oldest points. rpm drives the needle and trend line, while rpmnumber is shown in the
        /// digital readout.
        /// </summary>
        public void SetValue2(double oilpressure, double voltage, double voltageout, double current, double pressure, double rpm, int time, double rpmnumber)
        {
            m_RotationIndicator3.Value = current;
            nChartControl8.Refresh();

            m_RotationIndicator2.Value = pressure;
            nChartControl7.Refresh();

            m_RotationIndicator1.Value = oilpressure;
            nChartControl6.Refresh();

            // Appending to all four series on every call keeps them the same length, so one index
            // refers to one sample in each; refreshinit relies on this when it removes index 0
            // from all four.
            _oilpressureSeries.Values.Add(oilpressure);
            _pressureseries.Values.Add(pressure);
            _currentseries.Values.Add(current);
            _rpmseries.Values.Add(rpm);
            // This Refresh runs before the trim in refreshinit. On the call that first exceeds
            // 500, the chart is drawn with 501 points, and the removed point disappears on the
            // next refresh.
            nChartControl10.Refresh();

            m_RotationIndicator.Value = rpm;
            nChartControl5.Refresh();

            _angkaDigitalRPM.Value = rpmnumber;
            nChartControl9.Refresh();

            // The readout under each pressure gauge shows that gauge's value.
            _angkaDigitalOilPressure.Value = oilpressure;
            nChartControl1.Refresh();

            _angkaDigitalCurrent.Value = current;
            nChartControl4.Refresh();

            _angkaDigitalPressure.Value = pressure;
            nChartControl2.Refresh();

            // TimeSpan(0, 0, time) treats time as whole seconds and carries the excess into
            // minutes and hours: time = 3725 shows 1:02:05.
            _digitalClock.TimeSpan = new TimeSpan(0, 0, time);

            listOilPressure.Add(oilpressure);
            // refreshinit runs after the append above, so the count it tests already includes this
            // sample.
            refreshinit(current, pressure, voltage, rpm);
        }

        /// <summary>
        /// Updates everything except the RPM displays. It moves the current, pump pressure and oil
        /// pressure needles, appends to three trend series but not _rpmseries, and sets three
        /// readouts and the clock. It neither adds to listOilPressure nor calls refreshinit, so it
        /// trims nothing.
        /// </summary>
        public void SetValue(double oilpressure, double pressure, double current, int time)
        {
            m_RotationIndicator3.Value = current;
            nChartControl8.Refresh();

            m_RotationIndicator2.Value = pressure;
            nChartControl7.Refresh();

            m_RotationIndicator1.Value = oilpressure;
            nChartControl6.Refresh();

            // Here pressure goes to the violet series and oilpressure to the orange one. This is
            // the reverse of SetValue2.
            _oilpressureSeries.Values.Add(pressure);
            _pressureseries.Values.Add(oilpressure);
            _currentseries.Values.Add(current);
            nChartControl10.Refresh();

            // The readouts receive the arguments under their own names, unlike the two series
            // lines above.
            _angkaDigitalOilPressure.Value = oilpressure;
            nChartControl1.Refresh();

            _angkaDigitalCurrent.Value = current;
            nChartControl4.Refresh();

            _angkaDigitalPressure.Value = pressure;
            nChartControl2.Refresh();

            // Same seconds-to-TimeSpan conversion as in SetValue2.
            _digitalClock.TimeSpan = new TimeSpan(0, 0, time);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if RPMInit never ran. When set, it holds the four gauge
            // timers, so disposing it releases them before the base control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. tableLayoutPanel3 has a 55 percent top row holding the trend chart
        /// nChartControl10 across both columns, and a 45 percent bottom row holding
        /// tableLayoutPanel4 and, inside it, tableLayoutPanel5. That inner grid has six columns
        /// (four at 18 percent, two at 14) and rows of 80 and 20 percent. The top row holds the
        /// RPM, oil pressure, pump pressure and current gauges (nChartControl5 to 8) and two
        /// picture boxes. The bottom row holds the matching readouts (nChartControl9, 1, 4, 2) and
        /// the clock nChartControl3 across the last two columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureControl));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.nChartControl5 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl6 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl2 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl3 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl7 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl4 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl8 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl1 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl9 = new Nevron.Chart.WinForm.NChartControl();
            this.nChartControl10 = new Nevron.Chart.WinForm.NChartControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.nChartControl10, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1003, 527);
            this.tableLayoutPanel3.TabIndex = 17;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.75F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.75F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 292);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(997, 232);
            this.tableLayoutPanel4.TabIndex = 18;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanel5, 3);
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel5.Controls.Add(this.nChartControl5, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl6, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl2, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl3, 4, 1);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl7, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl4, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl8, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl1, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.nChartControl9, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox1, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.pictureBox2, 5, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(991, 226);
            this.tableLayoutPanel5.TabIndex = 19;
            // 
            // nChartControl5
            // 
            this.nChartControl5.AutoRefresh = false;
            this.nChartControl5.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl5.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl5.Location = new System.Drawing.Point(3, 3);
            this.nChartControl5.Name = "nChartControl5";
            this.nChartControl5.Size = new System.Drawing.Size(172, 174);
            this.nChartControl5.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl5.State")));
            this.nChartControl5.TabIndex = 0;
            this.nChartControl5.Text = "nChartControl5";
            // 
            // nChartControl6
            // 
            this.nChartControl6.AutoRefresh = false;
            this.nChartControl6.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl6.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl6.Location = new System.Drawing.Point(181, 3);
            this.nChartControl6.Name = "nChartControl6";
            this.nChartControl6.Size = new System.Drawing.Size(172, 174);
            this.nChartControl6.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl6.State")));
            this.nChartControl6.TabIndex = 1;
            this.nChartControl6.Text = "nChartControl6";
            // 
            // nChartControl2
            // 
            this.nChartControl2.AutoRefresh = false;
            this.nChartControl2.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl2.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl2.Location = new System.Drawing.Point(537, 183);
            this.nChartControl2.Name = "nChartControl2";
            this.nChartControl2.Size = new System.Drawing.Size(172, 40);
            this.nChartControl2.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl2.State")));
            this.nChartControl2.TabIndex = 16;
            this.nChartControl2.Text = "nChartControl2";
            // 
            // nChartControl3
            // 
            this.nChartControl3.AutoRefresh = false;
            this.nChartControl3.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel5.SetColumnSpan(this.nChartControl3, 2);
            this.nChartControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl3.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl3.Location = new System.Drawing.Point(715, 183);
            this.nChartControl3.Name = "nChartControl3";
            this.nChartControl3.Size = new System.Drawing.Size(273, 40);
            this.nChartControl3.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl3.State")));
            this.nChartControl3.TabIndex = 17;
            this.nChartControl3.Text = "nChartControl3";
            // 
            // nChartControl7
            // 
            this.nChartControl7.AutoRefresh = false;
            this.nChartControl7.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl7.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl7.Location = new System.Drawing.Point(359, 3);
            this.nChartControl7.Name = "nChartControl7";
            this.nChartControl7.Size = new System.Drawing.Size(172, 174);
            this.nChartControl7.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl7.State")));
            this.nChartControl7.TabIndex = 2;
            this.nChartControl7.Text = "nChartControl7";
            // 
            // nChartControl4
            // 
            this.nChartControl4.AutoRefresh = false;
            this.nChartControl4.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl4.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl4.Location = new System.Drawing.Point(359, 183);
            this.nChartControl4.Name = "nChartControl4";
            this.nChartControl4.Size = new System.Drawing.Size(172, 40);
            this.nChartControl4.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl4.State")));
            this.nChartControl4.TabIndex = 18;
            this.nChartControl4.Text = "nChartControl4";
            // 
            // nChartControl8
            // 
            this.nChartControl8.AutoRefresh = false;
            this.nChartControl8.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl8.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl8.Location = new System.Drawing.Point(537, 3);
            this.nChartControl8.Name = "nChartControl8";
            this.nChartControl8.Size = new System.Drawing.Size(172, 174);
            this.nChartControl8.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl8.State")));
            this.nChartControl8.TabIndex = 3;
            this.nChartControl8.Text = "nChartControl8";
            // 
            // nChartControl1
            // 
            this.nChartControl1.AutoRefresh = false;
            this.nChartControl1.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl1.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl1.Location = new System.Drawing.Point(181, 183);
            this.nChartControl1.Name = "nChartControl1";
            this.nChartControl1.Size = new System.Drawing.Size(172, 40);
            this.nChartControl1.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl1.State")));
            this.nChartControl1.TabIndex = 14;
            this.nChartControl1.Text = "nChartControl1";
            // 
            // nChartControl9
            // 
            this.nChartControl9.AutoRefresh = false;
            this.nChartControl9.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl9.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl9.Location = new System.Drawing.Point(3, 183);
            this.nChartControl9.Name = "nChartControl9";
            this.nChartControl9.Size = new System.Drawing.Size(172, 40);
            this.nChartControl9.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl9.State")));
            this.nChartControl9.TabIndex = 19;
            this.nChartControl9.Text = "nChartControl9";
            // 
            // nChartControl10
            // 
            this.nChartControl10.AutoRefresh = false;
            this.nChartControl10.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.SetColumnSpan(this.nChartControl10, 2);
            this.nChartControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl10.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl10.Location = new System.Drawing.Point(3, 3);
            this.nChartControl10.Name = "nChartControl10";
            this.nChartControl10.Size = new System.Drawing.Size(997, 283);
            this.nChartControl10.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl10.State")));
            this.nChartControl10.TabIndex = 20;
            this.nChartControl10.Text = "nChartControl10";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::power_booster_ui_v1._0.Properties.Resources.LOGO_BELMEMEX_200_PX;
            this.pictureBox1.Location = new System.Drawing.Point(715, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(132, 174);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = global::power_booster_ui_v1._0.Properties.Resources.Logo_Battery_Stabilizer__2_01;
            this.pictureBox2.Location = new System.Drawing.Point(853, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(135, 174);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 21;
            this.pictureBox2.TabStop = false;
            // 
            // PressureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "PressureControl";
            this.Size = new System.Drawing.Size(1003, 527);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
