// Stand-in for Mono.Android's Android.Widget namespace (Android does not run here): the widgets keep
// what they are given (text, colours, gravity, image resource ids) for the host to read; layout,
// drawing and touch come from Android.Views. A TextView measures its text with its paint's plain
// metric and draws it as one DrawText.
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    /// <summary>Scrolls its content vertically; a drag moves it within the child's height.</summary>
    public class ScrollView : FrameLayout
    {
        private float lastY;

        public ScrollView(Context context) : base(context)
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Android's ScrollView steals a drag past the touch slop through OnInterceptTouchEvent
            // and flings on release; here it scrolls only Moves that no child under the finger
            // handled, with no slop or fling.
            if (e.Action == MotionEventActions.Move)
            {
                var range = Math.Max(0, (GetChildAt(0)?.Height ?? 0) - Height);
                ScrollTo(ScrollX, Math.Clamp(ScrollY + (int)(lastY - e.GetY()), 0, range));
            }
            lastY = e.GetY();
            return true;
        }

        protected override int ChildSpec(int parentSpec, int childSize, bool vertical) =>
            vertical && childSize < 0 ? MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified) : base.ChildSpec(parentSpec, childSize, vertical);
    }

    /// <summary>Scrolls its content horizontally.</summary>
    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context)
        {
        }

        protected override int ChildSpec(int parentSpec, int childSize, bool vertical) =>
            !vertical && childSize < 0 ? MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified) : base.ChildSpec(parentSpec, childSize, vertical);
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
            Paint.TextSize = 14 * context.Resources.DisplayMetrics.Density;
        }

        public string Text { get; set; } = "";
        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
        public TextPaint Paint { get; } = new TextPaint();
        public TextUtils.TruncateAt Ellipsize { get; set; }

        // What the text was set to (stand-in: read by the host).
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public int MaxLines { get; private set; } = int.MaxValue;

        /// <summary>The text size in pixels.</summary>
        public float TextSize => Paint.TextSize;

        public Typeface Typeface
        {
            get => Paint.Typeface;
            set => Paint.SetTypeface(value);
        }

        public void SetText(string text, BufferType type) => Text = text;

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color;
            Paint.Color = color;
        }

        /// <summary>
        /// Android scales Sp by the user's font scale as well; here Sp and Dip both use Density
        /// alone.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) =>
            Paint.TextSize = unit == ComplexUnitType.Px ? size : size * Context.Resources.DisplayMetrics.Density;

        public void SetMaxLines(int maxLines) => MaxLines = maxLines;

        /// <summary>
        /// Android wraps text into lines and honours MaxLines and Ellipsize; here the text is
        /// always one line, 1.2 times the text size high, drawn at the padding without regard to
        /// Gravity.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(
                ResolveSizeAndState((int)Math.Ceiling(Paint.MeasureText(Text)) + PaddingLeft + PaddingRight, widthMeasureSpec, 0),
                ResolveSizeAndState((int)Math.Ceiling(Paint.TextSize * 1.2f) + PaddingTop + PaddingBottom, heightMeasureSpec, 0));

        protected override void OnDraw(Canvas canvas) => canvas.DrawText(Text, PaddingLeft, PaddingTop + Paint.TextSize, Paint);

        /// <summary>A Java enum, bound as a class with static values.</summary>
        public sealed class BufferType : Java.Lang.Object
        {
            private BufferType()
            {
            }

            public static BufferType Normal { get; } = new BufferType();
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Switch : Button
    {
        public Switch(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>The drawable id last set (stand-in: read by the host).</summary>
        public int ImageResource { get; private set; }

        public void SetImageResource(int resId) => ImageResource = resId;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
            Clickable = true;
        }
    }

    public class SearchView : FrameLayout
    {
        public SearchView(Context context) : base(context)
        {
        }
    }

    public class ListView : ViewGroup
    {
        public ListView(Context context) : base(context)
        {
        }
    }
}
