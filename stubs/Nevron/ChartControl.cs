// Plain stand-in for the Nevron chart control and its interactivity tools (not the Nevron
// library). The control renders no charts: it paints, as plain text, what its panels hold
// (labels, display values, gauge titles and needle values, clock time, point count and last
// value of each series). The data cursor tool moves the first chart's X cursors on mouse up.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nevron.Chart.View;
using Nevron.Chart.Windows;
using Nevron.GraphicsCore;

namespace Nevron.Chart.Windows
{
    public enum Key { None, Left, Right, Up, Down, Control }
    public enum MouseAction { Down, Up, Wheel }
    public enum MouseButton { Left, Middle, Right }

    public class NShortcut
    {
        public NShortcut() { }
        public NShortcut(Key key, Key modifiers) { Key = key; Modifiers = modifiers; }
        public Key Key { get; set; }
        public Key Modifiers { get; set; }
    }

    public class NMouseCommand
    {
        public NMouseCommand(MouseAction action, MouseButton button, int clicks) { Action = action; Button = button; Clicks = clicks; }
        public MouseAction Action { get; private set; }
        public MouseButton Button { get; private set; }
        public int Clicks { get; private set; }
    }

    public class NMouseEventArgs : EventArgs
    {
        public NMouseEventArgs(int x, int y) { X = x; Y = y; }
        public int X { get; private set; }
        public int Y { get; private set; }
    }

    /// <summary>A controller tool. The stand-in attaches no view to tools, so only the data cursor tool acts.</summary>
    [Serializable]
    public class NTool
    {
        [NonSerialized] internal NView View;

        public NView GetView() { return View; }
        public NChartDocument GetDocument() { return View?.Document; }
        /// <summary>
        /// Repaint has an empty body here, so a tool never redraws anything, unlike Nevron, where
        /// it repaints the view the tool belongs to.
        /// </summary>
        public void Repaint() { }
        /// <summary>
        /// Always returns an empty array here, whatever Controller.Selection holds, while Nevron
        /// returns the selected objects of the given type.
        /// </summary>
        public object[] GetSelectedObjectsOfType(Type type) { return new object[0]; }
        public virtual void UpdateReferences(INReferenceProvider provider) { }
        public virtual void OnMouseMove(object sender, NMouseEventArgs e) { }
    }

    [Serializable]
    public class NDragTool : NTool
    {
        public NMouseCommand BeginDragMouseCommand { get; set; }
        /// <summary>
        /// Always false, so the zoom and pan tools never begin a drag in this stub, unlike Nevron,
        /// where they zoom and pan the chart.
        /// </summary>
        public virtual bool CanBeginDrag() { return false; }
        public virtual void OnDoDrag(object sender, NMouseEventArgs e) { }
        public virtual void CancelOperation() { }
    }

    public class NDataZoomTool : NDragTool
    {
        public bool AlwaysZoomIn { get; set; }
        public bool WheelZoomAtMouse { get; set; }
    }

    public class NDataPanTool : NDragTool
    {
        public NShortcut PanUpShortcut { get; set; }
        public NShortcut PanDownShortcut { get; set; }
        public NShortcut PanRightShortcut { get; set; }
        public NShortcut PanLeftShortcut { get; set; }
    }

    public class NSelectorTool : NTool { }

    public class NAxisScrollTool : NTool { }

    /// <summary>On mouse up moves the cursors of the first chart's X axis to the clicked X.</summary>
    public class NDataCursorTool : NTool
    {
        internal void OnMouseUp(Nevron.Chart.WinForm.NChartControl control, int x)
        {
            NChart chart = control.Charts.FirstOrDefault();
            if (chart == null || control.ClientSize.Width <= 0) return;
            NAxis axis = chart.Axis(StandardAxis.PrimaryX);
            NRange1DD range = axis.VisibleRange;
            // The click is mapped over the whole client width rather than the chart's plot area,
            // as Nevron does: with a visible range of 0 to 100, a click at x 50 in a control 200
            // pixels wide sets every cursor to 25.
            double value = range.Begin + (range.End - range.Begin) * x / control.ClientSize.Width;
            foreach (NAxisCursor cursor in axis.Cursors.ToArray()) cursor.Value = value;
        }
    }

    public class NToolCollection : IEnumerable
    {
        private readonly List<NTool> _tools = new List<NTool>();
        public void Add(NTool tool) { _tools.Add(tool); }
        public void Clear() { _tools.Clear(); }
        public IEnumerator GetEnumerator() { return _tools.ToArray().GetEnumerator(); }
    }

    public class NController
    {
        public List<object> Selection { get; } = new List<object>();
        public NToolCollection Tools { get; } = new NToolCollection();
    }
}

namespace Nevron.Chart.WinForm
{
    [Serializable]
    public class NState { }

    public class NBackgroundStyle
    {
        public NFillStyle FillStyle { get; set; }
        public NFrameStyle FrameStyle { get; } = new NFrameStyle();
    }

    public class NFrameStyle
    {
        public bool Visible { get; set; } = true;
    }

    public class NChartSettings
    {
        public int AnimationInterval { get; set; }
    }

    public class NLabelCollection
    {
        private readonly NPanelCollection _panels;
        internal NLabelCollection(NPanelCollection panels) { _panels = panels; }

        public NLabel AddHeader(string text)
        {
            NLabel label = new NLabel(text);
            _panels.Add(label);
            return label;
        }
    }

    public class NChartControl : Control
    {
        public NChartControl()
        {
            Panels = new NPanelCollection();
            Labels = new NLabelCollection(Panels);
            Document = new NChartDocument(Panels);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            // Repainted twice a second as well, so the text always shows what the panels hold
            // now (a clock's time, values set without a Refresh call).
            _repaintTimer.Tick += (s, e) => Invalidate();
            _repaintTimer.Start();
        }

        private readonly Timer _repaintTimer = new Timer { Interval = 500 };

        protected override void Dispose(bool disposing)
        {
            if (disposing) _repaintTimer.Dispose();
            base.Dispose(disposing);
        }

        public NPanelCollection Panels { get; private set; }
        public NLabelCollection Labels { get; private set; }
        public List<NLegend> Legends { get; } = new List<NLegend>();
        public NChartDocument Document { get; private set; }
        public NController Controller { get; } = new NController();
        public NChartSettings Settings { get; } = new NChartSettings();
        public NBackgroundStyle BackgroundStyle { get; } = new NBackgroundStyle();
        public bool AutoRefresh { get; set; }
        public Keys[] InputKeys { get; set; }
        public NState State { get; set; }

        public List<NChart> Charts { get { return Document.Charts; } }

        public void Clear() { Panels.Clear(); }

        /// <summary>Repaints; safe to call from any thread.</summary>
        public override void Refresh()
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                if (IsHandleCreated) BeginInvoke(new Action(Invalidate));
            }
            else Invalidate();
        }

        /// <summary>
        /// Any point inside the control counts as the chart wall once a Cartesian chart panel
        /// exists, whereas Nevron tests which element lies under the point.
        /// </summary>
        public NHitTestResult HitTest(int x, int y)
        {
            bool wall = ClientRectangle.Contains(x, y) && Panels.ToArray().OfType<NCartesianChart>().Any();
            return new NHitTestResult(wall ? ChartElement.ChartWall : ChartElement.None);
        }

        /// <summary>The lines the control paints.</summary>
        public List<string> DescribeContent()
        {
            var lines = new List<string>();
            foreach (NPanel panel in Panels.ToArray())
                if (panel.Visible) panel.Describe(lines);
            return lines;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            foreach (NTool tool in Controller.Tools)
                if (tool is NDataCursorTool cursorTool) cursorTool.OnMouseUp(this, e.X);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = BackgroundStyle.FillStyle?.MainColor ?? BackColor;
            if (back.A == 0) back = BackColor;
            e.Graphics.Clear(back);
            Brush text = back.GetBrightness() < 0.5f ? Brushes.White : Brushes.Black;
            List<string> lines;
            try { lines = DescribeContent(); }
            catch (InvalidOperationException) { Invalidate(); return; }
            if (lines.Count == 0) return;
            // The text is made as large as fits, up to 28 points, so a readout fills its cell.
            float size = Math.Min(28f, ClientSize.Height / (lines.Count * 1.6f));
            using (var probe = new Font(Font.FontFamily, 10f))
            {
                float widest = lines.Max(line => e.Graphics.MeasureString(line, probe).Width);
                if (widest > 0) size = Math.Min(size, 9f * (ClientSize.Width - 8) / widest);
            }
            using (var font = new Font(Font.FontFamily, Math.Max(size, Font.Size)))
            {
                float y = 2;
                foreach (string line in lines)
                {
                    e.Graphics.DrawString(line, font, text, 4, y);
                    y += font.GetHeight(e.Graphics);
                }
            }
        }
    }
}
