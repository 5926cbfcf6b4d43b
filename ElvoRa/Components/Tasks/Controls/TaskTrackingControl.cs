using System.Collections.Generic;
using ElvoRa.Components.Tasks.Classes;
using Xamarin.Forms;

namespace ElvoRa.Components.Tasks.Controls
{
    /// <summary>
    /// The task-tracking matrix: locations down the side, tasks across, percent complete in the cells.
    /// </summary>
    public class TaskTrackingControl : View
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(List<TaskTrackingHeader>), typeof(TaskTrackingControl));

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(List<TaskTrackingRow>), typeof(TaskTrackingControl));

        public List<TaskTrackingHeader> Header
        {
            get => (List<TaskTrackingHeader>)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public List<TaskTrackingRow> ItemsSource
        {
            get => (List<TaskTrackingRow>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Set by the renderer to itself.
        /// </summary>
        public ITaskControlRenderer View { get; set; }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            View?.Draw(width, height);
        }
    }
}
