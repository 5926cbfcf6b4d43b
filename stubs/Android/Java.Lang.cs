// Stand-in for Mono.Android's Java.Lang namespace (Android does not run here): the base object that
// Android's managed peers derive from.
using System;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
