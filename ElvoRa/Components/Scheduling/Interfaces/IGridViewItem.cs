using ElvoRa.Components.Scheduling.Classes;

namespace ElvoRa.Components.Scheduling.Interfaces
{
    public interface IGridViewItem
    {
        GridViewItemType ItemType { get; }
    }
}
