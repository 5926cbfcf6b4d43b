/*
 * Checks that Forms picks the app's custom Android renderers for each control and that those
 * renderers change the control or the native view as expected. Every test builds its renderer
 * through Platform.CreateRendererWithContext, so the tests run in the "App" collection, whose
 * fixture has already started the app. The device idiom is shared by all these tests, so the
 * switch test puts back the Phone idiom when it ends. Scrolling and drawing are checked through a
 * real measure and layout pass, then ScrollY and the operations the canvas records.
 */
using Android.Graphics;
using Android.Views;
using ElvoRa.Controls;
using ElvoRa.Droid;
using ElvoRa.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AView = Android.Views.View;

namespace Droid.Tests
{
    [Collection("App")]
    public class CustomControlRendererTests
    {
        /// <summary>
        /// Asking for the fixture makes xUnit start the app before any test here runs, even though
        /// the instance itself is never used.
        /// </summary>
        public CustomControlRendererTests(AppFixture app)
        {
        }

        /// <summary>
        /// Renderers get the running MainActivity.Instance as their context.
        /// </summary>
        private static IVisualElementRenderer Render(VisualElement element) =>
            Platform.CreateRendererWithContext(element, MainActivity.Instance);

        [Theory]
        [InlineData(TargetIdiom.Phone, 0.5)]
        [InlineData(TargetIdiom.Tablet, 1.0)]
        public void Switch_IsDrawnAtHalfScale_OnPhonesOnly(TargetIdiom idiom, double scale)
        {
            // The idiom is set before rendering so the renderer sees it: Phone should give a Scale
            // of 0.5 and Tablet 1.0.
            Device.SetIdiom(idiom);
            try
            {
                var control = new Switch();
                var renderer = (CustomSwitchRenderer)Render(control);

                Assert.IsType<Android.Widget.Switch>(renderer.Control);
                Assert.Equal(scale, control.Scale);
            }
            finally
            {
                // Puts back the Phone idiom that Forms.Init sets, because the idiom is global and
                // later tests in the collection expect it.
                Device.SetIdiom(TargetIdiom.Phone);
            }
        }

        [Theory]
        [InlineData(typeof(DatePicker), typeof(CustomDatePickerRenderer))]
        [InlineData(typeof(TimePicker), typeof(CustomTimePickerRenderer))]
        [InlineData(typeof(Editor), typeof(CustomEditorRenderer))]
        [InlineData(typeof(SearchBar), typeof(CustomSearchBarRenderer))]
        [InlineData(typeof(ImageButton), typeof(CustomImageButtonRenderer))]
        public void StyledControls_CarryTheDefaultStyleClass_KeepingTheirOwnOnce(Type controlType, Type rendererType)
        {
            // Three copies of the control: no style class, another class, and Default already
            // present. Together they cover adding Default, appending it after an existing class
            // and not adding it twice.
            var bare = (VisualElement)Activator.CreateInstance(controlType);
            var styled = (VisualElement)Activator.CreateInstance(controlType);
            styled.StyleClass = new List<string> { "Big" };
            var already = (VisualElement)Activator.CreateInstance(controlType);
            already.StyleClass = new List<string> { "Default" };

            // Only the first render checks the renderer type; the other two renders are made just
            // for their effect on StyleClass.
            Assert.IsType(rendererType, Render(bare));
            Render(styled);
            Render(already);

            Assert.Equal(new[] { "Default" }, bare.StyleClass);
            // Default is appended after the control's own class, not put before it.
            Assert.Equal(new[] { "Big", "Default" }, styled.StyleClass);
            Assert.Equal(new[] { "Default" }, already.StyleClass);
        }

        [Fact]
        public void ListView_TurnsOnNestedScrolling()
        {
            // The cast fails if Forms picks any other renderer for ListView.
            var renderer = (ListViewEmbeddedScrollingRenderer)Render(new Xamarin.Forms.ListView());

            Assert.True(renderer.Control.NestedScrollingEnabled);
        }

        [Theory]
        [InlineData(true, true, 40)]
        [InlineData(false, false, 0)]
        public void ToggleScrollView_ScrollsUnderADrag_OnlyWhenScrollingIsOn(bool scrollingEnabled, bool handled, int scrolled)
        {
            var control = new ToggleScrollView { ScrollingEnabled = scrollingEnabled };
            var view = Render(control).View;
            Assert.IsType<CustomScrollViewRenderer>(view);
            ((ViewGroup)view).AddView(new AView(view.Context) { LayoutParameters = new ViewGroup.LayoutParams(100, 300) });
            view.Measure(AView.MeasureSpec.MakeMeasureSpec(100, MeasureSpecMode.Exactly), AView.MeasureSpec.MakeMeasureSpec(100, MeasureSpecMode.Exactly));
            view.Layout(0, 0, 100, 100);

            // A down at y 60 followed by a move to y 20 drags 40 pixels upward. That should give
            // ScrollY 40 only when ScrollingEnabled is true; otherwise the down is not handled and
            // ScrollY stays 0.
            Assert.Equal(handled, view.DispatchTouchEvent(MotionEvent.Obtain(MotionEventActions.Down, (10, 60))));
            view.DispatchTouchEvent(MotionEvent.Obtain(MotionEventActions.Move, (10, 20)));
            Assert.Equal(scrolled, view.ScrollY);
        }

        [Fact]
        public void GradientStackLayout_PaintsFromStartColorAtTopToEndColorAtBottom_UnderItsChildren()
        {
            // Red to Blue on a view 200 by 300 should give a vertical gradient from (0,0) to
            // (0,300).
            var control = new GradientStackLayout { StartColor = Xamarin.Forms.Color.Red, EndColor = Xamarin.Forms.Color.Blue };
            var view = (GradientStackLayoutRenderer)Render(control);
            var child = new AView(view.Context);
            child.SetBackgroundColor(Android.Graphics.Color.White);
            view.AddView(child);
            view.Measure(AView.MeasureSpec.MakeMeasureSpec(200, MeasureSpecMode.Exactly), AView.MeasureSpec.MakeMeasureSpec(300, MeasureSpecMode.Exactly));
            view.Layout(0, 0, 200, 300);

            var canvas = new Canvas();
            view.Draw(canvas);

            // The gradient paint has to come before the child's white background, so it lies under
            // the children.
            Assert.Equal(new[] { "DrawPaint", "DrawColor" }, canvas.Operations.Select(o => o.Name));
            var gradient = Assert.IsType<LinearGradient>(canvas.Operations[0].Paint.Shader);
            Assert.Equal((0f, 0f, 0f, 300f), (gradient.X0, gradient.Y0, gradient.X1, gradient.Y1));
            Assert.Equal(new Android.Graphics.Color(255, 0, 0), gradient.Color0);
            Assert.Equal(new Android.Graphics.Color(0, 0, 255), gradient.Color1);
        }

        [Fact]
        public void GradientStackLayout_TakesANewElementsColours_AndKeepsThemOnDetach()
        {
            var view = (GradientStackLayoutRenderer)Render(new GradientStackLayout { StartColor = Xamarin.Forms.Color.Red });
            // The second element replaces Red with Lime. The null element that follows must leave
            // the colours as they are, so drawing still uses Lime (0,255,0) as Color0.
            view.SetElement(new GradientStackLayout { StartColor = Xamarin.Forms.Color.Lime });
            view.SetElement(null);

            var canvas = new Canvas();
            view.Draw(canvas);

            Assert.Equal(new Android.Graphics.Color(0, 255, 0), ((LinearGradient)canvas.Operations[0].Paint.Shader).Color0);
        }
    }
}
