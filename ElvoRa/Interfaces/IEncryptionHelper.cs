namespace ElvoRa.Interfaces
{
    /// <summary>Encodes request parameters and statistics column headers for the server.</summary>
    public interface IEncryptionHelper
    {
        string EncryptData(string str);

        string EncryptLargeParameters(string str);

        string GetStatisticsColumnHeader(string rawValue);
    }
}
