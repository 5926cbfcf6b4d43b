using System.Globalization;

namespace Foundation.Tests
{
    // Sets the current culture of the running test for the length of a using block.
    internal sealed class CultureScope : IDisposable
    {
        private readonly CultureInfo saved = CultureInfo.CurrentCulture;
        public CultureScope(string name) { CultureInfo.CurrentCulture = new CultureInfo(name); }
        public void Dispose() { CultureInfo.CurrentCulture = saved; }
    }
}
