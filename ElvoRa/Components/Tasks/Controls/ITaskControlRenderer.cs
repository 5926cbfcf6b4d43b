namespace ElvoRa.Components.Tasks.Controls
{
    /// <summary>
    /// The renderer that draws a task control; sizes are in device-independent units.
    /// </summary>
    public interface ITaskControlRenderer
    {
        void Draw(double width, double height);
    }
}
