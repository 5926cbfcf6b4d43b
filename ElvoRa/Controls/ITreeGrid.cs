namespace ElvoRa.Controls
{
    /// <summary>
    /// The renderer that draws a TreeGrid; sizes are in device-independent units.
    /// </summary>
    public interface ITreeGrid
    {
        void Draw(int width, int height);
    }
}
