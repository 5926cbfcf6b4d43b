/*
 * Public enum with three alignment values: Left, Center and Right.
 */
namespace SyviVan.Grids
{
    public enum Align
    {
        Left,
        Center,
        Right
    }
}
