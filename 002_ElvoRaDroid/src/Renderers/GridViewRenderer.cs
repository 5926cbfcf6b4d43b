/*
 * Draws a table of text cells straight onto an Android canvas for the shared GridView element,
 * with a width fitted to each column and a fixed height for each row. A property change on Data
 * invalidates the view. OnDraw then makes two passes over Element.Data. The first measures every
 * cell's text to find each column's width. The second paints each cell's background, border and
 * text, and DrawText places the text inside the cell's padding. After drawing, the renderer writes
 * the table's size back to the element as width and height requests. Ext supplies the
 * rectangle-to-path conversion used for the backgrounds and borders.
 */
using Xamarin.Forms.Platform.Android;
using SyviVan.Grids;
using Android.Graphics;
using System;
using System.Linq;
using Android.Content;

[assembly: Xamarin.Forms.ExportRenderer(typeof(SyviVan.Grids.GridView), typeof(ElvoRa.Droid.Renderers.GridViewRenderer))]
namespace ElvoRa.Droid.Renderers
{
    /// <summary>
    /// Renders the element with no native child control. All output comes from OnDraw, which reads
    /// Element.Data row by row and cell by cell.
    /// </summary>
    public class GridViewRenderer : ViewRenderer<SyviVan.Grids.GridView, Android.Views.View>
    {
        /// <summary>
        /// Kept for its display density, which DipToPx and the width request both read.
        /// </summary>
        private readonly Context ctx;

        public GridViewRenderer(Context ctx) : base(ctx)
        {
            this.ctx = ctx;
            // A ViewGroup skips OnDraw unless it is told it will draw, so without this call
            // nothing would be painted.
            SetWillNotDraw(false);
            SetMinimumWidth(50);
            SetMinimumHeight(50);
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only a Data change causes a redraw. Setting Data to null does not invalidate, so the
            // last table stays on screen until something else redraws the view.
            if (e.PropertyName == "Data")
            {
                if(Element.Data != null)
				{
                    Invalidate();
				}
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            try
            {
                // Both null and empty data draw nothing, and they leave the size requests
                // unchanged.
                if (Element.Data != null && Element.Data.Count > 0)
                {
                    // Both values are in dips. Each one is converted to pixels where it is used.
                    var rowHeight = 20f;
                    var padding = 10f;
                    // The column count comes from the first row, and the measuring loop uses that
                    // count for every row.
                    var widths = new float[Element.Data[0].Count];

                    using (var borderPaint = new Paint
                    {
                        StrokeWidth = 1,
                        AntiAlias = true,
                        Color = ThemeColors.GetSecondaryTableHeaderColor().ToAndroid()
                    })
                    {
                        using (var backPaint = new Paint
                        {
                            AntiAlias = true,
                            Color = ThemeColors.GetSecondaryTableHeaderColor().ToAndroid()
                        })
                        {
                            using (var textPaint = new Paint
                            {
                                StrokeWidth = 1,
                                AntiAlias = true,
                                TextSize = DipToPx(14),
                                Color = ThemeColors.GetDefaultTextColor().ToAndroid()
                            })
                            {


                                textPaint.SetTypeface(Typeface.SansSerif);
                                borderPaint.SetStyle(Paint.Style.Stroke);
                                backPaint.SetStyle(Paint.Style.Fill);

                                // The measuring pass takes, for each column, the widest cell in
                                // any row, measured in pixels with the padding on both sides
                                // included.
                                for (var j = 0; j < Element.Data[0].Count; j++)
                                {
                                    for (var i = 0; i < Element.Data.Count; i++)
                                    {
                                        // Bold is set before measuring so that the width matches
                                        // the bold text that DrawText will draw later.
                                        textPaint.FakeBoldText = Element.Data[i][j].Bold;
                                        // At density 2 the padding is DipToPx(10) = 20 px, so a
                                        // 100 px text gives a 140 px cell. That is then compared
                                        // with the column's widest so far.
                                        var width = textPaint.MeasureText(Element.Data[i][j].Value) + DipToPx(padding) * 2;
                                        if (width > widths[j])
                                        {
                                            widths[j] = width;
                                        }
                                    }
                                }

                                // left is kept in pixels and top in dips. top is converted only
                                // when it is passed to the drawing calls.
                                var left = 0f;
                                var top = 0f;

                                for (var i = 0; i < Element.Data.Count; i++)
                                {
                                    // Each row starts again at the left edge, and its cells are
                                    // placed side by side using the column widths.
                                    left = 0f;
                                    for (var j = 0; j < Element.Data[i].Count; j++)
                                    {
                                        var cell = Element.Data[i][j];
                                        // The rectangle holds the width and height in its Right
                                        // and Bottom slots. ToPath adds them to Left and Top, so
                                        // row i spans DipToPx(20 * i) to DipToPx(20 * i) +
                                        // DipToPx(20) pixels.
                                        var rect = new RectF(left, DipToPx(top), widths[j], DipToPx(rowHeight));
                                        if (!string.IsNullOrEmpty(cell.BackgroundColor))
                                        {
                                            // The cell's colour is a hex string that Xamarin.Forms
                                            // parses. The shared background paint is recoloured
                                            // for each cell.
                                            backPaint.Color = Xamarin.Forms.Color.FromHex(cell.BackgroundColor).ToAndroid();
                                            canvas.DrawPath(rect.ToPath(), backPaint);
                                            // Header cells draw white text, other coloured cells
                                            // the default text colour.
                                            if (ThemeColors.IsHeaderBackground(cell.BackgroundColor))
                                            {
                                                textPaint.Color = Android.Graphics.Color.White;
                                            }
                                            else
                                            {
                                                textPaint.Color = ThemeColors.GetDefaultTextColor().ToAndroid();
                                            }
                                        }
                                        else
                                        {
                                            // The text colour is reset for each cell so that white
                                            // text from an earlier header cell does not carry over
                                            // onto a plain cell.
                                            textPaint.Color = ThemeColors.GetDefaultTextColor().ToAndroid();
                                        }

                                        // Draw borders.
                                        canvas.DrawPath(rect.ToPath(), borderPaint);

                                        // Draw text.
                                        DrawText(canvas, cell.Value, left, DipToPx(top), textPaint, DipToPx(padding), widths[j], ConvertAlignment(cell.Align), cell.Bold);
                                        // Moves to the next column's left edge. The sum of all
                                        // widths is the table width in pixels.
                                        left += widths[j];
                                    }
                                    // Advances by one row height in dips. top ends equal to the
                                    // row count times 20.
                                    top += rowHeight;
                                }
                                // Width and height are requested in dips, the height one row taller
                                // than the drawn rows. Setting these requests can cause layout to
                                // run again and draw again.
                                Element.WidthRequest = widths.Sum() / ctx.Resources.DisplayMetrics.Density;
                                Element.HeightRequest = top + rowHeight;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only Center and Right map to their own paint alignment. Every other value draws
        /// left-aligned.
        /// </summary>
        private Paint.Align ConvertAlignment(Align alignment)
        {
            switch (alignment)
            {
                case Align.Center:
                    return Paint.Align.Center;
                case Align.Right:
                    return Paint.Align.Right;
                default:
                    break;
            }
            return Paint.Align.Left;
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer. For example, 14 dip at density 1.5 gives
        /// 21 px.
        /// </summary>
        public int DipToPx(double dip)
        {
            return Convert.ToInt32(dip * ctx.Resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// The text is laid on a straight path one text size below the cell top, so it reads like a
        /// baseline. The alignment is set on the paint, which places the text along the path.
        /// </summary>
        private void DrawText(Canvas canvas, string text, float x, float y, Paint paint, float padding,float width, Paint.Align alignment, bool bold)
        {
            // These settings change the shared text paint, so they stay in effect for later cells
            // until they are set again.
            paint.FakeBoldText = bold;
            paint.TextAlign = alignment;

        
            var path = new Path();
            // The path runs from the inner left edge to the inner right edge of the cell. With a
            // 20 px padding, a cell at x = 0 with width 140 gives a line from 20 to 120, and a
            // centre alignment puts the text midway along it.
            path.MoveTo(x + padding, y + DipToPx(14));
            path.LineTo(x + width - padding, y + DipToPx(14));

            // Zero offsets leave the text exactly on the path, with no extra shift along it or
            // away from it.
            canvas.DrawTextOnPath(text, path, 0, 0, paint);
        }
    }


    /// <summary>
    /// Holds the helper that turns a rectangle into a path for the table's background and border
    /// drawing.
    /// </summary>
    public static class Ext
    {
        // expands a rect into path coords
        public static Path ToPath(this RectF rect)
        {
            // Builds a closed four-corner outline. It reads Right and Bottom as sizes rather than
            // as far edges, which matches how OnDraw fills its rectangles.
            var path = new Path();
            path.MoveTo(rect.Left, rect.Top);
            path.LineTo(rect.Left + rect.Right, rect.Top);
            path.LineTo(rect.Left + rect.Right, rect.Top + rect.Bottom);
            path.LineTo(rect.Left, rect.Top + rect.Bottom);
            path.Close();
            return path;
        }
    }
}
