/*
 * Turns on nested scrolling for the native list behind every Xamarin.Forms ListView, so the list
 * can scroll inside a scrolling parent.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ListView), typeof(ElvoRa.Droid.Renderers.ListViewEmbeddedScrollingRenderer))]
namespace ElvoRa.Droid.Renderers
{
    class ListViewEmbeddedScrollingRenderer : ListViewRenderer
    {
        public ListViewEmbeddedScrollingRenderer(Context ctx) : base(ctx) { }

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                // Set once for each new element, after the base class has created the native list
                // control.
                Control.NestedScrollingEnabled = true;
            }
        }
    }
}
