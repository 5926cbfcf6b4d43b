using System.Collections.Generic;
using Xamarin.Forms;

namespace ElvoRa.Controls
{
    /// <summary>
    /// A grid with a title corner, one- or two-level column headers and collapsible rows.
    /// </summary>
    public class TreeGrid : View
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(List<TreeGridHeader>), typeof(TreeGrid));

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(List<TreeGridRow>), typeof(TreeGrid));

        public List<TreeGridHeader> Header
        {
            get => (List<TreeGridHeader>)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public List<TreeGridRow> ItemsSource
        {
            get => (List<TreeGridRow>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string Title { get; set; }

        /// <summary>
        /// Shades every other column (group of columns when headers are grouped).
        /// </summary>
        public bool AlternateColumnColors { get; set; }

        /// <summary>
        /// Set by the renderer to itself.
        /// </summary>
        public ITreeGrid View { get; set; }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            View?.Draw((int)width, (int)height);
        }
    }
}
