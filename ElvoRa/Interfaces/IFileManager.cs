using System;
using System.IO;
using System.Threading.Tasks;

namespace ElvoRa.Interfaces
{
    /// <summary>Saves, opens and deletes the app's files on the device.</summary>
    public interface IFileManager
    {
        bool DeletePDF(string path);

        string SaveReturningUri(string fileName, byte[] file);

        string SavePDF(string fileName, byte[] file);

        Task SaveFile(Stream memoryStream, string fileName);

        void DeleteDiscussionBoardImages();

        Func<Stream> GetFile(string filePath);
    }
}
