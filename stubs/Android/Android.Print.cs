// Stand-in for Mono.Android's Android.Print namespace (Android does not run here). PrintManager plays
// the print system: Print(jobName, adapter, attributes) drives the adapter as Android does (OnStart,
// OnLayout, then OnWrite of all pages into a real file it gives, OnFinish) and returns the job, whose
// OutputPath is that file; a write the adapter reports failed leaves the job failed.
using System;
using System.IO;
using Android.Content;
using Android.OS;

namespace Android.Print
{
    public enum PrintContentType
    {
        Document = 0,
        Photo = 1,
        Unknown = -1
    }

    public class PrintAttributes : Java.Lang.Object
    {
    }

    public class PageRange : Java.Lang.Object
    {
        public PageRange(int start, int end)
        {
            // The bounds are not checked. Android's PageRange throws IllegalArgumentException for
            // a negative start or end, or for a start after the end.
            Start = start;
            End = end;
        }

        public int Start { get; }
        public int End { get; }

        public static PageRange AllPages { get; } = new PageRange(0, int.MaxValue);
    }

    public class PrintDocumentInfo : Java.Lang.Object
    {
        private PrintDocumentInfo()
        {
        }

        public string Name { get; private set; }
        public PrintContentType ContentType { get; private set; } = PrintContentType.Unknown;

        public class Builder : Java.Lang.Object
        {
            private readonly PrintDocumentInfo info = new PrintDocumentInfo();

            /// <summary>
            /// An empty or null name is accepted here. Android's Builder throws
            /// IllegalArgumentException for it.
            /// </summary>
            public Builder(string name) => info.Name = name;

            public Builder SetContentType(PrintContentType type)
            {
                info.ContentType = type;
                return this;
            }

            public PrintDocumentInfo Build() => info;
        }
    }

    public abstract class PrintDocumentAdapter : Java.Lang.Object
    {
        public virtual void OnStart()
        {
        }

        public abstract void OnLayout(PrintAttributes oldAttributes, PrintAttributes newAttributes, CancellationSignal cancellationSignal, LayoutResultCallback callback, Bundle extras);

        public abstract void OnWrite(PageRange[] pages, ParcelFileDescriptor destination, CancellationSignal cancellationSignal, WriteResultCallback callback);

        public virtual void OnFinish()
        {
        }

        /// <summary>
        /// Android's callback also has OnLayoutFailed. This stub offers only finish and cancel.
        /// </summary>
        public class LayoutResultCallback : Java.Lang.Object
        {
            internal PrintDocumentInfo Info;
            internal bool Finished, Cancelled;

            public virtual void OnLayoutFinished(PrintDocumentInfo info, bool changed)
            {
                Info = info;
                Finished = true;
            }

            public virtual void OnLayoutCancelled() => Cancelled = true;
        }

        /// <summary>
        /// Android's callback also has OnWriteCancelled. Here the error text passed to
        /// OnWriteFailed is dropped.
        /// </summary>
        public class WriteResultCallback : Java.Lang.Object
        {
            internal PageRange[] Pages;
            internal bool Failed;
            public virtual void OnWriteFinished(PageRange[] pages) => Pages = pages;
            public virtual void OnWriteFailed(string error) => Failed = true;
        }
    }

    public class PrintJob : Java.Lang.Object
    {
        internal PrintJob(string name, string outputPath)
        {
            Name = name;
            OutputPath = outputPath;
        }

        public string Name { get; }

        /// <summary>Stand-in: the file the print system received the document in.</summary>
        public string OutputPath { get; }

        public PrintDocumentInfo DocumentInfo { get; internal set; }
        public bool IsCompleted { get; internal set; }
        public bool IsCancelled { get; internal set; }
        public bool IsFailed { get; internal set; }
    }

    public class PrintManager : Java.Lang.Object
    {
        private readonly string spoolDirectory;

        /// <summary>Stand-in: the print service of a context; jobs are spooled under the given
        /// directory.</summary>
        public PrintManager(Context context, string spoolDirectory)
        {
            // The context is ignored.
            this.spoolDirectory = spoolDirectory;
        }

        public PrintJob Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
        {
            Directory.CreateDirectory(spoolDirectory);
            var job = new PrintJob(printJobName, System.IO.Path.Combine(spoolDirectory, Guid.NewGuid().ToString("N") + ".print"));
            var signal = new CancellationSignal();
            documentAdapter.OnStart();
            var layout = new PrintDocumentAdapter.LayoutResultCallback();
            documentAdapter.OnLayout(null, attributes ?? new PrintAttributes(), signal, layout, new Bundle());
            job.DocumentInfo = layout.Info;
            if (layout.Finished)
            {
                var write = new PrintDocumentAdapter.WriteResultCallback();
                using (var destination = new ParcelFileDescriptor(new Java.IO.FileDescriptor(job.OutputPath)))
                    documentAdapter.OnWrite(new[] { PageRange.AllPages }, destination, signal, write);
                job.IsCompleted = write.Pages != null;
                job.IsFailed = write.Failed;
            }
            else
            {
                job.IsCancelled = layout.Cancelled;
            }
            documentAdapter.OnFinish();
            return job;
        }
    }
}
