/*
 * Shows the DiscussionBoardPostControl's Html string in a native Android WebView and sizes the
 * control to fit the loaded page. OnElementChanged creates the WebView with a client that holds
 * the element, then loads the current Html. OnElementPropertyChanged reloads the page whenever
 * Html changes. After each load finishes, the client waits for the page height and copies it into
 * the element's HeightRequest.
 */
using Android.Content;
using Android.Webkit;
using System.Threading.Tasks;
using ElvoRa.Controls;
using ElvoRa.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(DiscussionBoardPostControl), typeof(DiscussionBoardPostControlRenderer))]
namespace ElvoRa.Droid.Renderers
{
    public class DiscussionBoardPostControlRenderer : ViewRenderer<DiscussionBoardPostControl, WebView>
    {
        public DiscussionBoardPostControlRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Holds the element so that each finished page load can set that element's height.
        /// </summary>
        class ExtendedWebViewClient : WebViewClient
        {
            readonly DiscussionBoardPostControl control;

            public ExtendedWebViewClient(DiscussionBoardPostControl control)
            {
                this.control = control;
            }

            /// <summary>
            /// Because the method is async void, the base call runs only after the polling loop has
            /// ended.
            /// </summary>
            public override async void OnPageFinished(WebView view, string url)
            {
                if (control != null)
                {
                    // ContentHeight can still be 0 when the page reports finished. With 10 retries
                    // the loop waits at most 10 × 100 ms, about one second, and stops as soon as
                    // the height is non-zero. If the height is still 0 after that, HeightRequest
                    // is set to 0.
                    int retryCount = 10;

                    while (view.ContentHeight == 0 && retryCount-- > 0)
                    {
                        await Task.Delay(100);
                    }

                    control.HeightRequest = view.ContentHeight;
                }
                base.OnPageFinished(view, url);
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DiscussionBoardPostControl> e)
        {
            base.OnElementChanged(e);

            // The native view is created only on the first attach, and the client keeps the
            // Element it was given here. Html set before the attach is loaded now.
            if (e.OldElement == null)
            {
                var webView = new WebView(Context);
                webView.SetWebViewClient(new ExtendedWebViewClient(Element));
                this.SetNativeControl(webView);
                webView.LoadData(Element.Html, "text/html; charset=utf-8", "UTF-8");
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Control is null until the first attach creates the WebView, so Html changes before
            // then are picked up by that attach.
            if (e.PropertyName == nameof(Element.Html) && Control != null)
            {
                Control.LoadData(Element.Html, "text/html; charset=utf-8", "UTF-8");
            }
        }
    }
}
