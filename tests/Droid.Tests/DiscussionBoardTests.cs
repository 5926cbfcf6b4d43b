/*
 * Tests the Android renderers of the discussion board controls, each created through
 * Platform.CreateRendererWithContext on MainActivity.Instance. The post control loads its Html
 * into a web view and takes the finished page height as its HeightRequest. The posts view renderer
 * exposes a "jsBridge" JavaScript interface whose calls become ActionRequested events. It also
 * injects wrapper functions once a page finishes and saves images into the app's pictures folder.
 * When the element is swapped, it moves its wiring to the new element.
 */
using System.Text;
using ElvoRa.Components.DiscussionBoards.Controls;
using ElvoRa.Controls;
using ElvoRa.Droid;
using ElvoRa.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AWebView = Android.Webkit.WebView;

namespace Droid.Tests
{
    [Collection("App")]
    public class DiscussionBoardTests
    {
        /// <summary>
        /// The body is empty, but the AppFixture parameter still makes xUnit supply the collection
        /// fixture.
        /// </summary>
        public DiscussionBoardTests(AppFixture app)
        {
        }

        private static IVisualElementRenderer Render(Xamarin.Forms.VisualElement element) =>
            Platform.CreateRendererWithContext(element, MainActivity.Instance);

        /// <summary>
        /// Subscribes before rendering so that actions raised during renderer setup are captured
        /// too; it returns the renderer's native web view.
        /// </summary>
        private static (AWebView web, List<ActionEventArgs> actions) Posts(AndroidPostsView view)
        {
            var actions = new List<ActionEventArgs>();
            view.ActionRequested += (s, e) => actions.Add(e);
            return (((AndroidPostsViewRenderer)Render(view)).Control, actions);
        }

        [Fact]
        public void PostControl_LoadsItsHtml_AndGrowsToTheRenderedPage()
        {
            var control = new DiscussionBoardPostControl();
            var web = ((DiscussionBoardPostControlRenderer)Render(control)).Control;

            control.Html = "<p>Hello</p>";
            // Html is loaded as data with an explicit UTF-8 charset in the MIME type, not as a
            // URL.
            Assert.Equal(("<p>Hello</p>", "text/html; charset=utf-8"), (web.LoadedData, web.LoadedMimeType));
            // The height reported when loading finishes, here 480, is copied straight into the
            // control's HeightRequest.
            web.FinishLoading(480);
            Assert.Equal(480, control.HeightRequest);
        }

        [Fact]
        public void PostControl_LoadsHtmlSetBeforeItWasRendered()
        {
            var control = new DiscussionBoardPostControl { Html = "<p>Early</p>" };

            // Html assigned before any renderer existed is still loaded once the renderer is
            // created.
            Assert.Equal("<p>Early</p>", ((DiscussionBoardPostControlRenderer)Render(control)).Control.LoadedData);
        }

        [Theory]
        [InlineData("likePost", "7", "LikePost", "7")]
        [InlineData("postNewReply", "7|Nice", "PostNewReply", "7|Nice")]
        [InlineData("answerSurvey", "7|2", "AnswerSurvey", "7|2")]
        [InlineData("answerSurvey", "7|yes", null, null)]
        [InlineData("editReplyImage", "7|a.png", "EditReplyImage", "7|a.png")]
        [InlineData("loadMorePosts", "", "LoadMorePosts", "")]
        public void PageScript_CallsTheBridge_WhichHandsTheActionToThePostsView(string function, string args, string action, string actionArgs)
        {
            var (web, actions) = Posts(new AndroidPostsView());

            // Arguments are split on '|' with empty entries removed, so loadMorePosts with "" is
            // called with zero arguments.
            Assert.True(web.CallJavascriptInterface("jsBridge", function, args.Split('|', StringSplitOptions.RemoveEmptyEntries)));

            // Each action is flattened to "Action:arg|arg", so an accepted call reproduces its
            // input; for example, loadMorePosts gives "LoadMorePosts:".
            Assert.Equal(action == null ? Array.Empty<string>() : new[] { action + ":" + actionArgs },
                actions.Select(a => a.Action + ":" + string.Join("|", a.Args)));
        }

        [Fact]
        public void FinishedPage_GetsTheBridgeFunctions_ThenThePostsViewHearsOfIt()
        {
            var (web, actions) = Posts(new AndroidPostsView());

            web.FinishLoading(100);

            // Exactly one script runs after loading finishes. The number of "function "
            // occurrences is the count of Split pieces minus one, so 22 wrapper functions are
            // defined, each forwarding to jsBridge like likePost does.
            var script = Assert.Single(web.EvaluatedScripts);
            Assert.StartsWith("javascript: function likePost(postID){jsBridge.likePost(postID);}", script);
            Assert.Equal(22, script.Split("function ").Length - 1);
            Assert.Equal("FinishedLoading", Assert.Single(actions).Action);
            Assert.True(web.Settings.AllowFileAccess);
            Assert.False(web.Settings.AllowUniversalAccessFromFileURLs);
        }

        [Fact]
        public void SaveFile_StoresEachImageUnderItsOwnNumber_InTheAppsPictures()
        {
            var view = new AndroidPostsView();
            Render(view);

            var first = view.SaveFile(() => new MemoryStream(Encoding.ASCII.GetBytes("png")), "png");
            var second = view.SaveFile(() => new MemoryStream(Encoding.ASCII.GetBytes("jpg")), "jpg");

            var pictures = MainActivity.Instance.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures).AbsolutePath;
            Assert.Equal("file://" + Path.Combine(pictures, "0.png"), first);
            Assert.Equal("file://" + Path.Combine(pictures, "1.jpg"), second);
            Assert.Equal("jpg", File.ReadAllText(Path.Combine(pictures, "1.jpg")));
        }

        [Fact]
        public void ElementSwap_CleansUpTheOldView_AndThePageReachesTheNewOne()
        {
            var (oldView, newView) = (new AndroidPostsView(), new AndroidPostsView());
            var (web, oldActions) = Posts(oldView);
            var newActions = new List<ActionEventArgs>();
            newView.ActionRequested += (s, e) => newActions.Add(e);
            // The web view's Parent is the renderer itself, which exposes SetElement and Dispose
            // here.
            var renderer = (AndroidPostsViewRenderer)web.Parent;

            // After the swap, the old view receives only Cleanup. Later bridge calls and
            // FinishedLoading reach the new view, and SaveFile is assigned on it.
            renderer.SetElement(newView);
            web.CallJavascriptInterface("jsBridge", "pinPost", "9");
            web.FinishLoading(100);

            Assert.Equal(new[] { "Cleanup" }, oldActions.Select(a => a.Action));
            Assert.Equal(new[] { "PinPost", "FinishedLoading" }, newActions.Select(a => a.Action));
            Assert.NotNull(newView.SaveFile);
            // Dispose sends a final Cleanup to whichever element is current.
            renderer.Dispose();
            Assert.Equal("Cleanup", newActions.Last().Action);
        }
    }
}
