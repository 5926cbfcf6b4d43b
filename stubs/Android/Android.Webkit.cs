// Stand-in for Mono.Android's Android.Webkit namespace (Android does not run here). There is no
// browser engine: a WebView keeps what it was asked to load (Url, LoadedData) and the scripts it was
// asked to evaluate (EvaluatedScripts). The host plays the page: FinishLoading(contentHeight) is the
// page having rendered (the client's OnPageFinished runs), and CallJavascriptInterface is the page's
// script calling an object added with AddJavascriptInterface, by its [Export] name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool AllowFileAccess { get; set; } = true;
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    public class WebView : ViewGroup
    {
        private readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();
        public WebViewClient WebViewClient { get; private set; }
        public string Url { get; private set; }
        public int ContentHeight { get; private set; }

        // Stand-in: what was loaded as data (with its mime type) and evaluated, for the host to read.
        public string LoadedData { get; private set; }
        public string LoadedMimeType { get; private set; }
        public List<string> EvaluatedScripts { get; } = new List<string>();

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => interfaces[interfaceName] = obj;

        public void RemoveJavascriptInterface(string name) => interfaces.Remove(name);

        public void EvaluateJavascript(string script, IValueCallback resultCallback) => EvaluatedScripts.Add(script);

        public void LoadUrl(string url)
        {
            Url = url;
            LoadedData = null;
            ContentHeight = 0;
        }

        public void LoadData(string data, string mimeType, string encoding) => LoadDataWithBaseURL(null, data, mimeType, encoding, null);

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl ?? "about:blank";
            LoadedData = data;
            LoadedMimeType = mimeType;
            ContentHeight = 0;
        }

        /// <summary>Stand-in: the page has rendered at this height; the client hears of it.</summary>
        public void FinishLoading(int contentHeight)
        {
            ContentHeight = contentHeight;
            WebViewClient?.OnPageFinished(this, Url);
        }

        /// <summary>Stand-in: the page's script calls name.function(args) on an added interface.
        /// Returns false when no such interface or exported method is there.</summary>
        public bool CallJavascriptInterface(string name, string function, params string[] args)
        {
            if (!Settings.JavaScriptEnabled || !interfaces.TryGetValue(name, out var target))
                return false;
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(m =>
                m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null && m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name == function);
            if (method == null)
                return false;
            method.Invoke(target, args.Cast<object>().ToArray());
            return true;
        }
    }
}
