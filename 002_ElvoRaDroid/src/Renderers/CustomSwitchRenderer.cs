/*
 * Shrinks every Switch to half size on phones and leaves other device types at normal scale.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Switch), typeof(ElvoRa.Droid.Renderers.CustomSwitchRenderer))]
namespace ElvoRa.Droid.Renderers
{    public class CustomSwitchRenderer : SwitchRenderer
    {
        public CustomSwitchRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Switch> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // Scale is set on the Forms element itself, so 0.5 halves both the drawn width and
                // height; the check runs once for each attached element.
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    e.NewElement.Scale = 0.5;
                }
            }
        }
    }
}
