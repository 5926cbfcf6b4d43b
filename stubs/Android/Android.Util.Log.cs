// Stand-in for Mono.Android's Android.Util.Log: writes to the log (standard error here, logcat on Android).
using System;

namespace Android.Util
{
    public static class Log
    {
        public static int Error(string tag, string msg)
        {
            var line = "E/" + tag + ": " + msg;
            Console.Error.WriteLine(line);
            return line.Length;
        }
    }
}
