/*
 * Renders a TreeGrid on Android as a frozen-pane table: a fixed title cell in the top-left corner,
 * a header row that scrolls only sideways, a column of row titles that scrolls only up and down,
 * and a body that scrolls both ways. Draw is the entry point, reached through the ITreeGrid
 * interface or a Header/ItemsSource change; it sizes everything in pixels, then must call
 * BuildControl, FillHeader and FillBody in that order, since the fill steps add views to layouts
 * the build step creates. Four scroll handlers copy offsets between panes so they stay aligned.
 * Rows are laid out depth-first, with expanded children directly below their parent, and clicking
 * a parent row toggles it and refills the body.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using ElvoRa.Controls;
using ElvoRa.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using RelativeLayout = Android.Widget.RelativeLayout;
using ScrollView = Android.Widget.ScrollView;
using View = Android.Views.View;
using TreeGridHeader = ElvoRa.Controls.TreeGridHeader;
using TreeGridRow = ElvoRa.Controls.TreeGridRow;

[assembly: ExportRenderer(typeof(TreeGrid), typeof(TreeGridRenderer))]
namespace ElvoRa.Droid.Renderers
{
    public class TreeGridRenderer : ViewRenderer<TreeGrid, RelativeLayout>, ITreeGrid
    {
        /// <summary>
        /// Pixel size from the last Draw; property-change redraws divide it by Density to get back
        /// the dp that Draw expects, e.g. at density 2 a Draw(300, 500) stores 600 and 1000 and a
        /// redraw passes 300 and 500 again.
        /// </summary>
        int _width = 0;
        int _height = 0;
        double Density = 1;
        /// <summary>
        /// These four start in dp and are turned into pixels by the constructor; headerHeight is
        /// later reset by Draw for grouped or plain headers.
        /// </summary>
        int leftHeaderWidth = 200;
        int columnWidth = 120;
        int headerHeight = 40;
        int rowHeight = 40;
        Typeface font = Typeface.SansSerif;
        RelativeLayout mainLayout;
        ScrollView leftScrollView;
        HorizontalScrollView headerScrollView;
        HorizontalScrollView horizontalBodyScrollView;
        ScrollView bodyScrollView;
        RelativeLayout leftLayout;
        RelativeLayout headerLayout;
        RelativeLayout bodyLayout;
        /// <summary>
        /// Guard shared by all four scroll handlers so that, while one of them is moving a partner
        /// view, the partner's own handler skips mirroring instead of scrolling back.
        /// </summary>
        bool scrollingFromAnotherView;
        bool isGrouped = false;
        /// <summary>
        /// Striping state shared between both FillBody overloads and reset at the start of each
        /// row.
        /// </summary>
        int subColumnCount = 1;
        int currentColumn = 0;
        bool greyBackground = false;
        Color lightGrey = Color.ParseColor("#F3F3F3");

        /// <summary>
        /// Density is read before the conversions because DipToPx multiplies by it; at density 2
        /// the sizes become 400, 240, 80 and 80 pixels.
        /// </summary>
        public TreeGridRenderer(Context context) : base(context)
        {
            SetBackgroundColor(Color.White);
            Density = context.Resources.DisplayMetrics.Density;

            leftHeaderWidth = DipToPx(leftHeaderWidth);
            columnWidth = DipToPx(columnWidth);
            headerHeight = DipToPx(headerHeight);
            rowHeight = DipToPx(rowHeight);
        }

        /// <summary>
        /// Control is still null here until BuildControl calls SetNativeControl, so the renderer
        /// hands itself to the element's View property on the first element it receives.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<TreeGrid> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    Element.View = this;
                }
            }
        }

        /// <summary>
        /// Only a Header or ItemsSource change with both lists non-empty triggers a redraw at the
        /// stored size; before any Draw that size is zero, so Draw clears the views and then
        /// returns without building.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "Header" || e.PropertyName == "ItemsSource")
            {
                if (Element.Header != null && Element.ItemsSource != null
                                           && Element.Header.Count > 0 && Element.ItemsSource.Count > 0)
                {
                    Draw((int)(_width / Density), (int)(_height / Density));
                }
            }
        }

        /// <summary>
        /// width and height are in dp. Views are removed first, so a call that fails the checks
        /// below leaves the control empty.
        /// </summary>
        public void Draw(int width, int height)
        {
            RemoveAllViews(); // Clear the control first
            _width = DipToPx(width);
            _height = DipToPx(height);

            if (_width > 0 && _height > 0 &&
                Element.Header != null && Element.ItemsSource != null
                && Element.Header.Count > 0 && Element.ItemsSource.Count > 0)
            {
                // Any header with sub-headers switches to a two-tier 80dp header, and the
                // sub-column count used for striping comes from the first such header only.
                if (Element.Header.Any(x=>x.GroupedHeader != null))
                {
                    isGrouped = true;
                    headerHeight = DipToPx(80);
                    subColumnCount = Element.Header.First(x => x.GroupedHeader != null).GroupedHeader.Count;
                } else
                {
                    isGrouped = false;
                    headerHeight = DipToPx(40);
                    subColumnCount = 1;
                }

                BuildControl();
                FillHeader();
                FillBody();
            }
        }

        /// <summary>
        /// The body pane gets the space left after the title column and header, e.g. at density 1 a
        /// 360x600 px area leaves 160x560 px. The body nests a vertical ScrollView inside a
        /// HorizontalScrollView so one pane scrolls in both directions.
        /// </summary>
        void BuildControl()
        {
            var width = _width - leftHeaderWidth;
            var height = _height - headerHeight;

            mainLayout = new RelativeLayout(Context);

            //Left Container
            leftScrollView = new ScrollView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(leftHeaderWidth, height)
                {
                    LeftMargin = 0,
                    TopMargin = headerHeight
                }
            };
           
            // The content layouts take FrameLayout parameters because their parent scroll views
            // are frame layouts, and they wrap content so they grow past the viewport and give the
            // scroll views something to scroll.
            leftLayout = new RelativeLayout(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            };

            leftScrollView.AddView(leftLayout);
            leftScrollView.ScrollChange += LeftScrollView_ScrollChange;

            //Top left corner
            var textViewLeftHeader = GetTextView(Element.Title,0, 0, leftHeaderWidth, headerHeight, Color.ParseColor("#939596"));
            textViewLeftHeader.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
            textViewLeftHeader.SetTextColor(Color.White);
            mainLayout.AddView(textViewLeftHeader);

            //Header container (scroll sync by HeaderScrollView_ScrollChange)
            headerScrollView = new HorizontalScrollView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(width, headerHeight)
                {
                    LeftMargin = leftHeaderWidth,
                    TopMargin = 0
                }
            };
            
            headerLayout = new RelativeLayout(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            };

            headerScrollView.AddView(headerLayout);
            headerScrollView.ScrollChange += HeaderScrollView_ScrollChange;

            //Body container (scroll sync by HorizontalBodyScrollView_ScrollChange)
            horizontalBodyScrollView = new HorizontalScrollView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(width, height)
                {
                    LeftMargin = leftHeaderWidth,
                    TopMargin = headerHeight
                }
            };

            horizontalBodyScrollView.ScrollChange += HorizontalBodyScrollView_ScrollChange;

            bodyScrollView = new ScrollView(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };
           
            bodyLayout = new RelativeLayout(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            };

            bodyScrollView.AddView(bodyLayout);
            bodyScrollView.ScrollChange += BodyScrollView_ScrollChange;

            horizontalBodyScrollView.AddView(bodyScrollView);

            mainLayout.AddView(leftScrollView);
            mainLayout.AddView(headerScrollView);
            mainLayout.AddView(horizontalBodyScrollView);

            //View background
            leftScrollView.SetBackgroundColor(Color.White);
            headerScrollView.SetBackgroundColor(Color.White);
            bodyScrollView.SetBackgroundColor(Color.White);

            // Each Draw builds a new mainLayout and sets it as the native control.
            SetNativeControl(mainLayout);
        }

        /// <summary>
        /// Vertical body scroll moves the row-title column to the same Y; a purely horizontal
        /// change leaves ScrollY equal and is skipped.
        /// </summary>
        void BodyScrollView_ScrollChange(object sender, ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;

                if (e.ScrollY != e.OldScrollY)
                    leftScrollView.ScrollTo(leftScrollView.ScrollX, e.ScrollY);

                scrollingFromAnotherView = false;
            }
        }

        /// <summary>
        /// Horizontal body scroll moves the header row to the same X.
        /// </summary>
        void HorizontalBodyScrollView_ScrollChange(object sender, ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;

                if (e.ScrollX != e.OldScrollX)
                    headerScrollView.ScrollTo(e.ScrollX, headerScrollView.ScrollY);

                scrollingFromAnotherView = false;
            }
        } 

        /// <summary>
        /// Header scroll moves the outer body scroll view sideways, keeping the columns under their
        /// headers.
        /// </summary>
        void HeaderScrollView_ScrollChange(object sender, ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;

                if (e.ScrollX != e.OldScrollX)
                    horizontalBodyScrollView.ScrollTo(e.ScrollX, bodyScrollView.ScrollY);

                scrollingFromAnotherView = false;
            }
        }

        /// <summary>
        /// Scrolling the row-title column moves the inner body scroll view to the same Y.
        /// </summary>
        void LeftScrollView_ScrollChange(object sender, ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;

                if (e.ScrollY != e.OldScrollY)
                    bodyScrollView.ScrollTo(bodyScrollView.ScrollX, e.ScrollY);

                scrollingFromAnotherView = false;
            }
        }

        void ClearViews()
        {

        }

        /// <summary>
        /// x tracks the top header tier and subColumnX the lower tier. E.g. at density 1 with
        /// header A plain and B grouped into b1 and b2, A sits at 0 and is 120 wide, B sits at 120
        /// and is 240 wide, and b1 and b2 sit at 120 and 240 in the lower half.
        /// </summary>
        void FillHeader()
        {
            var x = 0;
            var subColumnX = 0;
            foreach (var header in Element.Header)
            {

                // In grouped mode every top-tier cell is half the header height, so a header
                // without sub-headers fills only the top half above an empty slot.
                var textView = GetTextView(header.Header, x, 0, columnWidth, isGrouped?headerHeight/2:headerHeight, Color.ParseColor("#939596"));
                textView.SetTextColor(Color.White);

                if (isGrouped && header.GroupedHeader != null)
                {
                    var groupCount = header.GroupedHeader.Count;
                    textView.LayoutParameters.Width = columnWidth * groupCount;
                    headerLayout.AddView(textView);

                    foreach (var groupedHeader in header.GroupedHeader)
                    {
                        // Sub-headers start at rowHeight down and are rowHeight tall; both equal
                        // 40dp, half of the 80dp grouped header, so they fill the lower half
                        // exactly.
                        var groupedTextView = GetTextView(groupedHeader, subColumnX, rowHeight , columnWidth, rowHeight, Color.ParseColor("#939596"));
                        groupedTextView.SetTextColor(Color.White);
                        headerLayout.AddView(groupedTextView);

                        subColumnX += columnWidth;
                    }

                    x += columnWidth * groupCount;

                } else
                {
                    headerLayout.AddView(textView);
                    x += columnWidth;
                    // A plain header still advances the lower-tier cursor so later sub-headers
                    // stay under their group.
                    subColumnX += columnWidth;
                }

            }
        }

        /// <summary>
        /// Lays out the top-level rows, each one rowHeight tall, with titles indented 15 pixels;
        /// expanded parents hand off to the recursive overload for their children.
        /// </summary>
        void FillBody()
        {
            int x = 0;
            int y = 0;

            int leftLabelPadding = 15;

            foreach (var row in Element.ItemsSource)
            {
                x = 0;
                currentColumn = 0;
                greyBackground = false;
                var leftTextView = GetTextView(row.Title, 0, y, leftHeaderWidth, rowHeight, default(Color));
                leftTextView.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
                leftTextView.SetBackgroundColor(Color.ParseColor("#BBBBBB"));
                leftTextView.SetPadding(leftLabelPadding,0,5,0);

                leftTextView.Clickable = true;
                // The lambda captures this row, so each title cell toggles its own row.
                leftTextView.Click += (o, s) => RowClicked(row);
                
                leftLayout.AddView(leftTextView);

                if (row.IsParent)
                {
                    int arrowResource = row.Collapsed ? Resource.Drawable.arrow_right : Resource.Drawable.arrow_down;
                    // Parent rows get an arrow at x = 2, pointing right when collapsed and down
                    // when expanded.
                    leftLayout.AddView(GetImageView(arrowResource, 2, y, 10, rowHeight));
                }

                foreach (var header in Element.Header)
                {
                    // Every column whose ID matches the header becomes one cell, so a grouped
                    // header expects one matching column per sub-column.
                    var cols = FindColumns(row, header);

                    if (cols != null && cols.Count > 0)
                    {
                        foreach (var col in cols)
                        {
                            var text = col.Value;
                            var textView = GetTextView(text, x, y, columnWidth, rowHeight, greyBackground ? lightGrey:Color.White);
                            bodyLayout.AddView(textView);

                            x += columnWidth;
                        }
                    } else
                    {
                        // With no matching column the slot is left blank, one per sub-header or
                        // one for a plain header, but still painted grey when the stripe is active
                        // so the stripe stays unbroken.
                        for (int i = 0; i < (header.GroupedHeader?.Count ?? 1); i++)
                        {
                            if (greyBackground)
                            {
                                var textView = new View(Context)
                                {
                                    LayoutParameters = new RelativeLayout.LayoutParams(columnWidth, rowHeight)
                                    {
                                        LeftMargin = x,
                                        TopMargin = y
                                    }
                                };
                                textView.SetBackgroundColor(lightGrey);
                                bodyLayout.AddView(textView);
                            }
                            x += columnWidth;
                            currentColumn++;
                            
                        }
                    }

                    // The stripe flips when currentColumn is a multiple of subColumnCount; with
                    // subColumnCount 1 this holds after every header, giving white, grey, white
                    // and so on. If AlternateColumnColors is false, greyBackground stays false.
                    if(currentColumn % subColumnCount == 0)
                    {
                        greyBackground = !greyBackground && Element.AlternateColumnColors;
                    }


                }

                y += rowHeight;

                // Children of an expanded parent are drawn right below it, and y continues from
                // where the last descendant ended.
                if (!row.Collapsed && row.IsParent)
                    y = FillBody(row.Children, leftLabelPadding, y);

            }
        }

        /// <summary>
        /// Same layout as the top-level pass for a nested level, indenting 10 more pixels per level
        /// (15, 25, 35, and so on). It returns the y below the last row drawn so the caller can
        /// continue from there.
        /// </summary>
        int FillBody(List<TreeGridRow> rows, int leftLabelPadding, int y) //Children
        {
            int x = 0;
            leftLabelPadding = leftLabelPadding + 10;
            foreach (var row in rows)
            {
                x = 0;
                greyBackground = false;
                currentColumn = 0;
                var leftTextView = GetTextView(row.Title, 0, y, leftHeaderWidth, rowHeight, default(Color));
                leftTextView.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
                leftTextView.SetBackgroundColor(Color.ParseColor("#BBBBBB"));
                leftTextView.SetPadding(leftLabelPadding, 0, 5, 0);

                leftTextView.Clickable = true;
                leftTextView.Click += (o, s) => RowClicked(row);

                leftLayout.AddView(leftTextView);

                if (row.IsParent)
                {
                    int arrowResource = row.Collapsed ? Resource.Drawable.arrow_right : Resource.Drawable.arrow_down;
                    // The arrow follows the indent, e.g. 25 - 12 = 13 for the first child level.
                    leftLayout.AddView(GetImageView(arrowResource, leftLabelPadding - 12, y, 10, rowHeight));
                }

                foreach (var header in Element.Header)
                {
                    var cols = FindColumns(row, header);

                    if (cols != null && cols.Count > 0)
                    {
                        foreach (var col in cols)
                        {
                            var text = col.Value;
                            var textView = GetTextView(text, x, y, columnWidth, rowHeight, greyBackground ? lightGrey : Color.White);
                            bodyLayout.AddView(textView);

                            x += columnWidth;
                        }
                    } else
                    {
                        for (int i = 0; i < (header.GroupedHeader?.Count ?? 1); i++)
                        {
                            if (greyBackground)
                            {
                                var textView = new View(Context)
                                {
                                    LayoutParameters = new RelativeLayout.LayoutParams(columnWidth, rowHeight)
                                    {
                                        LeftMargin = x,
                                        TopMargin = y
                                    }
                                };
                                textView.SetBackgroundColor(lightGrey);
                                bodyLayout.AddView(textView);
                            }
                            x += columnWidth;
                            currentColumn++;
                        }
                    }

                    if (currentColumn % subColumnCount == 0)
                    {
                        greyBackground = !greyBackground && Element.AlternateColumnColors;
                    }

                }

                y += rowHeight;

                if (!row.Collapsed && row.IsParent)
                    y = FillBody(row.Children, leftLabelPadding, y);


            }

            return y;
        }

        /// <summary>
        /// Returns the row's columns whose ID equals the header's ID, in row order; the list is
        /// empty rather than null when none match.
        /// </summary>
        List<TreeGridColumn> FindColumns(TreeGridRow row, TreeGridHeader header)
        {
            var columns = new List<TreeGridColumn>();

            foreach (var item in row.Columns)
            {
                if (item.ID == header.ID)
                {
                    columns.Add(item);
                }
            }

            return columns;
        }

        /// <summary>
        /// Builds a single-line, end-ellipsized 12sp cell placed by left and top margins; a default
        /// Color argument is treated as white. Callers set header text colors after this returns,
        /// replacing the black set here.
        /// </summary>
        TextView GetTextView(string text, int x, int y, int width, int height, Color backgroundColor = default(Color))
        {
            if (backgroundColor == default(Color))
            {
                backgroundColor = Color.White;
            }

            TextView view = new TextView(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(width, height)
                {
                    LeftMargin = x,
                    TopMargin = y
                }
            };
            view.SetTextColor(Color.Black);

            view.Gravity = GravityFlags.Center;
            view.Typeface = font;
            view.SetTextSize(ComplexUnitType.Sp, 12);
            view.SetMaxLines(1);
            view.Text = text;
            view.Ellipsize = TextUtils.TruncateAt.End;
            // Padding is in raw pixels, not converted from dp.
            view.SetPadding(5, 0, 5, 0);

            view.SetBackgroundColor(backgroundColor);
            view.SetTextColor(Color.Black);

            return view;
        }

        /// <summary>
        /// Size and position are used as given in pixels; the arrow callers pass a width of 10
        /// without conversion.
        /// </summary>
        ImageView GetImageView(int resource, int x, int y, int width, int height)
        {
            ImageView arrowView = new ImageView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(width, height)
                {
                    LeftMargin = x,
                    TopMargin = y
                }
            };

            arrowView.SetImageResource(resource);

            return arrowView;
        }

        /// <summary>
        /// Only parent rows react. The title and body layouts are emptied and refilled, while the
        /// header and scroll containers stay in place.
        /// </summary>
        void RowClicked(TreeGridRow row)
        {
            if (row.IsParent)
            {
                row.Collapsed = !row.Collapsed;
                leftLayout.RemoveAllViews();
                bodyLayout.RemoveAllViews();
                FillBody();
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds half to even, so 40dp at density 1.5 gives 60 px while 15 at 1.5
        /// (22.5) gives 22.
        /// </summary>
        public int DipToPx(double dip)
        {
            return Convert.ToInt32(dip * Density);
        }
    }
}
