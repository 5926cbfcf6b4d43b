namespace ElvoRa.Interfaces
{
    /// <summary>The settings device management pushed to the app.</summary>
    public interface IMDMHelper
    {
        string GetInitializationURL();

        bool HasMDMSettings();
    }
}
