/*
 * A WinForms user control that charts recorded pressure, current and RPM samples against time,
 * with a cursor readout. The constructor builds one Nevron chart control holding three stacked
 * Cartesian panels: pressure, current and RPM. It links their X axes and X cursors to each other,
 * then installs zoom, pan and cursor tools. SetValue appends samples to the four line series at
 * 500 ms spacing. Moving an X cursor fills marker and label point series with the nearest sample's
 * values, plus a time callout. Two nested tools fade arrow annotations under the mouse and convert
 * drag positions into axis values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Nevron;
using Nevron.Dom;
using Nevron.Chart;
using Nevron.GraphicsCore;
using Nevron.Chart.Windows;
using Nevron.Chart.WinForm;

namespace power_booster_ui_v1._0.ReportPressureUser
{
    /// <summary>
    /// The layout sets the second and third table rows to 0 percent, so nChartControl1 fills the
    /// control and holds all three panels that the other methods use.
    /// </summary>
    public class ReportBoosterPressureUser : System.Windows.Forms.UserControl
    {
        #region Private Members

        /// <summary>
        /// Flipped by each ZoomModeToggle call; true means the one-minute paging view on the
        /// pressure panel's X axis is enabled.
        /// </summary>
        private bool isZoom = false;
        /// <summary>
        /// _chart, _chart1 and _chart2 are added to nChartControl1 in that order, so they are
        /// Charts[0], Charts[1] and Charts[2] for AddCursor and Scale_RulerRangeChanged.
        /// </summary>
        private NCartesianChart _chart1;
        private NCartesianChart _chart2;
        /// <summary>
        /// The pressure panel, holding the fuel and oil pressure lines and their markers; its
        /// PrimaryX paging view bounds where the cursor handler draws markers.
        /// </summary>
        private NCartesianChart _chart;
        private NLabel _chartTitle;
        private NAxis axis3;
        private NLegend m_Legend;

        /// <summary>
        /// The four data series that SetValue appends to. The cursor handler reads them by one
        /// shared index, so their value lists must stay the same length and order.
        /// </summary>
        private NLineSeries _currentSeries;
        private NLineSeries _fuelPressureSeries;
        private NLineSeries _oilPressureSeries;
        private NLineSeries _RpmSeries;

        /// <summary>
        /// One X cursor per panel, each slaved to the other two and all wired to
        /// MxCursorOnValueChanged.
        /// </summary>
        private NAxisCursor _mXCursor;
        private NAxisCursor _mXCursor1;
        private NAxisCursor _mXCursor2;
        private NAxisCursor _mYCursor;

        /// <summary>
        /// Visible dots drawn at the cursor position on each line; _pressureMarker carries two
        /// points, fuel then oil.
        /// </summary>
        private NPointSeries _pressureMarker;
        private NPointSeries _currentMarker;
        private NPointSeries _rpmMarker;
        /// <summary>
        /// Size-0 point series whose data labels alone show the sampled values beside the cursor.
        /// </summary>
        private NPointSeries _fuelPressureMarkerLabel;
        private NPointSeries _oilPressureMarkerLabel;
        private NPointSeries _currentMarkerLabel;
        private NPointSeries _rpmMarkerLabel;

        /// <summary>
        /// Callouts placed over the panels; the cursor handler anchors only _mPointTimeLabel2 and
        /// sets its text.
        /// </summary>
        private NRectangularCallout _mPointTimeLabel;
        private NRectangularCallout _mPointTimeLabel1;
        private NRectangularCallout _mPointTimeLabel2;

        double currentMax;
        double currentMin;
        double VoltageMax;
        double VoltageMin;
        double VoltageOutMin;
        double VoltageOutMax;
        
        /// <summary>
        /// Raw per-channel arrays that InterpolateOneOrTwoBrokenData repairs in place. It walks the
        /// first four with one index, so they must be at least as long as _voltValArray.
        /// </summary>
        double[] _voltValArray;
        double[] _currentValArray;
        double[] _voltageoutValArray;
        double[] _rpmValArray;
        double[] _fuelpressureValArray;
        double[] _oilpressureValArray;

        double[] _voltValArraySmooth;
        double[] _currentValArraySmooth;
        double[] _voltageoutValArraySmooth;
        double[] _rpmValArraySmooth;
        double[] _fuelpressureValArraySmooth;
        double[] _oilpressureValArraySmooth;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private NChartControl nChartControl1;
        private NChartControl nChartControl2;
        private NChartControl nChartControl3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construction


        /// <summary>
        /// The default constructor.
        /// </summary>
        public ReportBoosterPressureUser()
        {
            InitializeComponent();
            // NevronInit must run before AddCursor, because AddCursor reads Charts[0..2] and the
            // panel fields that NevronInit creates. InitializeComponent must run first because
            // both use nChartControl1.
            NevronInit();
            AddCursor();
            // Tools go in last and per control; the method clears existing tools first, so running
            // it again does not stack duplicates.
            NevronControllerRefresh();
        }

        public void ZoomModeToggle()
        {
            // Only the pressure panel's X axis gets the paging view; the cursor handler later
            // reads this same paging view to decide whether a marker is drawn.
            NAxis axis = _chart.Axis(StandardAxis.PrimaryX);


            // A new paging view is built on every call, so turning zoom back on always restarts at
            // ContentRange.Begin. With 500 ms records, one minute covers 120 samples.
            isZoom = !isZoom;

            // The paging view starts at the first record's time and spans one minute of data.
            NDateTimeAxisPagingView pagingView = new NDateTimeAxisPagingView(DateTime.FromOADate(axis.ContentRange.Begin),
                    new NDateTimeSpan(1, NDateTimeUnit.Minute));
            axis.PagingView = pagingView;
            axis.ScrollBar.Visible = true;
            // Switching zoom off keeps the paging view object but disables it, so the axis shows
            // its full content range again.
            axis.PagingView.Enabled = isZoom;

            // AutoRefresh is off on this control, so nothing redraws without this call.
            this.nChartControl1.Refresh();
        }

        /// <summary>
        /// The parameters share names with the fields and hide them, so the fields of the same
        /// names are not touched. Existing points stay; this only appends.
        /// </summary>
        public void SetValue(double[] _oilpressureValArray, double[] _fuelpressureValArray,
           double[] _currentValArray, double[] _rpmValArray)
        {
            System.DateTime dateTime = System.DateTime.Now;
            // Only the date of Now is kept, so the first record sits at today's 0:00 and the H:mm
            // labels read elapsed time. For example, record 3 lands at 00:00:01.5.
            DateTime start = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
            DateTime end = start;

            // The loop runs to the length of _currentValArray. The other three arrays must be at
            // least that long, or the indexing throws IndexOutOfRangeException partway through and
            // leaves the series with unequal lengths.
            for (int i = 0; i < _currentValArray.Length; i++)
            {

                // Both pressures are drawn in the top "Pressure" panel.
                _fuelPressureSeries.Values.Add(_fuelpressureValArray[i]);

                _currentSeries.Values.Add(_currentValArray[i]);

                _oilPressureSeries.Values.Add(_oilpressureValArray[i]);

                _RpmSeries.Values.Add(_rpmValArray[i]);

                // The series take their X positions from XValues: one record every 500 ms from
                // midnight, the spacing CrankDetection gives its records too.
                double position = end.ToOADate();
                _fuelPressureSeries.XValues.Add(position);
                _currentSeries.XValues.Add(position);
                _oilPressureSeries.XValues.Add(position);
                _RpmSeries.XValues.Add(position);
                // Each pass advances the shared timestamp by 500 ms, so record i sits at midnight
                // plus i × 0.5 s on all four series.
                end = end.AddMilliseconds(500);
            }

            // All three controls are refreshed because AutoRefresh is false on each; in practice
            // the data panels live in nChartControl1.
            this.nChartControl1.Refresh();

            this.nChartControl2.Refresh();

            this.nChartControl3.Refresh();
        }

        private void NevronInit()
        {
            // Clearing drops whatever the designer restored through State, so the panels added
            // below are the only charts. That keeps Charts[0], [1] and [2] pointing at _chart,
            // _chart1 and _chart2.
            nChartControl1.Clear();
            nChartControl1.Legends.Clear();
            nChartControl1.Panels.Clear();
            // Redraws happen only through explicit Refresh calls from here on.
            nChartControl1.AutoRefresh = false;

            _chartTitle = this.nChartControl1.Labels.AddHeader("Contoso Motorsport");
            _chartTitle.TextStyle.FontStyle = new NFontStyle("Times New Roman", 18, FontStyle.Italic);
            _chartTitle.ContentAlignment = ContentAlignment.BottomCenter;
            _chartTitle.TextStyle.FillStyle = new NColorFillStyle(Color.Red);
            _chartTitle.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage),
                    new NLength(2, NRelativeUnit.ParentPercentage));

            _chart = new NCartesianChart();
            // Each panel gets its own range selection before it is added, so each can show a
            // selected X range independently.
            _chart.RangeSelections.Add(new NRangeSelection());
            this.nChartControl1.Panels.Add(_chart);

            _chart1 = new NCartesianChart();
            _chart1.RangeSelections.Add(new NRangeSelection());
            this.nChartControl1.Panels.Add(_chart1);

            _chart2 = new NCartesianChart();
            _chart2.RangeSelections.Add(new NRangeSelection());
            this.nChartControl1.Panels.Add(_chart2);

            // Margins are left, top, right and bottom in parent percent. The pressure panel covers
            // 10 to 40 percent of the height, current 43 to 72, and RPM 75 to 100, which leaves
            // gaps for the axis labels.
            _chart.Margins = new NMarginsL(new NLength(1, NRelativeUnit.ParentPercentage),
                    new NLength(10, NRelativeUnit.ParentPercentage),
                    new NLength(1, NRelativeUnit.ParentPercentage),
                    new NLength(60, NRelativeUnit.ParentPercentage));
            _chart.BoundsMode = BoundsMode.Stretch;
            _chart.DockMode = PanelDockMode.Fill;

            _chart1.Margins = new NMarginsL(new NLength(1, NRelativeUnit.ParentPercentage),
                    new NLength(43, NRelativeUnit.ParentPercentage),
                    new NLength(1, NRelativeUnit.ParentPercentage),
                    new NLength(28, NRelativeUnit.ParentPercentage));
            _chart1.BoundsMode = BoundsMode.Stretch;
            _chart1.DockMode = PanelDockMode.Fill;

            // The RPM panel has no left margin and no bottom margin, so it runs to the bottom edge
            // where its time axis labels sit.
            _chart2.Margins = new NMarginsL(new NLength(0, NRelativeUnit.ParentPercentage),
                    new NLength(75, NRelativeUnit.ParentPercentage),
                    new NLength(1, NRelativeUnit.ParentPercentage),
                    new NLength(0, NRelativeUnit.ParentPercentage));
            _chart2.BoundsMode = BoundsMode.Stretch;
            _chart2.DockMode = PanelDockMode.Fill;

            // create a style sheet with the FreshMultiColor predefined style sheet
            NStyleSheet styleSheet = NStyleSheet.CreatePredefinedStyleSheet(
                    PredefinedStyleSheet.FreshMultiColor);

            // apply the created style sheet to the chart
            styleSheet.Apply(nChartControl1.Document);

            // Each InitAxis* also adds a plain CreateLineSeries series to its panel. The data
            // series from NevronSeriesInit* are added after it, and SetValue fills only those.
            InitAxis(_chart);
            InitAxis1(_chart1);
            InitAxis2(_chart2);

            NevronSeriesInit();
            NevronSeriesInit1();
            NevronSeriesInit2();

            nChartControl1.Refresh();

        }

        /// <summary>
        /// A manual legend whose four entries are the fixed cells built here, not items generated
        /// from the chart's series.
        /// </summary>
        private void LegendInit()
        {
            m_Legend = new NLegend();
            nChartControl1.Panels.Add(m_Legend);
            // Linking _chart to this legend makes its series eligible for display there, but
            // Manual mode shows only the cells in Data.Items.
            _chart.DisplayOnLegend = m_Legend;

            m_Legend.Mode = LegendMode.Manual;
            m_Legend.SetPredefinedLegendStyle(PredefinedLegendStyle.BottomLeft);
            m_Legend.UseAutomaticSize = false;
            // The position is in root percent, measured against the whole control rather than the
            // panel, and the size is fixed because UseAutomaticSize is off.
            m_Legend.Location = new NPointL(new NLength(2, NRelativeUnit.RootPercentage),
                    new NLength(107, NRelativeUnit.RootPercentage));
            m_Legend.Size = new NSizeL(272, 100);
            // ColsFixed keeps the column count fixed and lets the rows grow as the four items are
            // added.
            m_Legend.Data.ExpandMode = LegendExpandMode.ColsFixed;

            NLegendItemCellData legendItemVoltageBooster = new NLegendItemCellData();
            legendItemVoltageBooster.MarkFillStyle = new NColorFillStyle(Color.Green);
            legendItemVoltageBooster.ContentAlignment = ContentAlignment.TopRight;
            legendItemVoltageBooster.Text = "Voltage Booster ";

            NLegendItemCellData legendItemVoltageBattery = new NLegendItemCellData();
            legendItemVoltageBattery.MarkFillStyle = new NColorFillStyle(Color.Blue);
            legendItemVoltageBattery.ContentAlignment = ContentAlignment.TopRight;
            legendItemVoltageBattery.Text = "Voltage Battery ";

            NLegendItemCellData legendItemCurrentLoad = new NLegendItemCellData();
            legendItemCurrentLoad.MarkFillStyle = new NColorFillStyle(Color.Red);
            legendItemCurrentLoad.ContentAlignment = ContentAlignment.TopRight;
            legendItemCurrentLoad.Text = "Current Load ";

            NLegendItemCellData legendItemRpm = new NLegendItemCellData();
            legendItemRpm.MarkFillStyle = new NColorFillStyle(Color.Black);
            legendItemRpm.ContentAlignment = ContentAlignment.TopRight;
            legendItemRpm.Text = "RPM";

            m_Legend.Data.Items.Add(legendItemVoltageBooster);  
            m_Legend.Data.Items.Add(legendItemVoltageBattery);
            m_Legend.Data.Items.Add(legendItemCurrentLoad);
            m_Legend.Data.Items.Add(legendItemRpm);
            nChartControl1.Refresh();
        }

        /// <summary>
        /// Mirrors a zoom on the first chart's PrimaryY onto every other vertical axis of that
        /// chart, keeping the same relative window.
        /// </summary>
        private void Scale_RulerRangeChanged(object sender, EventArgs e)
        {
            NChart chart = this.nChartControl1.Charts[0];

            NRange1DD original = chart.Axis(StandardAxis.PrimaryY).ContentRange;
            NRange1DD range = chart.Axis(StandardAxis.PrimaryY).Scale.RulerRange;
            // The ruler ends are turned into 0..1 fractions of the content range. For example,
            // content 0..10 with ruler 2..5 gives begin 0.2 and end 0.5.
            double begin = original.GetValueFactor(range.Begin);
            double end = original.GetValueFactor(range.End);

            // Exactly 0 and 1 mean the primary Y shows its whole range, so paging is switched off
            // on the other vertical axes and they show their full range too.
            if (begin == 0.0 && end == 1.0)
            {
                foreach (NAxis axis in chart.Axes)
                {
                    if ((axis.AxisId != (int)StandardAxis.PrimaryY) &&
                            (axis.AxisOrientation == AxisOrientation.Vertical))
                    {
                        axis.PagingView.Enabled = false;
                    }
                }
            }
            else
            {
                foreach (NAxis axis in chart.Axes)
                {
                    if ((axis.AxisId != (int)StandardAxis.PrimaryY) && (axis.AxisOrientation == AxisOrientation.Vertical))
                    {
                        axis.PagingView.Enabled = true;

                        NRange1DD range1 = axis.ContentRange;
                        double width = range1.End - range1.Begin;
                        // The same fractions are applied to each other axis's own range. Content
                        // 100..300 has width 200, so the fractions 0.2..0.5 become a zoom window
                        // of 140..200.
                        double begin1 = range1.Begin + begin * width;
                        double end1 = range1.Begin + end * width;
                        axis.PagingView.ZoomIn(new NRange1DD(begin1, end1), 0.0001);
                    }
                }
            }

            nChartControl1.Refresh();

        }

        /// <summary>
        /// Configures the pressure panel: a violet linear Y axis titled Pressure with a fixed view,
        /// and a time X axis.
        /// </summary>
        private void InitAxis(NCartesianChart chart)
        {
            // set the y-axis of the chart
            NAxis yAxis = chart.Axis(StandardAxis.PrimaryY);
            NLinearScaleConfigurator yConfigurator;
            Color tempcolor = Color.DarkViolet;

            //init the configurator and apply it to the axis
            yConfigurator = new NLinearScaleConfigurator();
            yAxis.ScaleConfigurator = yConfigurator;
            yAxis.ScaleConfigurator.Title.Text = "Pressure";

            // set the color of the tick marks, axis label line and axis title to be
            // the same as the line color
            yAxis.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, tempcolor);
            yConfigurator.RulerStyle.FillStyle = new NColorFillStyle(tempcolor);
            yConfigurator.RulerStyle.BorderStyle.Color = tempcolor;
            yConfigurator.InnerMajorTickStyle.LineStyle.Color = tempcolor;
            yConfigurator.OuterMajorTickStyle.LineStyle.Color = tempcolor;

            // show the gridlines on the back and left walls
            yConfigurator.MajorGridStyle.ShowAtWalls = new ChartWallType[] {
                    ChartWallType.Back,
                    ChartWallType.Left
            };

            // set the color of the labels to be the same as the line color
            yConfigurator.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(tempcolor);

            // set the color of the gridlines
            yConfigurator.MajorGridStyle.LineStyle.Color = Color.DarkGray;

            // Rounding both ends to ticks makes the Y scale start and stop on labelled ticks
            // instead of raw data extremes.
            yConfigurator.RoundToTickMax = true;
            yConfigurator.RoundToTickMin = true;

            yAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);

            // set the view of the y-axis
            yAxis.View = new NRangeAxisView(new NRange1DD(-1, 3.5), true, true);

            // add a series to the chart
            NLineSeries series = CreateLineSeries();
            series.BorderStyle.Color = tempcolor;
            chart.Series.Add(series);

            NDateTimeScaleConfigurator xConfigurator = new NDateTimeScaleConfigurator();
            chart.Axis(StandardAxis.PrimaryX).ScaleConfigurator = xConfigurator;
            // With unit-sensitive formatting off, labels keep the H:mm format at any zoom level,
            // so a one-minute paging view shows repeated minute labels rather than seconds.
            xConfigurator.LabelValueFormatter = new NDateTimeValueFormatter("H:mm");
            xConfigurator.EnableUnitSensitiveFormatting = false;
            chart.Axis(StandardAxis.PrimaryX).ScrollBar.Visible = true;
            yAxis.ScrollBar.Visible = true;
        }

        private void NevronSeriesInit()
        {
            _fuelPressureSeries = (NLineSeries)_chart.Series.Add(SeriesType.Line);
            // Both pressure lines attach only to PrimaryY, so they share the -1..3.5 view that
            // InitAxis sets.
            _fuelPressureSeries.DisplayOnAxis(StandardAxis.PrimaryY, true); // the series will be
            // attached to the
            // primary y-axis
            _fuelPressureSeries.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _fuelPressureSeries.BorderStyle.Color = Color.DarkViolet;
            _fuelPressureSeries.DataLabelStyle.Visible = false;
            _fuelPressureSeries.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            // With UseXValues on, positions come from XValues, not from the sample index. The
            // cursor handler looks up its positions in _fuelPressureSeries.XValues.
            _fuelPressureSeries.UseXValues = true;

            _oilPressureSeries = (NLineSeries)_chart.Series.Add(SeriesType.Line);
            _oilPressureSeries.DisplayOnAxis(StandardAxis.PrimaryY, true); // the
            // series will
            // be attached
            // to the
            // primary y-axis
            _oilPressureSeries.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _oilPressureSeries.BorderStyle.Color = Color.OrangeRed;
            _oilPressureSeries.DataLabelStyle.Visible = false;
            _oilPressureSeries.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            _oilPressureSeries.UseXValues = true;
        }


        /// <summary>
        /// Same layout as InitAxis for the current panel, in red and with no fixed Y view, so the
        /// current axis scales to its data.
        /// </summary>
        private void InitAxis1(NCartesianChart chart1)
        {
            // set the y-axis of the second chart
            NAxis yAxis = chart1.Axis(StandardAxis.PrimaryY);
            NLinearScaleConfigurator yConfigurator;
            Color tempcolor = Color.Red;

            //init the configurator and apply it to the axis
            yConfigurator = new NLinearScaleConfigurator();
            yAxis.ScaleConfigurator = yConfigurator;
            yAxis.ScaleConfigurator.Title.Text = "CURRENT";

            // set the color of the tick marks, axis label line and axis title to be
            // the same as the line color
            yAxis.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, tempcolor);
            yConfigurator.RulerStyle.FillStyle = new NColorFillStyle(tempcolor);
            yConfigurator.RulerStyle.BorderStyle.Color = tempcolor;
            yConfigurator.InnerMajorTickStyle.LineStyle.Color = tempcolor;
            yConfigurator.OuterMajorTickStyle.LineStyle.Color = tempcolor;

            // show the gridlines on the back and left walls
            yConfigurator.MajorGridStyle.ShowAtWalls = new ChartWallType[] {
                    ChartWallType.Back,
                    ChartWallType.Left
            };

            // set the color of the labels to be the same as the line color
            yConfigurator.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(tempcolor);

            // set the color of the gridlines
            yConfigurator.MajorGridStyle.LineStyle.Color = Color.DarkGray;

            yConfigurator.RoundToTickMax = true;
            yConfigurator.RoundToTickMin = true;

            yAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);

            // add a series to the second chart
            NLineSeries series = CreateLineSeries();
            series.BorderStyle.Color = tempcolor;
            chart1.Series.Add(series);

            NDateTimeScaleConfigurator xConfigurator = new NDateTimeScaleConfigurator();
            chart1.Axis(StandardAxis.PrimaryX).ScaleConfigurator = xConfigurator;
            xConfigurator.LabelValueFormatter = new NDateTimeValueFormatter("H:mm");
            xConfigurator.EnableUnitSensitiveFormatting = false;
            chart1.Axis(StandardAxis.PrimaryX).ScrollBar.Visible = true;
            yAxis.ScrollBar.Visible = true;
        }

        private void NevronSeriesInit1()
        {
            _currentSeries = (NLineSeries)_chart1.Series.Add(SeriesType.Line);
            _currentSeries.DisplayOnAxis(StandardAxis.PrimaryY, true);
            _currentSeries.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _currentSeries.BorderStyle.Color = Color.Red;
            _currentSeries.DataLabelStyle.Visible = false;
            _currentSeries.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            _currentSeries.UseXValues = true;
        }

        /// <summary>
        /// Same layout for the RPM panel, in black; its Y view is pinned to 1000..16750.
        /// </summary>
        private void InitAxis2(NCartesianChart chart2)
        {
            // set the y-axis of the third chart
            NAxis yAxis = chart2.Axis(StandardAxis.PrimaryY);
            NLinearScaleConfigurator yConfigurator;
            Color tempcolor = Color.Black;

            //init the configurator and apply it to the axis
            yConfigurator = new NLinearScaleConfigurator();
            yAxis.ScaleConfigurator = yConfigurator;
            yAxis.ScaleConfigurator.Title.Text = "RPM";

            // set the color of the tick marks, axis label line and axis title to be
            // the same as the line color
            yAxis.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, tempcolor);
            yConfigurator.RulerStyle.FillStyle = new NColorFillStyle(tempcolor);
            yConfigurator.RulerStyle.BorderStyle.Color = tempcolor;
            yConfigurator.InnerMajorTickStyle.LineStyle.Color = tempcolor;
            yConfigurator.OuterMajorTickStyle.LineStyle.Color = tempcolor;

            // show the gridlines on the back and left walls
            yConfigurator.MajorGridStyle.ShowAtWalls = new ChartWallType[] {
                    ChartWallType.Back,
                    ChartWallType.Left
            };

            // set the color of the labels to be the same as the line color
            yConfigurator.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(tempcolor);

            // set the color of the gridlines
            yConfigurator.MajorGridStyle.LineStyle.Color = Color.DarkGray;

            yConfigurator.RoundToTickMax = true;
            yConfigurator.RoundToTickMin = true;

            yAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);

            // add a series to the third chart
            NLineSeries series = CreateLineSeries();
            series.BorderStyle.Color = tempcolor;
            chart2.Series.Add(series);

            // set the view of the y-axis
            yAxis.View = new NRangeAxisView(new NRange1DD(1000, 16750), true, true);

            NDateTimeScaleConfigurator xConfigurator = new NDateTimeScaleConfigurator();
            chart2.Axis(StandardAxis.PrimaryX).ScaleConfigurator = xConfigurator;
            xConfigurator.LabelValueFormatter = new NDateTimeValueFormatter("H:mm");
            xConfigurator.EnableUnitSensitiveFormatting = false;
            chart2.Axis(StandardAxis.PrimaryX).ScrollBar.Visible = true;
            yAxis.ScrollBar.Visible = true;
        }

        private void NevronSeriesInit2()
        {
            _RpmSeries = (NLineSeries)_chart2.Series.Add(SeriesType.Line);
            _RpmSeries.DisplayOnAxis(StandardAxis.PrimaryY, true); // the series will be attached
            // to the primary y-axis
            _RpmSeries.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _RpmSeries.BorderStyle.Color = Color.Black;
            _RpmSeries.DataLabelStyle.Visible = false;
            _RpmSeries.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            _RpmSeries.UseXValues = true;
        }

        /// <summary>
        /// ngatur size+ zoom+seret
        /// </summary>
        private void NevronControllerRefresh()
        {
            nChartControl1.Controller.Tools.Clear();
            nChartControl2.Controller.Tools.Clear();
            nChartControl3.Controller.Tools.Clear();


            NDataZoomTool zoomTool = new NDataZoomTool();
            zoomTool.AlwaysZoomIn = false;
            zoomTool.WheelZoomAtMouse = true;
            // The configured zoom tool starts on a middle-button wheel command and zooms centred
            // on the mouse. The default NDataZoomTool added next keeps its stock mouse command.
            zoomTool.BeginDragMouseCommand = new NMouseCommand(MouseAction.Wheel, MouseButton.Middle, 0);

            NDataZoomTool zoomTool2 = new NDataZoomTool();
            zoomTool2.AlwaysZoomIn = false;
            zoomTool2.WheelZoomAtMouse = true;
            zoomTool2.BeginDragMouseCommand = new NMouseCommand(MouseAction.Wheel, MouseButton.Middle, 0);

            NDataZoomTool zoomTool3 = new NDataZoomTool();
            zoomTool3.AlwaysZoomIn = false;
            zoomTool3.WheelZoomAtMouse = true;
            zoomTool3.BeginDragMouseCommand = new NMouseCommand(MouseAction.Wheel, MouseButton.Middle, 0);

            NDataPanTool panTool = new NDataPanTool();
            // Panning starts with a right-button press, and the arrow keys pan in the matching
            // direction.
            panTool.BeginDragMouseCommand = new NMouseCommand(MouseAction.Down, MouseButton.Right, 1);
            panTool.PanUpShortcut = new NShortcut(Key.Up, Key.None);
            panTool.PanDownShortcut = new NShortcut(Key.Down, Key.None);
            panTool.PanRightShortcut = new NShortcut(Key.Right, Key.None);
            panTool.PanLeftShortcut = new NShortcut(Key.Left, Key.None);


            NDataCursorTool dataCursorTool = new NDataCursorTool();

            nChartControl1.Controller.Tools.Add(dataCursorTool);
            nChartControl1.Controller.Tools.Add(new NSelectorTool());
            nChartControl1.Controller.Tools.Add(new NAxisScrollTool());
            nChartControl1.Controller.Tools.Add(zoomTool);
            nChartControl1.Controller.Tools.Add(new NDataZoomTool());
            nChartControl1.Controller.Tools.Add(panTool);

            NDataCursorTool dataCursorTool1 = new NDataCursorTool();

            nChartControl2.Controller.Tools.Add(dataCursorTool1);
            nChartControl2.Controller.Tools.Add(new NSelectorTool());
            nChartControl2.Controller.Tools.Add(new NAxisScrollTool());
            nChartControl2.Controller.Tools.Add(zoomTool2);
            nChartControl2.Controller.Tools.Add(new NDataZoomTool());
            // The same panTool instance is added to all three controllers, while each control gets
            // its own zoom and cursor tools.
            nChartControl2.Controller.Tools.Add(panTool);

            NDataCursorTool dataCursorTool2 = new NDataCursorTool();

            nChartControl3.Controller.Tools.Add(dataCursorTool2);
            nChartControl3.Controller.Tools.Add(new NSelectorTool());
            nChartControl3.Controller.Tools.Add(new NAxisScrollTool());
            nChartControl3.Controller.Tools.Add(zoomTool3);
            nChartControl3.Controller.Tools.Add(new NDataZoomTool());
            nChartControl3.Controller.Tools.Add(panTool);
        }

        private void AddCursor()
        {
            // Relies on NevronInit having added exactly the three Cartesian panels first; the
            // callouts added below become later panels and do not shift these indices.
            NChart chart = this.nChartControl1.Charts[0];
            NChart chart1 = this.nChartControl1.Charts[1];
            NChart chart2 = this.nChartControl1.Charts[2];

            NAxis axis = chart.Axis(StandardAxis.PrimaryX);
            NAxis axis1 = chart1.Axis(StandardAxis.PrimaryX);
            NAxis axis2 = chart2.Axis(StandardAxis.PrimaryX);

            // Every X axis lists the other two as slaves, so scrolling or zooming one panel moves
            // the others in step.
            axis.Slaves.Add(axis1);
            axis.Slaves.Add(axis2);
            axis1.Slaves.Add(axis);
            axis1.Slaves.Add(axis2);
            axis2.Slaves.Add(axis);
            axis2.Slaves.Add(axis1);

            // Mark point in 1-st display
            _pressureMarker = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _pressureMarker.UseXValues = true;
            _pressureMarker.DataLabelStyle.Visible = false;
            _pressureMarker.Size = new NLength(8);
            _pressureMarker.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _pressureMarker.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _currentMarker = (NPointSeries)chart1.Series.Add(SeriesType.Point);
            _currentMarker.UseXValues = true;
            _currentMarker.DataLabelStyle.Visible = false;
            _currentMarker.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _currentMarker.Size = new NLength(8);
            _currentMarker.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            _currentMarker.DataLabelStyle.VertAlign = VertAlign.Top;

            _rpmMarker = (NPointSeries)chart2.Series.Add(SeriesType.Point);
            _rpmMarker.UseXValues = true;
            _rpmMarker.DataLabelStyle.Visible = false;
            _rpmMarker.Size = new NLength(8);
            _rpmMarker.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _rpmMarker.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            // Mark point time in 1-st display
            _mPointTimeLabel = new NRectangularCallout();
            _mPointTimeLabel.ArrowLength = new NLength(2, NRelativeUnit.ParentPercentage);
            _mPointTimeLabel.FillStyle = new NGradientFillStyle(
                    Color.FromArgb(125, Color.White), Color.FromArgb(125, Color.CadetBlue));
            _mPointTimeLabel.UseAutomaticSize = true;
            // A 45-degree orientation angles the callout's arrow off its anchor point.
            _mPointTimeLabel.Orientation = 45;
            _mPointTimeLabel.Text = "";

            // The callouts are panels of the control itself, not series, so they are positioned by
            // anchors and not by data values.
            this.nChartControl1.Panels.Add(_mPointTimeLabel);

            _mPointTimeLabel1 = new NRectangularCallout();
            _mPointTimeLabel1.ArrowLength = new NLength(2, NRelativeUnit.ParentPercentage);
            _mPointTimeLabel1.FillStyle = new NGradientFillStyle(
                    Color.FromArgb(125, Color.White), Color.FromArgb(125, Color.CadetBlue));
            _mPointTimeLabel1.UseAutomaticSize = true;
            _mPointTimeLabel1.Orientation = 45;
            _mPointTimeLabel1.Text = "";

            this.nChartControl1.Panels.Add(_mPointTimeLabel1);

            _mPointTimeLabel2 = new NRectangularCallout();
            _mPointTimeLabel2.ArrowLength = new NLength(2, NRelativeUnit.ParentPercentage);
            _mPointTimeLabel2.FillStyle = new NGradientFillStyle(
                    Color.FromArgb(125, Color.White), Color.FromArgb(125, Color.CadetBlue));
            _mPointTimeLabel2.UseAutomaticSize = true;
            _mPointTimeLabel2.Orientation = 45;
            _mPointTimeLabel2.Text = "";

            this.nChartControl1.Panels.Add(_mPointTimeLabel2);


            // Size 0 hides the point and a zero-width arrow hides the connector, so only the value
            // text on its pale backplane is drawn. The handler shifts its X by labelOffset so it
            // does not cover the dot.
            _fuelPressureMarkerLabel = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _fuelPressureMarkerLabel.UseXValues = true;
            _fuelPressureMarkerLabel.DataLabelStyle.Visible = true;
            _fuelPressureMarkerLabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0); // no arrow
            _fuelPressureMarkerLabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.PaleVioletRed);
            _fuelPressureMarkerLabel.Size = new NLength(0); // no point visible
            _fuelPressureMarkerLabel.DataLabelStyle.VertAlign = VertAlign.Top;
            _fuelPressureMarkerLabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _oilPressureMarkerLabel = (NPointSeries)chart.Series.Add(SeriesType.Point);
            _oilPressureMarkerLabel.UseXValues = true;
            _oilPressureMarkerLabel.DataLabelStyle.Visible = true;
            _oilPressureMarkerLabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0); // no arrow
            _oilPressureMarkerLabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.OrangeRed);
            _oilPressureMarkerLabel.Size = new NLength(0); // no point visible
            _oilPressureMarkerLabel.DataLabelStyle.VertAlign = VertAlign.Top;
            _oilPressureMarkerLabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _rpmMarkerLabel = (NPointSeries)chart2.Series.Add(SeriesType.Point);
            _rpmMarkerLabel.UseXValues = true;
            _rpmMarkerLabel.DataLabelStyle.Visible = true;
            _rpmMarkerLabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0); // no arrow
            _rpmMarkerLabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.Pink);
            _rpmMarkerLabel.Size = new NLength(0); // no point visible
            _rpmMarkerLabel.DataLabelStyle.VertAlign = VertAlign.Top;
            // RPM values are shown with no decimals, unlike the 0.00 format of the other labels.
            _rpmMarkerLabel.Values.ValueFormatter = new NNumericValueFormatter("0");
            // The RPM and current labels are plotted against SecondaryY, so their vertical
            // position follows that axis's scale, not the primary scale of their panel.
            _rpmMarkerLabel.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _rpmMarkerLabel.DisplayOnAxis(StandardAxis.SecondaryY, true);

            _currentMarkerLabel = (NPointSeries)chart1.Series.Add(SeriesType.Point);
            _currentMarkerLabel.UseXValues = true;
            _currentMarkerLabel.DataLabelStyle.Visible = true;
            _currentMarkerLabel.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _currentMarkerLabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0); // no arrow
            _currentMarkerLabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.PaleVioletRed);
            _currentMarkerLabel.Size = new NLength(0); // no point visible
            _currentMarkerLabel.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _currentMarkerLabel.DisplayOnAxis(StandardAxis.SecondaryY, true);
            _currentMarkerLabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _mXCursor = new NAxisCursor();
            // All three cursors are synchronized on mouse-up and share one handler, which rebuilds
            // every marker from scratch whichever cursor fires.
            _mXCursor.BeginEndAxis = 0;
            _mXCursor.ValueChanged += new EventHandler(MxCursorOnValueChanged);
            _mXCursor.SynchronizeOnMouseAction = MouseAction.Up;

            _mXCursor1 = new NAxisCursor();
            _mXCursor1.BeginEndAxis = 0;
            _mXCursor1.ValueChanged += new EventHandler(MxCursorOnValueChanged);
            _mXCursor1.SynchronizeOnMouseAction = MouseAction.Up;

            _mXCursor2 = new NAxisCursor();
            _mXCursor2.BeginEndAxis = 0;
            _mXCursor2.ValueChanged += new EventHandler(MxCursorOnValueChanged);
            _mXCursor2.SynchronizeOnMouseAction = MouseAction.Up;

            _mXCursor.Slaves.Add(_mXCursor1);
            _mXCursor.Slaves.Add(_mXCursor2);
            _mXCursor1.Slaves.Add(_mXCursor);
            _mXCursor1.Slaves.Add(_mXCursor2);
            _mXCursor2.Slaves.Add(_mXCursor);
            _mXCursor2.Slaves.Add(_mXCursor1);

            // Each cursor lives on its own panel's X axis; their mutual slave lists keep the three
            // vertical lines at the same time.
            axis.Cursors.Add(_mXCursor);
            axis1.Cursors.Add(_mXCursor1);
            axis2.Cursors.Add(_mXCursor2);
        }

        /// <summary>
        /// Redraws every cursor readout: it clears all seven point series, then refills them from
        /// the sample nearest the cursor. An early return leaves all markers blank.
        /// </summary>
        private void MxCursorOnValueChanged(object sender, EventArgs eventArgs)
        {
            // The cast holds because only the three X cursors subscribe to this handler.
            NAxisCursor axisCursor = (NAxisCursor)sender;
            _pressureMarker.Values.Clear();
            _pressureMarker.XValues.Clear();
            _pressureMarker.FillStyles.Clear();

            _rpmMarker.Values.Clear();
            _rpmMarker.XValues.Clear();
            _rpmMarker.FillStyles.Clear();

            _currentMarker.Values.Clear();
            _currentMarker.XValues.Clear();
            _currentMarker.FillStyles.Clear();

            _fuelPressureMarkerLabel.Values.Clear();
            _fuelPressureMarkerLabel.XValues.Clear();
            _fuelPressureMarkerLabel.FillStyles.Clear();

            _oilPressureMarkerLabel.Values.Clear();
            _oilPressureMarkerLabel.XValues.Clear();
            _oilPressureMarkerLabel.FillStyles.Clear();

            _rpmMarkerLabel.Values.Clear();
            _rpmMarkerLabel.XValues.Clear();
            _rpmMarkerLabel.FillStyles.Clear();

            _currentMarkerLabel.Values.Clear();
            _currentMarkerLabel.XValues.Clear();
            _currentMarkerLabel.FillStyles.Clear();

            try
            {
                // Markers appear only strictly inside the pressure panel's paging view; a cursor
                // exactly on either edge counts as outside.
                if (_chart.Axis(StandardAxis.PrimaryX).PagingView.BeginValue >= axisCursor.Value || _chart.Axis(StandardAxis.PrimaryX).PagingView.EndValue <= axisCursor.Value)
                    return;

                // The last non-empty X of the fuel series is the newest sample time; a cursor to
                // its right shows nothing rather than snapping back to the last sample.
                int index = _fuelPressureSeries.XValues.GetLastNonEmptyIndex();
                object largestXValue = _fuelPressureSeries.XValues[index];

                if (axisCursor.Value > (double)largestXValue)
                    return;

                // The closest-X index is looked up in _fuelPressureSeries only and then used to
                // read all four line series, so every series must hold at least as many values as
                // _fuelPressureSeries has X values, in the same sample order. A shorter series
                // throws here, and the catch below leaves every marker cleared.
                int resultIndex = _fuelPressureSeries.XValues.FindClosestValue(
                        axisCursor.Value, true);

                // Mark point!
                object fuelPressure = _fuelPressureSeries.Values[resultIndex];
                // The label offset is one fiftieth of the visible span. With a one-minute view,
                // that is 60 s / 50 = 1.2 s beside the cursor.
                double labelOffset = (_chart.Axis(StandardAxis.PrimaryX).PagingView.EndValue - _chart.Axis(StandardAxis.PrimaryX).PagingView.BeginValue) / 50;

                // The dot is placed at the cursor's exact X, not at the matched sample's X, so it
                // stays on the cursor line while its height comes from the nearest sample.
                _pressureMarker.XValues.Add(axisCursor.Value);
                _pressureMarker.Values.Add(fuelPressure);
                // The style is set by index rather than added, so each marker point keeps its own
                // colour. _pressureMarker holds two points, one per pressure line: violet first,
                // then orange-red.
                _pressureMarker.FillStyles[_pressureMarker.Values.Count - 1] = new NColorFillStyle(Color.DarkViolet);

                _fuelPressureMarkerLabel.XValues.Add(axisCursor.Value + labelOffset);
                _fuelPressureMarkerLabel.Values.Add(fuelPressure);

                object current = _currentSeries.Values[resultIndex];

                _currentMarker.XValues.Add(axisCursor.Value);
                _currentMarker.Values.Add(current);
                _currentMarker.FillStyles[_currentMarker.Values.Count - 1] = new NColorFillStyle(Color.Red);

                // The current label is shifted left of the cursor, while the pressure and RPM
                // labels are shifted right.
                _currentMarkerLabel.XValues.Add(axisCursor.Value - labelOffset);
                _currentMarkerLabel.Values.Add(current);

                object oilPressure = _oilPressureSeries.Values[resultIndex];

                //Mark point
                _pressureMarker.XValues.Add(axisCursor.Value);
                _pressureMarker.Values.Add(oilPressure);
                _pressureMarker.FillStyles[_pressureMarker.Values.Count - 1] = new NColorFillStyle(Color.OrangeRed);

                _oilPressureMarkerLabel.XValues.Add(axisCursor.Value + labelOffset);
                _oilPressureMarkerLabel.Values.Add(oilPressure);

                object rpm = _RpmSeries.Values[resultIndex];
                _rpmMarker.XValues.Add(axisCursor.Value);
                _rpmMarker.Values.Add(rpm);
                _rpmMarker.FillStyles[_rpmMarker.Values.Count - 1] = new NColorFillStyle(Color.Magenta);

                _rpmMarkerLabel.XValues.Add(axisCursor.Value + labelOffset);
                _rpmMarkerLabel.Values.Add(rpm);

                // Clamp mode keeps the callout at the panel's edge when the cursor value falls
                // outside the RPM axis range.
                _mPointTimeLabel2.Anchor = new NAxisValueAnchor(_chart2.Axis(StandardAxis.PrimaryX), AxisValueAnchorMode.Clamp, axisCursor.Value);
                DateTime cursorTime = DateTime.FromOADate(axisCursor.Value);
                // The time is shown as HH:mm, so cursors within the same minute show the same
                // text.
                _mPointTimeLabel2.Text = cursorTime.ToString("HH:mm");

                // All marker series and callouts belong to nChartControl1, so only that control
                // needs the redraw.
                nChartControl1.Refresh();
            }
            catch (Exception)
            {

            }
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each flag turns on a fixed view for one Y axis of the pressure panel, using the given
        /// bounds; with both flags false, nothing changes.
        /// </summary>
        private void SetViewAxisY(bool current, bool voltage, bool voltageout,
           double minCurrent, double maxCurrent, double minVoltage, double maxVoltage, double maxVoltageOut)
        {
            if (current)
                _chart.Axis(StandardAxis.SecondaryY).View = new NRangeAxisView(new NRange1DD(minCurrent, maxCurrent), true, true);

            if (voltage)
                _chart.Axis(StandardAxis.PrimaryY).View = new NRangeAxisView(new NRange1DD(minVoltage, maxVoltageOut), true, true);
        }

        private void SetViewRange(NRange1DD range)
        {
            // Pins the pressure panel's X axis to a fixed range, so it ignores the data extent
            // until the view is replaced.
            _chart.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(range, true, true);
        }

        private NLineSeries CreateLineSeries()
        {
            NLineSeries ls = new NLineSeries();

            ls.DataLabelStyle.Visible = false;

            // Sampling with a 1-pixel distance thins dense data to about one drawn point per
            // pixel, which keeps long recordings fast to draw.
            ls.SamplingMode = SeriesSamplingMode.Enabled;

            ls.SampleDistance = new NLength(1, NGraphicsUnit.Pixel);

            return ls;
        }

        #region custom tool

        /// <summary>
        /// Fades arrow annotations: the one under the mouse turns opaque while the others drift
        /// toward MMaxTransparencyPercent, driven by a timer.
        /// </summary>
        [Serializable]
        public class MyCustomTool : NTool
        {
            public MyCustomTool()
            {

                // By default, unhovered arrows fade to at most 90 percent transparency.
                MMaxTransparencyPercent = 90.0f;
                MArrowToPercents = new System.Collections.Generic.Dictionary<NArrowAnnotation, float>();
            }

            /// <summary>
            /// Each tick moves every arrow 7 percent. With no arrow hovered, all become more
            /// opaque; otherwise only the hovered one does and the rest fade.
            /// </summary>
            private void OnTimerTick(object sender, EventArgs e)
            {
                var view = GetView();
                if (view == null || view.Document == null)
                    return;

                bool repaint = false;
                foreach (NArrowAnnotation arrow in MArrowToPercents.Keys)
                {
                    if (MSelectedArrow == null || arrow == MSelectedArrow)
                    {
                        // The OR with repaint comes after the call, so UpdateAlpha still runs for
                        // every arrow once repaint is already true.
                        repaint = UpdateAlpha(arrow, -MTransparencyStep) || repaint;
                    }
                    else
                    {
                        repaint = UpdateAlpha(arrow, MTransparencyStep) || repaint;
                    }
                }

                // Repaint happens only when some arrow moved by more than 2 percent, so arrows
                // sitting at their limits cause no redraws.
                if (repaint)
                {
                    Repaint();
                }
            }

            /// <summary>
            /// The framework calls this with a provider when the tool is attached and with null
            /// when it is detached; the timer is created and disposed to match.
            /// </summary>
            public override void UpdateReferences(Nevron.INReferenceProvider provider)
            {
                base.UpdateReferences(provider);

                if (provider == null)
                {
                    // Dispose
                    if (MTimer != null)
                    {
                        MTimer.Stop();
                        // The handler is removed before disposal, so a queued tick cannot reach a
                        // detached tool.
                        MTimer.Tick -= new EventHandler(OnTimerTick);
                        MTimer.Dispose();
                        MTimer = null;
                    }
                }
                else
                {
                    // Initialize.
                    MTimer = new System.Windows.Forms.Timer();
                    // A 1 ms WinForms interval means ticks come as fast as the message loop
                    // delivers them, which is coarser than 1 ms in practice.
                    MTimer.Interval = 1;
                    MTimer.Tick += new EventHandler(OnTimerTick);
                    MTimer.Start();

                    // Cache all annotation fill styles transparency values.
                    MArrowToPercents.Clear();
                    NNodeTreeEnumerator enumer = new NNodeTreeEnumerator(
                            GetView().Document, TreeTraversalOrder.DepthFirstPreOrder);
                    while (enumer.MoveNext())
                    {
                        NArrowAnnotation s = enumer.Current as NArrowAnnotation;
                        if (s != null)
                        {
                            MArrowToPercents.Add(s,
                                    GetTransparencyPercent(s.FillStyle));
                        }
                    }

                }
            }

            public override void OnMouseMove(object sender, NMouseEventArgs e)
            {
                // The selection is reset first, so moving off every arrow leaves none selected and
                // the timer brings all of them back toward opaque.
                MSelectedArrow = null;

                // Make a hit test to determine whether there is a mouse-over annotation
                var cache = GetView().GetServiceOfType(
                        typeof(NHitTestCacheService)) as NHitTestCacheService;
                if (cache == null)
                    return;

                // The hit-test cache maps the mouse point to the topmost document node there; only
                // arrow annotations become the selection.
                INNode node = cache.HitTest(new NPointF(e.X, e.Y));
                if (node == null)
                    return;

                NArrowAnnotation s = node as NArrowAnnotation;
                if (s != null)
                {
                    MSelectedArrow = s;
                }
            }

            /// <summary>
            /// Moves one arrow by step percent, within its cached floor and
            /// MMaxTransparencyPercent. Returns whether the change was over 2 points.
            /// </summary>
            private bool UpdateAlpha(NArrowAnnotation arrow, int step)
            {
                // The current value is capped at the maximum first. For example, floor 0, max 90
                // and a hovered arrow at 90 go 83, 76, … down to 6, then 0. That last step is a
                // change of 6, so it still repaints.
                float oldPercent = Math.Min(MMaxTransparencyPercent,
                        GetTransparencyPercent(arrow.FillStyle));

                // Update arrow transparency.
                float newPercent = oldPercent + step;

                float minPercent = MArrowToPercents[arrow];
                newPercent = Math.Max(minPercent, newPercent);
                newPercent = Math.Min(MMaxTransparencyPercent, newPercent);

                // Finally, set new transparency value
                arrow.FillStyle.SetTransparencyPercent(newPercent);

                return Math.Abs(newPercent - oldPercent) > 2;
            }

            /// <summary>
            /// Returns transparency as 100 minus opacity percent. Fills with two colors use the
            /// more opaque one, and null or unlisted fill types count as fully opaque (0).
            /// </summary>
            private float GetTransparencyPercent(NFillStyle fillStyle)
            {
                if (fillStyle == null)
                    return 0;

                else if (fillStyle is NColorFillStyle)
                {
                    byte alpha = ((NColorFillStyle)fillStyle).Color.A;
                    return PercentFromAlpha(alpha);
                }
                else if (fillStyle is NGradientFillStyle)
                {
                    byte alphaBegin = ((NGradientFillStyle)fillStyle).BeginColor.A;
                    byte alphaEnd = ((NGradientFillStyle)fillStyle).EndColor.A;
                    return PercentFromAlpha(Math.Max(alphaBegin, alphaEnd));
                }
                else if (fillStyle is NHatchFillStyle)
                {
                    byte alphaFore = ((NHatchFillStyle)fillStyle).ForegroundColor.A;
                    byte alphaBack = ((NHatchFillStyle)fillStyle).BackgroundColor.A;
                    return PercentFromAlpha(Math.Max(alphaFore, alphaBack));
                }
                else if (fillStyle is NImageFillStyle)
                {
                    byte alpha = ((NImageFillStyle)fillStyle).Alpha;
                    return PercentFromAlpha(alpha);
                }
                else if (fillStyle is NAdvancedGradientFillStyle)
                {
                    byte alpha = ((NAdvancedGradientFillStyle)fillStyle).BackgroundColor.A;
                    return PercentFromAlpha(alpha);
                }
                else
                    return 0;
            }

            /// <summary>
            /// Integer arithmetic truncates. Alpha 255 gives 0, alpha 0 gives 100, and alpha 128
            /// gives 12800 / 255 = 50, so the result is 50.
            /// </summary>
            private static float PercentFromAlpha(byte alpha)
            {
                return 100 - alpha * 100 / 255;
            }

            /// <summary>
            /// Clamps to 0..100 and scales to a byte, truncating. For example, 50 gives 127.5,
            /// which casts to 127.
            /// </summary>
            private static byte AlphaFromPercent(float percent)
            {
                if (percent > 100.0f)
                {
                    percent = 100.0f;
                }
                if (percent < 0.0f)
                {
                    percent = 0.0f;
                }
                return (byte)(percent * 255.0f / 100.0f);
            }

            /// <summary>
            /// Values outside 0..100 are clamped on set, so UpdateAlpha never aims beyond full
            /// transparency.
            /// </summary>
            public float MaxTransparencyPercent
            {
                set
                {
                    if (value > 100.0f)
                    {
                        MMaxTransparencyPercent = 100.0f;
                    }
                    else if (value < 0.0f)
                    {
                        MMaxTransparencyPercent = 0.0f;
                    }
                    else
                        MMaxTransparencyPercent = value;
                }
                get
                {
                    return MMaxTransparencyPercent;
                }

            }

            internal System.Windows.Forms.Timer MTimer;
            internal NArrowAnnotation MSelectedArrow;
            internal float MMaxTransparencyPercent;
            internal System.Collections.Generic.Dictionary<NArrowAnnotation, System.Single> MArrowToPercents;
            /// <summary>
            /// The percent applied per tick; with the 2-point repaint threshold, a single step at
            /// full size always triggers a repaint.
            /// </summary>
            private const int MTransparencyStep = 7;

        }

        /// <summary>
        /// A drag tool that maps the pointer into the first chart's X/Y scale space while dragging,
        /// then refreshes the chart.
        /// </summary>
        [Serializable]
        public class MyCustomDragTool : NDragTool
        {
            protected NArrowAnnotation MConstLine;
            protected double MOrgValue;

            public override void OnDoDrag(object sender, NMouseEventArgs e)
            {

                NChart chart = GetDocument().Charts[0];

                // The transformation uses the view context with PrimaryX and PrimaryY of
                // Charts[0], so the drag reads values in the pressure panel's units.
                NViewToScale2DTransformation transformation = new NViewToScale2DTransformation(
                        GetView().Context, chart, (int)StandardAxis.PrimaryX, (int)StandardAxis.PrimaryY);
                NVector2DD result = default(NVector2DD);

                // Transform returns false when the pointer cannot be mapped to the chart; nothing
                // is refreshed then.
                if (transformation.Transform(new NPointF(e.X, e.Y), ref result))
                {
                    double value = chart.Axis(StandardAxis.PrimaryY).Scale.RulerRange.GetValueInRange(result.Y);

                    chart.Refresh();

                    Repaint();
                }
            }

            /// <summary>
            /// After the base cancel runs, a repaint redraws the view.
            /// </summary>
            public override void CancelOperation()
            {
                base.CancelOperation();

                Repaint();
            }

        }

        #endregion  


        /// <summary>
        /// Smooths single or double spikes in four channels in place. A sample more than 10 percent
        /// away from its predecessor is replaced using whichever of the next two samples falls back
        /// inside that band.
        /// </summary>
        private void InterpolateOneOrTwoBrokenData()
        {
            // The loop stops three short of the end, so i + 2 is always in range; arrays shorter
            // than four elements are left unchanged.
            for (int i = 1; i < _voltValArray.Length - 2; i++)
            {
                // The previous value is read after earlier iterations may have rewritten it, so a
                // repair feeds into the band for the next sample.
                double previousVolt = _voltValArray[i - 1];
                double previousCurrent = _currentValArray[i - 1];
                double previousVoltageOut = _voltageoutValArray[i - 1];
                double previousRpm = _rpmValArray[i - 1];

                // The band is ±10 percent of the previous value with strict bounds. For example,
                // previous 12.0 gives a band of 10.8 to 13.2. With zero or negative predecessors,
                // no value can fall inside the band, so nothing is changed.
                double maxAllowedTempValue = previousVolt * 1.1;

                double minAllowedTempValue = previousVolt * 0.9;

                if (_voltValArray[i] > maxAllowedTempValue ||
                        _voltValArray[i] < minAllowedTempValue)
                {
                    double next = _voltValArray[i + 1];
                    double nextButOne = _voltValArray[i + 2];

                    if (next < maxAllowedTempValue &&
                            next > minAllowedTempValue)
                    {
                        // A single spike is averaged from its neighbours. For example, previous
                        // 12.0, spike 20 and next 12.4 make the spike 12.2.
                        _voltValArray[i] = (next + previousVolt) / 2;
                    }
                    else if (nextButOne < maxAllowedTempValue &&
                            nextButOne > minAllowedTempValue)
                    {
                        // For a two-sample spike, both bad samples get the same average of the
                        // predecessor and the next-but-one value. For example, 12.0 and 12.6 turn
                        // both into 12.3.
                        _voltValArray[i] = (nextButOne + previousVolt) / 2;
                        _voltValArray[i + 1] = (nextButOne + previousVolt) / 2;
                    }
                }

                //////////////////////////
                maxAllowedTempValue = previousCurrent * 1.1;

                minAllowedTempValue = previousCurrent * 0.9;

                // The current channel repeats the same check and repair with its own predecessor.
                if (_currentValArray[i] > maxAllowedTempValue ||
                        _currentValArray[i] < minAllowedTempValue)
                {
                    double next = _currentValArray[i + 1];
                    double nextButOne = _currentValArray[i + 2];

                    if (next < maxAllowedTempValue &&
                            next > minAllowedTempValue)
                    {
                        _currentValArray[i] = (next + previousCurrent) / 2;
                    }
                    else if (nextButOne < maxAllowedTempValue &&
                            nextButOne > minAllowedTempValue)
                    {
                        _currentValArray[i] = (nextButOne + previousCurrent) / 2;
                        _currentValArray[i + 1] = (nextButOne + previousCurrent) / 2;
                    }
                }

                //////////////////////////

                maxAllowedTempValue = previousVoltageOut * 1.1;

                minAllowedTempValue = previousVoltageOut * 0.9;

                // The output-voltage channel uses the same rule on _voltageoutValArray.
                if (_voltageoutValArray[i] > maxAllowedTempValue ||
                        _voltageoutValArray[i] < minAllowedTempValue)
                {
                    double next = _voltageoutValArray[i + 1];
                    double nextButOne = _voltageoutValArray[i + 2];

                    if (next < maxAllowedTempValue &&
                            next > minAllowedTempValue)
                    {
                        _voltageoutValArray[i] = (next + previousVoltageOut) / 2;
                    }
                    else if (nextButOne < maxAllowedTempValue &&
                            nextButOne > minAllowedTempValue)
                    {
                        _voltageoutValArray[i] = (nextButOne + previousVoltageOut) / 2;
                        _voltageoutValArray[i + 1] = (nextButOne + previousVoltageOut) / 2;
                    }
                }

                //////////////////////////
                maxAllowedTempValue = previousRpm * 1.1;

                minAllowedTempValue = previousRpm * 0.9;

                // RPM uses the same band and rewrites a value in the single-spike case.
                if (_rpmValArray[i] > maxAllowedTempValue ||
                        _rpmValArray[i] < minAllowedTempValue)
                {
                    double next = _rpmValArray[i + 1];
                    double nextButOne = _rpmValArray[i + 2];

                    if (next < maxAllowedTempValue &&
                            next > minAllowedTempValue)
                    {
                        _rpmValArray[i] = (next + previousRpm) / 2;
                    }
                    else if (nextButOne < maxAllowedTempValue &&
                            nextButOne > minAllowedTempValue)
                    {

                    }
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false (finalizer path), managed components are not touched; only
            // the base class cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
      

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of
        /// this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportBoosterPressureUser));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            nChartControl1 = new Nevron.Chart.WinForm.NChartControl();
            nChartControl2 = new Nevron.Chart.WinForm.NChartControl();
            nChartControl3 = new Nevron.Chart.WinForm.NChartControl();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(nChartControl1, 0, 0);
            tableLayoutPanel1.Controls.Add(nChartControl2, 0, 1);
            tableLayoutPanel1.Controls.Add(nChartControl3, 0, 2);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            tableLayoutPanel1.Size = new System.Drawing.Size(878, 587);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // nChartControl1
            // 
            nChartControl1.AutoRefresh = false;
            nChartControl1.BackColor = System.Drawing.SystemColors.Control;
            nChartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            nChartControl1.InputKeys = new System.Windows.Forms.Keys[0];
            nChartControl1.Location = new System.Drawing.Point(3, 3);
            nChartControl1.Name = "nChartControl1";
            nChartControl1.Size = new System.Drawing.Size(872, 581);
            nChartControl1.State = (Nevron.Chart.WinForm.NState)resources.GetObject("nChartControl1.State");
            nChartControl1.TabIndex = 0;
            nChartControl1.Text = "nChartControl1";
            // 
            // nChartControl2
            // 
            nChartControl2.AutoRefresh = false;
            nChartControl2.BackColor = System.Drawing.SystemColors.Control;
            nChartControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            nChartControl2.InputKeys = new System.Windows.Forms.Keys[0];
            nChartControl2.Location = new System.Drawing.Point(3, 590);
            nChartControl2.Name = "nChartControl2";
            nChartControl2.Size = new System.Drawing.Size(872, 1);
            nChartControl2.State = (Nevron.Chart.WinForm.NState)resources.GetObject("nChartControl2.State");
            nChartControl2.TabIndex = 1;
            nChartControl2.Text = "nChartControl2";
            // 
            // nChartControl3
            // 
            nChartControl3.AutoRefresh = false;
            nChartControl3.BackColor = System.Drawing.SystemColors.Control;
            nChartControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            nChartControl3.InputKeys = new System.Windows.Forms.Keys[0];
            nChartControl3.Location = new System.Drawing.Point(3, 590);
            nChartControl3.Name = "nChartControl3";
            nChartControl3.Size = new System.Drawing.Size(872, 1);
            nChartControl3.State = (Nevron.Chart.WinForm.NState)resources.GetObject("nChartControl3.State");
            nChartControl3.TabIndex = 2;
            nChartControl3.Text = "nChartControl3";
            // 
            // ReportBoosterPressureUser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "ReportBoosterPressureUser";
            Size = new System.Drawing.Size(878, 587);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
