/*
 * Hosts the discussion board posts in an Android WebView and routes user actions from the page
 * back to the AndroidPostsView element. After each page load, JavascriptWebViewClient injects the
 * JavascriptFunction wrappers, which call into the JSBridge object registered as jsBridge; each
 * bridge method then forwards to the element method of the same purpose. OnElementChanged wires up
 * the client, the bridge and the SaveFile delegate. SaveFile writes streamed content into the
 * app's external pictures folder and returns a file URL the page can load. The bridge holds the
 * renderer only weakly, and the element's Cleanup runs both when the element is swapped out and
 * when the renderer is disposed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Android.Webkit;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using ElvoRa.Components.DiscussionBoards.Controls;

[assembly: ExportRenderer(typeof(AndroidPostsView), typeof(ElvoRa.Droid.Renderers.AndroidPostsViewRenderer))]
namespace ElvoRa.Droid.Renderers
{
    public class AndroidPostsViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Page-side wrappers that pass each call straight to the jsBridge object. Every function
        /// name here matches an Export name on JSBridge, so renaming one side alone leaves the page
        /// calling a method that does not exist. The string is injected after every finished page
        /// load, so the wrappers are present again after a reload.
        /// </summary>
        private const string JavascriptFunction =
            "function likePost(postID){jsBridge.likePost(postID);}" +
            "function celebratePost(postID){jsBridge.celebratePost(postID);}" + 
            "function interestingPost(postID){jsBridge.interestingPost(postID);}" + 
            "function replyPost(postID){jsBridge.replyPost(postID);}" +
            "function postNewReply(postID, reply){jsBridge.postNewReply(postID, reply);}" +
            "function likeReply(replyID){jsBridge.likeReply(replyID);}" +
            "function celebrateReply(replyID){jsBridge.celebrateReply(replyID);}" +
            "function interestingReply(replyID){jsBridge.interestingReply(replyID);}" +
            "function answerSurvey(postID, answer){jsBridge.answerSurvey(postID, answer);}" +
            "function editPost(postID){jsBridge.editPost(postID);}" +
            "function displayPostOptions(postID){jsBridge.displayPostOptions(postID);}" +
            "function displayReplyOptions(postID){jsBridge.displayReplyOptions(postID);}" +
            "function deletePost(postID){jsBridge.deletePost(postID);}" +
            "function editReply(replyID){jsBridge.editReply(replyID);}" +
            "function deleteReply(replyID){jsBridge.deleteReply(replyID);}" +
            "function viewAllReplies(postID){jsBridge.viewAllReplies(postID);}" +
            "function pinPost(postID){jsBridge.pinPost(postID);}" +
            "function loadMorePosts(){jsBridge.loadMorePosts();}" +
            "function editImage(postID, imagePath){jsBridge.editImage(postID, imagePath);}" +
            "function editReplyImage(postID, imagePath){jsBridge.editReplyImage(postID, imagePath);}" +
            "function displayUsersInteractPost(postID){jsBridge.displayUsersInteractPost(postID);}" +
            "function displayUsersInteractReply(replyID){jsBridge.displayUsersInteractReply(replyID);}";

        /// <summary>
        /// Names the files written by SaveFile. It belongs to this renderer instance and starts at
        /// 0, so the first saved file is 0.&lt;extension&gt;, the next 1.&lt;extension&gt;, and so
        /// on; the post-increment uses the value from before the bump.
        /// </summary>
        private int fileCounter = 0;

        public AndroidPostsViewRenderer(Android.Content.Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            // The base call must come first because it creates Control, the native WebView that
            // the steps below configure.
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                // The old bridge is removed before the new one is added, so only one jsBridge
                // stays registered; the old element's Cleanup then releases what it holds.
                Control.RemoveJavascriptInterface("jsBridge");
                ((AndroidPostsView)e.OldElement).Cleanup();
            }

            // Setup runs for each new element, so after a swap the bridge, client and SaveFile
            // serve the new one.
            if (e.NewElement != null)
            {
                // Element already refers to the new element here because the base call has run.
                // The wrappers get a javascript: prefix and are evaluated on every OnPageFinished.
                Control.SetWebViewClient(new JavascriptWebViewClient(this, (AndroidPostsView)Element, $"javascript: {JavascriptFunction}"));
                // The name must stay jsBridge, since the injected wrappers call that global
                // object.
                Control.AddJavascriptInterface(new JSBridge(this), "jsBridge");

                Control.Settings.AllowFileAccess = true;
                Control.Settings.AllowFileAccessFromFileURLs = false;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;

                if (e.NewElement is AndroidPostsView view)
                {
                    view.SaveFile = (getStream, extension) =>
                    {
                        var directory = Context.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures);
                        var filename = string.Format("{0}.{1}", fileCounter++, extension);
                        var dir = directory.AbsolutePath;

                        var fullPath = System.IO.Path.Combine(dir, filename);

                        // The external files directory may not exist yet, so it is created before
                        // the write.
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }

                        // Both streams are disposed on exit, even if the copy throws, so the file
                        // is closed before its path is returned.
                        using (var s = getStream())
                            using (var fs = System.IO.File.Create(fullPath))
                            {
                                s.CopyTo(fs);
                            }

                        return "file://" + fullPath;
                    };
                }
            }
        }

        /// <summary>
        /// Runs for every property change on the element, not only source changes, so the setting
        /// below is reapplied often.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            //Need the reinit ScriptEnable otherwise reloading the css and js will not apply after a refresh when invoking Reload()
            if (Control != null)
            {
                Control.Settings.JavaScriptEnabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed disposal path cleans up the element, and it does so before the base
            // class tears down the native view.
            if (disposing)
            {
                ((AndroidPostsView)Element).Cleanup();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Extends the Forms client so its own page handling is kept, and adds the injection step
        /// after each load.
        /// </summary>
        private class JavascriptWebViewClient : FormsWebViewClient
        {
            private readonly string _javascript;
            /// <summary>
            /// The element captured at setup time. A new client replaces this one whenever a new
            /// element is attached.
            /// </summary>
            private readonly AndroidPostsView element;

            public JavascriptWebViewClient(AndroidPostsViewRenderer renderer, AndroidPostsView element, string javascript) : base(renderer)
            {
                _javascript = javascript;
                this.element = element;
            }

            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                // Base handling runs first, then the wrappers are injected, then the element is
                // told that loading finished. EvaluateJavascript runs asynchronously, and the null
                // callback discards its result.
                base.OnPageFinished(view, url);
                view.EvaluateJavascript(_javascript, null);
                element.FinishedLoading();
            }
        }

        /// <summary>
        /// Object exposed to page scripts as jsBridge. Only methods with the JavascriptInterface
        /// attribute can be called from JavaScript, and Export sets the name the page uses.
        /// </summary>
        private class JSBridge : Java.Lang.Object
        {
            /// <summary>
            /// A weak reference, so the bridge, which the WebView keeps alive, does not keep the
            /// renderer alive. Once the renderer has been collected, every call is dropped without
            /// effect.
            /// </summary>
            private readonly WeakReference<AndroidPostsViewRenderer> AndroidPostsViewRenderer;

            public JSBridge(AndroidPostsViewRenderer hybridRenderer)
            {
                AndroidPostsViewRenderer = new WeakReference<AndroidPostsViewRenderer>(hybridRenderer);
            }

            [Export("likePost"), JavascriptInterface]
            public void LikePost(string id)
            {
                // Every bridge method follows this pattern: resolve the renderer, cast its Element
                // to AndroidPostsView and forward the arguments unchanged. The cast assumes the
                // renderer is attached to an AndroidPostsView.
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).LikePost(id);
                }
            }

            [JavascriptInterface, Export("celebratePost")]
            public void CelebratePost(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).CelebratePost(id);
                }
            }

            [Export("interestingPost"), JavascriptInterface]
            public void InterestingPost(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).InterestingPost(id);
                }
            }

            [JavascriptInterface, Export("replyPost")]
            public void ReplyPost(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).ReplyPost(id);
                }
            }

            [JavascriptInterface, Export("postNewReply")]
            public void PostNewReply(string id, string reply)
            {
                // Takes two strings from the page, the post ID and the reply text, and passes both
                // on as received.
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).PostNewReply(id, reply);
                }
            }


            [Export("likeReply"), JavascriptInterface]
            public void LikeReply(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).LikeReply(id);
                }
            }

            [JavascriptInterface, Export("celebrateReply")]
            public void CelebrateReply(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).CelebrateReply(id);
                }
            }

            [Export("interestingReply"), JavascriptInterface]
            public void InterestingReply(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).InterestingReply(id);
                }
            }

            [Export("viewAllReplies"), JavascriptInterface]
            public void ViewAllReplies(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).ViewAllReplies(id);
                }
            }

            [Export("answerSurvey"), JavascriptInterface]
            public void AnswerSurvey(string id, string answer)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    // The page sends the survey answer as a string, and only values that parse as
                    // an int are forwarded. "2" becomes 2, while "abc", an empty string or a
                    // number beyond the int range is ignored and no error reaches the page.
                    if (int.TryParse(answer, out var a))
                    {
                        ((AndroidPostsView)hybridRenderer.Element).AnswerSurvey(id, a);
                    }
                }
            }

            [Export("editPost"), JavascriptInterface]
            public void EditPost(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).EditPost(id);
                }
            }

            [JavascriptInterface, Export("displayReplyOptions")]
            public void DisplayReplyOptions(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).DisplayReplyOptions(id);
                }
            }

            [JavascriptInterface, Export("displayPostOptions")]
            public void displayPostOptions(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).DisplayPostOptions(id);
                }
            }

            [Export("deletePost"), JavascriptInterface]
            public void DeletePost(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).DeletePost(id);
                }
            }

            [JavascriptInterface, Export("editReply")]
            public void EditReply(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).EditReply(id);
                }
            }

            [JavascriptInterface, Export("deleteReply")]
            public void DeleteReply(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).DeleteReply(id);
                }
            }

            [JavascriptInterface, Export("loadMorePosts")]
            public void LoadMorePosts()
            {
                // Takes no arguments from the page; the element decides what to load next.
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).LoadMorePosts();
                }
            }

            [Export("pinPost"), JavascriptInterface]
            public void PinPost(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).PinPost(id);
                }
            }

            /// <summary>
            /// Calls through a JavaScript interface arrive on a WebView background thread, so this
            /// call is posted to the main thread. The method returns before EditImage actually
            /// runs.
            /// </summary>
            [JavascriptInterface, Export("editImage")]
            public void EditImage(string postID, string imagePath)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    //Not sure why needed but used to work on existing image editor so keeping it
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ((AndroidPostsView)hybridRenderer.Element).EditImage(postID, imagePath);
                    });
                }
            }

            /// <summary>
            /// Uses the same main-thread hand-off as EditImage, here for an image in a reply.
            /// </summary>
            [JavascriptInterface, Export("editReplyImage")]
            public void EditReplyImage(string postID, string imagePath)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    //Not sure why needed but used to work on existing image editor so keeping it
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ((AndroidPostsView)hybridRenderer.Element).EditReplyImage(postID, imagePath);
                    });
                }
            }

            [JavascriptInterface, Export("displayUsersInteractPost")]
            public void DisplayUsersInteractPost(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).DisplayUsersInteractPost(id);
                }
            }

            [JavascriptInterface, Export("displayUsersInteractReply")]
            public void DisplayUsersInteractReply(string id)
            {
                if (AndroidPostsViewRenderer != null && AndroidPostsViewRenderer.TryGetTarget(out var hybridRenderer))
                {
                    ((AndroidPostsView)hybridRenderer.Element).DisplayUsersInteractReply(id);
                }
            }
        }
    }
}
