/*
 * Builds three radial gauges, labelled Current, Voltage Out and Voltage, on nChartControl8,
 * nChartControl7 and nChartControl6. Each init method adds a vertical scroll bar and a 50 ms timer
 * to the form, clears its chart's panels and calls a gauge builder. The builder creates a
 * glass-styled gauge panel with a caption, a scale with a red section, a dark red range band, a
 * needle kept in a field, and an anchored state indicator. The needle fields are the handles for
 * later readings. Every builder also overwrites the shared m_RotationStateIndicator field, so
 * after all three inits it holds the last one created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;

namespace power_booster_ui_v1._0
{
	public partial class POWER_BOOSTERMAIN : Form
	{
		/// <summary>
		/// Sets up the Current gauge. The chart control nChartControl8 must already exist when this
		/// runs, because its panels are cleared and rebuilt here.
		/// </summary>
		private void Currentinit()
		{
			// A new container replaces whatever this.components held before, and the timer below
			// is registered with it.
			this.components = new System.ComponentModel.Container();
			this.CurrentScrollBar = new NVScrollBar();
			this.m_Timer3 = new Timer(this.components);
			this.SuspendLayout();
			// The scroll bar is 16 by 208 pixels at (12, 17) and covers -200 to 200, which is 401
			// integer positions.
			this.CurrentScrollBar.Location = new Point(12, 17);
			this.CurrentScrollBar.Maximum = 200;
			this.CurrentScrollBar.Minimum = -200;
			this.CurrentScrollBar.MinimumSize = new Size(16, 32);
			this.CurrentScrollBar.Name = "GasScrollBar";
			this.CurrentScrollBar.Size = new Size(16, 208);
			this.CurrentScrollBar.TabIndex = 1;
			// These lines and the Name and Size settings below change the form itself, so each of
			// the three init methods applies the same form values again.
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.CurrentScrollBar);
			this.Name = "NStateIndicatorsUC";
			this.Size = new Size(180, 500);
			// Passing false resumes layout without forcing an immediate layout pass for the
			// changes made since SuspendLayout.
			this.ResumeLayout(false);
			// Clearing first means that calling this method again rebuilds the gauge instead of
			// stacking a second one on the chart.
			this.nChartControl8.Panels.Clear();
			this.CreateCurrentGauge();
			this.nChartControl8.BackgroundStyle.FillStyle = new NColorFillStyle(this.BackColor);
			this.nChartControl8.BackgroundStyle.FrameStyle.Visible = false;
			this.nChartControl8.AutoRefresh = true;
			// At 50 ms the timer fires about 20 times per second. Enabling it starts the ticks
			// immediately.
			this.m_Timer3.Interval = 50;
			this.m_Timer3.Enabled = true;
		}

		/// <summary>
		/// Builds the Current gauge panel and adds it to nChartControl8. The scale runs from 0 to
		/// 10, and the upper half is marked red.
		/// </summary>
		private void CreateCurrentGauge()
		{
			NRadialGaugePanel nRadialGaugePanel = new NRadialGaugePanel();
			nRadialGaugePanel.PaintEffect = new NGlassEffectStyle();
			nRadialGaugePanel.BorderStyle = new NEdgeBorderStyle(BorderShape.Auto);
			nRadialGaugePanel.BackgroundFillStyle = this.CreateAdvancedGradient3();
			nRadialGaugePanel.ContentAlignment = ContentAlignment.BottomRight;
			// The panel is 120% by 105% of its parent and sits at negative offsets, so the dial is
			// larger than the chart area and spills past its edges.
			nRadialGaugePanel.Location = new NPointL(new NLength(-10f, NRelativeUnit.ParentPercentage), new NLength(-2f, NRelativeUnit.ParentPercentage));
			nRadialGaugePanel.Size = new NSizeL(new NLength(120f, NRelativeUnit.ParentPercentage), new NLength(105f, NRelativeUnit.ParentPercentage));
			NLabel nLabel = new NLabel("Current");
			nLabel.ContentAlignment = ContentAlignment.BottomCenter;
			nLabel.TextStyle.FontStyle.Name = "Palatino Linotype";
			nLabel.TextStyle.FontStyle.Style = FontStyle.Italic;
			nLabel.TextStyle.FillStyle = new NColorFillStyle(Color.White);
			nLabel.TextStyle.ShadowStyle.Type = ShadowType.LinearBlur;
			nLabel.BoundsMode = BoundsMode.Fit;
			nLabel.UseAutomaticSize = false;
			nLabel.Size = new NSizeL(new NLength(60f, NRelativeUnit.ParentPercentage), new NLength(30f, NRelativeUnit.ParentPercentage));
			// The caption is sized at 60% by 30% of the gauge. It is placed at 50% across and 55%
			// down, with bottom-center alignment.
			nLabel.Location = new NPointL(new NLength(50f, NRelativeUnit.ParentPercentage), new NLength(55f, NRelativeUnit.ParentPercentage));
			nLabel.Cache = true;
			nRadialGaugePanel.ChildPanels.Add(nLabel);
			this.nChartControl8.Panels.Add(nRadialGaugePanel);
			// The cast assumes the gauge's first axis is an NGaugeAxis, and the scale cast below
			// assumes a standard scale configurator.
			NGaugeAxis axis = (NGaugeAxis)nRadialGaugePanel.Axes[0];
			axis.Range = new NRange1DD(0.0, 10.0);
			NStandardScaleConfigurator scale = (NStandardScaleConfigurator)axis.ScaleConfigurator;
			// Worked example: the 300 degree sweep over a 0 to 10 range gives 30 degrees per unit,
			// so the red section from 5 to 10 covers the last 150 degrees.
			this.ConfigureScale3(scale, new NRange1DD(5.0, 10.0));
			// The band starts at 5 and, because of the ScaleMax origin mode, runs up to the axis
			// maximum of 10, which matches the red scale section.
			nRadialGaugePanel.Indicators.Add(this.CreateRangeIndicator3(5.0));
			// The needle is kept in a field so that later code can move it by setting Value. It
			// starts at 0, the bottom of this scale.
			this.m_CurrentIndicator = new NNeedleValueIndicator();
			this.m_CurrentIndicator.Value = 0.0;
			this.m_CurrentIndicator.Shape.FillStyle = new NGradientFillStyle(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.Red);
			this.m_CurrentIndicator.Shape.StrokeStyle.Color = Color.Red;
			nRadialGaugePanel.Indicators.Add(this.m_CurrentIndicator);
			// The scale starts at -240 degrees and sweeps 300 degrees, so it ends at 60 degrees
			// and leaves a 60 degree gap in the circle.
			nRadialGaugePanel.BeginAngle = -240f;
			nRadialGaugePanel.SweepAngle = 300f;
			NGaugeModelAnchor nGaugeModelAnchor = new NGaugeModelAnchor();
			// The anchor point is 100% of the parent across and a plain length of 60 down. It ties
			// the anchor panel, and the state indicator inside it, to this gauge.
			nGaugeModelAnchor.ModelPoint = new NPointL(new NLength(100f, NRelativeUnit.ParentPercentage), new NLength(60));
			nGaugeModelAnchor.Gauge = nRadialGaugePanel;
			NAnchorPanel nAnchorPanel = new NAnchorPanel();
			nAnchorPanel.Anchor = nGaugeModelAnchor;
			// This call replaces the shared field, and the new indicator is added straight away so
			// that this gauge keeps its own instance.
			this.CreateRotationStateIndicator3();
			nAnchorPanel.ChildPanels.Add(this.m_RotationStateIndicator);
			nRadialGaugePanel.ChildPanels.Add(nAnchorPanel);
		}

		/// <summary>
		/// Creates a state indicator panel with two colour states. Any value outside both ranges
		/// falls back to the default state, which has a 10 by 10 shape.
		/// </summary>
		private void CreateRotationStateIndicator3()
		{
			this.m_RotationStateIndicator = new NStateIndicatorPanel();
			this.m_RotationStateIndicator.UseAutomaticSize = true;
			this.m_RotationStateIndicator.DefaultState.ShapeSize = new NSizeL(10, 10);
			NRangeIndicatorState nRangeIndicatorState = new NRangeIndicatorState();
			nRangeIndicatorState.Shape.FillStyle = new NColorFillStyle(Color.Orange);
			nRangeIndicatorState.ShapeSize = new NSizeL(10, 10);
			nRangeIndicatorState.Range = new NRange1DD(5000.0, 6000.0);
			this.m_RotationStateIndicator.States.Add(nRangeIndicatorState);
			NRangeIndicatorState nRangeIndicatorState2 = new NRangeIndicatorState();
			nRangeIndicatorState2.Shape.FillStyle = new NColorFillStyle(Color.Red);
			// The red range begins at 6000, where the orange range ends, so both ranges include
			// 6000 at their edge.
			nRangeIndicatorState2.Range = new NRange1DD(6000.0, 8000.0);
			nRangeIndicatorState2.ShapeSize = new NSizeL(10, 10);
			this.m_RotationStateIndicator.States.Add(nRangeIndicatorState2);
		}

		/// <summary>
		/// Returns a dark blue background with two grey gradient points at the same position. The
		/// lighter point (51, 51, 51) has intensity 70 and the darker point has intensity 50.
		/// </summary>
		private NFillStyle CreateAdvancedGradient3()
		{
			NAdvancedGradientFillStyle nAdvancedGradientFillStyle = new NAdvancedGradientFillStyle();
			nAdvancedGradientFillStyle.BackgroundColor = Color.DarkBlue;
			NAdvancedGradientPoint item = default(NAdvancedGradientPoint);
			item.X = 50f;
			item.Y = 50f;
			item.Color = Color.FromArgb(51, 51, 51);
			item.Intensity = 70f;
			nAdvancedGradientFillStyle.Points.Add(item);
			NAdvancedGradientPoint item2 = default(NAdvancedGradientPoint);
			item2.X = 50f;
			item2.Y = 50f;
			item2.Color = Color.FromArgb(41, 41, 41);
			item2.Intensity = 50f;
			nAdvancedGradientFillStyle.Points.Add(item2);
			return nAdvancedGradientFillStyle;
		}

		/// <summary>
		/// Styles the axis scale with white bold labels, and draws the ticks and labels that fall
		/// inside redRange in red.
		/// </summary>
		private void ConfigureScale3(NStandardScaleConfigurator scale, NRange1DD redRange)
		{
			// The preset is applied first so that the label, tick and ruler settings that follow
			// override it rather than being replaced by it.
			scale.SetPredefinedScaleStyle(PredefinedScaleStyle.PresentationNoStroke);
			scale.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 11f, FontStyle.Bold);
			scale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.White);
			// In Scale mode with a 0 degree offset, labels follow the direction of the scale
			// instead of staying horizontal.
			scale.LabelStyle.Angle = new NScaleLabelAngle(ScaleLabelAngleMode.Scale, 0f);
			scale.MinorTickCount = 1;
			scale.RulerStyle.BorderStyle.Width = new NLength(0);
			// Alpha 125 out of 255 makes the ruler roughly half transparent over the gauge
			// background.
			scale.RulerStyle.FillStyle = new NColorFillStyle(Color.FromArgb(125, Color.SlateGray));
			NScaleSectionStyle nScaleSectionStyle = new NScaleSectionStyle();
			nScaleSectionStyle.Range = redRange;
			nScaleSectionStyle.MajorTickFillStyle = new NColorFillStyle(Color.Red);
			nScaleSectionStyle.MinorTickFillStyle = new NColorFillStyle(Color.Red);
			NTextStyle nTextStyle = new NTextStyle();
			nTextStyle.FillStyle = new NGradientFillStyle(Color.Red, Color.DarkRed);
			nTextStyle.FontStyle = new NFontStyle("Arial", 11f, FontStyle.Bold);
			nScaleSectionStyle.LabelTextStyle = nTextStyle;
			// Red tick labels in the section are filled with a gradient from red to dark red.
			scale.Sections.Add(nScaleSectionStyle);
		}

		/// <summary>
		/// Builds the dark red band that is drawn along the scale, starting from minValue.
		/// </summary>
		private NRangeIndicator CreateRangeIndicator3(double minValue)
		{
			NRangeIndicator nRangeIndicator = new NRangeIndicator();
			nRangeIndicator.Value = minValue;
			// ScaleMax anchors the band's other end at the axis maximum, so the band covers
			// minValue up to the top of the scale.
			nRangeIndicator.OriginMode = OriginMode.ScaleMax;
			nRangeIndicator.FillStyle = new NColorFillStyle(Color.DarkRed);
			nRangeIndicator.StrokeStyle.Width = new NLength(0);
			// The band's width goes from 2 at one end to 10 at the other. Both widths are given as
			// negative lengths.
			nRangeIndicator.BeginWidth = new NLength(-2);
			nRangeIndicator.EndWidth = new NLength(-10);
			return nRangeIndicator;
		}

		/// <summary>
		/// Follows the same steps as Currentinit, but for the Voltage Out gauge on nChartControl7
		/// with m_Timer2. Its scroll bar and container replace the ones set by any init that ran
		/// before it.
		/// </summary>
		private void VoltageOutinit()
		{
			this.components = new System.ComponentModel.Container();
			this.OutputScrollBar = new NVScrollBar();
			this.m_Timer2 = new Timer(this.components);
			this.SuspendLayout();
			this.OutputScrollBar.Location = new Point(12, 17);
			this.OutputScrollBar.Maximum = 200;
			this.OutputScrollBar.Minimum = -200;
			this.OutputScrollBar.MinimumSize = new Size(16, 32);
			this.OutputScrollBar.Name = "GasScrollBar";
			this.OutputScrollBar.Size = new Size(16, 208);
			this.OutputScrollBar.TabIndex = 1;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.OutputScrollBar);
			this.Name = "NStateIndicatorsUC";
			this.Size = new Size(180, 500);
			this.ResumeLayout(false);
			this.nChartControl7.Panels.Clear();
			this.CreateVoltageOutGauge();
			this.nChartControl7.BackgroundStyle.FillStyle = new NColorFillStyle(this.BackColor);
			this.nChartControl7.BackgroundStyle.FrameStyle.Visible = false;
			this.nChartControl7.AutoRefresh = true;
			this.m_Timer2.Interval = 50;
			this.m_Timer2.Enabled = true;
		}

		/// <summary>
		/// Builds the Voltage Out gauge. It matches the Current gauge in layout, but its axis runs
		/// from 8 to 14 and its low end is marked red.
		/// </summary>
		private void CreateVoltageOutGauge()
		{
			NRadialGaugePanel nRadialGaugePanel = new NRadialGaugePanel();
			nRadialGaugePanel.PaintEffect = new NGlassEffectStyle();
			nRadialGaugePanel.BorderStyle = new NEdgeBorderStyle(BorderShape.Auto);
			nRadialGaugePanel.BackgroundFillStyle = this.CreateAdvancedGradient2();
			nRadialGaugePanel.ContentAlignment = ContentAlignment.BottomRight;
			nRadialGaugePanel.Location = new NPointL(new NLength(-10f, NRelativeUnit.ParentPercentage), new NLength(-2f, NRelativeUnit.ParentPercentage));
			nRadialGaugePanel.Size = new NSizeL(new NLength(120f, NRelativeUnit.ParentPercentage), new NLength(105f, NRelativeUnit.ParentPercentage));
			NLabel nLabel = new NLabel("Voltage Out");
			nLabel.ContentAlignment = ContentAlignment.BottomCenter;
			nLabel.TextStyle.FontStyle.Name = "Palatino Linotype";
			nLabel.TextStyle.FontStyle.Style = FontStyle.Italic;
			nLabel.TextStyle.FillStyle = new NColorFillStyle(Color.White);
			nLabel.TextStyle.ShadowStyle.Type = ShadowType.LinearBlur;
			nLabel.BoundsMode = BoundsMode.Fit;
			nLabel.UseAutomaticSize = false;
			nLabel.Size = new NSizeL(new NLength(60f, NRelativeUnit.ParentPercentage), new NLength(30f, NRelativeUnit.ParentPercentage));
			nLabel.Location = new NPointL(new NLength(50f, NRelativeUnit.ParentPercentage), new NLength(55f, NRelativeUnit.ParentPercentage));
			nLabel.Cache = true;
			nRadialGaugePanel.ChildPanels.Add(nLabel);
			this.nChartControl7.Panels.Add(nRadialGaugePanel);
			NGaugeAxis axis = (NGaugeAxis)nRadialGaugePanel.Axes[0];
			// Worked example: 300 degrees over the 6 units from 8 to 14 gives 50 degrees per unit,
			// so the red section from 8 to 10.5 covers the first 125 degrees.
			axis.Range = new NRange1DD(8.0, 14.0);
			NStandardScaleConfigurator scale = (NStandardScaleConfigurator)axis.ScaleConfigurator;
			this.ConfigureScale2(scale, new NRange1DD(8.0, 10.5));
			// With ScaleMin as the origin, the band starts at 10.5 and runs down to the axis
			// minimum of 8, covering the same span as the red section.
			nRadialGaugePanel.Indicators.Add(this.CreateRangeIndicator2(10.5));
			this.m_VoltageOutIndicator = new NNeedleValueIndicator();
			// The starting value of 0 lies below the axis minimum of 8. How the needle is drawn
			// until a reading arrives is left to the chart library.
			this.m_VoltageOutIndicator.Value = 0.0;
			this.m_VoltageOutIndicator.Shape.FillStyle = new NGradientFillStyle(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.Red);
			this.m_VoltageOutIndicator.Shape.StrokeStyle.Color = Color.Red;
			nRadialGaugePanel.Indicators.Add(this.m_VoltageOutIndicator);
			nRadialGaugePanel.BeginAngle = -240f;
			nRadialGaugePanel.SweepAngle = 300f;
			NGaugeModelAnchor nGaugeModelAnchor = new NGaugeModelAnchor();
			nGaugeModelAnchor.ModelPoint = new NPointL(new NLength(100f, NRelativeUnit.ParentPercentage), new NLength(60));
			nGaugeModelAnchor.Gauge = nRadialGaugePanel;
			NAnchorPanel nAnchorPanel = new NAnchorPanel();
			nAnchorPanel.Anchor = nGaugeModelAnchor;
			// This overwrites the shared m_RotationStateIndicator field, so the indicator built
			// for the Current gauge is now reached only through that gauge's anchor panel.
			this.CreateRotationStateIndicator2();
			nAnchorPanel.ChildPanels.Add(this.m_RotationStateIndicator);
			nRadialGaugePanel.ChildPanels.Add(nAnchorPanel);
		}

		/// <summary>
		/// Builds the same two states as the Current gauge's indicator: 5000 to 6000 in orange and
		/// 6000 to 8000 in red.
		/// </summary>
		private void CreateRotationStateIndicator2()
		{
			this.m_RotationStateIndicator = new NStateIndicatorPanel();
			this.m_RotationStateIndicator.UseAutomaticSize = true;
			this.m_RotationStateIndicator.DefaultState.ShapeSize = new NSizeL(10, 10);
			NRangeIndicatorState nRangeIndicatorState = new NRangeIndicatorState();
			nRangeIndicatorState.Shape.FillStyle = new NColorFillStyle(Color.Orange);
			nRangeIndicatorState.ShapeSize = new NSizeL(10, 10);
			nRangeIndicatorState.Range = new NRange1DD(5000.0, 6000.0);
			this.m_RotationStateIndicator.States.Add(nRangeIndicatorState);
			NRangeIndicatorState nRangeIndicatorState2 = new NRangeIndicatorState();
			nRangeIndicatorState2.Shape.FillStyle = new NColorFillStyle(Color.Red);
			nRangeIndicatorState2.Range = new NRange1DD(6000.0, 8000.0);
			nRangeIndicatorState2.ShapeSize = new NSizeL(10, 10);
			this.m_RotationStateIndicator.States.Add(nRangeIndicatorState2);
		}

		/// <summary>
		/// Produces the same dark blue and grey background as the Current gauge. A separate
		/// instance is created for each gauge panel.
		/// </summary>
		private NFillStyle CreateAdvancedGradient2()
		{
			NAdvancedGradientFillStyle nAdvancedGradientFillStyle = new NAdvancedGradientFillStyle();
			nAdvancedGradientFillStyle.BackgroundColor = Color.DarkBlue;
			NAdvancedGradientPoint item = default(NAdvancedGradientPoint);
			item.X = 50f;
			item.Y = 50f;
			item.Color = Color.FromArgb(51, 51, 51);
			item.Intensity = 70f;
			nAdvancedGradientFillStyle.Points.Add(item);
			NAdvancedGradientPoint item2 = default(NAdvancedGradientPoint);
			item2.X = 50f;
			item2.Y = 50f;
			item2.Color = Color.FromArgb(41, 41, 41);
			item2.Intensity = 50f;
			nAdvancedGradientFillStyle.Points.Add(item2);
			return nAdvancedGradientFillStyle;
		}

		/// <summary>
		/// Applies the same label, tick, ruler and red-section styling as the Current gauge's
		/// scale, using the given redRange.
		/// </summary>
		private void ConfigureScale2(NStandardScaleConfigurator scale, NRange1DD redRange)
		{
			scale.SetPredefinedScaleStyle(PredefinedScaleStyle.PresentationNoStroke);
			scale.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 11f, FontStyle.Bold);
			scale.LabelStyle.TextStyle.FillStyle = new NColorFillStyle(Color.White);
			scale.LabelStyle.Angle = new NScaleLabelAngle(ScaleLabelAngleMode.Scale, 0f);
			scale.MinorTickCount = 1;
			scale.RulerStyle.BorderStyle.Width = new NLength(0);
			scale.RulerStyle.FillStyle = new NColorFillStyle(Color.FromArgb(125, Color.SlateGray));
			NScaleSectionStyle nScaleSectionStyle = new NScaleSectionStyle();
			nScaleSectionStyle.Range = redRange;
			nScaleSectionStyle.MajorTickFillStyle = new NColorFillStyle(Color.Red);
			nScaleSectionStyle.MinorTickFillStyle = new NColorFillStyle(Color.Red);
			NTextStyle nTextStyle = new NTextStyle();
			nTextStyle.FillStyle = new NGradientFillStyle(Color.Red, Color.DarkRed);
			nTextStyle.FontStyle = new NFontStyle("Arial", 11f, FontStyle.Bold);
			nScaleSectionStyle.LabelTextStyle = nTextStyle;
			scale.Sections.Add(nScaleSectionStyle);
		}

		private NRangeIndicator CreateRangeIndicator2(double minValue)
		{
			NRangeIndicator nRangeIndicator = new NRangeIndicator();
			nRangeIndicator.Value = minValue;
			// ScaleMin anchors the band at the bottom of the axis, unlike the Current gauge's
			// band, which is anchored at the top.
			nRangeIndicator.OriginMode = OriginMode.ScaleMin;
			nRangeIndicator.FillStyle = new NColorFillStyle(Color.DarkRed);
			nRangeIndicator.StrokeStyle.Width = new NLength(0);
			nRangeIndicator.BeginWidth = new NLength(-2);
			nRangeIndicator.EndWidth = new NLength(-10);
			return nRangeIndicator;
		}

		/// <summary>
		/// Sets up the input Voltage gauge on nChartControl6 with m_Timer1. Unlike the other two
		/// init methods, it does not set AutoRefresh on its chart.
		/// </summary>
		private void VoltageInputinit()
		{
			this.components = new System.ComponentModel.Container();
			this.InputScrollBar = new NVScrollBar();
			this.m_Timer1 = new Timer(this.components);
			this.SuspendLayout();
			this.InputScrollBar.Location = new Point(12, 17);
			this.InputScrollBar.Maximum = 200;
			this.InputScrollBar.Minimum = -200;
			this.InputScrollBar.MinimumSize = new Size(16, 32);
			this.InputScrollBar.Name = "GasScrollBar";
			this.InputScrollBar.Size = new Size(16, 208);
			this.InputScrollBar.TabIndex = 1;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.InputScrollBar);
			this.Name = "NStateIndicatorsUC";
			this.Size = new Size(180, 500);
			this.ResumeLayout(false);
			// The chart's panels are cleared before the gauge is rebuilt, so calling this again
			// does not add a duplicate gauge.
			this.nChartControl6.Panels.Clear();
			this.CreateVoltageGauge();
			this.nChartControl6.BackgroundStyle.FillStyle = new NColorFillStyle(this.BackColor);
			this.nChartControl6.BackgroundStyle.FrameStyle.Visible = false;
			this.m_Timer1.Interval = 50;
			this.m_Timer1.Enabled = true;
		}

		/// <summary>
		/// Builds the input Voltage gauge. It has the same 8 to 14 axis, 8 to 10.5 red section and
		/// band as the Voltage Out gauge.
		/// </summary>
		private void CreateVoltageGauge()
		{
			NRadialGaugePanel nRadialGaugePanel = new NRadialGaugePanel();
			nRadialGaugePanel.PaintEffect = new NGlassEffectStyle();
			nRadialGaugePanel.BorderStyle = new NEdgeBorderStyle(BorderShape.Auto);
			nRadialGaugePanel.BackgroundFillStyle = this.CreateAdvancedGradient1();
			nRadialGaugePanel.ContentAlignment = ContentAlignment.BottomRight;
			nRadialGaugePanel.Location = new NPointL(new NLength(-10f, NRelativeUnit.ParentPercentage), new NLength(-2f, NRelativeUnit.ParentPercentage));
			nRadialGaugePanel.Size = new NSizeL(new NLength(120f, NRelativeUnit.ParentPercentage), new NLength(105f, NRelativeUnit.ParentPercentage));
			NLabel nLabel = new NLabel("Voltage");
			nLabel.ContentAlignment = ContentAlignment.BottomCenter;
			nLabel.TextStyle.FontStyle.Name = "Palatino Linotype";
			nLabel.TextStyle.FontStyle.Style = FontStyle.Italic;
			nLabel.TextStyle.FillStyle = new NColorFillStyle(Color.White);
			nLabel.TextStyle.ShadowStyle.Type = ShadowType.LinearBlur;
			nLabel.BoundsMode = BoundsMode.Fit;
			nLabel.UseAutomaticSize = false;
			nLabel.Size = new NSizeL(new NLength(60f, NRelativeUnit.ParentPercentage), new NLength(30f, NRelativeUnit.ParentPercentage));
			nLabel.Location = new NPointL(new NLength(50f, NRelativeUnit.ParentPercentage), new NLength(55f, NRelativeUnit.ParentPercentage));
			nLabel.Cache = true;
			nRadialGaugePanel.ChildPanels.Add(nLabel);
			this.nChartControl6.Panels.Add(nRadialGaugePanel);
			NGaugeAxis axis = (NGaugeAxis)nRadialGaugePanel.Axes[0];
			axis.Range = new NRange1DD(8.0, 14.0);
			NStandardScaleConfigurator scale = (NStandardScaleConfigurator)axis.ScaleConfigurator;
			this.ConfigureScale1(scale, new NRange1DD(8.0, 10.5));
			nRadialGaugePanel.Indicators.Add(this.CreateRangeIndicator1(10.5));
			// This needle is stored in m_VoltageIndicator, which is separate from
			// m_VoltageOutIndicator, so the two voltage readings are shown on their own gauges.
			this.m_VoltageIndicator = new NNeedleValueIndicator();
			this.m_VoltageIndicator.Value = 0.0;
			this.m_VoltageIndicator.Shape.FillStyle = new NGradientFillStyle(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.Red);
			this.m_VoltageIndicator.Shape.StrokeStyle.Color = Color.Red;
			nRadialGaugePanel.Indicators.Add(this.m_VoltageIndicator);
			nRadialGaugePanel.BeginAngle = -240f;
			nRadialGaugePanel.SweepAngle = 300f;
			NGaugeModelAnchor nGaugeModelAnchor = new NGaugeModelAnchor();
			nGaugeModelAnchor.ModelPoint = new NPointL(new NLength(100f, NRelativeUnit.ParentPercentage), new NLength(60));
			nGaugeModelAnchor.Gauge = nRadialGaugePanel;
			NAnchorPanel nAnchorPanel = new NAnchorPanel();
			nAnchorPanel.Anchor = nGaugeModelAnchor;
			// Runs last among the three builders when the init methods are called in the order
			// shown. In that case m_RotationStateIndicator ends up holding this gauge's indicator.
			this.CreateRotationStateIndicator1();
			nAnchorPanel.ChildPanels.Add(this.m_RotationStateIndicator);
			nRadialGaugePanel.ChildPanels.Add(nAnchorPanel);
		}
	}
}
