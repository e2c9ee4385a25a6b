/*
 * Builds a radial RPM gauge on nChartControl5 and turns lines read from a serial port into gauge
 * needles, digital readouts and a scrolling history chart on nChartControl10. RPMInit clears that
 * chart control and calls CreateRPMGauge, which puts together the gauge's background, scale, red
 * band, needle and an anchored lamp panel. The serial handler moves each DataReceived event onto
 * the UI thread, splits the line on ';' and dispatches on its first field.
 * ProcessDataLiveFeedbackBooster sets every readout and, while plotComplete is true, calls
 * PlotData, which adds the sample to the bufferValue stage buffers and slides the chart series. A
 * right-click on the chart wall toggles between a 500-sample window and the full history, and
 * SectionRefresh then sets the X axes to match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using power_booster_ui_v1._0.Pressure;
using Keys = System.Windows.Forms.Keys;
using Timer = System.Windows.Forms.Timer;

namespace power_booster_ui_v1._0
{
    public partial class POWER_BOOSTERMAIN : Form
    {
        /// <summary>
        /// CreateRotationStateIndicator
        /// </summary>
        private void CreateRotationStateIndicator1()
        {
            // Assigns a new lamp panel to m_RotationStateIndicator, replacing the reference from
            // any earlier call; DefaultState gives a 10×10 shape size.
            m_RotationStateIndicator = new NStateIndicatorPanel();
            m_RotationStateIndicator.UseAutomaticSize = true;
            m_RotationStateIndicator.DefaultState.ShapeSize = new NSizeL(10, 10);

            NRangeIndicatorState state = new NRangeIndicatorState();
            state.Shape.FillStyle = new NColorFillStyle(Color.Orange);
            state.ShapeSize = new NSizeL(10, 10);

            // Two range states are added: orange for 5000–6000 and red for 6000–8000, both well
            // below the 13000 red section on the 0–16000 axis that CreateRPMGauge sets.
            state.Range = new NRange1DD(5000, 6000);
            m_RotationStateIndicator.States.Add(state);

            NRangeIndicatorState state2 = new NRangeIndicatorState();
            state2.Shape.FillStyle = new NColorFillStyle(Color.Red);
            state2.Range = new NRange1DD(6000, 8000);
            state2.ShapeSize = new NSizeL(10, 10);
            m_RotationStateIndicator.States.Add(state2);
        }

        /// <summary>
        /// Returns a new fill on each call: a dark blue background with two grey points, both at
        /// X=50 and Y=50, the lighter (51,51,51) at intensity 70 and the darker (41,41,41) at
        /// intensity 50.
        /// </summary>
        private NFillStyle CreateAdvancedGradient1()
        {
            NAdvancedGradientFillStyle advancedGradient = new NAdvancedGradientFillStyle();
            advancedGradient.BackgroundColor = Color.DarkBlue;
            NAdvancedGradientPoint gradientPoint = new NAdvancedGradientPoint();
            gradientPoint.X = 50;
            gradientPoint.Y = 50;
            gradientPoint.Color = Color.FromArgb(51, 51, 51);
            gradientPoint.Intensity = 70;
            advancedGradient.Points.Add(gradientPoint);
            NAdvancedGradientPoint gradientPoint2 = new NAdvancedGradientPoint();
            gradientPoint2.X = 50;
            gradientPoint2.Y = 50;
            gradientPoint2.Color = Color.FromArgb(41, 41, 41);
            gradientPoint2.Intensity = 50;
            advancedGradient.Points.Add(gradientPoint2);
            return advancedGradient;
        }

        /// <summary>
        /// Applies a predefined style first, so the font, label colour, tick and ruler settings
        /// that follow override it. Labels keep angle 0 relative to the scale, one minor tick falls
        /// between major ticks, and the ruler has no border and a slate grey fill at alpha 125 of
        /// 255. Each call adds one more section to the scale, so calling it twice on the same scale
        /// stacks two sections.
        /// </summary>
        private void ConfigureScale1(NStandardScaleConfigurator scale, NRange1DD redRange)
        {
            scale.SetPredefinedScaleStyle(PredefinedScaleStyle.PresentationNoStroke);
            scale.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 11.0f, FontStyle.Bold);
            scale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.White);
            scale.LabelStyle.Angle = new NScaleLabelAngle(ScaleLabelAngleMode.Scale, 0);
            scale.MinorTickCount = 1;
            scale.RulerStyle.BorderStyle.Width = new NLength(0);
            scale.RulerStyle.FillStyle = new NColorFillStyle(Color.FromArgb(125, Color.SlateGray));

            // The section colours ticks red and gives labels a red-to-dark-red gradient, but only
            // inside redRange.
            NScaleSectionStyle sectionStyle = new NScaleSectionStyle();
            sectionStyle.Range = redRange;
            sectionStyle.MajorTickFillStyle = new NColorFillStyle(Color.Red);
            sectionStyle.MinorTickFillStyle = new NColorFillStyle(Color.Red);

            NTextStyle textStyle = new NTextStyle();
            textStyle.FillStyle = new NGradientFillStyle(Color.Red, Color.DarkRed);
            textStyle.FontStyle = new NFontStyle("Arial", 11.0f, FontStyle.Bold);
            sectionStyle.LabelTextStyle = textStyle;

            scale.Sections.Add(sectionStyle);
        }

        /// <summary>
        /// With OriginMode.ScaleMin the band runs from the scale minimum up to minValue, so on a
        /// 0–16000 axis a minValue of 13000 would shade 0–13000.
        /// </summary>
        private NRangeIndicator CreateRangeIndicator1(double minValue)
        {
            NRangeIndicator rangeIndicator = new NRangeIndicator();

            rangeIndicator.Value = minValue;
            rangeIndicator.OriginMode = OriginMode.ScaleMin;
            rangeIndicator.FillStyle = new NColorFillStyle(Color.DarkRed);

            rangeIndicator.StrokeStyle.Width = new NLength(0);
            rangeIndicator.BeginWidth = new NLength(-2);
            rangeIndicator.EndWidth = new NLength(-10);

            return rangeIndicator;
        }

        /// <summary>
        /// Rpm Init
        /// </summary>
        private void RPMInit()
        {
            //
            //GasScrollBar
            //
            this.components = new System.ComponentModel.Container();
            // The timer is created inside the components container, so it is disposed together
            // with that container.
            this.GasScrollBar = new NVScrollBar();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);

            // Layout is suspended while the scroll bar and form properties are set;
            // ResumeLayout(false) resumes without forcing an immediate layout pass.
            this.SuspendLayout();
            this.GasScrollBar.Location = new System.Drawing.Point(12, 17);
            // The scroll bar spans -200 to 200, which makes 0 its midpoint.
            this.GasScrollBar.Maximum = 200;
            this.GasScrollBar.Minimum = -200;
            this.GasScrollBar.MinimumSize = new System.Drawing.Size(16, 32);
            this.GasScrollBar.Name = "GasScrollBar";
            this.GasScrollBar.Size = new System.Drawing.Size(16, 208);
            this.GasScrollBar.TabIndex = 1;

            //
            //NStateIndicatorsUC
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GasScrollBar);
            this.Name = "NStateIndicatorsUC";
            this.Size = new System.Drawing.Size(180, 500);
            this.ResumeLayout(false);

            // Clearing the panels first leaves the gauge added by CreateRPMGauge as the only panel
            // on nChartControl5.
            nChartControl5.Panels.Clear();
            nChartControl5.Panels.Clear();

            // The chart background takes the form's BackColor and has no frame, so the gauge
            // blends into the form.
            nChartControl5.BackgroundStyle.FillStyle = new NColorFillStyle(BackColor);
            nChartControl5.BackgroundStyle.FrameStyle.Visible = false;
            

            CreateRPMGauge();
            nChartControl5.AutoRefresh = true;
        }

        private void CreateRPMGauge()
        {
            // Glass effect, edge border and the gradient from CreateAdvancedGradient make up the
            // gauge's look.
            NRadialGaugePanel gauge = new NRadialGaugePanel();

            gauge.PaintEffect = new NGlassEffectStyle();
            gauge.BorderStyle = new NEdgeBorderStyle(BorderShape.Auto);
            gauge.BackgroundFillStyle = CreateAdvancedGradient();

            gauge.ContentAlignment = ContentAlignment.BottomRight;
            // A location of -10%,-2% and a size of 120%×105% of the parent make the gauge larger
            // than its chart control and shifted up and left, so its edges extend past the
            // control.
            gauge.Location = new NPointL(new NLength(-10, NRelativeUnit.ParentPercentage), new NLength(-2, NRelativeUnit.ParentPercentage));
            gauge.Size = new NSizeL(new NLength(120, NRelativeUnit.ParentPercentage), new NLength(105, NRelativeUnit.ParentPercentage));

            // The "RPM" caption is a child of the gauge, sized 60%×30% of it and placed at
            // 50%,55%; with BoundsMode.Fit the text scales to that box, and Cache keeps its
            // rendering.
            NLabel nLabel1 = new NLabel("RPM");
            nLabel1.ContentAlignment = ContentAlignment.BottomCenter;
            nLabel1.TextStyle.FontStyle.Name = "Palatino Linotype";
            nLabel1.TextStyle.FontStyle.Style = System.Drawing.FontStyle.Italic;
            nLabel1.TextStyle.FillStyle = new NColorFillStyle(Color.White);
            nLabel1.TextStyle.ShadowStyle.Type = ShadowType.LinearBlur;
            nLabel1.BoundsMode = BoundsMode.Fit;
            nLabel1.UseAutomaticSize = false;
            nLabel1.Size = new NSizeL(new NLength(60.0f, NRelativeUnit.ParentPercentage), new NLength(30, NRelativeUnit.ParentPercentage));
            nLabel1.Location = new NPointL(new NLength(50f, NRelativeUnit.ParentPercentage), new NLength(55, NRelativeUnit.ParentPercentage));
            nLabel1.Cache = true;

            gauge.ChildPanels.Add(nLabel1);

            this.nChartControl5.Panels.Add(gauge);

            // Takes the gauge's first axis and casts it to NGaugeAxis, which throws
            // InvalidCastException if that axis is of another type.
            NGaugeAxis axis = (NGaugeAxis)gauge.Axes[0];
            axis.Range = new NRange1DD(0, 16000);

            NStandardScaleConfigurator scale = (NStandardScaleConfigurator)axis.ScaleConfigurator;
            // The red section 13000–16000 lines up with the band that CreateRangeIndicator(13000)
            // draws from 13000 to the scale maximum.
            ConfigureScale(scale, new NRange1DD(13000, 16000));

            gauge.Indicators.Add(CreateRangeIndicator(13000));

            // The needle is kept in m_RotationIndicator so ProcessDataLiveFeedbackBooster can move
            // it; it starts at 0.
            m_RotationIndicator = new NNeedleValueIndicator();
            m_RotationIndicator.Value = 0;
            m_RotationIndicator.Shape.FillStyle = new NGradientFillStyle(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.Red);
            m_RotationIndicator.Shape.StrokeStyle.Color = Color.Red;
            gauge.Indicators.Add(m_RotationIndicator);
            // The scale starts at -240 degrees and sweeps 300, so it ends at -240 + 300 = 60
            // degrees.
            gauge.BeginAngle = -240;
            gauge.SweepAngle = 300;

            // The anchor ties the lamp panel to a point on the gauge model, 100% across and 60
            // down, so the lamp moves with the gauge.
            NGaugeModelAnchor anchor = new NGaugeModelAnchor();
            anchor.ModelPoint = new NPointL(new NLength(100, NRelativeUnit.ParentPercentage), new NLength(60));
            anchor.Gauge = gauge;

            NAnchorPanel indicatorPanel = new NAnchorPanel();
            indicatorPanel.Anchor = anchor;

            // This call has to come before the Add below, because it is what assigns
            // m_RotationStateIndicator.
            CreateRotationStateIndicator();
            indicatorPanel.ChildPanels.Add(m_RotationStateIndicator);

            gauge.ChildPanels.Add(indicatorPanel);
        }
        /// <summary>
        /// CreateRotationStateIndicator
        /// </summary>
        private void CreateRotationStateIndicator()
        {
            // CreateRPMGauge calls this to build a new lamp panel; the states and colours are the
            // same as in CreateRotationStateIndicator1.
            m_RotationStateIndicator = new NStateIndicatorPanel();
            m_RotationStateIndicator.UseAutomaticSize = true;
            m_RotationStateIndicator.DefaultState.ShapeSize = new NSizeL(10, 10);

            NRangeIndicatorState state = new NRangeIndicatorState();
            state.Shape.FillStyle = new NColorFillStyle(Color.Orange);
            state.ShapeSize = new NSizeL(10, 10);

            state.Range = new NRange1DD(5000, 6000);
            m_RotationStateIndicator.States.Add(state);

            NRangeIndicatorState state2 = new NRangeIndicatorState();
            state2.Shape.FillStyle = new NColorFillStyle(Color.Red);
            state2.Range = new NRange1DD(6000, 8000);
            state2.ShapeSize = new NSizeL(10, 10);
            m_RotationStateIndicator.States.Add(state2);
        }

        /// <summary>
        /// Supplies the gauge background in CreateRPMGauge; a new fill object is built on every
        /// call.
        /// </summary>
        private NFillStyle CreateAdvancedGradient()
        {
            NAdvancedGradientFillStyle advancedGradient = new NAdvancedGradientFillStyle();
            advancedGradient.BackgroundColor = Color.DarkBlue;
            
            NAdvancedGradientPoint gradientPoint = new NAdvancedGradientPoint();
            gradientPoint.X = 50;
            gradientPoint.Y = 50;
            gradientPoint.Color = Color.FromArgb(51, 51, 51);
            gradientPoint.Intensity = 70;
            advancedGradient.Points.Add(gradientPoint);

            NAdvancedGradientPoint gradientPoint2 = new NAdvancedGradientPoint();
            gradientPoint2.X = 50;
            gradientPoint2.Y = 50;
            gradientPoint2.Color = Color.FromArgb(41, 41, 41);
            gradientPoint2.Intensity = 50;
            advancedGradient.Points.Add(gradientPoint2);

            return advancedGradient;
        }

        /// <summary>
        /// CreateRPMGauge calls this with a red range of 13000–16000.
        /// </summary>
        private void ConfigureScale(NStandardScaleConfigurator scale, NRange1DD redRange)
        {
            scale.SetPredefinedScaleStyle(PredefinedScaleStyle.PresentationNoStroke);
            scale.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 11.0f, FontStyle.Bold);
            scale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.White);
            scale.LabelStyle.Angle = new NScaleLabelAngle(ScaleLabelAngleMode.Scale, 0);
            scale.MinorTickCount = 1;
            scale.RulerStyle.BorderStyle.Width = new NLength(0);
            scale.RulerStyle.FillStyle = new NColorFillStyle(Color.FromArgb(125, Color.SlateGray));

            NScaleSectionStyle sectionStyle = new NScaleSectionStyle();
            sectionStyle.Range = redRange;
            sectionStyle.MajorTickFillStyle = new NColorFillStyle(Color.Red);
            sectionStyle.MinorTickFillStyle = new NColorFillStyle(Color.Red);

            NTextStyle textStyle = new NTextStyle();
            textStyle.FillStyle = new NGradientFillStyle(Color.Red, Color.DarkRed);
            textStyle.FontStyle = new NFontStyle("Arial", 11.0f, FontStyle.Bold);
            sectionStyle.LabelTextStyle = textStyle;

            scale.Sections.Add(sectionStyle);
        }

        /// <summary>
        /// With OriginMode.ScaleMax the band runs from minValue up to the scale maximum; with 13000
        /// on the 0–16000 axis it covers 13000–16000.
        /// </summary>
        private NRangeIndicator CreateRangeIndicator(double minValue)
        {
            NRangeIndicator rangeIndicator = new NRangeIndicator();

            rangeIndicator.Value = minValue;
            rangeIndicator.OriginMode = OriginMode.ScaleMax;
            rangeIndicator.FillStyle = new NColorFillStyle(Color.DarkRed);

            rangeIndicator.StrokeStyle.Width = new NLength(0);
            rangeIndicator.BeginWidth = new NLength(-2);
            rangeIndicator.EndWidth = new NLength(-10);

            return rangeIndicator;
        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, and the call is passed on to the UI
        /// thread, which owns the controls and the chart series. ReadLine blocks until a full line
        /// arrives, and any exception from parsing or handling is swallowed, so the line is lost
        /// with no trace beyond the debug print.
        /// </summary>
        private void SerialClientHandlerOnDataReceived(object sender, SerialDataReceivedEventArgs serialDataReceivedEventArgs)
        {
            SerialPort serialClientHandler = (SerialPort) sender;
            // Returns before any marshalling or reading if the port held by
            // CompleteSerialClientHandler is closed.
            if (!this.CompleteSerialClientHandler.SerialClientHandler.IsOpen) return;

            try
            {
                // Invoke is synchronous: the worker thread waits while this handler runs again on
                // the UI thread, where InvokeRequired is false and the line is read.
                if (this.InvokeRequired)
                {
                    this.Invoke(new SerialDataReceivedEventHandler(SerialClientHandlerOnDataReceived), sender, serialDataReceivedEventArgs);
                    return;
                }
                var data = serialClientHandler.ReadLine();
                Debug.Print(data);
                // The first field is a reply tag compared with constants. ReplyLiveFeedback,
                // BusyReply and ReplyLogParamHead lines, and any tag not listed, are read and
                // dropped without further action.
                var dataArray = data.Split(';');
                switch (dataArray[0])
                {
                    case ReplyLiveFeedback:
                        break;
                    case ReplyLiveFeedbackPressure:
                        ProcessDataLiveFeedbackPressure(dataArray);
                        break;
                    case ReplyLiveFeedbackBooster:
                        ProcessDataLiveFeedbackBooster(dataArray);
                        break;
                    case ReplyCcaResult:
                        PrintRinCcaResult(dataArray);
                        break;
                    case BusyReply:
                        break;
                    case ReplyLogParamHead:
                        break;
                }
            }
            catch (Exception e)
            {

            }
        }
        
        private void serialhandlerparamter()
        {
            
        }
        /// <summary>
        /// Field layout, all integers: [1] input voltage, [2] current, [3] output voltage, [4] oil
        /// pressure, [5] RPM, [6] pressure valve, [8] charge type, [9] elapsed seconds. Hundredths
        /// are scaled down, so "1234" becomes 12.34. A line with fewer than ten fields or a
        /// non-integer field throws, and the caller drops that whole line.
        /// </summary>
        private void ProcessDataLiveFeedbackBooster(string[] x)
        {
            double oilpressure = int.Parse(x[4]) / 100.0;
            double voltage = int.Parse(x[1]) / 100.0;
            double voltageout = int.Parse(x[3]) / 100.0;
            double current = int.Parse(x[2]) / 100.0;
            double pressurevalve = int.Parse(x[6]) / 100.0;
            // The needle gets the raw value and the digital readout gets it divided by 100: x[5] =
            // "350000" gives rpm 350000 and rpmdigital 3500.00.
            double rpm = int.Parse(x[5]);
            int time = int.Parse(x[9]);
            double rpmdigital = int.Parse(x[5]) / 100.0;
            int chargeType = int.Parse(x[8]);
            // The timeout counter is reset only after every field has parsed, so a malformed line
            // never resets it.
            _LiveFeedbackTimeout = 0;

            // listVoltage grows by one entry per booster line, with no limit applied here.
            listVoltage.Add(voltage);
            // Casting an int to the enum never throws, even for an undefined value. Only the
            // diagnostic and no-battery types change the callout's visibility; any other value
            // leaves it unchanged.
            switch ((ChargeType)chargeType)
            {
                case ChargeType.ChargeDiagnostic:
                    try
                    {
                        m_Callout1.Visible = true;
                    }
                    catch (Exception e)
                    {

                    }

                    break;
                case ChargeType.ChargeNoBattery:

                    try
                    {
                        m_Callout1.Visible = false;
                    }
                    catch (Exception e)
                    {

                    }
                    break;
            }

            // Each readout value is set and its own chart control is refreshed right after, so
            // every control redraws with the new value.
            _angkaDigitalCurrent.Value = current;
            this.nChartControl1.Refresh();
            _angkaDigitalVoltage.Value = voltage;
            this.nChartControl2.Refresh();
            _angkaDigitalVoltageOut.Value = voltageout;
            this.nChartControl4.Refresh();
            this.nChartControl10.Refresh();

            m_CurrentIndicator.Value = current;
            this.nChartControl8.Refresh();
            m_VoltageOutIndicator.Value = voltageout;
            this.nChartControl7.Refresh();
            m_VoltageIndicator.Value = voltage;
            this.nChartControl6.Refresh();
            m_RotationIndicator.Value = rpm;
            this.nChartControl5.Refresh();

            _angkaDigitalRpm.Value = rpmdigital;
            this.nChartControl9.Refresh();
            // The last field counts whole seconds: a time of 125 shows as 00:02:05.
            _digitalClock.TimeSpan = new TimeSpan(0, 0, time);
            // The null-conditional call skips the pressure view while pressurecontrol is null.
            this.pressurecontrol?.SetValue2(oilpressure, voltage, voltageout, current, pressurevalve, rpm, time, rpmdigital);

            // Passing fixWidth and limitTo100Data as true sends PlotData down its sliding-window
            // branch.
            if (plotComplete)
                this.PlotData(oilpressure, voltage, current, rpm, voltageout, true, true);

            this.nChartControl10.Refresh();
        }
        private void SectionRefresh()
        {
            // Unzoomed, the primary X view is 0–500, matching the 500 points the series keeps.
            // Zoomed, it widens to 0–5000 and the paging view range is set to match.
            if (!_zoomed)
            {
                NRange1DD range1DD = new NRange1DD(0, 500);
                _chart1.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(range1DD, true, true);

                // zoomprocess is true while ChartControl_MouseClick performs a toggle, so the
                // secondary axis and chart size change on a toggle and not on ordinary plotting.
                if (zoomprocess)
                {

                    _chart1.Axis(StandardAxis.SecondaryX).View = _chart1.Axis(StandardAxis.SecondaryX).View = new NRangeAxisView(new NRange1DD(0, 500), true, true);
                }
            }
            else
            {
                NRange1DD range1DD = new NRange1DD(0, 5000);
                _chart1.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(range1DD, true, true);
                _chart1.Axis(StandardAxis.PrimaryX).PagingView.ViewRange = range1DD;



                if (zoomprocess)
                {
                    _chart1.Axis(StandardAxis.SecondaryX).View = new NRangeAxisView(new NRange1DD(0, 75000), true, true);
                    // While zoomed, the chart is made 150% of its parent's width and 120 display
                    // units high.
                    _chart1.Size = new NSizeL(new NLength(150, NRelativeUnit.ParentPercentage), new NLength(120, NGraphicsUnit.Display));
                }

                // Moves the X cursor back to pointerLastPosition after the axis view changes.
                _mXCursor.SetValue(pointerLastPosition);
            }


        }

        

        private void ChartControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right-click on the chart wall starts a toggle; the zoomprocess flag blocks a
            // new toggle while one is running.
            if (e.Button != MouseButtons.Right)
                return;

            NHitTestResult hitTestResult = this.nChartControl10.HitTest(e.X, e.Y);
            if (hitTestResult.ChartElement != ChartElement.ChartWall)
                return;
            if (this.zoomprocess)
                return;
            this.zoomprocess = true;
            // Going from unzoomed to zoomed, the series are reloaded with the whole buffered
            // history.
            if (!this._zoomed)
            {
                _currentSeries1.Values.Clear();
                _voltageoutSeries1.Values.Clear();
                _voltageSeries1.Values.Clear();
                _rpmseries1.Values.Clear();

                _currentSeries1.Values.AddRange(bufferValue.CurrentStageBuffer);
                _voltageSeries1.Values.AddRange(bufferValue.VoltageStageBuffer);
                _voltageoutSeries1.Values.AddRange(bufferValue.VoltageOutStageBuffer);
                _rpmseries1.Values.AddRange(bufferValue.RPMStageBuffer);
            }
            else
            {
                _currentSeries1.Values.Clear();
                _voltageSeries1.Values.Clear();
                _voltageoutSeries1.Values.Clear();
                _rpmseries1.Values.Clear();
                // Going back to unzoomed, only the newest 500 samples are reloaded, or all of them
                // if there are 500 or fewer.
                if (bufferValue.CurrentStageBuffer.Count > 500)
                {

                    // Example: with 1200 buffered samples the start index is 700, so indices
                    // 700–1199 are copied. All four buffers share this index, which works because
                    // PlotData always adds to all four together.
                    var currentCounter = bufferValue.CurrentStageBuffer.Count - 500;
                    double[] currentArray = new double[500];
                    bufferValue.CurrentStageBuffer.CopyTo(currentCounter, currentArray, 0, 500);
                    _currentSeries1.Values.AddRange(currentArray);

                    double[] voltageArray = new double[500];
                    bufferValue.VoltageStageBuffer.CopyTo(currentCounter, voltageArray, 0, 500);
                    _voltageSeries1.Values.AddRange(voltageArray);

                    double[] voltageOutArray = new double[500];
                    bufferValue.VoltageOutStageBuffer.CopyTo(currentCounter, voltageOutArray, 0, 500);
                    _voltageoutSeries1.Values.AddRange(voltageOutArray);

                    double[] rpmArray = new double[500];
                    bufferValue.RPMStageBuffer.CopyTo(currentCounter, rpmArray, 0, 500);
                    _rpmseries1.Values.AddRange(rpmArray);
                }
                else
                {
                    _currentSeries1.Values.AddRange(bufferValue.CurrentStageBuffer);
                    _voltageSeries1.Values.AddRange(bufferValue.VoltageStageBuffer);
                    _voltageoutSeries1.Values.AddRange(bufferValue.VoltageOutStageBuffer);
                    _rpmseries1.Values.AddRange(bufferValue.RPMStageBuffer);

                }


            }

            // The flag is flipped before SectionRefresh, so the axis views are set for the new
            // state.
            this._zoomed = !this._zoomed;

            
            SectionRefresh();
            this.zoomprocess = false;
            this.nChartControl10.Refresh();
        }

        private void PlotData(double oilpressure, double voltage, double current, double rpm, double voltageout, bool fixWidth = false, bool limitTo100Data = false)
        {
            // The flag stays false while the series are changed, and
            // ProcessDataLiveFeedbackBooster plots only while it is true.
            plotComplete = false;
            limitto100Data = limitTo100Data;

            // Every sample goes into all four buffers, whichever branch below runs; the buffers
            // are the full history that ChartControl_MouseClick reloads from.
            bufferValue.CurrentStageBuffer.Add(current);
            bufferValue.VoltageStageBuffer.Add(voltage);
            bufferValue.VoltageOutStageBuffer.Add(voltageout);
            bufferValue.RPMStageBuffer.Add(rpm);

            // Without fixWidth the series simply grow, and past 500 buffered samples the axis
            // views are refreshed on each call.
            if (!fixWidth)
            {
                if (bufferValue.CurrentStageBuffer.Count > 500)
                {
                    _voltageSeries1.Values.Add(voltage);
                    _currentSeries1.Values.Add(current);
                    _voltageoutSeries1.Values.Add(voltageout);
                    _rpmseries1.Values.Add(rpm);
                    SectionRefresh();
                }
                else
                {
                    _voltageSeries1.Values.Add(voltage);
                    _currentSeries1.Values.Add(current);
                    _voltageoutSeries1.Values.Add(voltageout);
                    _rpmseries1.Values.Add(rpm);
                }

            }
            else
            {
                if (bufferValue.CurrentStageBuffer.Count > 500)
                {
                    if (limitTo100Data)
                    {
                        // Past 500 samples, a new point reaches the series only when
                        // limitTo100Data is set and no toggle is running. Unzoomed, it slides the
                        // window; zoomed with _zoomedSection 0, it is appended. In every other
                        // case the sample stays in the buffers only until the next reload.
                        if (!zoomprocess)
                        {
                            if (!_zoomed)
                            {
                                // Example: with points at indices 0–499, inserting at 500 appends
                                // the new point and RemoveAt(0) drops the oldest, so the series
                                // keeps 500 points.
                                var counts = 500;
                                _voltageSeries1.Values.InsertValue(counts, voltage);
                                _currentSeries1.Values.InsertValue(counts, current);
                                _voltageoutSeries1.Values.InsertValue(counts, voltageout);
                                _rpmseries1.Values.InsertValue(counts, rpm);

                                _voltageSeries1.Values.RemoveAt(0);
                                _currentSeries1.Values.RemoveAt(0);
                                _voltageoutSeries1.Values.RemoveAt(0);
                                _rpmseries1.Values.RemoveAt(0);
                            }
                            else
                            {
                                if (_zoomedSection == 0)
                                {
                                    // The zoomed view holds the whole history, oldest first, so a
                                    // new sample is put at the end and the cursor stays on its
                                    // sample.
                                    var counts = _voltageSeries1.Values.Count;
                                    _voltageSeries1.Values.InsertValue(counts, voltage);
                                    _currentSeries1.Values.InsertValue(counts, current);
                                    _voltageoutSeries1.Values.InsertValue(counts, voltageout);
                                    _rpmseries1.Values.InsertValue(counts, rpm);
                                }



                            }
                        }
                    }


                }
                else
                {
                    // Example: on the third sample the buffer count is 3, so the value goes in at
                    // index 2, the end of a series that held two points; this relies on the series
                    // and buffer lengths staying in step.
                    var counts = bufferValue.CurrentStageBuffer.Count - 1;
                    _voltageSeries1.Values.InsertValue(counts, voltage);
                    _currentSeries1.Values.InsertValue(counts, current);
                    _voltageoutSeries1.Values.InsertValue(counts, voltageout);
                    _rpmseries1.Values.InsertValue(counts, rpm);
                }
                // The axis views are refreshed after every fixed-width sample, including those
                // that did not change the series.
                SectionRefresh();

            }

            plotComplete = true;


        }

        private void UpdateLabelRin(string text)
        {
            // If called from another thread, the method calls itself on the label's UI thread. Any
            // exception, including one thrown back by Invoke, is swallowed, and the label keeps
            // its old text.
            try
            {
                if (this.RinLabel.InvokeRequired)
                {
                    this.RinLabel.Invoke(new Action<string>(UpdateLabelRin), new object[] { text });
                }
                else
                {
                    this.RinLabel.Text = text;
                }
            }
            catch(Exception e)
            {

            }

        }

        private void UpdateLabelCca(string text)
        {
            // Follows the same marshal-and-swallow pattern as UpdateLabelRin, but for CcaLabel.
            try
            {
                if (this.CcaLabel.InvokeRequired)
                {
                    this.CcaLabel.Invoke(new Action<string>(UpdateLabelCca), new object[] { text });
                }
                else
                {
                    this.CcaLabel.Text = text;
                }
            }
            catch (Exception e)
            {

            }

        }

        private void PrintStageResultDiagnostic(int stageIndex)
        {
            // Builds a three-line callout text: "Vo = " followed by the value shown on
            // _angkaDigitalCurrent (empty if that value is null), then the current text of
            // RinLabel and CcaLabel.
            NCutEdgeRectangularCallout callout = new NCutEdgeRectangularCallout();
            callout.UseAutomaticSize = true;
            callout.Text = "Vo = " + _angkaDigitalCurrent.Value?.ToString() + Environment.NewLine + RinLabel.Text + Environment.NewLine +
                           CcaLabel.Text;
            callout.ArrowLength = new NLength(0);
            // The callout has no arrow and is tagged with stageIndex. It is kept in _calloutList
            // and added to _chart1, and nChartControl10 is refreshed so it appears.
            callout.Tag = stageIndex;
            _calloutList.Add(callout);
            _chart1.ChildPanels.Add(callout);
            nChartControl10.Refresh();
        }
    }
}
