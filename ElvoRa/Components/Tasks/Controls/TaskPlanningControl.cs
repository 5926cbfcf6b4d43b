using System;
using System.Collections.Generic;
using ElvoRa.Components.Tasks.Classes;
using Xamarin.Forms;

namespace ElvoRa.Components.Tasks.Controls
{
    /// <summary>
    /// The weekly task-planning board: category rows with their task bars across the week.
    /// </summary>
    public class TaskPlanningControl : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(List<TaskPlanningRow>), typeof(TaskPlanningControl));

        public List<TaskPlanningRow> ItemsSource
        {
            get => (List<TaskPlanningRow>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Width of one day column (and of the category column).
        /// </summary>
        public int CellWidth { get; set; }

        /// <summary>
        /// The weekday drawn in the first day column.
        /// </summary>
        public DayOfWeek FirstDayOfWeek { get; set; }

        /// <summary>
        /// Set by the renderer to itself.
        /// </summary>
        public ITaskControlRenderer View { get; set; }

        /// <summary>
        /// Raised with the task's ID when its bar is tapped.
        /// </summary>
        public event EventHandler<int> TaskClicked;

        public void TaskClickedFromControl(int taskID) => TaskClicked?.Invoke(this, taskID);

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            View?.Draw(width, height);
        }
    }
}
