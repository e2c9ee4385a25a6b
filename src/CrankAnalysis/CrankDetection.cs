/*
 * Turns an array of interval lengths into two charts and a verdict. SetValue2 skips a lead-in,
 * treats any interval longer than both neighbours by 1.3 times as a gap, and draws every interval
 * as a pulse on a step chart. It also computes block-averaged RPM values for a second chart and
 * records a gap as a miss when the count of normal intervals before it changes while the RPM
 * spread test passes. SetValue2 fills the shared fields _crankArray, _arrayTime, missList and
 * _misscrankOffsetIndex. The list window, ZoomToIndex and Plotbiasa read those fields, so
 * SetValue2 must run first. Both charts place points on date-time axes that start at midnight
 * today.
 */
using Nevron;
using Nevron.Chart;
using Nevron.Chart.View;
using Nevron.Chart.WinForm;
using Nevron.Chart.Windows;
using Nevron.Dom;
using Nevron.GraphicsCore;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace power_booster_ui_v1._0.CrankAnalysis
{
    public class CrankDetection : UserControl
    {
        /// <summary>
        /// RPM values from the latest gap's block averaging, one per block. SetValue2 sets it and
        /// PlotRefresh reads it; it is null until the first SetValue2 call.
        /// </summary>
        double[] _rpmValArray;
        double rpmfix = 0;
        public CrankDetection()
        {
            // The designer controls must exist before NevronInit clears and fills nChartControl1,
            // and the chart must exist before the tools are attached.
            InitializeComponent();
            NevronInit();

            NevronControllerRefresh();
        }

        /// <summary>
        /// The input from firstValIdx onward, kept so that Plotbiasa can redraw the step trace from
        /// any position without the caller's array.
        /// </summary>
        double[] _crankArray;
        /// <summary>
        /// The step-trace time reached after each analysed interval. Entry k belongs to tempValue[k
        /// + 1], so it lines up with the plottedDataIndex values stored in missList.
        /// </summary>
        List<DateTime> _arrayTime;
        /// <summary>
        /// For each recorded miss, in the same order as missList, the count of normal intervals
        /// before that gap. ZoomToIndex steps back by this count to place its callout.
        /// </summary>
        List<int> _misscrankOffsetIndex;
        /// <summary>
        /// The count of normal intervals between the latest two gaps. It is copied back into
        /// offsetStatus once each gap is handled.
        /// </summary>
        int globalteeth;


        /// <summary>
        /// Whether the 5-minute paging view on the step chart's X axis is on; each
        /// ZoomModeToggleCrank call flips it.
        /// </summary>
        bool isZoom = false;
        public void ZoomModeToggleCrank()
        {
            // Each call builds a new paging view that starts at midnight today, the same origin
            // SetValue2 uses, so the first page begins at the start of the trace. Only the Enabled
            // flag follows isZoom.
            NAxis axis = _chart.Axis(StandardAxis.PrimaryX);
            isZoom = !isZoom;
            NDateTimeAxisPagingView view = new NDateTimeAxisPagingView(DateTime.Today, new NDateTimeSpan(5, NDateTimeUnit.Minute));
            axis.PagingView = view;
            axis.ScrollBar.Visible = true;
            axis.PagingView.Enabled = isZoom;
            nChartControl1.Refresh();
        }
        /// <summary>
        /// plottedDataIndex values at which a miss was found, in trace order. These are _arrayTime
        /// positions, and they are the list passed to ListviewCrank.
        /// </summary>
        List<int> missList = new List<int>();
        ListviewCrank _listviewcrank;
        /// <summary>
        /// Counts every analysed interval, gap or not, so before its increment it equals i - 1 in
        /// SetValue2's loop.
        /// </summary>
        int plottedDataIndex = 0;
        /// <summary>
        /// Gaps seen in the current capture; it limits how many RPM values survive the resize.
        /// </summary>
        int gapCount = 0;
        int countrich = 0;

        /// <summary>
        /// The input must hold at least 34 values, because the lead-in scan reads up to index 33,
        /// plus enough after the lead-in for the main loop. Values are taken as milliseconds when
        /// they advance the step-trace time.
        /// </summary>
        public void SetValue2(double[] _crankValArray)
        {
            // New lists are made rather than cleared, so a list handed out earlier keeps its old
            // content.
            _arrayTime = new System.Collections.Generic.List<DateTime> { };
            _misscrankOffsetIndex = new System.Collections.Generic.List<int> { };
            // A new capture starts from nothing: the misses, counters, RPM values, step trace and
            // verdict of an earlier call are dropped with the offset and time lists above.
            missList.Clear();
            plottedDataIndex = 0;
            gapCount = 0;
            _rpmValArray = new double[0];
            // Both step-series lists are emptied, so the new trace is not appended to the previous
            // capture's pulses.
            _crankseries.Values.Clear();
            _crankseries.XValues.Clear();
            nRichTextLabel1.Item.Text = "Tidak Ada MissCrank/MissCrank No Detected";
            nRichTextLabel1.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Strawberry;
            nButton1.Enabled = false;

            // The trace starts at midnight today, the same origin that PlotRefresh and the paging
            // view use, so the axis labels read as time elapsed from the first sample.
            DateTime dt = DateTime.Now;
            DateTime t = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            DateTime startAxis = t;
            // Counts normal intervals since the latest gap; it is reset to 0 at each gap.
            int zeroCount = 0;
            // 255 marks that no gap has been seen yet, so the first gap only records its count and
            // is never tested as a miss.
            int offsetStatus = 255;

            int calibOffset = 0;

            /* cari selisih waktu sebelum dan sesudah missing gap */
            double prevCrank;
            // Stays at 33 when no drop is found in indices 17 to 32. The lead-in before that point
            // is then skipped.
            int firstValIdx = 33;
            for (int i = 17; i < 33; ++i)
            {
                // A value more than 1.5 times the next one marks the start. For example, 3000 at
                // index 20 followed by 1000 sets firstValIdx to 20, so the kept data begins with
                // that long interval.
                if (_crankValArray[i] > (_crankValArray[i + 1] * 1.5))
                {
                    firstValIdx = i;
                    break;
                }
            }
            
            
            // tempValue is analysed here and _crankArray keeps the same samples for Plotbiasa.
            // Both begin at firstValIdx.
            double[] tempValue = _crankValArray.Skip(firstValIdx).ToArray();
            _crankArray = _crankValArray.Skip(firstValIdx).ToArray();

            // The first kept value only seeds the comparison. The loop starts at 1 and stops one
            // short of the end, because each test reads tempValue[i + 1].
            prevCrank = tempValue[0];
            for (int i = 1; i < tempValue.Length - 1; ++i)
            {
                
                // A gap is an interval longer than 1.3 times both its neighbours. With 1000, 2000,
                // 1000, the middle value qualifies, since 2000 exceeds 1300 on both sides.
                if (tempValue[i] > (prevCrank * 1.3) && tempValue[i] > (tempValue[i + 1] * 1.3))
                {
                    // At this point zeroCount holds the normal intervals since the previous gap,
                    // so globalteeth and calibACC describe the cycle that just ended. calibACC
                    // adds one for the gap itself.
                    globalteeth = zeroCount;
                    int calibACC = zeroCount + 1;

                    // offsetStatus holds the previous cycle's count. Only a cycle whose count
                    // differs from the one before is checked, so a run of equal counts never
                    // records a miss.
                    if (offsetStatus != zeroCount)
                    {
                        if (offsetStatus == 255)
                        {
                            offsetStatus = zeroCount;
                        }
                        else
                        {
                            // Worked example: a previous count of 35 gives rpmOffset 36. With a
                            // current count of 34 at i = 110, misscrankStatus is (110 - 34) / 36 *
                            // 36 = 72, so the integer division rounds the cycle start down to a
                            // multiple of 36.
                            int rpmOffset = offsetStatus + 1;
                            int missindex = zeroCount - offsetStatus;
                            int misscrankStatus = (i - zeroCount) / (rpmOffset) * (rpmOffset);



                            // Only the last pass of this loop decides calibOffset, and when
                            // plottedDataIndex is 0 it keeps its prior value.
                            for (int loadingData = 0; loadingData < plottedDataIndex; loadingData++)
                            {
                                calibOffset = (loadingData - zeroCount) / (rpmOffset) * (rpmOffset);
                            }

                            // The window starts two blocks before the rounded position. In the
                            // example, 72 - 72 = 0 and 216 samples are taken. A negative start
                            // makes Skip return from index 0.
                            int start2misscrank = misscrankStatus - (2 * rpmOffset);
                            double[] checkRpmCrank = tempValue.Skip(start2misscrank).Take(rpmOffset * 6).ToArray();
                            double[] checkRpmCrank2 = tempValue.Skip(calibOffset).Take(rpmOffset * 4).ToArray();

                            {
                                double[] mnRpmzero = new double[6];

                                // i6 / rpmOffset is integer division, so samples 0 to 35 go to
                                // block 0 and 36 to 71 to block 1 when rpmOffset is 36. The window
                                // never exceeds 6 blocks, so the index stays within mnRpmzero.
                                for (int i6 = 0; i6 < checkRpmCrank.Length; ++i6)
                                {
                                    int buffer6 = (int)Math.Floor((decimal)(i6 / rpmOffset));
                                    mnRpmzero[buffer6] = mnRpmzero[buffer6] + checkRpmCrank[i6];
                                }
                                for (int i6 = 0; i6 < 6; ++i6)
                                {
                                    // Each block sum becomes 60000000 / sum. For example, 36
                                    // samples of 1000 sum to 36000 and give about 1666.7. A block
                                    // left empty by a short window becomes infinity.
                                    mnRpmzero[i6] = 60000000 / mnRpmzero[i6];
                                    rpmfix = mnRpmzero[i6];
                                }

                                // The spread test records a miss when Min exceeds Max - Min +
                                // 1000. For example, with block values 3000 to 3600, rpmfixer is
                                // 1600 and 3000 > 1600, so it passes. An infinite block makes
                                // rpmfixer infinite, so the test then fails.
                                double Mxrpmzero = mnRpmzero.Max();
                                double Mirpmzero = mnRpmzero.Min();
                                double rpmfixer = Mxrpmzero - Mirpmzero + 1000;

                                if (Mirpmzero>rpmfixer)
                                {
                                    // The reassignment keeps offsetStatus equal to the current
                                    // count, which is the value stored in _misscrankOffsetIndex on
                                    // the next line.
                                    offsetStatus = zeroCount;
                                    nRichTextLabel1.Item.Text = "Terjadi MissCrank/MissCrank Detected";
                                    nRichTextLabel1.Item.Style.FontInfo = new Nevron.UI.NThemeFontInfo("calibri", 18F, Nevron.GraphicsCore.FontStyleEx.Bold);
                                    nRichTextLabel1.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Rosemary;
                                    nRichTextLabel1.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                    // missList and _misscrankOffsetIndex grow together, so the
                                    // same position in both lists describes the same miss.
                                    missList.Add(plottedDataIndex);
                                    _misscrankOffsetIndex.Add(offsetStatus);
                                    // The list button stays disabled until the first miss of this
                                    // capture is found.
                                    nButton1.Enabled = true;
                                }

                            }
                        }

                    }

                    gapCount++;

                    // The whole capture is averaged again at every gap, using this cycle's
                    // calibACC as the block length. For example, with calibACC 36, samples 0 to 35
                    // form block 0.
                    double[] newarray = new double[tempValue.Length];
                    for (int i8 = 0; i8 < tempValue.Length; ++i8)
                    {
                        int buffer = (int)Math.Floor((decimal)(i8 / calibACC));
                        newarray[buffer] = newarray[buffer] + tempValue[i8];
                    }
                    // Trailing blocks that got no samples stay zero, and 60000000 / 0 gives
                    // infinity. The resize below keeps only blocks that got samples.
                    for (int i6 = 0; i6 < newarray.Length; ++i6)
                    {
                        newarray[i6] = 60000000 / newarray[i6];
                        _rpmValArray = newarray;
                    }
                    // The RPM array is cut to one value per gap seen so far, but to no more than
                    // the filled blocks: a missed tooth adds a gap without adding a block. Only
                    // the value left after the last gap reaches PlotRefresh.
                    Array.Resize<double>(ref _rpmValArray, Math.Min(gapCount, (tempValue.Length + calibACC - 1) / calibACC));

                    #region crank value --> step
                    // A gap pulse stays high for prevCrank / 1.5 and then low for the rest of the
                    // gap. With prev 1000 and gap 2000, it is high for about 666.7 ms and low for
                    // 1500 ms.
                    _crankseries.Values.Add(1);
                    _crankseries.XValues.Add(t.ToOADate());
                    t = t.AddMilliseconds(prevCrank / 1.5);
                    _crankseries.Values.Add(0);
                    _crankseries.XValues.Add(t.ToOADate());
                    t = t.AddMilliseconds(tempValue[i] - prevCrank / 2);

                    // The gap closes the cycle: counting restarts at 0, and offsetStatus takes
                    // this cycle's count for the next comparison.
                    zeroCount = 0;
                    offsetStatus = globalteeth;
                    plottedDataIndex++;
                    #endregion
                }
                else
                {

                    // A normal interval is drawn high for v / 1.5 and low for the same time, so
                    // the plotted period is 4v / 3. For example, v = 900 is high for 600 ms and
                    // low for 600 ms.
                    double widthBefore = tempValue[i] / 1.5;
                    _crankseries.Values.Add(1);
                    _crankseries.XValues.Add(t.ToOADate());
                    t = t.AddMilliseconds(widthBefore);
                    _crankseries.Values.Add(0);
                    _crankseries.XValues.Add(t.ToOADate());
                    t = t.AddMilliseconds(widthBefore);
                    zeroCount++;
                    plottedDataIndex++;
                }
                // prevCrank is the raw previous interval whether or not it was a gap, so two long
                // intervals in a row do not both pass the 1.3 test.
                prevCrank = tempValue[i];
                // One time entry is added per analysed interval. This keeps _arrayTime in step
                // with plottedDataIndex and with the positions stored in missList.
                _arrayTime.Add(t);
            }

            // An open miss list shows this capture's misses, not an earlier one's.
            _listviewcrank?.SetValueList(missList.ToArray());

            // The RPM chart must be rebuilt after the loop, because _rpmValArray only gets its
            // final length once all gaps are counted.
            PlotRefresh();

            // The step chart's X view spans from midnight to the end of the last pulse, so the
            // whole trace fits on screen.
            this._chart.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(new NRange1DD(startAxis.ToOADate(), t.ToOADate()), true, true);

            nChartControl1.Refresh();
        }
        
         /// <summary>
         /// Rebuilds the RPM chart from _rpmValArray, placing one point every 500 ms from midnight
         /// today. The spacing is fixed and does not match the real timing on the step chart.
         /// _rpmValArray must already be set, or this throws.
         /// </summary>
         void PlotRefresh()
        {
            DateTime dt = DateTime.Now;
            DateTime t = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            DateTime startAxis = t;
            _RpmSeries.Values.Clear();
            _RpmSeries.XValues.Clear();
            for (int i = 0; i < _rpmValArray.Length; ++i)
            {
                _RpmSeries.Values.Add(_rpmValArray[i]);
                _RpmSeries.XValues.Add(t.ToOADate());
                t = t.AddMilliseconds(500);
            }
            // The view ends one step past the last point. For 3 values, the points sit at 0, 500
            // and 1000 ms and the range ends at 1500 ms.
            m_Chart2.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(new NRange1DD(startAxis.ToOADate(), t.ToOADate()), true, true);

        }

        private void nButton1_Click_1(object sender, EventArgs e)
        {
            Form OpenForm2 = Application.OpenForms["ListviewCrank"];

            // The list window is created and subscribed once. Later clicks show the same instance
            // again and push the current missList into it.
            if (_listviewcrank == null)
            {
                _listviewcrank = new ListviewCrank();
                _listviewcrank.Shown += (o, eventArgs) =>
                {

                };
                // Clicking a row zooms to that miss, and the second callback redraws the trace
                // from a position. Both handlers read fields that SetValue2 fills.
                _listviewcrank.ItemClickDlt += new ListviewCrank.ItemClickDltg(_listviewcrank_ItemClickDlt);
                _listviewcrank.ItCls += new ListviewCrank.ItemCls(_listviewcrank_ItCls);
                _listviewcrank.Show();
                // The list is pushed after Show so that the window gets the current capture's
                // misses.
                _listviewcrank?.SetValueList(missList.ToArray());
            }
            else
            {
                _listviewcrank.Show();
                _listviewcrank?.SetValueList(missList.ToArray());
            }
        }
        private void _listviewcrank_ItemClickDlt(int indexSeries, int index)
        {
            ZoomToIndex(indexSeries, index);
        }
        private void _listviewcrank_ItCls(int index)
        {
            Plotbiasa(index);
        }
        /// <summary>
        /// Redraws the step trace from _crankArray[index] to the end, while the time axis still
        /// starts at midnight. A gap here is any value above 1.8 times the previous one, with no
        /// check on the next value. _arrayTime is not rebuilt, so ZoomToIndex still uses the times
        /// from SetValue2.
        /// </summary>
        void Plotbiasa(int index)
        {
            _crankseries.Values.Clear();
            _crankseries.XValues.Clear();

            DateTime dt = DateTime.Now;
            DateTime t = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            DateTime startAxis = t;

            int zeroCount = 0;

            try
            {
                // Before the first zoom m_Callout1 is null, so this access throws and the empty
                // catch absorbs it. Otherwise the callout is hidden.
                if ((m_Callout1.Visible = true))
                {
                    m_Callout1.Visible = false;
                }
            }
            catch (Exception)
            {
            }

            int last = _crankArray.Length;
            // The first value is compared with itself, so it is always drawn as a normal interval.
            // index must be below _crankArray.Length.
            double prevCrank = _crankArray[index];
            double prevIndex = index;
            for (int j = index; j < _crankArray.Length; ++j)
            {
                if (_crankArray[j] > (prevCrank * 1.8))
                {
                    double widthBefore = prevCrank / 1.5;
                    _crankseries.Values.Add(1);
                    _crankseries.XValues.Add(t.ToOADate());
                    t = t.AddMilliseconds(widthBefore);
                    _crankseries.Values.Add(0);
                    _crankseries.XValues.Add(t.ToOADate());
                    // The low part of a gap pulse runs from its high edge to the full gap length,
                    // as in SetValue2.
                    t = t.AddMilliseconds(_crankArray[j] - prevCrank / 2);
                    zeroCount = 0;
                }
                else
                {
                    double widthBefore = _crankArray[j] / 1.5;
                    _crankseries.Values.Add(1);
                    _crankseries.XValues.Add(t.ToOADate());
                    t = t.AddMilliseconds(widthBefore);
                    _crankseries.Values.Add(0);
                    _crankseries.XValues.Add(t.ToOADate());
                    t = t.AddMilliseconds(widthBefore);
                    zeroCount++;
                }

                prevCrank = _crankArray[j];
            }
            // The RPM chart is replotted from the current _rpmValArray, which is unchanged since
            // the last SetValue2 call.
            PlotRefresh();
            this._chart.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(new NRange1DD(startAxis.ToOADate(), t.ToOADate()), true, true);
            nChartControl1.Refresh();
        }


        /// <summary>
        /// indexSeries is used as a position in _arrayTime and index as a position in
        /// _misscrankOffsetIndex. The anchoring step is outside any try, so values out of range
        /// throw there.
        /// </summary>
        private void ZoomToIndex(int indexSeries, int index)
        {
            try
            {
                // The callout from an earlier zoom is hidden, as Plotbiasa does. It stays in the
                // chart panels, because it is never removed.
                if ((m_Callout1.Visible = true))
                {
                    m_Callout1.Visible = false;
                }
            }
            catch (Exception)
            {
            }

    
            try
            {
                // The view spans 33 time entries on each side, cut at either end of the trace.
                this._chart.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(new NRange1DD(_arrayTime[Math.Max(indexSeries - 33, 0)].ToOADate(), _arrayTime[Math.Min(indexSeries + 33, _arrayTime.Count - 1)].ToOADate()), true, true);
            }
            catch (Exception)
            {
            }
            
            m_Callout1 = new NRectangularCallout();
            m_Callout1.ArrowLength = new NLength(7, NRelativeUnit.ParentPercentage);
            m_Callout1.FillStyle = new NGradientFillStyle(Color.FromArgb(175, Color.Red), Color.FromArgb(175, Color.Red));
            m_Callout1.Size = new NSizeL(50, 50);
            m_Callout1.Orientation = 45;
            m_Callout1.Text = "MissCrank";
            m_Callout1.ContentAlignment = ContentAlignment.MiddleCenter;
            // A new callout panel is added on every zoom; the earlier ones stay hidden.
            nChartControl1.Panels.Add(m_Callout1);
            // The callout moves back from indexSeries by the stored count. For example,
            // indexSeries 100 with a stored count of 35 anchors at _arrayTime[65]. indexSeries
            // must be at least that count.
            m_Callout1.Anchor = new NAxisValueAnchor(_chart.Axis(StandardAxis.PrimaryX), AxisValueAnchorMode.Show, _arrayTime[indexSeries-_misscrankOffsetIndex[index]].ToOADate());

            nChartControl1.Refresh();
        }


        void TestZoom(double[] checkRpmCrankZoom, double widthBefore)
        {

            DateTime dt = DateTime.Now;
            DateTime t = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            DateTime startAxis = t;

            for (int j = 0; j < checkRpmCrankZoom.Length; ++j)
            {
                _crankseries.Values.Add(1);
                _crankseries.XValues.Add(t.ToOADate());
                t = t.AddMilliseconds(widthBefore / 1.5);
                _crankseries.Values.Add(0);
                _crankseries.XValues.Add(t.ToOADate());
                t = t.AddMilliseconds(checkRpmCrankZoom[j] - widthBefore / 2);

            }
        }


        /// <summary>
        /// Clears the control, then builds the labels, two Cartesian charts, the style sheet, the
        /// axes and the series, in that order. Each later step reads fields that an earlier one
        /// sets.
        /// </summary>
        void NevronInit()
        {
            //init chart
            nChartControl1.Clear();
            nChartControl1.Legends.Clear();
            nChartControl1.Panels.Clear();

            nChartControl1.AutoRefresh = false;

            //charts

            _chartTitle = nChartControl1.Labels.AddHeader("Falcon Motorsport Crank Sensor Detection");
            _chartTitle.TextStyle.FontStyle = new NFontStyle("Times New Roman", 18, System.Drawing.FontStyle.Italic);
            _chartTitle.ContentAlignment = System.Drawing.ContentAlignment.BottomCenter;
            _chartTitle.TextStyle.FillStyle = new Nevron.GraphicsCore.NColorFillStyle(Color.Red);
            _chartTitle.Location = new NPointL(new NLength(50, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage),
            new NLength(2, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage));

            // This second header is created hidden. SetValue2 reports the verdict through
            // nRichTextLabel1 instead.
            _CrankErrorTitle = nChartControl1.Labels.AddHeader("MISS CRANK DETECTED");
            _CrankErrorTitle.TextStyle.FontStyle = new NFontStyle("Times New Roman", 18, System.Drawing.FontStyle.Italic);
            _CrankErrorTitle.ContentAlignment = System.Drawing.ContentAlignment.BottomCenter;
            _CrankErrorTitle.TextStyle.FillStyle = new Nevron.GraphicsCore.NColorFillStyle(Color.Red);
            _CrankErrorTitle.Location = new NPointL(new NLength(50, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage),
            new NLength(8, Nevron.GraphicsCore.NRelativeUnit.ParentPercentage));
            _CrankErrorTitle.Visible = false;

            _chart = new NCartesianChart();
            // The range selection on the step chart lets the zoom tools work against its axes.
            _chart.RangeSelections.Add(new NRangeSelection());
            nChartControl1.Panels.Add(_chart);

            m_Chart2 = new NCartesianChart();
            nChartControl1.Panels.Add(m_Chart2);

            // The margins, in percent of the control, place the step chart and the RPM chart in
            // separate bands of the same chart control.
            _chart.Margins = new NMarginsL(new NLength(1, NRelativeUnit.ParentPercentage), new NLength(45, NRelativeUnit.ParentPercentage), new NLength(1, NRelativeUnit.ParentPercentage), new NLength(2, NRelativeUnit.ParentPercentage));
            _chart.BoundsMode = BoundsMode.Stretch;
            _chart.DockMode = PanelDockMode.Fill;

            m_Chart2.Margins = new NMarginsL(new NLength(0, NRelativeUnit.ParentPercentage), new NLength(12, NRelativeUnit.ParentPercentage), new NLength(1, NRelativeUnit.ParentPercentage), new NLength(60, NRelativeUnit.ParentPercentage));
            m_Chart2.BoundsMode = BoundsMode.Stretch;
            m_Chart2.DockMode = PanelDockMode.Fill;


            //apply stylesheet
            NStyleSheet styleSheet = NStyleSheet.CreatePredefinedStyleSheet(PredefinedStyleSheet.FreshMultiColor);
            // The sheet is applied before the axes and series are set up, so the colors set there
            // afterwards stand.
            styleSheet.Apply(nChartControl1.Document);

            InitAxis(_chart);
            InitAxisAtas(m_Chart2);
            NevronSeriesInit();
            nChartControl1.Refresh();
        }

        void DrawSection(NCartesianChart _chart, int index = 0)
        {
            NStandardScaleConfigurator Sconfigurator = (NStandardScaleConfigurator)_chart.Axis(StandardAxis.PrimaryX).ScaleConfigurator;
            Sconfigurator.Sections.Clear();
            Color[] baseColors =
            {
        Color.Orange, Color.Green, Color.Blue, Color.Red, Color.Magenta,
        Color.Aqua, Color.Gold, Color.Tomato, Color.CornflowerBlue, Color.Chartreuse
        };
            Color[] sectionColors =
            {
        Color.FromArgb(100,baseColors[0]), Color.FromArgb(100,baseColors[1]),
        Color.FromArgb(100,baseColors[2]), Color.FromArgb(100,baseColors[3]),
        Color.FromArgb(100,baseColors[4]), Color.FromArgb(100,baseColors[5]),
        Color.FromArgb(100,baseColors[6]), Color.FromArgb(100,baseColors[7]),
        Color.FromArgb(100,baseColors[8]), Color.FromArgb(100,baseColors[9])
        };

        }


        /// <summary>
        /// Sets up the step chart's Y axis in blue and its X axis as date-time. The extra line
        /// series added here stays empty; the step pulses go to _crankseries.
        /// </summary>
        void InitAxis(NCartesianChart chart)
        {
            NAxis axis = chart.Axis(StandardAxis.PrimaryY);
            Color blue = Color.Blue;
            Color red = Color.Red;
            Color black = Color.Black;

            NLinearScaleConfigurator configurator = new NLinearScaleConfigurator();
            axis.ScaleConfigurator = configurator;
            axis.ScaleConfigurator.Title.Text = "STEP";
            axis.ScaleConfigurator.Title.TextStyle = new NTextStyle(DefaultFont, blue);

            configurator.RulerStyle.FillStyle = new Nevron.GraphicsCore.NColorFillStyle(blue);
            configurator.RulerStyle.BorderStyle.Color = blue;

            configurator.InnerMajorTickStyle.LineStyle.Color = blue;
            configurator.OuterMajorTickStyle.LineStyle.Color = blue;

            configurator.MajorGridStyle.ShowAtWalls = new ChartWallType[] { ChartWallType.Back, ChartWallType.Left };

            configurator.LabelStyle.TextStyle.FillStyle = new Nevron.GraphicsCore.NColorFillStyle(blue);
            configurator.MajorGridStyle.LineStyle.Color = Color.DarkGray;

            configurator.RoundToTickMax = true;
            configurator.RoundToTickMin = true;

            axis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);

            NLineSeries s1 = CreateLineSeries();
            s1.BorderStyle.Color = blue;

            chart.Series.Add(s1);

            //set initial scale ranges
            axis.View = new NRangeAxisView(new NRange1DD(-0.2, 1.2), true, true);

            //configure the primary x axis
            primaryX = chart.Axis(StandardAxis.PrimaryX);
            NDateTimeScaleConfigurator configurator2 = new NDateTimeScaleConfigurator();
            primaryX.ScaleConfigurator = configurator2;

            // The X labels show hours and minutes from midnight, because every trace is placed
            // from midnight today.
            configurator2.LabelValueFormatter = new Nevron.Dom.NDateTimeValueFormatter("H:mm");
            configurator2.EnableUnitSensitiveFormatting = false;

            //turn on scrollbars
            chart.Axis(StandardAxis.PrimaryX).ScrollBar.Visible = true;
            axis.ScrollBar.Visible = true;
        }


        /// <summary>
        /// Mirrors InitAxis for the RPM chart, with a red title and line, and an initial Y range of
        /// 800 to 16000 until data is plotted.
        /// </summary>
        void InitAxisAtas(NCartesianChart chart)
        {
            NAxis axis = chart.Axis(StandardAxis.PrimaryY);
            Color blue = Color.Blue;
            Color red = Color.Red;
            Color black = Color.Black;

            NLinearScaleConfigurator configurator = new NLinearScaleConfigurator();
            axis.ScaleConfigurator = configurator;
            axis.ScaleConfigurator.Title.Text = "RPM";
            axis.ScaleConfigurator.Title.TextStyle = new NTextStyle(DefaultFont, red);

            configurator.RulerStyle.FillStyle = new Nevron.GraphicsCore.NColorFillStyle(blue);
            configurator.RulerStyle.BorderStyle.Color = blue;

            configurator.InnerMajorTickStyle.LineStyle.Color = blue;
            configurator.OuterMajorTickStyle.LineStyle.Color = blue;

            configurator.MajorGridStyle.ShowAtWalls = new ChartWallType[] { ChartWallType.Back, ChartWallType.Left };

            configurator.LabelStyle.TextStyle.FillStyle = new Nevron.GraphicsCore.NColorFillStyle(blue);
            configurator.MajorGridStyle.LineStyle.Color = Color.DarkGray;

            configurator.RoundToTickMax = true;
            configurator.RoundToTickMin = true;

            axis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);

            NLineSeries s1 = CreateLineSeries();
            s1.BorderStyle.Color = red;

            chart.Series.Add(s1);

            //set initial scale ranges
            axis.View = new NRangeAxisView(new NRange1DD(800, 16000), true, true);

            //configure the primary x axis
            primaryX = chart.Axis(StandardAxis.PrimaryX);
            NDateTimeScaleConfigurator configurator2 = new NDateTimeScaleConfigurator();
            primaryX.ScaleConfigurator = configurator2;

            configurator2.LabelValueFormatter = new Nevron.Dom.NDateTimeValueFormatter("H:mm");
            configurator2.EnableUnitSensitiveFormatting = false;

            //turn on scrollbars
            chart.Axis(StandardAxis.PrimaryX).ScrollBar.Visible = true;
            axis.ScrollBar.Visible = true;
        }

        /// <summary>
        /// All three series use explicit X values, so the OADate times from SetValue2 and
        /// PlotRefresh decide where points sit rather than their order.
        /// </summary>
        void NevronSeriesInit()
        {
            _crankseries = (NStepLineSeries)_chart.Series.Add(SeriesType.StepLine);
            _crankseries.DisplayOnAxis(StandardAxis.PrimaryY, true);
            _crankseries.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _crankseries.BorderStyle.Color = Color.Blue;
            _crankseries.DataLabelStyle.Visible = false;
            _crankseries.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            _crankseries.UseXValues = true;

            _crankseriesred = (NStepLineSeries)_chart.Series.Add(SeriesType.StepLine);
            _crankseriesred.DisplayOnAxis(StandardAxis.PrimaryY, true);
            _crankseriesred.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _crankseriesred.BorderStyle.Color = Color.Red;
            _crankseriesred.DataLabelStyle.Visible = false;
            _crankseriesred.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            _crankseriesred.UseXValues = true;

            // _RpmSeries is the only series on m_Chart2 that PlotRefresh fills.
            _RpmSeries = (NLineSeries)m_Chart2.Series.Add(SeriesType.Line);
            _RpmSeries.DisplayOnAxis(StandardAxis.PrimaryY, true);
            _RpmSeries.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _RpmSeries.BorderStyle.Color = Color.Blue;

            _RpmSeries.DataLabelStyle.Visible = false;
            _RpmSeries.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            _RpmSeries.UseXValues = true;
        }

        NLineSeries CreateLineSeries()
        {
            // With sampling on, at most about one point per pixel of distance is drawn, which
            // keeps long captures light to render.
            NLineSeries series = new NLineSeries
            {
                DataLabelStyle = { Visible = false },
                SamplingMode = SeriesSamplingMode.Enabled,
                SampleDistance = new NLength(1, NGraphicsUnit.Pixel)
            };

            return series;
        }
        /// <summary>
        /// Replaces all chart tools: the data cursor, the selector, axis scrolling, a wheel zoom at
        /// the mouse, a default zoom tool, and a pan tool on right-drag or the arrow keys.
        /// </summary>
        void NevronControllerRefresh()
        {
            nChartControl1.Controller.Tools.Clear();
            NDataZoomTool zoominTool = new NDataZoomTool();
            zoominTool.AlwaysZoomIn = false;
            zoominTool.WheelZoomAtMouse = true;
            zoominTool.BeginDragMouseCommand = new NMouseCommand(MouseAction.Wheel, MouseButton.Middle, 0);
            NDataZoomTool zoominTool2 = new NDataZoomTool();
            zoominTool2.AlwaysZoomIn = false;
            zoominTool2.WheelZoomAtMouse = true;
            zoominTool2.BeginDragMouseCommand = new NMouseCommand(MouseAction.Wheel, MouseButton.Middle, 0);
            NDataZoomTool zoominTool3 = new NDataZoomTool();
            zoominTool3.AlwaysZoomIn = false;
            zoominTool3.WheelZoomAtMouse = true;
            zoominTool3.BeginDragMouseCommand = new NMouseCommand(MouseAction.Wheel, MouseButton.Middle, 0);
            NDataPanTool pantool = new NDataPanTool();
            // Panning starts on the right button, so it does not clash with the zoom tools' drag.
            pantool.BeginDragMouseCommand = new NMouseCommand(MouseAction.Down, MouseButton.Right, 1);
            pantool.PanUpShortcut = new NShortcut(Key.Up, Key.None);
            pantool.PanDownShortcut = new NShortcut(Key.Down, Key.None);
            pantool.PanRightShortcut = new NShortcut(Key.Right, Key.None);
            pantool.PanLeftShortcut = new NShortcut(Key.Left, Key.None);
            NDataCursorTool dataCursorTool = new NDataCursorTool();
            nChartControl1.Controller.Tools.Add(dataCursorTool);

            nChartControl1.Controller.Tools.Add(new NSelectorTool());
            nChartControl1.Controller.Tools.Add(new NAxisScrollTool());
            nChartControl1.Controller.Tools.Add(zoominTool);
            nChartControl1.Controller.Tools.Add(new NDataZoomTool());
            nChartControl1.Controller.Tools.Add(pantool);
        }


        void AddCursor()
        {
            NChart chart1 = nChartControl1.Charts[0];
            NChart chart2 = nChartControl1.Charts[1];

            NAxis axisX = chart1.Axis(StandardAxis.PrimaryX);
            NAxis axisX2 = chart2.Axis(StandardAxis.PrimaryX);

            //X/Y movable point series will be added to the second chart
            _mPointX = (NPointSeries)chart1.Series.Add(SeriesType.Point);
            _mPointX.UseXValues = true;
            _mPointX.DataLabelStyle.Visible = false;
            _mPointX.Size = new NLength(8);
            _mPointX.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _mPointX.Values.ValueFormatter = new NNumericValueFormatter("0.00");


            _mPointY = (NPointSeries)chart2.Series.Add(SeriesType.Point);
            _mPointY.UseXValues = true;
            _mPointY.DataLabelStyle.Visible = false;
            _mPointY.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _mPointY.Size = new NLength(8);
            _mPointY.Values.ValueFormatter = new NNumericValueFormatter("0.00");
            _mPointY.DataLabelStyle.VertAlign = VertAlign.Top;

            _mPointTimeLabel = new NRectangularCallout();
            _mPointTimeLabel.ArrowLength = new NLength(2, NRelativeUnit.ParentPercentage);
            _mPointTimeLabel.FillStyle = new NGradientFillStyle(Color.FromArgb(125, Color.White), Color.FromArgb(125, Color.CadetBlue));
            _mPointTimeLabel.UseAutomaticSize = true;
            _mPointTimeLabel.Orientation = 45; //ini di bawah kql grafik rpm
            _mPointTimeLabel.Text = "";
            nChartControl1.Panels.Add(_mPointTimeLabel);

            _mPointTimeLabel1 = new NRectangularCallout();
            _mPointTimeLabel1.ArrowLength = new NLength(2, NRelativeUnit.ParentPercentage);
            _mPointTimeLabel1.FillStyle = new NGradientFillStyle(Color.FromArgb(125, Color.White), Color.FromArgb(125, Color.CadetBlue));
            _mPointTimeLabel1.UseAutomaticSize = true;
            _mPointTimeLabel1.Orientation = 45;
            _mPointTimeLabel1.Text = "";
            nChartControl1.Panels.Add(_mPointTimeLabel1);

            _mPointTimeLabel2 = new NRectangularCallout();
            _mPointTimeLabel2.ArrowLength = new NLength(2, NRelativeUnit.ParentPercentage);
            _mPointTimeLabel2.FillStyle = new NGradientFillStyle(Color.FromArgb(125, Color.White), Color.FromArgb(125, Color.CadetBlue));
            _mPointTimeLabel2.UseAutomaticSize = true;
            _mPointTimeLabel2.Orientation = 45;
            _mPointTimeLabel2.Text = "";
            nChartControl1.Panels.Add(_mPointTimeLabel2);

            _mPointXlabel = (NPointSeries)chart1.Series.Add(SeriesType.Point);
            _mPointXlabel.UseXValues = true;
            _mPointXlabel.DataLabelStyle.Visible = true;
            _mPointXlabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0);
            _mPointXlabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.DeepSkyBlue);
            _mPointXlabel.Size = new NLength(0);
            _mPointXlabel.DataLabelStyle.VertAlign = VertAlign.Top;
            _mPointXlabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _mPointX2label = (NPointSeries)chart1.Series.Add(SeriesType.Point);
            _mPointX2label.UseXValues = true;
            _mPointX2label.DataLabelStyle.Visible = true;
            _mPointX2label.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0);
            _mPointX2label.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.LawnGreen);
            _mPointX2label.Size = new NLength(0);
            _mPointX2label.DataLabelStyle.VertAlign = VertAlign.Top;
            _mPointX2label.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _mPointYlabel = (NPointSeries)chart2.Series.Add(SeriesType.Point);
            _mPointYlabel.UseXValues = true;
            _mPointYlabel.DataLabelStyle.Visible = true;
            _mPointYlabel.DataLabelStyle.VertAlign = VertAlign.Bottom;
            _mPointYlabel.DataLabelStyle.ArrowStrokeStyle.Width = new NLength(0);
            _mPointYlabel.DataLabelStyle.TextStyle.BackplaneStyle.FillStyle = new NColorFillStyle(Color.PaleVioletRed);
            _mPointYlabel.Size = new NLength(0);
            _mPointYlabel.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _mPointYlabel.DisplayOnAxis(StandardAxis.SecondaryY, true);
            _mPointYlabel.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _mXCursor = new NAxisCursor();
            _mXCursor.BeginEndAxis = 0;
            _mXCursor.ValueChanged += MxCursorOnValueChanged;
            _mXCursor.SynchronizeOnMouseAction = MouseAction.Up;

            _mXCursor1 = new NAxisCursor();
            _mXCursor1.BeginEndAxis = 0;
            _mXCursor1.ValueChanged += MxCursorOnValueChanged;
            _mXCursor1.SynchronizeOnMouseAction = MouseAction.Up;

            _mXCursor2 = new NAxisCursor();
            _mXCursor2.BeginEndAxis = 0;
            _mXCursor2.ValueChanged += MxCursorOnValueChanged;
            _mXCursor2.SynchronizeOnMouseAction = MouseAction.Up;

            // Each cursor lists the other two as slaves, so moving any one moves them all to the
            // same X value.
            _mXCursor.Slaves.Add(_mXCursor1);
            _mXCursor.Slaves.Add(_mXCursor2);

            _mXCursor1.Slaves.Add(_mXCursor);
            _mXCursor1.Slaves.Add(_mXCursor2);

            _mXCursor2.Slaves.Add(_mXCursor);
            _mXCursor2.Slaves.Add(_mXCursor1);

            chart1.Axis(StandardAxis.PrimaryX).Cursors.Add(_mXCursor);
            chart2.Axis(StandardAxis.PrimaryX).Cursors.Add(_mXCursor1);
        }

        /// <summary>
        /// The markers are cleared first, so a cursor outside the visible page or past the last RPM
        /// point leaves no stale marker. Any exception is absorbed, and the markers then stay
        /// cleared.
        /// </summary>
        void MxCursorOnValueChanged(object sender, EventArgs eventArgs)
        {
            NAxisCursor xCursor = (NAxisCursor)sender;

            _mPointX.Values.Clear();
            _mPointX.XValues.Clear();
            _mPointX.FillStyles.Clear();

            _mPointY.Values.Clear();
            _mPointY.XValues.Clear();
            _mPointY.FillStyles.Clear();

            _mPointXlabel.Values.Clear();
            _mPointXlabel.XValues.Clear();
            _mPointXlabel.FillStyles.Clear();

            _mPointYlabel.Values.Clear();
            _mPointYlabel.XValues.Clear();
            _mPointYlabel.FillStyles.Clear();

            try
            {
                // Only cursor positions inside m_Chart2's paging window are handled; positions on
                // the edges are ignored too.
                if
                (
                m_Chart2.Axis(StandardAxis.PrimaryX).PagingView.BeginValue < xCursor.Value &&
                m_Chart2.Axis(StandardAxis.PrimaryX).PagingView.EndValue > xCursor.Value
                )
                {
                    int lastIndex = _RpmSeries.XValues.GetLastNonEmptyIndex();
                    object lastXValue = _RpmSeries.XValues[lastIndex];
                    if (xCursor.Value > (double)lastXValue)
                        return;
                    // The marker takes the Y value of the RPM point nearest the cursor, while its
                    // own X stays at the cursor.
                    int index = _RpmSeries.XValues.FindClosestValue(xCursor.Value, true);

                    object yValue = _RpmSeries.Values[index];
                    // Labels are moved 1/50 of the visible span to the right or left of the
                    // cursor. For a 5-minute page that is 6 seconds.
                    double ofset = (m_Chart2.Axis(StandardAxis.PrimaryX).PagingView.EndValue -
                                    m_Chart2.Axis(StandardAxis.PrimaryX).PagingView.BeginValue) / 50;

                    _mPointX.XValues.Add(xCursor.Value);
                    _mPointX.Values.Add(yValue);
                    _mPointX.FillStyles[_mPointX.Values.Count - 1] = new NColorFillStyle(Color.Blue);

                    _mPointXlabel.XValues.Add(xCursor.Value + ofset);
                    _mPointXlabel.Values.Add(yValue);

                    lastIndex = _RpmSeries.XValues.GetLastNonEmptyIndex();
                    lastXValue = _RpmSeries.XValues[lastIndex];

                    if (xCursor.Value > (double)lastXValue)
                        return;

                    index = _RpmSeries.XValues.FindClosestValue(xCursor.Value, true);

                    object yValue2 = _RpmSeries.Values[index];

                    // This second marker also reads _RpmSeries, so both markers show the same RPM
                    // value.
                    _mPointY.XValues.Add(xCursor.Value);
                    _mPointY.Values.Add(yValue2);
                    _mPointY.FillStyles[_mPointY.Values.Count - 1] = new NColorFillStyle(Color.Red);

                    _mPointYlabel.XValues.Add(xCursor.Value - ofset);
                    _mPointYlabel.Values.Add(yValue2);

                    _mPointTimeLabel2.Anchor = new NAxisValueAnchor(m_Chart2.Axis(StandardAxis.PrimaryX), AxisValueAnchorMode.Clamp, xCursor.Value);
                    DateTime date1 = DateTime.FromOADate(xCursor.Value);
                    // The label shows the cursor's time of day, which is time since the start of
                    // the trace.
                    _mPointTimeLabel2.Text = date1.ToString("HH:mm");
                    nChartControl1.Refresh();
                }
            }
            catch (Exception)
            {
            }
        }

        void SetViewAxisY(bool current, bool voltage, bool voltageout, double minCurrent, double maxCurrent, double minVoltage, double maxVoltage, double maxVoltageOut)
        {
            if (current)
                _chart.Axis(StandardAxis.SecondaryY).View = new NRangeAxisView(new NRange1DD(minCurrent, maxCurrent), true, true);
            if (voltage)
                _chart.Axis(StandardAxis.PrimaryY).View = new NRangeAxisView(new NRange1DD(minVoltage, maxVoltageOut), true, true);
        }

        void SetViewRange(NRange1DD range)
        {
            _chart.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(range, true, true);
        }
        #region nevron declaration variable

        NRectangularCallout m_Callout1;
        NLabel _CrankErrorTitle;
        NLabel _chartTitle;
        NCartesianChart _chart;
        NCartesianChart m_Chart2;
        NAxis primaryX;

        NStepLineSeries _crankseries;
        NStepLineSeries _crankseriesred;

        NLineSeries _RpmSeries;
        NAxisCursor _mXCursor;
        NAxisCursor _mXCursor1;
        NAxisCursor _mXCursor2;
        NAxisCursor _mYCursor;

        NPointSeries _mPointX;
        NPointSeries _mPointY;
        NPointSeries _mPointXlabel;
        NPointSeries _mPointX2label;
        NPointSeries _mPointYlabel;

        NRectangularCallout _mPointTimeLabel;
        NRectangularCallout _mPointTimeLabel1;
        NRectangularCallout _mPointTimeLabel2;

        private Nevron.Chart.WinForm.NChartControl nChartControl1;

        private void nButton1_Click(object sender, EventArgs e)
        {

            nChartControl1.Refresh();
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {

        }

        private Nevron.UI.WinForm.Controls.NRichTextLabel nRichTextLabel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Nevron.UI.WinForm.Controls.NButton nButton1;

        #endregion

        #region [MyCustomTool]
        [Serializable]
        public class MyCustomTool : NTool
        {
            public MyCustomTool()
            {
                // The field is set directly, so the clamp in the MaxTransparencyPercent setter
                // does not apply to this starting value of 90.
                MMaxTransparencyPercent = 90;
                MArrowToPercents = new Dictionary<NArrowAnnotation, float>();
            }

            private void OnTimerTick(object sender, EventArgs e)
            {
                NView view = GetView();
                if (view == null || view.Document == null)
                    return;

                bool fRepaint = false;

                foreach (NArrowAnnotation arrow in MArrowToPercents.Keys)
                {
                    // When no arrow is hovered, every arrow is moved back toward its original
                    // transparency.
                    if (MSelectedArrow == null || arrow == MSelectedArrow)
                    {
                        fRepaint |= UpdateAlpha(arrow, -TransparencyStep);
                    }
                    else
                    {
                        fRepaint |= UpdateAlpha(arrow, TransparencyStep);
                    }
                }

                // A repaint is requested only when at least one arrow changed by more than 2
                // percent, so the timer stops drawing once all arrows have settled.
                if (fRepaint)
                {
                    Repaint();
                }
            }

            public override void UpdateReferences(INReferenceProvider provider)
            {
                base.UpdateReferences(provider);

                if (provider == null)
                {
                    if (MTimer != null)
                    {
                        MTimer.Stop();
                        MTimer.Tick -= OnTimerTick;
                        MTimer.Dispose();
                        MTimer = null;
                    }
                }
                else
                {
                    // A 1 ms WinForms timer ticks as fast as the message loop allows. It is
                    // stopped and disposed when the tool is detached (provider is null) or
                    // attached again.
                    MTimer?.Dispose();
                    MTimer = new Timer();
                    MTimer.Interval = 1;
                    MTimer.Tick += OnTimerTick;
                    MTimer.Start();

                    // Each arrow's transparency at attach time is recorded as the lowest percent
                    // it may return to.
                    MArrowToPercents.Clear();

                    NNodeTreeEnumerator enumerator = new NNodeTreeEnumerator(GetView().Document, TreeTraversalOrder.DepthFirstPreOrder);
                    while (enumerator.MoveNext())
                    {
                        NArrowAnnotation arrow = enumerator.Current as NArrowAnnotation;

                        if (arrow != null)
                        {
                            MArrowToPercents.Add(arrow, GetTransparencyPercent(arrow.FillStyle));
                        }
                    }
                }
            }

            public override void OnMouseMove(object sender, NMouseEventArgs e)
            {
                // Cleared on every move, so leaving an arrow removes the highlight on the next
                // timer tick.
                MSelectedArrow = null;

                // Always use the NHitTestCacheService for hit testing
                NHitTestCacheService cacheService =
                    GetView().GetServiceOfType(typeof(NHitTestCacheService)) as NHitTestCacheService;
                if (cacheService == null)
                    return;

                // Perform the hit test in the hit test cache
                INNode nodeHit = cacheService.HitTest(new NPointF((float)e.X, (float)e.Y));
                if (nodeHit == null)
                    return;

                // If we are hovering over an arrow hit node, highlight the arrow
                NArrowAnnotation nodeArrow = nodeHit as NArrowAnnotation;
                if (nodeArrow != null)
                {
                    MSelectedArrow = nodeArrow;
                }
            }

            /// <summary>
            /// The new percent is kept between the arrow's recorded original and the maximum.
            /// Example: original 20, maximum 90, current 50, step -7 gives 43, a change of 7, so
            /// true. At 20 with step -7, the result stays 20, a change of 0, so false.
            /// </summary>
            private bool UpdateAlpha(NArrowAnnotation arrow, int step)
            {

                // Retrieve the maximum allowed transparency percent
                float max = Math.Min(MMaxTransparencyPercent, GetTransparencyPercent(arrow.FillStyle));
                // Calculate the next transparency percent
                float next = max + step;
                // Get the original percent
                float org = MArrowToPercents[arrow];
                // Make sure it is no shorter than the original
                next = Math.Max(org, next);
                // Make sure it is no longer than the maximum
                next = Math.Min(MMaxTransparencyPercent, next);

                // Set the new transparency percent
                arrow.FillStyle.SetTransparencyPercent(next);

                // Check if the new transparency percent is different than the old one
                return Math.Abs(next - max) > 2f;
            }

            private float GetTransparencyPercent(NFillStyle fillStyle)
            {
                if (fillStyle == null)
                    // No fill style, so no transparency
                    return 0;
                else if (fillStyle is NColorFillStyle)
                {
                    // A plain color's alpha is converted directly into a transparency percent.
                    byte alpha = ((NColorFillStyle)fillStyle).Color.A;
                    return PercentFromAlpha(alpha);
                }
                else if (fillStyle is NGradientFillStyle)
                {
                    // For two-color fills the more opaque color decides, so the reported
                    // transparency is the lower of the two.
                    byte beginAlpha = ((NGradientFillStyle)fillStyle).BeginColor.A;
                    byte endAlpha = ((NGradientFillStyle)fillStyle).EndColor.A;

                    return PercentFromAlpha(Math.Max(beginAlpha, endAlpha));
                }
                else if (fillStyle is NHatchFillStyle)
                {
                    byte fgAlpha = ((NHatchFillStyle)fillStyle).ForegroundColor.A;
                    byte bgAlpha = ((NHatchFillStyle)fillStyle).BackgroundColor.A;
                    return PercentFromAlpha(Math.Max(fgAlpha, bgAlpha));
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

            private static float PercentFromAlpha(byte alpha)
            {
                // Integer arithmetic truncates the result. Alpha 255 gives 0, alpha 128 gives 100
                // - 50 = 50, and alpha 0 gives 100.
                return 100 - alpha * 100 / 255;
            }

            private static byte AlphaFromPercent(float percent)
            {
                if (percent > 100f)
                {
                    percent = 100f;
                }
                if (percent < 0f)
                {
                    percent = 0f;
                }

                return (byte)(percent * 255f / 100f);
            }

            public float MaxTransparencyPercent
            {
                get
                {
                    return MMaxTransparencyPercent;
                }

                // Values outside 0 to 100 are clamped to the nearer end.
                set
                {
                    if (value > 100f)
                    {
                        MMaxTransparencyPercent = 100f;
                    }
                    else if (value < 0f)
                    {
                        MMaxTransparencyPercent = 0f;
                    }
                    else
                        MMaxTransparencyPercent = value;
                }
            }

            internal Timer MTimer;
            internal NArrowAnnotation MSelectedArrow;
            internal float MMaxTransparencyPercent;

            internal Dictionary<NArrowAnnotation, float> MArrowToPercents;

            /// <summary>
            /// The percent change per tick for every arrow, in both directions.
            /// </summary>
            private const int TransparencyStep = 7;
        }

        [Serializable]
        public class MyCustomDragTool : NDragTool
        {
            protected NArrowAnnotation MConstLine;
            protected double MOrgValue;

            public override void OnDoDrag(object sender, NMouseEventArgs e)
            {
                NChart chart = GetDocument().Charts[0];


                NViewToScale2DTransformation transformation = new NViewToScale2DTransformation(GetView().Context, chart, 2, 0);
                NVector2DD scaleVector = new NVector2DD();
                if (transformation.Transform(new NPointF((float)e.X, (float)e.Y), ref scaleVector))
                {
                    double globalvalue = chart.Axis(StandardAxis.PrimaryY).Scale.RulerRange.GetValueInRange(scaleVector.Y);

                    chart.Refresh();
                    Repaint();
                }
            }

            public override void CancelOperation()
            {
                base.CancelOperation();
                Repaint();
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the child controls are disposed by the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the chart across both columns of the first row, which takes 90 percent of the
        /// height. Below it sit the verdict label at 82 percent width and the button at 18 percent.
        /// The button starts disabled until SetValue2 finds a miss.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrankDetection));
            this.nChartControl1 = new Nevron.Chart.WinForm.NChartControl();
            this.nRichTextLabel1 = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.nButton1 = new Nevron.UI.WinForm.Controls.NButton();
            ((System.ComponentModel.ISupportInitialize)(this.nRichTextLabel1)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // nChartControl1
            // 
            this.nChartControl1.AutoRefresh = false;
            this.nChartControl1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.SetColumnSpan(this.nChartControl1, 2);
            this.nChartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl1.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl1.Location = new System.Drawing.Point(3, 3);
            this.nChartControl1.Name = "nChartControl1";
            this.nChartControl1.Size = new System.Drawing.Size(1150, 479);
            this.nChartControl1.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl1.State")));
            this.nChartControl1.TabIndex = 0;
            this.nChartControl1.Text = "nChartControl1";
            // 
            // nRichTextLabel1
            // 
            this.nRichTextLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nRichTextLabel1.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.nRichTextLabel1.Item.Style.FontInfo = new Nevron.UI.NThemeFontInfo("calibri", 18F, Nevron.GraphicsCore.FontStyleEx.Bold);
            this.nRichTextLabel1.Location = new System.Drawing.Point(3, 488);
            this.nRichTextLabel1.Name = "nRichTextLabel1";
            this.nRichTextLabel1.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Strawberry;
            this.nRichTextLabel1.Size = new System.Drawing.Size(941, 48);
            this.nRichTextLabel1.TabIndex = 2;
            this.nRichTextLabel1.Text = "Tidak Ada MissCrank/MissCrank No Detected";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel3.Controls.Add(this.nRichTextLabel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.nChartControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.nButton1, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1156, 539);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // nButton1
            // 
            this.nButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nButton1.Location = new System.Drawing.Point(950, 488);
            this.nButton1.Name = "nButton1";
            this.nButton1.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Blue;
            this.nButton1.Size = new System.Drawing.Size(203, 48);
            this.nButton1.TabIndex = 3;
            this.nButton1.Enabled = false;
            this.nButton1.Text = "Check MissCrank";
            this.nButton1.UseVisualStyleBackColor = false;
            this.nButton1.Click += new System.EventHandler(this.nButton1_Click_1);
            // 
            // CrankDetection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "CrankDetection";
            this.Size = new System.Drawing.Size(1156, 539);
            ((System.ComponentModel.ISupportInitialize)(this.nRichTextLabel1)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
