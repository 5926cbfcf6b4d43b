namespace ElvoRa.Components.Scheduling.Classes
{
    public enum GridViewItemType
    {
        Line,
        Box,
        Rectangle,
        ExceptionButton,
        TileBox,
        PlusButton,
        MinusButton
    }

    /// <summary>
    /// Which totals the schedule shows.
    /// </summary>
    public enum TotalsMode
    {
        Shipping,
        TIK,
        SFT,
        Month
    }

    public enum TileColor
    {
        Light,
        Dark
    }
}
