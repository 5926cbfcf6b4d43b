using System.Drawing;
using ElvoRa.Components.Scheduling.Interfaces;

namespace ElvoRa.Components.Scheduling.Classes
{
    /// <summary>
    /// A horizontal, vertical or (drawn at 45 degrees) diagonal line.
    /// </summary>
    public class Line : IGridViewItem
    {
        public GridViewItemType ItemType => GridViewItemType.Line;

        public double X1 { get; set; }

        public double Y1 { get; set; }

        public double X2 { get; set; }

        public double Y2 { get; set; }

        public bool IsDiagonal { get; set; }

        public Color Color { get; set; }
    }

    /// <summary>
    /// A filled rectangle.
    /// </summary>
    public class DrawableBox : IGridViewItem
    {
        public virtual GridViewItemType ItemType => GridViewItemType.Rectangle;

        public Rect Bounds { get; set; }

        public Color BackgroundColor { get; set; }
    }

    /// <summary>
    /// A filled rectangle with text (a shift, a name, a total); Abbreviation is shown when Text does not fit.
    /// </summary>
    public class Box : DrawableBox
    {
        public override GridViewItemType ItemType => GridViewItemType.Box;

        public string Text { get; set; }

        public string Abbreviation { get; set; }

        public Color TextColor { get; set; }

        public Xamarin.Forms.TextAlignment Alignment { get; set; }
    }

    /// <summary>
    /// A text tile on a light or dark tile background.
    /// </summary>
    public class TileBox : IGridViewItem
    {
        public GridViewItemType ItemType => GridViewItemType.TileBox;

        public Rect Bounds { get; set; }

        public TileColor Color { get; set; }

        public string Text { get; set; }
    }

    /// <summary>
    /// The exception icon; a tap on it shows the exception.
    /// </summary>
    public class ExceptionButton : IGridViewItem
    {
        public GridViewItemType ItemType => GridViewItemType.ExceptionButton;

        public Rect Bounds { get; set; }
    }

    /// <summary>
    /// The plus icon; a tap on it shows all totals.
    /// </summary>
    public class PlusButton : IGridViewItem
    {
        public GridViewItemType ItemType => GridViewItemType.PlusButton;

        public Rect Bounds { get; set; }
    }

    /// <summary>
    /// The minus icon of the totals row at Index; a tap on it hides that row.
    /// </summary>
    public class MinusButton : IGridViewItem
    {
        public GridViewItemType ItemType => GridViewItemType.MinusButton;

        public Rect Bounds { get; set; }

        public int Index { get; set; }
    }
}
