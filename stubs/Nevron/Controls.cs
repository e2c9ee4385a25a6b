// Plain stand-in for the Nevron WinForms UI controls (not the Nevron library): the buttons, group
// box and scroll bar are the WinForms controls; the rich text label paints its item's text; the
// popup shows its hosted control in a small window.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.GraphicsCore;
using Nevron.UI;

namespace Nevron.UI.WinForm.Controls
{
    public enum ColorScheme { Blue, Rosemary, Strawberry }

    public class NPalette
    {
        public event EventHandler Changed;
        private ColorScheme _scheme;

        public ColorScheme Scheme
        {
            get { return _scheme; }
            set { _scheme = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>A plain background colour for the scheme.</summary>
        internal Color BackColor
        {
            get
            {
                switch (_scheme)
                {
                    case ColorScheme.Rosemary: return Color.MistyRose;
                    case ColorScheme.Strawberry: return Color.LavenderBlush;
                    default: return Color.AliceBlue;
                }
            }
        }
    }

    public class NButton : Button
    {
        public NPalette Palette { get; } = new NPalette();
    }

    public class NGroupBox : GroupBox { }

    public class NVScrollBar : VScrollBar { }

    public class NItemStyle
    {
        internal event EventHandler Changed;
        private NThemeFontInfo _fontInfo;

        public NThemeFontInfo FontInfo
        {
            get { return _fontInfo; }
            set { _fontInfo = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class NRichTextItem
    {
        internal event EventHandler Changed;
        private string _text = "";
        private ContentAlignment _contentAlign = ContentAlignment.MiddleLeft;

        public NRichTextItem() { Style.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty); }

        public NItemStyle Style { get; } = new NItemStyle();

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public ContentAlignment ContentAlign
        {
            get { return _contentAlign; }
            set { _contentAlign = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>Paints Item.Text; Text is the same text. Changes may come from any thread.</summary>
    public class NRichTextLabel : Control, ISupportInitialize
    {
        public NRichTextLabel()
        {
            Item.Changed += (s, e) => Repaint();
            Palette.Changed += (s, e) => Repaint();
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public NRichTextItem Item { get; } = new NRichTextItem();
        public NPalette Palette { get; } = new NPalette();

        public override string Text
        {
            get { return Item.Text; }
            set { Item.Text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void Repaint()
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                if (IsHandleCreated) BeginInvoke(new Action(Invalidate));
            }
            else Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Palette.BackColor);
            Font font = Item.Style.FontInfo?.ToFont() ?? Font;
            var flags = TextFormatFlags.WordBreak;
            switch (Item.ContentAlign)
            {
                case ContentAlignment.MiddleCenter: flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.TopCenter: flags |= TextFormatFlags.HorizontalCenter; break;
                default: flags |= TextFormatFlags.VerticalCenter; break;
            }
            TextRenderer.DrawText(e.Graphics, Item.Text, font, ClientRectangle, ForeColor, flags);
        }
    }

    public struct NPadding
    {
        public NPadding(int all) { All = all; }
        public int All;
    }

    public enum PopupSizeStyle { None, BottomRight }

    public class NPopupPlacementInfo
    {
        public NPoint Offset { get; set; }
    }

    /// <summary>Shows its hosted control in a small tool window near the mouse; closing hides it.</summary>
    public class NPopup
    {
        private Form _window;

        public Form Owner { get; set; }
        public PopupSizeStyle SizeStyle { get; set; }
        public bool TopMost { get; set; }
        public NPadding Padding { get; set; }
        public Control HostedControl { get; set; }
        public NSize Size { get; set; }
        public NPopupPlacementInfo PlacementInfo { get; } = new NPopupPlacementInfo();

        public void Display()
        {
            if (_window == null || _window.IsDisposed)
            {
                _window = new Form
                {
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    StartPosition = FormStartPosition.Manual,
                    ShowInTaskbar = false,
                };
                _window.FormClosing += (s, e) =>
                {
                    if (e.CloseReason != CloseReason.UserClosing) return;
                    e.Cancel = true;
                    _window.Hide();
                };
            }
            if (HostedControl != null && HostedControl.Parent != _window)
            {
                HostedControl.Dock = DockStyle.Fill;
                _window.Controls.Clear();
                _window.Controls.Add(HostedControl);
            }
            _window.TopMost = TopMost;
            _window.ClientSize = new Size(Size.Width, Size.Height);
            Point at = Cursor.Position;
            _window.Location = new Point(at.X + PlacementInfo.Offset.X, at.Y + PlacementInfo.Offset.Y);
            if (Owner != null && _window.Owner == null) _window.Owner = Owner;
            _window.Show();
            _window.Activate();
        }
    }
}
