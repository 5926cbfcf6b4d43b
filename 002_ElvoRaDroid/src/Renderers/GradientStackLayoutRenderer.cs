/*
 * Paints a vertical two-colour gradient behind the children of a GradientStackLayout.
 * OnElementChanged copies StartColor and EndColor from the new element into fields. DispatchDraw
 * reads those fields on every draw and fills the canvas before the children are drawn. Colour
 * changes made on the element later are not seen, because only OnElementChanged reads them.
 */
using ElvoRa.Controls;
using Android.Content;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using AndroidColor = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(GradientStackLayout), typeof(ElvoRa.Droid.Renderers.GradientStackLayoutRenderer))]
namespace ElvoRa.Droid.Renderers
{
    public class GradientStackLayoutRenderer : VisualElementRenderer<StackLayout>
    {
        private Xamarin.Forms.Color startColor;
        private Xamarin.Forms.Color endColor;

        public GradientStackLayoutRenderer(Context context) : base(context)
        {

        }

        protected override void DispatchDraw(Canvas canvas)
        {
            // Runs from y 0 to Height, so startColor is at the top and endColor at the bottom.
            // Mirror mode only affects pixels outside that range.
            var gradient = new LinearGradient(0, 0, 0, Height, startColor.ToAndroid(), endColor.ToAndroid(), Shader.TileMode.Mirror);
            var paint = new Paint()
            {
                Dither = true
            };
            paint.SetShader(gradient);
            canvas.DrawPaint(paint);
            // The children are drawn after the fill so that they appear on top of the gradient.
            base.DispatchDraw(canvas);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<StackLayout> e)
        {
            base.OnElementChanged(e);
            
            // When the element is being detached, the previous colours are kept.
            if (e.OldElement != null && this.Element == null)
            {
                return;
            }

            try
            {
                // If NewElement is null or is not a GradientStackLayout, the exception is
                // swallowed and the colours keep their earlier values.
                var stackLayout = (GradientStackLayout)e.NewElement;

                startColor = stackLayout.StartColor;
                endColor = stackLayout.EndColor;
            }
            catch (System.Exception)
            {
            }

        }
    }
}
