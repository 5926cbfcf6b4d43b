using System.Collections.Generic;
using System.Drawing;
using ElvoRa.Components.Scheduling.Classes;

namespace ElvoRa.Components.Scheduling.Interfaces
{
    /// <summary>
    /// One of the schedule's grids: it draws its Items and the header buttons whose bounds are set.
    /// </summary>
    public interface IGridView
    {
        List<IGridViewItem> Items { get; set; }

        Rect ContractBalanceButtonBounds { get; set; }

        Rect EmployeeSortButtonBounds { get; set; }

        Rect ExpandCollapseButtonBounds { get; set; }

        Rect NonSellButtonBounds { get; set; }

        void Draw();

        void SetBackgroundColor(Color backgroundColor);

        void SetButtonFrames();
    }
}
