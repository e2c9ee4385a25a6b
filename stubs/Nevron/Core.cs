// Plain stand-in for the Nevron graphics and UI core (not the Nevron library): lengths, sizes,
// ranges, fill/stroke/text styles and the licence holder, with only the members the program calls.
// Styles only hold what is set; nothing here renders.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nevron
{
    public enum VertAlign { Top, Center, Bottom }

    public interface INReferenceProvider { }

    /// <summary>Holds the key the form sets. No key is checked or made here.</summary>
    public class NLicense
    {
        public NLicense(string key) { Key = key; }
        public string Key { get; private set; }
    }

    public class NLicenseManager
    {
        public static readonly NLicenseManager Instance = new NLicenseManager();
        public NLicense License { get; private set; }
        public bool LockLicense { get; set; }

        public void SetLicense(NLicense license)
        {
            if (!LockLicense) License = license;
        }
    }
}

namespace Nevron.Dom
{
    public interface INNode { }

    public interface INNodeContainer
    {
        IEnumerable<INNode> ChildNodes { get; }
    }

    public enum TreeTraversalOrder { DepthFirstPreOrder }

    /// <summary>Walks a node container and all nested containers, parents before children.</summary>
    public class NNodeTreeEnumerator
    {
        private readonly List<INNode> _nodes = new List<INNode>();
        private int _index = -1;

        public NNodeTreeEnumerator(INNodeContainer container, TreeTraversalOrder order)
        {
            Collect(container);
        }

        private void Collect(INNodeContainer container)
        {
            foreach (INNode node in container.ChildNodes)
            {
                _nodes.Add(node);
                if (node is INNodeContainer inner) Collect(inner);
            }
        }

        public bool MoveNext() { return ++_index < _nodes.Count; }

        public INNode Current { get { return _nodes[_index]; } }
    }

    public abstract class NValueFormatter
    {
        public abstract string FormatValue(object value);
    }

    public class NNumericValueFormatter : NValueFormatter
    {
        public NNumericValueFormatter(string format) { Format = format; }
        public string Format { get; set; }

        public override string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            return Convert.ToDouble(value).ToString(Format);
        }
    }

    /// <summary>Formats OLE Automation dates.</summary>
    public class NDateTimeValueFormatter : NValueFormatter
    {
        public NDateTimeValueFormatter(string format) { Format = format; }
        public string Format { get; set; }

        public override string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            return DateTime.FromOADate(Convert.ToDouble(value)).ToString(Format);
        }
    }
}

namespace Nevron.GraphicsCore
{
    public enum NRelativeUnit { ParentPercentage, RootPercentage }
    public enum NGraphicsUnit { Pixel, Point, Display }
    public enum BorderShape { Auto, RoundedRect }
    public enum GradientStyle { Horizontal, Vertical }
    public enum GradientVariant { Variant1, Variant2 }
    public enum ShadowType { None, LinearBlur }
    public enum LinePattern { Solid, Dot }
    [Flags] public enum FontStyleEx { Regular = 0, Bold = 1, Italic = 2, Underline = 4 }

    public struct NLength
    {
        public NLength(float value) : this(value, NGraphicsUnit.Point) { }
        public NLength(float value, NGraphicsUnit unit) { Value = value; Unit = unit; Relative = null; }
        public NLength(float value, NRelativeUnit unit) { Value = value; Unit = NGraphicsUnit.Point; Relative = unit; }
        public float Value;
        public NGraphicsUnit Unit;
        public NRelativeUnit? Relative;
    }

    public struct NSizeL
    {
        public NSizeL(NLength width, NLength height) { Width = width; Height = height; }
        public NSizeL(float width, float height) : this(new NLength(width), new NLength(height)) { }
        public NSizeL(float width, float height, NRelativeUnit unit) : this(new NLength(width, unit), new NLength(height, unit)) { }
        public NLength Width;
        public NLength Height;
    }

    public struct NPointL
    {
        public NPointL(NLength x, NLength y) { X = x; Y = y; }
        public NPointL(float x, float y, NRelativeUnit unit) : this(new NLength(x, unit), new NLength(y, unit)) { }
        public NLength X;
        public NLength Y;
    }

    public struct NMarginsL
    {
        public NMarginsL(float left, float top, float right, float bottom)
            : this(new NLength(left), new NLength(top), new NLength(right), new NLength(bottom)) { }
        public NMarginsL(NLength left, NLength top, NLength right, NLength bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public NLength Left, Top, Right, Bottom;
    }

    public struct NSize
    {
        public NSize(int width, int height) { Width = width; Height = height; }
        public int Width;
        public int Height;
    }

    public struct NPoint
    {
        public NPoint(int x, int y) { X = x; Y = y; }
        public int X;
        public int Y;
    }

    public struct NPointF
    {
        public NPointF(float x, float y) { X = x; Y = y; }
        public float X;
        public float Y;
    }

    public struct NVector2DD
    {
        public double X;
        public double Y;
    }

    public struct NVector3DD
    {
        public NVector3DD(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X, Y, Z;
    }

    public struct NRange1DD
    {
        public NRange1DD(double begin, double end) { Begin = begin; End = end; }
        public double Begin;
        public double End;

        /// <summary>Where value lies in the range: 0 at Begin, 1 at End.</summary>
        public double GetValueFactor(double value) { return (value - Begin) / (End - Begin); }

        /// <summary>The value clamped into the range.</summary>
        public double GetValueInRange(double value)
        {
            double min = Math.Min(Begin, End), max = Math.Max(Begin, End);
            return Math.Max(min, Math.Min(max, value));
        }
    }

    public abstract class NFillStyle
    {
        /// <summary>Sets the alpha of the style's colours: 0% opaque, 100% clear.</summary>
        public void SetTransparencyPercent(float percent)
        {
            ApplyAlpha((byte)(255 - Math.Max(0f, Math.Min(100f, percent)) * 255 / 100));
        }

        protected abstract void ApplyAlpha(byte alpha);

        /// <summary>The colour a plain painter uses for the style.</summary>
        public abstract Color MainColor { get; }
    }

    public class NColorFillStyle : NFillStyle
    {
        public NColorFillStyle(Color color) { Color = color; }
        public Color Color { get; set; }
        protected override void ApplyAlpha(byte alpha) { Color = Color.FromArgb(alpha, Color); }
        public override Color MainColor { get { return Color; } }
    }

    public class NGradientFillStyle : NFillStyle
    {
        public NGradientFillStyle(Color begin, Color end) { BeginColor = begin; EndColor = end; }
        /// <summary>
        /// This stub ignores the gradient style and variant and keeps only the two colours. In
        /// Nevron, these arguments set the gradient's direction and variant.
        /// </summary>
        public NGradientFillStyle(GradientStyle style, GradientVariant variant, Color begin, Color end) : this(begin, end) { }
        public Color BeginColor { get; set; }
        public Color EndColor { get; set; }
        protected override void ApplyAlpha(byte alpha)
        {
            BeginColor = Color.FromArgb(alpha, BeginColor);
            EndColor = Color.FromArgb(alpha, EndColor);
        }
        public override Color MainColor { get { return EndColor; } }
    }

    public class NHatchFillStyle : NFillStyle
    {
        public Color ForegroundColor { get; set; }
        public Color BackgroundColor { get; set; }
        protected override void ApplyAlpha(byte alpha)
        {
            ForegroundColor = Color.FromArgb(alpha, ForegroundColor);
            BackgroundColor = Color.FromArgb(alpha, BackgroundColor);
        }
        public override Color MainColor { get { return BackgroundColor; } }
    }

    public class NImageFillStyle : NFillStyle
    {
        public byte Alpha { get; set; } = 255;
        protected override void ApplyAlpha(byte alpha) { Alpha = alpha; }
        public override Color MainColor { get { return Color.FromArgb(Alpha, Color.Gray); } }
    }

    public struct NAdvancedGradientPoint
    {
        public float X;
        public float Y;
        public Color Color;
        public float Intensity;
    }

    public class NAdvancedGradientFillStyle : NFillStyle
    {
        public Color BackgroundColor { get; set; }
        public List<NAdvancedGradientPoint> Points { get; } = new List<NAdvancedGradientPoint>();
        protected override void ApplyAlpha(byte alpha) { BackgroundColor = Color.FromArgb(alpha, BackgroundColor); }
        public override Color MainColor { get { return BackgroundColor; } }
    }

    public class NStrokeStyle
    {
        public NStrokeStyle() { }
        public NStrokeStyle(Color color) { Color = color; }
        public NStrokeStyle(float width, Color color, LinePattern pattern, float factor, float dashWidth)
        {
            Width = new NLength(width);
            Color = color;
            Pattern = pattern;
        }
        public NLength Width { get; set; } = new NLength(1);
        public Color Color { get; set; } = Color.Black;
        public LinePattern Pattern { get; set; }
    }

    public class NFontStyle
    {
        public NFontStyle() : this("Arial", 9f, FontStyle.Regular) { }
        public NFontStyle(string name, float emSize, FontStyle style) { Name = name; EmSize = emSize; Style = style; }
        public string Name { get; set; }
        public float EmSize { get; set; }
        public FontStyle Style { get; set; }
    }

    public class NShadowStyle
    {
        public ShadowType Type { get; set; }
    }

    public class NBackplaneStyle
    {
        public NFillStyle FillStyle { get; set; }
    }

    public class NTextStyle
    {
        public NTextStyle() { }
        public NTextStyle(Font font, Color color)
        {
            FontStyle = new NFontStyle(font.Name, font.Size, font.Style);
            FillStyle = new NColorFillStyle(color);
        }
        public NFontStyle FontStyle { get; set; } = new NFontStyle();
        public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.Black);
        public NShadowStyle ShadowStyle { get; set; } = new NShadowStyle();
        public NBackplaneStyle BackplaneStyle { get; set; } = new NBackplaneStyle();
    }

    public class NEdgeBorderStyle
    {
        public NEdgeBorderStyle(BorderShape shape) { Shape = shape; }
        public BorderShape Shape { get; set; }
        public NLength OuterBevelWidth { get; set; }
        public NLength MiddleBevelWidth { get; set; }
    }
}

namespace Nevron.UI
{
    using Nevron.GraphicsCore;

    public class NThemeFontInfo
    {
        public NThemeFontInfo(string name, float size, FontStyleEx style) { Name = name; Size = size; Style = style; }
        public string Name { get; private set; }
        public float Size { get; private set; }
        public FontStyleEx Style { get; private set; }

        public Font ToFont()
        {
            return new Font(Name, Size, (FontStyle)(int)Style, GraphicsUnit.Point);
        }
    }
}
