/*
 * Lets renderer tests play the Android host. They build a native renderer for a Forms element,
 * give it an exact size, walk its view tree to find text, collect what it draws and feed it touch
 * events.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using ElvoRa.Droid;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

namespace Droid.Tests
{
    /// <summary>The host's part for the renderer tests: create, size, draw and touch as Android would.</summary>
    internal static class Ui
    {
        /// <summary>
        /// The cast throws if the created renderer is not a T, and MainActivity.Instance must
        /// already be set, so the activity has to have started first.
        /// </summary>
        public static T Render<T>(Xamarin.Forms.VisualElement control) where T : class =>
            (T)Platform.CreateRendererWithContext(control, MainActivity.Instance);

        public static void Size(View v, int w, int h)
        {
            // Exactly-mode specs force the given width and height, and Layout then places the view
            // at the origin, so drawing and touches use those bounds.
            v.Measure(View.MeasureSpec.MakeMeasureSpec(w, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(h, MeasureSpecMode.Exactly));
            v.Layout(0, 0, w, h);
        }

        /// <summary>
        /// Pre-order, depth first: the view itself comes first, then each child's subtree in child
        /// order.
        /// </summary>
        public static IEnumerable<View> All(View v) =>
            new[] { v }.Concat(v is ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => All(g.GetChildAt(i))) : Enumerable.Empty<View>());

        public static List<string> Texts(View v) => All(v).OfType<TextView>().Select(t => t.Text).ToList();

        /// <summary>
        /// Single throws unless exactly one TextView in the tree shows this text.
        /// </summary>
        public static TextView Text(View v, string text) => All(v).OfType<TextView>().Single(t => t.Text == text);

        public static ViewGroup.MarginLayoutParams Frame(View v) => (ViewGroup.MarginLayoutParams)v.LayoutParameters;

        public static List<Canvas.Operation> Draw(View v)
        {
            var canvas = new Canvas();
            v.Draw(canvas);
            return canvas.Operations;
        }

        public static void Touch(View v, MotionEventActions action, float x, float y) => v.DispatchTouchEvent(MotionEvent.Obtain(action, (x, y)));

        /// <summary>
        /// A tap is a Down followed by an Up at the same point.
        /// </summary>
        public static void Tap(View v, float x, float y)
        {
            Touch(v, MotionEventActions.Down, x, y);
            Touch(v, MotionEventActions.Up, x, y);
        }
    }
}
