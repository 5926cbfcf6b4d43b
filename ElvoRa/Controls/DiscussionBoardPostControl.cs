using Xamarin.Forms;

namespace ElvoRa.Controls
{
    /// <summary>
    /// One discussion-board post shown as HTML; the renderer grows it to the page's height.
    /// </summary>
    public class DiscussionBoardPostControl : View
    {
        public static readonly BindableProperty HtmlProperty =
            BindableProperty.Create(nameof(Html), typeof(string), typeof(DiscussionBoardPostControl));

        public string Html
        {
            get => (string)GetValue(HtmlProperty);
            set => SetValue(HtmlProperty, value);
        }
    }
}
