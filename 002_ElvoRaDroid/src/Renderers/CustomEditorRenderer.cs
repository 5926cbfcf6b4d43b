/*
 * Makes every Editor carry the Default style class, so styles aimed at that class reach all
 * editors.
 */
using System.Collections.Generic;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Editor), typeof(ElvoRa.Droid.Renderers.CustomEditorRenderer))]
namespace ElvoRa.Droid.Renderers
{    public class CustomEditorRenderer : EditorRenderer
    {
        public CustomEditorRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // A null list is replaced by one holding only Default, and the method returns
                // because nothing else is left to check.
                if (e.NewElement.StyleClass == null)
                {
                    e.NewElement.StyleClass = new List<string>()
                    {
                        "Default"
                    };

                    return;
                }

                // The check avoids a duplicate entry: [Accent] becomes [Accent, Default], and a
                // list that already holds Default is left unchanged.
                if (!e.NewElement.StyleClass.Contains("Default"))
                {
                    e.NewElement.StyleClass.Add("Default");
                }
            }
        }
    }
}
