// Stand-in for Mono.Android's Android.Graphics namespace (Android does not run here). Nothing is
// rasterised: a Canvas records every draw call, with its arguments and a copy of the paint as it was
// at the call, in Canvas.Operations for the host to read. Text is measured with a plain metric
// (half the text size per character).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Android.Graphics
{
    /// <summary>An ARGB colour.</summary>
    public struct Color : IEquatable<Color>
    {
        private readonly int argb;

        public Color(int argb) => this.argb = argb;

        public Color(byte r, byte g, byte b) : this(r, g, b, (byte)255) { }

        public Color(byte r, byte g, byte b, byte a) => argb = a << 24 | r << 16 | g << 8 | b;

        public Color(int r, int g, int b) : this(r, g, b, 255) { }

        public Color(int r, int g, int b, int a) : this((byte)r, (byte)g, (byte)b, (byte)a) { }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Transparent => new Color(0);

        /// <summary>Parses #RRGGBB or #AARRGGBB, as Android does.</summary>
        public static Color ParseColor(string colorString)
        {
            // Colour names such as "red", which Android's parseColor also accepts, throw here.
            // Only the two hex lengths parse.
            if (colorString == null || colorString.Length < 1 || colorString[0] != '#' || (colorString.Length != 7 && colorString.Length != 9))
                throw new ArgumentException("Unknown color");
            // A length-7 or length-9 string with a non-hex digit fails here with FormatException
            // from uint.Parse. Android throws an IllegalArgumentException instead.
            var value = uint.Parse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new Color(unchecked((int)(colorString.Length == 7 ? value | 0xFF000000 : value)));
        }

        public bool Equals(Color other) => argb == other.argb;
        public override bool Equals(object obj) => obj is Color c && Equals(c);
        public override int GetHashCode() => argb;
        public static bool operator ==(Color a, Color b) => a.argb == b.argb;
        public static bool operator !=(Color a, Color b) => a.argb != b.argb;
        public override string ToString() => "#" + ((uint)argb).ToString("X8", CultureInfo.InvariantCulture);
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;

        public Rect(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
    }

    public class RectF : Java.Lang.Object
    {
        public float Left, Top, Right, Bottom;

        public RectF(float left, float top, float right, float bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    /// <summary>A path, kept as its commands: ("M", x, y), ("L", x, y), ("Z", 0, 0).</summary>
    public class Path : Java.Lang.Object
    {
        public List<(string Verb, float X, float Y)> Commands { get; } = new List<(string, float, float)>();

        public void MoveTo(float x, float y) => Commands.Add(("M", x, y));
        public void LineTo(float x, float y) => Commands.Add(("L", x, y));
        public void Close() => Commands.Add(("Z", 0, 0));
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3
    }

    public class Typeface : Java.Lang.Object
    {
        private Typeface(string familyName, TypefaceStyle style)
        {
            FamilyName = familyName;
            Style = style;
        }

        /// <summary>The family asked for (stand-in: read by the host).</summary>
        public string FamilyName { get; }
        public TypefaceStyle Style { get; }

        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
        public static Typeface DefaultBold { get; } = new Typeface("sans-serif", TypefaceStyle.Bold);
        public static Typeface SansSerif { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);

        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);
    }

    public class Shader : Java.Lang.Object
    {
        /// <summary>A Java enum, bound as a class with static values.</summary>
        public sealed class TileMode : Java.Lang.Object
        {
            private readonly string name;
            private TileMode(string name) => this.name = name;
            public static TileMode Repeat { get; } = new TileMode("REPEAT");
            public static TileMode Mirror { get; } = new TileMode("MIRROR");
            public override string ToString() => name;
        }
    }

    public class LinearGradient : Shader
    {
        public LinearGradient(float x0, float y0, float x1, float y1, Color color0, Color color1, TileMode tile)
        {
            X0 = x0; Y0 = y0; X1 = x1; Y1 = y1; Color0 = color0; Color1 = color1; Tile = tile;
        }

        // What the gradient was made with (stand-in: read by the host).
        public float X0 { get; }
        public float Y0 { get; }
        public float X1 { get; }
        public float Y1 { get; }
        public Color Color0 { get; }
        public Color Color1 { get; }
        public TileMode Tile { get; }
    }

    public class Paint : Java.Lang.Object
    {
        public Paint()
        {
        }

        /// <summary>A copy of another paint's settings.</summary>
        public Paint(Paint paint)
        {
            Color = paint.Color; AntiAlias = paint.AntiAlias; Dither = paint.Dither; FakeBoldText = paint.FakeBoldText;
            StrokeWidth = paint.StrokeWidth; TextSize = paint.TextSize; TextAlign = paint.TextAlign;
            Typeface = paint.Typeface; Shader = paint.Shader; CurrentStyle = paint.CurrentStyle;
        }

        public Color Color { get; set; } = Color.Black;
        public bool AntiAlias { get; set; }
        public bool Dither { get; set; }
        public bool FakeBoldText { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; } = 12;
        public Align TextAlign { get; set; } = Align.Left;
        public Typeface Typeface { get; private set; }
        public Shader Shader { get; private set; }

        /// <summary>What SetStyle set (Android's getStyle()).</summary>
        public Style CurrentStyle { get; private set; } = Style.Fill;

        public void SetStyle(Style style) => CurrentStyle = style;

        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;

        public Shader SetShader(Shader shader) => Shader = shader;

        /// <summary>Plain metric: each character is half the text size wide.</summary>
        public float MeasureText(string text) => (text ?? "").Length * TextSize / 2f;

        public sealed class Style : Java.Lang.Object
        {
            private readonly string name;
            private Style(string name) => this.name = name;
            public static Style Fill { get; } = new Style("FILL");
            public static Style Stroke { get; } = new Style("STROKE");
            public override string ToString() => name;
        }

        public sealed class Align : Java.Lang.Object
        {
            private readonly string name;
            private Align(string name) => this.name = name;
            public static Align Left { get; } = new Align("LEFT");
            public static Align Center { get; } = new Align("CENTER");
            public static Align Right { get; } = new Align("RIGHT");
            public override string ToString() => name;
        }
    }

    /// <summary>A canvas that records what is drawn on it instead of drawing.</summary>
    public class Canvas : Java.Lang.Object
    {
        private readonly Stack<(float, float)> saved = new Stack<(float, float)>();

        /// <summary>One draw call: its name, arguments, a copy of its paint (null for DrawColor) and
        /// the canvas translation (DX, DY) at the call.</summary>
        public class Operation
        {
            public string Name { get; set; }
            public object[] Args { get; set; }
            public Paint Paint { get; set; }
            public float DX { get; set; }
            public float DY { get; set; }
        }

        public List<Operation> Operations { get; } = new List<Operation>();

        private float dx, dy;

        /// <summary>
        /// Unlike Android's Canvas, nothing is drawn onto pixels. Each call is only appended to
        /// Operations with a Paint copy taken at the call, so later changes to the caller's paint
        /// do not alter earlier records.
        /// </summary>
        private void Record(string name, Paint paint, params object[] args) =>
            Operations.Add(new Operation { Name = name, Args = args, Paint = paint == null ? null : new Paint(paint), DX = dx, DY = dy });

        public void DrawColor(Color color) => Record(nameof(DrawColor), null, color);
        public void DrawPaint(Paint paint) => Record(nameof(DrawPaint), paint);
        public void DrawPath(Path path, Paint paint) => Record(nameof(DrawPath), paint, path);
        public void DrawRect(Rect rect, Paint paint) => Record(nameof(DrawRect), paint, rect);
        public void DrawText(string text, float x, float y, Paint paint) => Record(nameof(DrawText), paint, text, x, y);
        public void DrawTextOnPath(string text, Path path, float hOffset, float vOffset, Paint paint) =>
            Record(nameof(DrawTextOnPath), paint, text, path, hOffset, vOffset);

        public int Save()
        {
            // Only the translation offsets are pushed. Android's save() keeps the whole matrix and
            // clip, and this stub has neither.
            saved.Push((dx, dy));
            return saved.Count;
        }

        /// <summary>
        /// A Restore with no matching Save throws InvalidOperationException from the empty stack.
        /// Android throws IllegalStateException in that case.
        /// </summary>
        public void Restore() => (dx, dy) = saved.Pop();

        public void Translate(float x, float y)
        {
            dx += x;
            dy += y;
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>Imported by the calendar renderers but not used by them.</summary>
    public abstract class Drawable : Java.Lang.Object
    {
    }
}
