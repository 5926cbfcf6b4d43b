/*
 * Tests FilePrintDocumentAdapter through PrintManager using files under HostDevice.Root. Print
 * returns a job that has already run. Its output should equal the source file byte for byte, and
 * it should be described as one document named after the file. A missing source file fails the
 * job. A layout request whose signal is already cancelled is reported through OnLayoutCancelled.
 */
using Android.OS;
using Android.Print;
using ElvoRa.Droid;
using ElvoRa.Droid.Renderers;
using Xunit;

namespace Droid.Tests
{
    [Collection("App")]
    public class PrintTests
    {
        private readonly string folder = Path.Combine(Android.HostDevice.Root, "print");

        public PrintTests(AppFixture app) => Directory.CreateDirectory(folder);

        [Fact]
        public void PrintSystem_GetsTheFilesBytesUnchanged_AsOneDocument()
        {
            // The values repeat every 256 bytes over 2500 bytes, so any reordering, dropped span
            // or truncation changes the output.
            var bytes = Enumerable.Range(0, 2500).Select(i => (byte)i).ToArray();
            var path = Path.Combine(folder, "schedule.pdf");
            File.WriteAllBytes(path, bytes);

            // The job has finished by the time Print returns, so the test can read its spooled
            // file at OutputPath right away.
            var job = new PrintManager(MainActivity.Instance, Path.Combine(folder, "spool"))
                .Print("Schedule", new FilePrintDocumentAdapter("schedule.pdf", path), new PrintAttributes());

            Assert.True(job.IsCompleted);
            Assert.Equal(("schedule.pdf", PrintContentType.Document), (job.DocumentInfo.Name, job.DocumentInfo.ContentType));
            Assert.Equal(bytes, File.ReadAllBytes(job.OutputPath));
        }

        [Fact]
        public void MissingFile_FailsTheJob()
        {
            // Null attributes are passed here; the missing source file leaves the job failed and
            // not completed.
            var job = new PrintManager(MainActivity.Instance, Path.Combine(folder, "spool"))
                .Print("Gone", new FilePrintDocumentAdapter("gone.pdf", Path.Combine(folder, "gone.pdf")), null);

            Assert.False(job.IsCompleted);
            Assert.True(job.IsFailed);
        }

        /// <summary>
        /// Records which layout callback the adapter invoked, so the test can tell cancellation
        /// apart from completion.
        /// </summary>
        private class Layout : PrintDocumentAdapter.LayoutResultCallback
        {
            public string Result;
            public override void OnLayoutFinished(PrintDocumentInfo info, bool changed) => Result = "finished";
            public override void OnLayoutCancelled() => Result = "cancelled";
        }

        [Fact]
        public void CancelledLayout_IsReportedAsCancelled()
        {
            var signal = new CancellationSignal();
            // The signal is cancelled before OnLayout is called, so the adapter must check it
            // before finishing the layout.
            signal.Cancel();
            var layout = new Layout();

            new FilePrintDocumentAdapter("a.pdf", "a.pdf").OnLayout(null, new PrintAttributes(), signal, layout, new Bundle());

            Assert.Equal("cancelled", layout.Result);
        }
    }
}
