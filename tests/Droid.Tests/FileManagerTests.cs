using Android;
using ElvoRa.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace Droid.Tests
{
    [Collection("App")]
    public class FileManagerTests
    {
        /// <summary>
        /// Four fixed bytes used as file content in every test.
        /// </summary>
        private static readonly byte[] Pdf = { 0x25, 0x50, 0x44, 0x46 };
        private readonly IFileManager files = DependencyService.Get<IFileManager>();
        private readonly string external = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;

        public FileManagerTests(AppFixture app) => HostDevice.Reset();

        [Fact]
        public void SaveReturningUri_WritesToExternalStorage_GetFileReadsItBack()
        {
            var path = files.SaveReturningUri("report.csv", Pdf);

            Assert.Equal(Path.Combine(external, "report.csv"), path);
            using var stream = files.GetFile("file://" + path)();
            var read = new MemoryStream();
            stream.CopyTo(read);
            Assert.Equal(Pdf, read.ToArray());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SavePDF_WritesBothCopies_OpensViewerThroughFileProvider_OrReturnsNull(bool viewerInstalled)
        {
            // The file name differs between the two theory cases ("True.pdf" and "False.pdf"), so
            // the runs never share a file.
            var name = viewerInstalled + ".pdf";
            var documents = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), name);
            if (viewerInstalled)
                HostDevice.ViewerMimeTypes.Add("application/pdf");

            var result = files.SavePDF(name, Pdf);

            // MyDocuments must resolve under HostDevice.Root, or the test would write outside the
            // sandbox.
            Assert.StartsWith(HostDevice.Root, documents);
            Assert.Equal(Pdf, File.ReadAllBytes(documents));
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(external, name)));
            if (viewerInstalled)
            {
                // With a viewer registered, the MyDocuments path is returned, and exactly one
                // activity is started with a content URI from the file provider instead of a file
                // path.
                Assert.Equal(documents, result);
                var intent = Assert.Single(HostDevice.StartedActivities);
                Assert.Equal("content://com.wellelia.FenbeRo.fileprovider/external/" + name, intent.Data.ToString());
                Assert.Equal("application/pdf", intent.Type);
            }
            else
            {
                Assert.Null(result);
                Assert.Empty(HostDevice.StartedActivities);
            }
        }

        [Fact]
        public async Task SaveFile_CopiesFromStreamPositionToDownloads_ReplacingAndReportingFailures()
        {
            var target = Path.Combine(external, "Download", "export.txt");
            // The existing file is longer than the new data, so leftover bytes would show if the
            // save overwrote in place instead of replacing the file.
            File.WriteAllText(target, "an older and longer file");
            // Position 1 means copying starts at the current position, so only 2, 3, 4 are
            // written.
            var stream = new MemoryStream(new byte[] { 1, 2, 3, 4 }) { Position = 1 };

            await files.SaveFile(stream, "export.txt");
            // The missing subfolder is not created; the DirectoryNotFoundException surfaces
            // through the returned task.
            await Assert.ThrowsAsync<DirectoryNotFoundException>(() => files.SaveFile(new MemoryStream(Pdf), Path.Combine("no-such-folder", "x.txt")));

            Assert.Equal(new byte[] { 2, 3, 4 }, File.ReadAllBytes(target));
        }

        [Fact]
        public void DeleteDiscussionBoardImages_DeletesOnlyFilesDirectlyInAppPictures()
        {
            var pictures = ElvoRa.Droid.MainActivity.Instance.ApplicationContext.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures).AbsolutePath;
            // Only files directly in Pictures are deleted, so a file in a subfolder must survive.
            Directory.CreateDirectory(Path.Combine(pictures, "kept"));
            File.WriteAllBytes(Path.Combine(pictures, "a.png"), Pdf);
            File.WriteAllBytes(Path.Combine(pictures, "kept", "b.png"), Pdf);

            files.DeleteDiscussionBoardImages();

            Assert.False(File.Exists(Path.Combine(pictures, "a.png")));
            Assert.True(File.Exists(Path.Combine(pictures, "kept", "b.png")));
        }
    }
}
