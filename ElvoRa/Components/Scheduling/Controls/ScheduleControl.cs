using System;
using DORLALIA.Services.Foundation.EmployeeManagement;
using ElvoRa.Components.Scheduling.Classes;
using ElvoRa.Components.Scheduling.Interfaces;
using ElvoRa.Controls;
using Xamarin.Forms;
using Rect = ElvoRa.Components.Scheduling.Classes.Rect;

namespace ElvoRa.Components.Scheduling.Controls
{
    /// <summary>
    /// The employee schedule. Its page fills the grids through ScheduleRenderer.View and places them
    /// at the bounds below (device-independent units); the user's taps, drags and header-button
    /// clicks reach the page through ActionRequested, named after the method the renderer called.
    /// </summary>
    public class ScheduleControl : View
    {
        /// <summary>
        /// Set by the renderer to itself.
        /// </summary>
        public IScheduleRenderer ScheduleRenderer { get; set; }

        public Rect LeftHeaderBounds { get; set; } = new Rect();
        public Rect BodyHeaderScrollBounds { get; set; } = new Rect();
        public Rect BodyHeaderBounds { get; set; } = new Rect();
        public Rect LeftScrollBounds { get; set; } = new Rect();
        public Rect LeftBounds { get; set; } = new Rect();
        public Rect BodyScrollBounds { get; set; } = new Rect();
        public Rect BodyBounds { get; set; } = new Rect();
        public Rect LeftTotalHeaderBounds { get; set; } = new Rect();
        public Rect RightTotalHeaderBounds { get; set; } = new Rect();
        public Rect LeftTotalBounds { get; set; } = new Rect();
        public Rect RightTotalScrollBounds { get; set; } = new Rect();
        public Rect RightTotalBounds { get; set; } = new Rect();

        /// <summary>
        /// Whether the contract balance column is shown (its header button reads "-", else "+").
        /// </summary>
        public bool ContractBalanceVisible { get; set; }

        /// <summary>
        /// The employee field the employees are sorted by; its caption is the sort button's text.
        /// </summary>
        public EmployeeField OrderField { get; set; }

        public TotalsMode TotalsMode { get; set; }

        public string NonSellingButtonCaption { get; set; }

        public System.Drawing.Color NonSellButtonColor { get; set; }

        public event EventHandler<ActionEventArgs> ActionRequested;

        void Raise(string action, params object[] args) => ActionRequested?.Invoke(this, new ActionEventArgs(action, args));

        // Touches in the body and the employee column, in content coordinates.
        public void Down(int x, int y) => Raise(nameof(Down), x, y);
        public void Moved(int x, int y) => Raise(nameof(Moved), x, y);
        public void Up(int x, int y) => Raise(nameof(Up), x, y);
        public void DoubleTapped(int x, int y) => Raise(nameof(DoubleTapped), x, y);
        public void EmployeeTapped(int x, int y) => Raise(nameof(EmployeeTapped), x, y);
        public void Scrolled() => Raise(nameof(Scrolled));

        // Icons and header buttons.
        public void ShowException(ExceptionButton exceptionButton) => Raise(nameof(ShowException), exceptionButton);
        public void ShowAllTotals() => Raise(nameof(ShowAllTotals));
        public void HideRow(int index) => Raise(nameof(HideRow), index);
        public void NonSellButtonClicked() => Raise(nameof(NonSellButtonClicked));
        public void ExpandCollapseButtonClicked() => Raise(nameof(ExpandCollapseButtonClicked));
        public void EmployeeSortButtonClicked() => Raise(nameof(EmployeeSortButtonClicked));
        public void ContractBalanceButtonClicked() => Raise(nameof(ContractBalanceButtonClicked));

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            ScheduleRenderer?.View.SetFrames();
            ScheduleRenderer?.View.Draw();
        }
    }
}
