/*
 * Android implementation of the shared file interface, registered with the Xamarin.Forms
 * dependency service. It writes byte arrays or streams to device storage, opens a saved PDF in an
 * external viewer through an ACTION_VIEW intent, clears the app's external Pictures folder and
 * hands back lazy read streams. The parameterless constructor takes its context from
 * MainActivity.Instance, so that activity must exist before the constructor runs; the other
 * constructor accepts any context.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;

using ElvoRa.Interfaces;

using Xamarin.Forms;

using AndroidX.Core.Content;

[assembly: Dependency(typeof(ElvoRa.Droid.Helpers.FileManagerDroid))]
namespace ElvoRa.Droid.Helpers
{
    public class FileManagerDroid : IFileManager
    {
        /// <summary>
        /// Used for building the FileProvider content URI and for finding the app-specific Pictures
        /// folder.
        /// </summary>
        private readonly Context context;
        public FileManagerDroid()
        {
            context = MainActivity.Instance.ApplicationContext;
        }

        public FileManagerDroid(Android.Content.Context context)
        {
            this.context = context;
        }

        public bool DeletePDF(string path)
        {
            return false;
        }

        public string SaveReturningUri(string fileName, byte[] file)
        {
            // Joins the root of shared external storage with the bare name, e.g.
            // "/storage/emulated/0" and "a.pdf" give "/storage/emulated/0/a.pdf"; an existing file
            // of that name is overwritten.
            var filePath = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, fileName);

            File.WriteAllBytes(filePath, file);

            return filePath;
        }

        public string SavePDF(string fileName, Byte[] file)
        {
            // The bytes are written twice: once under MyDocuments, whose path is what the method
            // returns, and once under external storage, which is the copy handed to the viewer.
            var documentsDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

            string filePath = Path.Combine(documentsDirectory, fileName);
            File.WriteAllBytes(filePath, file);

            string mimeType = "application/pdf";
            string path = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, fileName);
            
            File.WriteAllBytes(path, file);
            
            Java.IO.File documentPath = new Java.IO.File(path);
            documentPath.SetReadable(true);
            Android.Net.Uri fileUri = Android.Net.Uri.FromFile(documentPath);

            // view the file using the uri
            Intent intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(fileUri, mimeType);
            // Lets the receiving viewer read the URI it is given, which is needed for the content
            // URI built in the fallback.
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            intent.AddFlags(ActivityFlags.NoHistory);
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);

            try
            {
                MainActivity.Instance.StartActivity(intent);

                return filePath;
            }
            catch
            {
                // try a different method of getting the uri
                fileUri = FileProvider.GetUriForFile(context, "com.wellelia.FenbeRo.fileprovider", documentPath);

                // view the file using the uri
                Intent newIntent = new Intent(Intent.ActionView);
                newIntent.SetDataAndType(fileUri, mimeType);
                newIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
                newIntent.AddFlags(ActivityFlags.NoHistory);
                newIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);

                // A second failure means no activity accepted the PDF, so the caller gets null
                // instead of a path.
                try
                {
                    MainActivity.Instance.StartActivity(newIntent);

                    return filePath;
                }
                catch
                {
                    // didn't find a PDF viewer
                    return null;
                }
            }
        }

        /// <summary>
        /// Writes to the public Downloads folder, replacing any file of the same name, and copies
        /// from the stream's current position. Any exception is passed on to the caller, so a failed
        /// save is reported.
        /// </summary>
        public async Task SaveFile(Stream memoryStream, string fileName)
        {
            try
            {
                string dirFolder = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryDownloads, fileName);

                using (var fileStream = new FileStream(dirFolder, FileMode.Create))
                {
                    await memoryStream.CopyToAsync(fileStream);
                }
            }
            catch (Exception)
            {
                await Task.CompletedTask;
                // The bare throw passes on the original exception with its stack trace intact.
                throw;
            }
        }

        public void DeleteDiscussionBoardImages()
        {
            // This is the app-specific external Pictures directory, so only this app's files are
            // touched; only top-level files are deleted and any subfolders are left.
            var picturesPath = context.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures).AbsolutePath;

            if (Directory.Exists(picturesPath))
            {
                DirectoryInfo screenshotsDir = new DirectoryInfo(picturesPath);
                System.IO.FileInfo[] fileNames = screenshotsDir.GetFiles();

                foreach (System.IO.FileInfo file in fileNames)
                {
                    file.Delete();
                }
            }
        }

        public Func<Stream> GetFile(string filePath)
        {
            return () => File.OpenRead(filePath.Replace("file://",""));
        }
    }
}
