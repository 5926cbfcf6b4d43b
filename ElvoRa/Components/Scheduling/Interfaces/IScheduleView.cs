using System.Collections.Generic;
using ElvoRa.Components.Scheduling.Classes;

namespace ElvoRa.Components.Scheduling.Interfaces
{
    /// <summary>
    /// The schedule's eight grids; offsets and sizes are in device-independent units.
    /// </summary>
    public interface IScheduleView
    {
        IGridView LeftHeader { get; }

        IGridView BodyHeader { get; }

        IGridView Left { get; }

        IGridView Body { get; }

        IGridView LeftTotalHeader { get; }

        IGridView RightTotalHeader { get; }

        IGridView LeftTotal { get; }

        IGridView RightTotal { get; }

        int ScrollOffsetX { get; }

        int ScrollOffsetY { get; }

        int ScrollViewWidth { get; }

        int ScrollViewHeight { get; }

        void DeselectShift(List<Box> boxes);

        void SelectShift(List<Box> boxes);

        void SelectBox(Box box);

        void DeleteBox(Box box);

        void UpdateBox(Box box);

        void SetBoxTransparency(Box box, float transparency);

        void ScrollTo(int offsetX, int offsetY);

        void Draw();

        void DrawTotals();

        /// <summary>
        /// Places the grids at the control's bounds.
        /// </summary>
        void SetFrames();
    }

    public interface IScheduleRenderer
    {
        IScheduleView View { get; }
    }
}
