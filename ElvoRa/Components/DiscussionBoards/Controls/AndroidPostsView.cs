using System;
using System.IO;
using ElvoRa.Controls;
using Xamarin.Forms;

namespace ElvoRa.Components.DiscussionBoards.Controls
{
    /// <summary>
    /// The discussion-board feed page. The page's script calls the methods below through the
    /// renderer; each reaches the page through ActionRequested, named after the method, with the
    /// arguments it was given.
    /// </summary>
    public class AndroidPostsView : WebView
    {
        /// <summary>
        /// Set by the renderer: stores the stream's content as a file with the given extension and
        /// returns its file:// URI.
        /// </summary>
        public Func<Func<Stream>, string, string> SaveFile { get; set; }

        public event EventHandler<ActionEventArgs> ActionRequested;

        /// <summary>
        /// With no subscriber, a call from the page is dropped silently. The args reach handlers in
        /// the order the method received them.
        /// </summary>
        void Raise(string action, params object[] args) => ActionRequested?.Invoke(this, new ActionEventArgs(action, args));

        /// <summary>
        /// Each action name comes from nameof, so renaming a method changes the name handlers must
        /// match.
        /// </summary>
        public void FinishedLoading() => Raise(nameof(FinishedLoading));
        public void Cleanup() => Raise(nameof(Cleanup));
        public void LoadMorePosts() => Raise(nameof(LoadMorePosts));

        public void LikePost(string postID) => Raise(nameof(LikePost), postID);
        public void CelebratePost(string postID) => Raise(nameof(CelebratePost), postID);
        public void InterestingPost(string postID) => Raise(nameof(InterestingPost), postID);
        public void ReplyPost(string postID) => Raise(nameof(ReplyPost), postID);
        public void PostNewReply(string postID, string reply) => Raise(nameof(PostNewReply), postID, reply);
        /// <summary>
        /// answer is boxed as an int in the args, so handlers must unbox it as int.
        /// </summary>
        public void AnswerSurvey(string postID, int answer) => Raise(nameof(AnswerSurvey), postID, answer);
        public void ViewAllReplies(string postID) => Raise(nameof(ViewAllReplies), postID);
        public void EditPost(string postID) => Raise(nameof(EditPost), postID);
        public void DeletePost(string postID) => Raise(nameof(DeletePost), postID);
        public void PinPost(string postID) => Raise(nameof(PinPost), postID);
        public void DisplayPostOptions(string postID) => Raise(nameof(DisplayPostOptions), postID);
        public void DisplayUsersInteractPost(string postID) => Raise(nameof(DisplayUsersInteractPost), postID);
        public void EditImage(string postID, string imagePath) => Raise(nameof(EditImage), postID, imagePath);

        public void LikeReply(string replyID) => Raise(nameof(LikeReply), replyID);
        public void CelebrateReply(string replyID) => Raise(nameof(CelebrateReply), replyID);
        public void InterestingReply(string replyID) => Raise(nameof(InterestingReply), replyID);
        public void EditReply(string replyID) => Raise(nameof(EditReply), replyID);
        public void DeleteReply(string replyID) => Raise(nameof(DeleteReply), replyID);
        public void DisplayReplyOptions(string replyID) => Raise(nameof(DisplayReplyOptions), replyID);
        public void DisplayUsersInteractReply(string replyID) => Raise(nameof(DisplayUsersInteractReply), replyID);
        public void EditReplyImage(string postID, string imagePath) => Raise(nameof(EditReplyImage), postID, imagePath);
    }
}
