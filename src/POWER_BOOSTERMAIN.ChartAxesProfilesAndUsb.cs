/*
 * Sets up the Nevron Cartesian chart that plots voltage, current and RPM, each on its own colored
 * vertical axis, and draws colored stage bands along the primary X axis, 100 units per stage. It
 * also rebuilds the in-memory profile table and handles the serial link around the firmware-update
 * dialog and the eject menu item. InitAxis1 creates the custom RPM axis that NevronSeriesInit1
 * later binds to, and the series fields filled by NevronSeriesInit1 are the ones cabut_usb empties
 * on disconnect. The methods share the form's fields _chart1, _rpmAxis, _sectionList,
 * StructureData and the series, readout and indicator controls, plus
 * CompleteSerialClientHandler.SerialClientHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ApplicationUpdater;
using Nevron.Chart;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace power_booster_ui_v1._0
{
    public partial class POWER_BOOSTERMAIN : Form
    {
        #region Form Handling Codes

        /// <summary>
        /// Configures the given chart's axes. Voltage goes on primary Y docked front-left, current
        /// on secondary Y docked front-right, and RPM on a new custom vertical axis. A hidden
        /// custom impedance axis is also created. The method then adds three line series built by
        /// CreateLineSeries1 to the same chart. These are separate objects from the four series
        /// that NevronSeriesInit1 stores in fields.
        /// </summary>
        private void InitAxis1(NCartesianChart chart)
        {
            NAxis voltageAxis = chart.Axis(StandardAxis.PrimaryY);
            NAxis currentAxis = chart.Axis(StandardAxis.SecondaryY);
            // Secondary Y is hidden by default in the chart, so it must be made visible for the
            // current scale to show.
            currentAxis.Visible = true;
            
           

            NAxis secondaryXAxis = chart.Axis(StandardAxis.SecondaryX);
            // The RPM axis is kept in a field because NevronSeriesInit1 binds the RPM series to
            // its AxisId. This method must run before NevronSeriesInit1, or _rpmAxis is still null
            // there.
            _rpmAxis = ((NCartesianAxisCollection)chart.Axes).AddCustomAxis(AxisOrientation.Vertical, AxisDockZone.FrontLeft);
            
            // Secondary X is re-anchored further down to FrontBottom, and that later assignment is
            // the one in effect when the method returns.
            secondaryXAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontTop, true); // orientation front
            // The impedance axis has a fixed 0 to 100 view and starts hidden. It is kept in a
            // field so other code can set its Visible flag without rebuilding the axes.
            _impedanceAxis1 = ((NCartesianAxisCollection)chart.Axes).AddCustomAxis(AxisOrientation.Vertical,AxisDockZone.FrontLeft);
            _impedanceAxis1.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);
            _impedanceAxis1.View = new NRangeAxisView(new NRange1DD(0, 100), true, true);
            _impedanceAxis1.Visible = false;
            
            NLinearScaleConfigurator voltageScale = new NLinearScaleConfigurator();
            voltageAxis.ScaleConfigurator = voltageScale;
            voltageAxis.ScaleConfigurator.Title.Text = "VOLTAGE";
            voltageAxis.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, Color.Blue);
            voltageScale.RulerStyle.FillStyle = new NColorFillStyle(Color.Blue);
            voltageScale.RulerStyle.BorderStyle.Color = Color.Blue;
            voltageScale.InnerMajorTickStyle.LineStyle.Color = Color.Blue;
            voltageScale.OuterMajorTickStyle.LineStyle.Color = Color.Blue;

            // Only the voltage scale draws major grid lines, on the back and left walls. The
            // current and RPM scales add ticks and labels but no grid of their own.
            voltageScale.MajorGridStyle.ShowAtWalls = new ChartWallType[] { ChartWallType.Back, ChartWallType.Left };
            voltageScale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.Blue);
            voltageScale.MajorGridStyle.LineStyle.Color = Color.DarkGray;

            
            NLinearScaleConfigurator currentScale = new NLinearScaleConfigurator();
            currentAxis.ScaleConfigurator = currentScale;
            currentAxis.ScaleConfigurator.Title.Text = "CURRENT";
            currentAxis.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, Color.Red);
            currentScale.RulerStyle.FillStyle = new NColorFillStyle(Color.Red);
            currentScale.RulerStyle.BorderStyle.Color = Color.Red;
            currentScale.InnerMajorTickStyle.LineStyle.Color = Color.Red;
            currentScale.OuterMajorTickStyle.LineStyle.Color = Color.Red;            
            currentScale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.Red);
            

            NLinearScaleConfigurator rpmScale = new NLinearScaleConfigurator();
            _rpmAxis.ScaleConfigurator = rpmScale;
            _rpmAxis.ScaleConfigurator.Title.Text = "RPM";
            _rpmAxis.ScaleConfigurator.Title.TextStyle = new NTextStyle(Control.DefaultFont, Color.Black);
            rpmScale.RulerStyle.FillStyle = new NColorFillStyle(Color.Black);
            rpmScale.RulerStyle.BorderStyle.Color = Color.Black;
            rpmScale.InnerMajorTickStyle.LineStyle.Color = Color.Black;
            rpmScale.OuterMajorTickStyle.LineStyle.Color = Color.Black;            
            rpmScale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.Black);            
            // Rounding both ends to a tick keeps the RPM scale starting and ending on labelled
            // values whenever the range is computed rather than fixed.
            rpmScale.RoundToTickMax = true;
            rpmScale.RoundToTickMin = true;

            

            voltageAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);
            currentAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontRight, true);
            secondaryXAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontBottom, true);
            _rpmAxis.Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true);


            // These are the starting visible ranges: voltage 2 to 14.5, current 0 to 10, secondary
            // X 0 to 500 and RPM 1000 to 16000. The 0 to 500 width equals the X span DrawSection
            // sets for its default of 5 stages (5 × 100).
            voltageAxis.View = new NRangeAxisView(new NRange1DD(2, 14.5), true, true);
            currentAxis.View = new NRangeAxisView(new NRange1DD(0, 10), true, true);
            secondaryXAxis.View = new NRangeAxisView(new NRange1DD(0, 500), true, true);
            _rpmAxis.View = new NRangeAxisView(new NRange1DD(1000, 16000), true, true);


            NLineSeries voltageAxisSeries = CreateLineSeries1();
            voltageAxisSeries.BorderStyle.Color = Color.Blue;
            chart.Series.Add(voltageAxisSeries);

            NLineSeries currentAxisSeries = CreateLineSeries1();
            currentAxisSeries.BorderStyle.Color = Color.Red;
            chart.Series.Add(currentAxisSeries);
            // Turning primary Y off before turning secondary Y on leaves the red series scaled
            // only by the current axis, not by both vertical axes.
            currentAxisSeries.DisplayOnAxis(StandardAxis.PrimaryY, false);
            currentAxisSeries.DisplayOnAxis(StandardAxis.SecondaryY, true);

            NLineSeries secondaryXAxisSeries = CreateLineSeries1();
            secondaryXAxisSeries.BorderStyle.Color = Color.Black;
            chart.Series.Add(secondaryXAxisSeries);
            // The black series is taken off primary Y and bound to the secondary X axis through
            // its AxisId.
            secondaryXAxisSeries.DisplayOnAxis(StandardAxis.PrimaryY, false);
            secondaryXAxisSeries.DisplayOnAxis(secondaryXAxis.AxisId, true);
        }

        /// <summary>
        /// Each call appends four more series to _chart1, and the fields then point only at the
        /// newest set. Calling it twice therefore leaves older series on the chart that cabut_usb
        /// no longer clears.
        /// </summary>
        private void NevronSeriesInit1()
        {
            // Adds four series to _chart1 in this order: current, voltage, voltage out, RPM.
            // Voltage and voltage out share primary Y, current uses secondary Y, and RPM uses
            // _rpmAxis. All values format with two decimals.
            _currentSeries1 = (NLineSeries)_chart1.Series.Add(SeriesType.Line);
            _currentSeries1.DataLabelStyle.Visible = false;
            _currentSeries1.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _currentSeries1.DisplayOnAxis(StandardAxis.SecondaryY, true);
            _currentSeries1.BorderStyle.Color = Color.Red;
            _currentSeries1.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _voltageSeries1 = (NLineSeries)_chart1.Series.Add(SeriesType.Line);
            _voltageSeries1.DisplayOnAxis(StandardAxis.PrimaryY, true);
            _voltageSeries1.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _voltageSeries1.BorderStyle.Color = Color.Blue;
            _voltageSeries1.DataLabelStyle.Visible = false;
            _voltageSeries1.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _voltageoutSeries1 = (NLineSeries)_chart1.Series.Add(SeriesType.Line);
            _voltageoutSeries1.DisplayOnAxis(StandardAxis.PrimaryY, true);
            _voltageoutSeries1.DisplayOnAxis(StandardAxis.SecondaryY, false);
            _voltageoutSeries1.BorderStyle.Color = Color.Green;
            _voltageoutSeries1.DataLabelStyle.Visible = false;
            _voltageoutSeries1.Values.ValueFormatter = new NNumericValueFormatter("0.00");

            _rpmseries1 = (NLineSeries)_chart1.Series.Add(SeriesType.Line);
            // The RPM series is scaled by the custom axis made in InitAxis1, found through its
            // AxisId, and is removed from primary Y so voltage bounds do not affect it.
            _rpmseries1.DisplayOnAxis(_rpmAxis.AxisId, true);
            _rpmseries1.DisplayOnAxis(StandardAxis.PrimaryY, false);
            _rpmseries1.BorderStyle.Color = Color.Black;
            _rpmseries1.DataLabelStyle.Visible = false;
            _rpmseries1.Values.ValueFormatter = new NNumericValueFormatter("0.00");
        }


        /// <summary>
        /// Each flag acts on its own, and a false flag leaves that axis view and its two bounds
        /// untouched. For example, SetViewAxisY1(true, false, 0, 20, 0, 0) sets secondary Y
        /// (current) to 0 to 20 and leaves primary Y (voltage) as it was.
        /// </summary>
        private void SetViewAxisY1(bool current, bool voltage, double minCurrent, double maxCurrent, double minVoltage, double maxVoltage)
        {
            if (current ) _chart1.Axis(StandardAxis.SecondaryY).View = new NRangeAxisView(new NRange1DD(minCurrent, maxCurrent), true, true);
            if (voltage ) _chart1.Axis(StandardAxis.PrimaryY).View = new NRangeAxisView(new NRange1DD(minVoltage, maxVoltage), true, true);   
        }

        /// <summary>
        /// Replaces the whole primary X view with the given range. DrawSection calls it so the
        /// visible span matches the bands it just drew.
        /// </summary>
        private void SetViewRange(NRange1DD range)
        {
            _chart1.Axis(StandardAxis.PrimaryX).View = new NRangeAxisView(range, true, true);            
        }

        /// <summary>
        /// Draws one translucent colored band per stage on the primary X scale, each 100 units
        /// wide. For stage = 3 the bands cover 0–100, 100–200 and 200–300, and the view becomes
        /// 0–300. stage must be 0 to 10, because it indexes the ten-color list. With 0, no bands
        /// are drawn and the view collapses to 0–0.
        /// </summary>
        private void DrawSection(NCartesianChart chart, int stage = 5)
        {   
            // The cast requires the primary X scale configurator to derive from
            // NStandardScaleConfigurator. Clearing its sections first keeps repeated calls from
            // stacking old bands under new ones.
            NStandardScaleConfigurator myScaleConfig = (NStandardScaleConfigurator)chart.Axis(StandardAxis.PrimaryX).ScaleConfigurator;
            myScaleConfig.Sections.Clear();

            Color[] myColorList = new Color[] {
                Color.Orange,
                Color.Green,
                Color.Blue,
                Color.Red,
                Color.Magenta,
                Color.Aqua,
                Color.Gold,
                Color.Tomato,
                Color.CornflowerBlue,
                Color.Chartreuse };


            // The previous list is emptied before being replaced, so any other holder of that old
            // reference sees it empty too.
            _sectionList?.Clear();
            _sectionList = new List<NScaleSectionStyle>();
            for (int i=0; i < stage; i++)
            {
                // Create a section style 
                NScaleSectionStyle mySectionStyle = new NScaleSectionStyle();
                // Band i spans [100·i, 100·(i+1)], so band edges always fall on multiples of 100.
                mySectionStyle.Range = new NRange1DD(100 * i, 100 * (i + 1));
                // Show the section on the back and the left wall of the chart
                mySectionStyle.SetShowAtWall(ChartWallType.Back, true);
                mySectionStyle.SetShowAtWall(ChartWallType.Left, true);
                // Set a color for the chart region of the section
                mySectionStyle.RangeFillStyle = new NColorFillStyle(Color.FromArgb(60, myColorList[i]));
                // Make the ticks and the grid colored
                mySectionStyle.MajorGridStrokeStyle = new NStrokeStyle(myColorList[i]);
                mySectionStyle.MajorTickStrokeStyle = new NStrokeStyle(myColorList[i]);
                mySectionStyle.MinorTickStrokeStyle = new NStrokeStyle(1, myColorList[i], LinePattern.Dot, 0f, 2f);
                // The Tag stores the zero-based stage index, so code reading _sectionList can tell
                // which stage a band belongs to.
                mySectionStyle.Tag = i;
                myScaleConfig.Sections.Add(mySectionStyle);
                _sectionList.Add(mySectionStyle);
            }
            SetViewRange(new NRange1DD(0, stage *100));
            
        }

        /// <summary>
        /// Returns a new line series that is not yet attached to any chart. The caller must add it
        /// to a chart's Series and pick its axes.
        /// </summary>
        private NLineSeries CreateLineSeries1()
        {
            NLineSeries lineSeries = new NLineSeries
            {
                // Hide the data labels
                DataLabelStyle = { Visible = false }
                ,
                // Enable automatic series sampling. The sampling will kick in when there are 
                // more than 4*the chart width data points and it will sample 4 points per pixel
                SamplingMode = SeriesSamplingMode.Enabled,
                SampleDistance = new NLength(1, NGraphicsUnit.Pixel)
            };

            return lineSeries;
        }


        #endregion

        #region Structure

        /// <summary>
        /// Replaces StructureData with a fresh object, discarding any earlier profiles. TextResult
        /// holds ten rating strings ordered from best at index 0 to worst at index 9. The method
        /// then adds twenty entries named "Profile 1" to "Profile 20", so profile n sits at index n
        /// − 1.
        /// </summary>
        private void StructureRefresh()
        {
            //kenapa 2500 ? ini CCA konstanta

            StructureData = new MasterStructureData
            {
                //Register List database charger
                ListChargerDataBases = new List<BatMonDataBase>(),

                //Set TextResult
                TextResult = new string[10],
            };
            StructureData.ListChargerDataBases.Clear();
            StructureData.TextResult[0] = "EXCELLENT";
            StructureData.TextResult[1] = "GREAT";
            StructureData.TextResult[2] = "VERY GOOD";
            StructureData.TextResult[3] = "GOOD";
            StructureData.TextResult[4] = "FAIR";
            StructureData.TextResult[5] = "WEAK";
            StructureData.TextResult[6] = "POOR";
            StructureData.TextResult[7] = "BAD";
            StructureData.TextResult[8] = "VERY BAD";
            StructureData.TextResult[9] = "REPLACE BATTERY ";
            StructureData.CcaConstantValue = 2500;

            //Charger 1
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 1",
            });
            //Charger 2
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 2",

            });
            //Charger 3
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 3",
            });
            //Charger 4
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 4",
            });
            //Charger 5
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 5",
            });
            //Charger 6
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 6",
            });
            //Charger 7
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 7",
            });
            //Charger 8
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 8",
            });
            //Charger 9
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 9",
            });
            //Charger 10
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 10",
            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 11",
            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 12",
            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 13",

            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 14",

            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 15",

            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 16",

            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 17",

            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 18",

            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 19",

            });
            StructureData.ListChargerDataBases.Add(new BatMonDataBase
            {
                ProfileName = "Profile 20",

            });
            
            

            // Runs only after all twenty profiles exist, so whatever this resets reflects the
            // finished table rather than one partly built.
            ResetChangedDataBaseFlag();


        }

        /// <summary>
        /// Ignores both the sender and the property name. Any change raised by any object this
        /// handler is attached to sets sendParamFlag the same way.
        /// </summary>
        private void StructureDataListChargerDataBaseOnPropertyChanged(object o, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            sendParamFlag = true;


        }

        #endregion

        #region Gauge Components
        /// <summary>
        /// Property SerialClientHandler
        /// </summary>
        public object SerialClientHandler { get; private set; }
        #endregion
        #region Material Additional codes
        /// <summary>
        /// Lends the serial port to the firmware-update dialog. The main form's receive handler is
        /// detached and waitForPcCommand is set for as long as the modal dialog is open, and both
        /// are undone when it closes. If SerialClientHandler is null, the dialog still runs and no
        /// serial step is taken.
        /// </summary>
        private void updateDeviceFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new DeviceUpdater())
            {
                
                if (CompleteSerialClientHandler.SerialClientHandler != null)
                {
                    // Detaching first keeps the main form's handler from consuming bytes meant for
                    // the updater while the dialog is open.
                    CompleteSerialClientHandler.SerialClientHandler.DataReceived -= SerialClientHandlerOnDataReceived;
                }
                waitForPcCommand = true;
                // ShowDialog blocks until the dialog closes, so waitForPcCommand is true for
                // exactly the dialog's lifetime.
                form.ShowDialog(this);
                waitForPcCommand = false;
                
                // The port is reopened if needed and the handler attached again.
                if (CompleteSerialClientHandler.SerialClientHandler != null)
                {
                    if (!CompleteSerialClientHandler.SerialClientHandler.IsOpen)
                        CompleteSerialClientHandler.SerialClientHandler.Open();
                    // Because the handler was removed before the dialog, this leaves it attached
                    // exactly once. If it was never attached before, the earlier removal did
                    // nothing and this attaches it now.
                    CompleteSerialClientHandler.SerialClientHandler.DataReceived += SerialClientHandlerOnDataReceived;
                }
                // Forces a repaint once the dialog is gone.
                Invalidate();               
            }
        }
        private void ejectUSBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cabut_usb();
        }
        /// <summary>
        /// Disconnects from the device and resets the display. It acts only when the port is open
        /// and the menu item does not already read "No Serial Port Connected". It expects
        /// SerialClientHandler to be non-null, since IsOpen is read before the try block.
        /// </summary>
        private void cabut_usb()
        {
            if (CompleteSerialClientHandler.SerialClientHandler.IsOpen)
            {
                // A failure partway through is reported and leaves the remaining series, readouts
                // and indicators as they were.
                try
                {
                    // The menu item text doubles as the connection marker. After a successful
                    // eject it holds this exact string, so a second eject does nothing.
                    if (!toolStripMenuItem6.Text.Equals("No Serial Port Connected"))
                    {
                        
                        // The receive handler is removed before the buffer is discarded and the
                        // port closed, so no handler runs on data arriving during shutdown.
                        CompleteSerialClientHandler.SerialClientHandler.DataReceived -= SerialClientHandlerOnDataReceived;
                        // These two sleeps block the UI thread for about 1.5 seconds in total
                        // before the port closes.
                        Thread.Sleep(500);
                        CompleteSerialClientHandler.SerialClientHandler.DiscardInBuffer();
                        Thread.Sleep(1000);
                        CompleteSerialClientHandler.SerialClientHandler.Close();
                        toolStripMenuItem6.Text = "Not Connected";
                        toolStripMenuItem6.BackColor = Color.Red;
                        // This second assignment overwrites "Not Connected", so the final text is
                        // the marker that the check above tests for.
                        toolStripMenuItem6.Text = "No Serial Port Connected";

                        // The four live series are emptied, and the stage history with them, so
                        // the chart is blank until new data arrives.
                        _currentSeries1.Values.Clear();
                        _voltageoutSeries1.Values.Clear();
                        _voltageSeries1.Values.Clear();
                        _rpmseries1.Values.Clear();
                        bufferValue = new VoltageCurrentBuffer();

                        // The readouts and the gauge indicators are zeroed separately because each
                        // keeps its own Value apart from the chart series.
                        _angkaDigitalCurrent.Value = 0.00;
                        _angkaDigitalVoltage.Value = 0.00;
                        _angkaDigitalVoltageOut.Value = 0.00;
                        _angkaDigitalRpm.Value = 00;

                        m_CurrentIndicator.Value = 0.00;
                        m_VoltageOutIndicator.Value = 0.00;
                        m_VoltageIndicator.Value = 0.00;
                        m_RotationIndicator.Value = 0.00;

                        
                        // The elapsed-time clock goes back to 00:00:00 so the next session starts
                        // its timing from zero.
                        _digitalClock.TimeSpan = new System.TimeSpan(0, 0, 0);
                    }
                
                    }catch(Exception)
                {
                    // Any exception in the block above lands here. Steps that finished before the
                    // failure, such as removing the handler or closing the port, stay done.
                    MessageBox.Show(this, "The Port Cannot Be Closed",
                        "Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                }
                }
       

        /// <summary>
        /// Disposes managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only on an explicit Dispose call (disposing true), not when
            // reached from a finalizer. The base Form then releases its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
