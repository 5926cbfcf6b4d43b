// Stand-in for the renderer half of Xamarin.Forms.Platform.Android.dll (which needs Mono.Android and
// so cannot load here). Platform.CreateRendererWithContext does what Android's does: it asks
// Xamarin.Forms' Registrar for the renderer registered for the element (by [assembly: ExportRenderer]
// at Forms.Init) and gives it the element, so OnElementChanged runs and the element's
// PropertyChanged reaches OnElementPropertyChanged. The standard renderers create their native
// control and nothing more.
using System;
using System.ComponentModel;
using Xamarin.Forms.Internals;
using AColor = Android.Graphics.Color;
using AContext = Android.Content.Context;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;
using AMotionEvent = Android.Views.MotionEvent;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }

        AView View { get; }

        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, AContext context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context)
                ?? new DefaultRenderer(context);
            renderer.SetElement(element);
            return renderer;
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; }

        public TElement OldElement { get; }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self) =>
            new AColor((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G), (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));
    }

    public class FormsViewGroup : AViewGroup
    {
        public FormsViewGroup(AContext context) : base(context)
        {
        }
    }

    public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(AContext context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        public AViewGroup ViewGroup => this;

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public override bool OnTouchEvent(AMotionEvent e) => base.OnTouchEvent(e);

        public override bool DispatchTouchEvent(AMotionEvent e) => base.DispatchTouchEvent(e);

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
                Element = null;
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : AView
    {
        protected ViewRenderer(AContext context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            AddView(control);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e) => base.OnElementChanged(e);

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) =>
            base.OnElementPropertyChanged(sender, e);

        protected override void Dispose(bool disposing) => base.Dispose(disposing);
    }

    /// <summary>What Android gives an element nothing is registered for.</summary>
    public class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(AContext context) : base(context)
        {
        }
    }

    /// <summary>Renders a ScrollView as a native scroll view.</summary>
    public class ScrollViewRenderer : global::Android.Widget.ScrollView, IVisualElementRenderer
    {
        private VisualElement element;

        public ScrollViewRenderer(AContext context) : base(context)
        {
        }

        VisualElement IVisualElementRenderer.Element => element;

        AView IVisualElementRenderer.View => this;

        /// <summary>
        /// Only stores the element in this stub; Xamarin.Forms' ScrollViewRenderer also subscribes
        /// to the element's property changes and builds a renderer for its content, so nothing here
        /// follows later changes to the ScrollView or lays out its content.
        /// </summary>
        public void SetElement(VisualElement element) => this.element = element;
    }

    /// <summary>A standard renderer: creates its native control on first attach.</summary>
    public abstract class NativeControlRenderer<TView, TNativeView> : ViewRenderer<TView, TNativeView>
        where TView : View where TNativeView : AView
    {
        protected NativeControlRenderer(AContext context) : base(context)
        {
        }

        protected abstract TNativeView CreateNativeControl();

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
                SetNativeControl(CreateNativeControl());
        }
    }

    public class SwitchRenderer : NativeControlRenderer<Switch, global::Android.Widget.Switch>
    {
        public SwitchRenderer(AContext context) : base(context)
        {
        }

        /// <summary>
        /// Only creates the native switch here; Xamarin.Forms' SwitchRenderer also copies IsToggled
        /// to it and sends the user's toggles back to the element, which this stub does not.
        /// </summary>
        protected override global::Android.Widget.Switch CreateNativeControl() => new global::Android.Widget.Switch(Context);
    }

    public abstract class DatePickerRendererBase<TControl> : NativeControlRenderer<DatePicker, TControl> where TControl : global::Android.Widget.EditText
    {
        protected DatePickerRendererBase(AContext context) : base(context)
        {
        }
    }

    public class DatePickerRenderer : DatePickerRendererBase<global::Android.Widget.EditText>
    {
        public DatePickerRenderer(AContext context) : base(context)
        {
        }

        protected override global::Android.Widget.EditText CreateNativeControl() => new global::Android.Widget.EditText(Context);
    }

    public abstract class TimePickerRendererBase<TControl> : NativeControlRenderer<TimePicker, TControl> where TControl : global::Android.Widget.EditText
    {
        protected TimePickerRendererBase(AContext context) : base(context)
        {
        }
    }

    public class TimePickerRenderer : TimePickerRendererBase<global::Android.Widget.EditText>
    {
        public TimePickerRenderer(AContext context) : base(context)
        {
        }

        protected override global::Android.Widget.EditText CreateNativeControl() => new global::Android.Widget.EditText(Context);
    }

    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(AContext context) : base(context)
        {
        }
    }

    public abstract class EditorRendererBase<TControl> : NativeControlRenderer<Editor, TControl> where TControl : global::Android.Widget.EditText
    {
        protected EditorRendererBase(AContext context) : base(context)
        {
        }
    }

    public class EditorRenderer : EditorRendererBase<FormsEditText>
    {
        public EditorRenderer(AContext context) : base(context)
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class SearchBarRenderer : NativeControlRenderer<SearchBar, global::Android.Widget.SearchView>
    {
        public SearchBarRenderer(AContext context) : base(context)
        {
        }

        protected override global::Android.Widget.SearchView CreateNativeControl() => new global::Android.Widget.SearchView(Context);
    }

    public class ListViewRenderer : NativeControlRenderer<ListView, global::Android.Widget.ListView>
    {
        public ListViewRenderer(AContext context) : base(context)
        {
        }

        protected override global::Android.Widget.ListView CreateNativeControl() => new global::Android.Widget.ListView(Context);
    }

    /// <summary>Not a ViewRenderer on Android either: the native image button is the renderer.</summary>
    public class ImageButtonRenderer : global::Android.Widget.ImageButton, IVisualElementRenderer
    {
        public ImageButtonRenderer(AContext context) : base(context)
        {
        }

        public ImageButton Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        /// <summary>
        /// Unlike Xamarin.Forms' ImageButtonRenderer, this stub does not subscribe to the element's
        /// PropertyChanged, so later property changes reach no handler; it only records the element
        /// and raises OnElementChanged.
        /// </summary>
        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (ImageButton)element;
            OnElementChanged(new ElementChangedEventArgs<ImageButton>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<ImageButton> e)
        {
        }
    }

    /// <summary>Hosts a Forms WebView in a native one and loads its Source (html or url) into it.</summary>
    public class WebViewRenderer : ViewRenderer<WebView, AWebView>, IWebViewDelegate
    {
        public WebViewRenderer(AContext context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                var webView = new AWebView(Context);
                webView.Settings.JavaScriptEnabled = true;
                webView.SetWebViewClient(new FormsWebViewClient(this));
                SetNativeControl(webView);
            }
            if (e.NewElement != null)
                e.NewElement.Source?.Load(this);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == WebView.SourceProperty.PropertyName)
                Element.Source?.Load(this);
        }

        public void LoadHtml(string html, string baseUrl) =>
            Control.LoadDataWithBaseURL(baseUrl ?? "file:///android_asset/", html, "text/html", "UTF-8", null);

        public void LoadUrl(string url) => Control.LoadUrl(url);
    }

    public class FormsWebViewClient : global::Android.Webkit.WebViewClient
    {
        /// <summary>
        /// The renderer argument is ignored in this stub; Xamarin.Forms' FormsWebViewClient keeps
        /// it to report page loads to the element, so pages loaded here raise no Navigating or
        /// Navigated events.
        /// </summary>
        public FormsWebViewClient(WebViewRenderer renderer)
        {
        }
    }
}
