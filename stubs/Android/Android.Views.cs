// Stand-in for Mono.Android's Android.Views namespace (Android does not run here). Views keep their
// properties, children and layout parameters. There is no window: the host plays Android's part by
// calling Measure/Layout, Draw(Canvas) (drawing is recorded, see Android.Graphics) and
// DispatchTouchEvent(MotionEvent.Obtain(...)); touches go to the child under the point (after the
// group's OnInterceptTouchEvent), then to Touch handlers, then OnTouchEvent (a clickable view clicks
// on Up). Layout is plain: a group places each child at its margins with its measured size.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        Start = 8388611,
        End = 8388613
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6,
        Pointer2Down = 261
    }

    public enum TextAlignment
    {
        Inherit = 0,
        Gravity = 1,
        TextStart = 2,
        TextEnd = 3,
        Center = 4,
        ViewStart = 5,
        ViewEnd = 6
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class MotionEvent : Java.Lang.Object
    {
        private readonly (float X, float Y)[] pointers;

        private MotionEvent(MotionEventActions action, (float X, float Y)[] pointers)
        {
            Action = action;
            this.pointers = pointers;
        }

        /// <summary>Stand-in for Android's obtain(): an event with one point per finger, in the
        /// coordinates of the view it is dispatched to.</summary>
        public static MotionEvent Obtain(MotionEventActions action, params (float X, float Y)[] pointers) =>
            new MotionEvent(action, pointers.Length == 0 ? new[] { (0f, 0f) } : pointers);

        public MotionEventActions Action { get; }
        public int PointerCount => pointers.Length;
        public float GetX() => pointers[0].X;
        public float GetY() => pointers[0].Y;
        public float GetX(int pointerIndex) => pointers[pointerIndex].X;
        public float GetY(int pointerIndex) => pointers[pointerIndex].Y;

        public void OffsetLocation(float deltaX, float deltaY)
        {
            for (var i = 0; i < pointers.Length; i++)
                pointers[i] = (pointers[i].X + deltaX, pointers[i].Y + deltaY);
        }
    }

    public class View : Java.Lang.Object
    {
        private bool willNotDraw;
        private EventHandler click;
        private int minimumWidth, minimumHeight;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public ViewGroup Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewStates Visibility { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.Gravity;
        public bool Clickable { get; set; }
        public bool NestedScrollingEnabled { get; set; }
        public float Rotation { get; set; }

        // What the view's background was set to (stand-in: read by the host).
        public Color? BackgroundColor { get; private set; }
        public int BackgroundResource { get; private set; }

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public event EventHandler Click
        {
            add { click += value; Clickable = true; }
            remove { click -= value; }
        }

        public event EventHandler<ScrollChangeEventArgs> ScrollChange;

        public event EventHandler<TouchEventArgs> Touch;

        public virtual void SetBackgroundColor(Color color) => BackgroundColor = color;

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        public void SetMinimumWidth(int minWidth) => minimumWidth = minWidth;

        public void SetMinimumHeight(int minHeight) => minimumHeight = minHeight;

        public void SetWillNotDraw(bool willNotDraw) => this.willNotDraw = willNotDraw;

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
        }

        public void Invalidate()
        {
            // No window redraws here; the host calls Draw when it wants the picture.
        }

        public void BringToFront() => Parent?.BringChildToFront(this);

        public bool PerformClick()
        {
            click?.Invoke(this, EventArgs.Empty);
            return click != null;
        }

        public virtual void ScrollTo(int x, int y)
        {
            if (x == ScrollX && y == ScrollY)
                return;
            var args = new ScrollChangeEventArgs(x, y, ScrollX, ScrollY);
            ScrollX = x;
            ScrollY = y;
            ScrollChange?.Invoke(this, args);
        }

        // Measuring and layout.

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(GetDefaultSize(minimumWidth, widthMeasureSpec), GetDefaultSize(minimumHeight, heightMeasureSpec));

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth & 0xFFFFFF;
            MeasuredHeight = measuredHeight & 0xFFFFFF;
        }

        public static int GetDefaultSize(int size, int measureSpec) =>
            MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);

        public static int ResolveSizeAndState(int size, int measureSpec, int childMeasuredState)
        {
            var specSize = MeasureSpec.GetSize(measureSpec);
            int result;
            switch (MeasureSpec.GetMode(measureSpec))
            {
                case MeasureSpecMode.AtMost:
                    result = specSize < size ? specSize | 0x01000000 : size;
                    break;
                case MeasureSpecMode.Exactly:
                    result = specSize;
                    break;
                default:
                    result = size;
                    break;
            }
            return result | (childMeasuredState & unchecked((int)0xFF000000));
        }

        public void Layout(int l, int t, int r, int b)
        {
            // Android calls OnLayout only when the bounds changed or a measure asked for a new
            // layout; this stub calls it on every Layout, passing changed along.
            var changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l; Top = t; Right = r; Bottom = b;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        // Drawing: background, own content (unless the view will not draw), then children.

        public void Draw(Canvas canvas)
        {
            // Android's View.draw does not check visibility (the parent skips hidden children);
            // this stub checks here, so an invisible view drawn directly draws nothing.
            if (Visibility != ViewStates.Visible)
                return;
            if (BackgroundColor.HasValue)
                canvas.DrawColor(BackgroundColor.Value);
            // Android skips onDraw for a will-not-draw view only when it also has no background;
            // here a view set not to draw, as every ViewGroup is, never reaches OnDraw, background
            // or not.
            if (!willNotDraw)
                OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        // Touch.

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Clickable)
                return false;
            // Android clicks only on an Up ending a press that began with a Down inside the view;
            // here any Up on a clickable view clicks, Down or not.
            if (e.Action == MotionEventActions.Up)
                PerformClick();
            return true;
        }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xC0000000));
            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
        }

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            {
                ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY;
            }

            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
            SetWillNotDraw(true);
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child)
        {
            // Android throws Java.Lang.IllegalStateException here; this stub throws
            // InvalidOperationException instead.
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            children.Add(child);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public void BringChildToFront(View child)
        {
            if (children.Remove(child))
                children.Add(child);
        }

        /// <summary>Measures each child by its layout parameters, and wraps them when not told a
        /// size.</summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Android's ViewGroup is abstract, leaving measuring to each layout class; here every
            // group wraps its children like a frame, ignoring its padding.
            int width = 0, height = 0;
            foreach (var child in children.Where(c => c.Visibility != ViewStates.Gone))
            {
                var lp = child.LayoutParameters ?? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
                var margins = lp as MarginLayoutParams;
                child.Measure(ChildSpec(widthMeasureSpec, lp.Width, false), ChildSpec(heightMeasureSpec, lp.Height, true));
                width = Math.Max(width, (margins?.LeftMargin ?? 0) + child.MeasuredWidth);
                height = Math.Max(height, (margins?.TopMargin ?? 0) + child.MeasuredHeight);
            }
            SetMeasuredDimension(ResolveSizeAndState(width, widthMeasureSpec, 0), ResolveSizeAndState(height, heightMeasureSpec, 0));
        }

        /// <summary>The spec a child gets along one axis; a scroller leaves its scrolling axis
        /// unbounded.</summary>
        protected virtual int ChildSpec(int parentSpec, int childSize, bool vertical)
        {
            if (childSize >= 0)
                return MeasureSpec.MakeMeasureSpec(childSize, MeasureSpecMode.Exactly);
            var mode = MeasureSpec.GetMode(parentSpec);
            if (mode == MeasureSpecMode.Unspecified)
                return parentSpec;
            // Android takes the parent's padding and the child's margins off the size passed down;
            // this stub passes the parent's whole size.
            return MeasureSpec.MakeMeasureSpec(MeasureSpec.GetSize(parentSpec),
                childSize == LayoutParams.MatchParent ? mode : MeasureSpecMode.AtMost);
        }

        /// <summary>Places each child at its margins with its measured size.</summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            foreach (var child in children)
            {
                var margins = child.LayoutParameters as MarginLayoutParams;
                // Android's FrameLayout also adds the parent's padding and honours the child's
                // gravity; here a child sits at its left and top margins only.
                int left = margins?.LeftMargin ?? 0, top = margins?.TopMargin ?? 0;
                child.Layout(left, top, left + child.MeasuredWidth, top + child.MeasuredHeight);
            }
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (!OnInterceptTouchEvent(e))
            {
                // Android sends the whole gesture to the child hit on Down, even once the finger
                // leaves it; here each event is hit-tested anew.
                for (var i = children.Count - 1; i >= 0; i--)
                {
                    var child = children[i];
                    float x = e.GetX() + ScrollX - child.Left, y = e.GetY() + ScrollY - child.Top;
                    if (child.Visibility != ViewStates.Visible || x < 0 || y < 0 || x >= child.Width || y >= child.Height)
                        continue;
                    e.OffsetLocation(ScrollX - child.Left, ScrollY - child.Top);
                    var handled = child.DispatchTouchEvent(e);
                    e.OffsetLocation(child.Left - ScrollX, child.Top - ScrollY);
                    if (handled)
                        return true;
                }
            }
            return base.DispatchTouchEvent(e);
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (var child in children.ToList())
            {
                canvas.Save();
                // Android also clips each child to its bounds (clipChildren is on by default) and
                // applies its Rotation; here only the offset is applied.
                canvas.Translate(child.Left - ScrollX, child.Top - ScrollY);
                child.Draw(canvas);
                canvas.Restore();
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
        }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
        {
        }
    }
}
