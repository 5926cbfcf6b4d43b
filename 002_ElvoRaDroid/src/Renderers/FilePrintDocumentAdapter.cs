/*
 * Passes an existing file to the Android print framework unchanged. OnLayout describes it as a
 * single document named by the file name. OnWrite then copies the file at the stored path, byte
 * for byte, into the destination descriptor that the print system supplies. The framework calls
 * OnLayout before OnWrite.
 */
using Android.OS;
using Android.Print;
using Java.IO;

namespace ElvoRa.Droid.Renderers
{
    public class FilePrintDocumentAdapter : PrintDocumentAdapter
    {
        private readonly string _fileName;
        private readonly string _filePath;

        public FilePrintDocumentAdapter(string fileName, string filePath)
        {
            _fileName = fileName;
            _filePath = filePath;
        }

        public override void OnLayout(PrintAttributes oldAttributes, PrintAttributes newAttributes, CancellationSignal cancellationSignal, LayoutResultCallback callback, Bundle extras)
        {
            if (cancellationSignal.IsCanceled)
            {
                callback.OnLayoutCancelled();
                return;
            }

            // No page count is set, so the print system treats the count as unknown.
            var info = new PrintDocumentInfo.Builder(_fileName).SetContentType(PrintContentType.Document).Build();
            // Passing true reports that the layout changed, so the framework goes on to request a
            // write.
            callback.OnLayoutFinished(info, true);
        }

        public override void OnWrite(PageRange[] pages, ParcelFileDescriptor destination, CancellationSignal cancellationSignal, WriteResultCallback callback)
        {
            // A missing file and any other exception both end in OnWriteFailed with the
            // exception's message.
            try
            {
                using (InputStream input = new FileInputStream(_filePath))
                using (OutputStream output = new FileOutputStream(destination.FileDescriptor))
                {
                    byte[] buffer = new byte[1024];
                    int bytesRead;

                    // Read returns -1 at end of stream, so the loop stops on any value that is not
                    // positive.
                    while ((bytesRead = input.Read(buffer)) > 0)
                    {
                        output.Write(buffer, 0, bytesRead);
                    }
                }

                // Reports every page as written, whatever ranges were requested, because the whole
                // file is copied.
                callback.OnWriteFinished(new[] { PageRange.AllPages });
            }
            catch (FileNotFoundException e)
            {
                callback.OnWriteFailed(e.Message);
            }
            catch (System.Exception e)
            {
                callback.OnWriteFailed(e.Message);
            }
        }
    }
}
