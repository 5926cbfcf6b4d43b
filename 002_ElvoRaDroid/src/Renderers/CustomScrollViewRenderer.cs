/*
 * Lets a ToggleScrollView turn touch scrolling off by refusing touch events while its
 * ScrollingEnabled flag is false.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using ElvoRa.Controls;

[assembly: ExportRenderer(typeof(ToggleScrollView), typeof(ElvoRa.Droid.Renderers.CustomScrollViewRenderer))]
namespace ElvoRa.Droid.Renderers
{
    class CustomScrollViewRenderer : ScrollViewRenderer
    {
        public CustomScrollViewRenderer(Context c) : base(c) { }

        public override bool OnTouchEvent(MotionEvent ev)
        {
            // The flag is read on each touch event, so a change takes effect on the next touch.
            if (((ToggleScrollView)((IVisualElementRenderer)this).Element).ScrollingEnabled)
            {
                return base.OnTouchEvent(ev);
            }
            // Returning false leaves the event unconsumed, so touch does not scroll the view.
            return false;
        }
    }
}
