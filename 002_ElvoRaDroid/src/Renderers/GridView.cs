/*
 * Draws a schedule grid on Android from a flat list of items, each shown as an absolutely
 * positioned child view, and passes taps back to the ScheduleControl. Callers set Items and the
 * optional button bounds, then call Draw. Draw unhooks the old click handlers, removes every child
 * and clears the lookup dictionaries. It then builds one view per item in list order, so later
 * items are drawn over earlier ones. Dictionaries map exception and minus images to their item or
 * row index for the click handlers, and map boxes to their text views for GetItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using ElvoRa.Components.Scheduling.Classes;
using ElvoRa.Components.Scheduling.Controls;
using ElvoRa.Components.Scheduling.Interfaces;
using Color = Android.Graphics.Color;
using AndroidColor = Android.Graphics.Color;
using TextAlignment = Xamarin.Forms.TextAlignment;
using Math = System.Math;
using Rect = ElvoRa.Components.Scheduling.Classes.Rect;

namespace ElvoRa.Droid.Renderers
{
	public class GridView : RelativeLayout, IGridView
	{
		/// <summary>
		/// Receives every tap and supplies the texts and colours shown on the fixed buttons.
		/// </summary>
		ScheduleControl scheduleControl;

		public GridView(Context context, ScheduleControl scheduleControl) : base(context)
		{
			Items = new List<IGridViewItem>();
			this.scheduleControl = scheduleControl;
		}

		public void Draw()
		{
			// Resets the background to the theme default on each Draw, replacing any colour set
			// through SetBackgroundColor.
			SetBackgroundColor(Android.Graphics.Color.ParseColor(ThemeColors.GetDefaultBackgroundColor().ToHex()));

			// Handlers are unhooked before the views are removed and the dictionaries are cleared.
			// Otherwise a stale tap on an old image would look up a key that no longer exists.
			for (var i = 0; i < ChildCount; i++)
			{
				var child = GetChildAt(i);
				if (child is ImageView)
				{
					child.Click -= ImageView_Click;
				}
			}

			// PlusButton is not cleared here, so it keeps pointing at the last plus image until a
			// new one is created.
			if (PlusButton != null) PlusButton.Click -= PlusButton_Click;

			foreach (var button in MinusButtonDictionary)
			{
				button.Key.Click -= MinusButton_Click;
			}

			RemoveAllViews();
			BoxTextViewDictionary.Clear();
			ImageViewExceptionButtonDictionary.Clear();
			MinusButtonDictionary.Clear();

			if (Items != null && (Items.Count > 0))
			{
				foreach (var item in Items)
				{
					switch (item.ItemType)
					{
						case GridViewItemType.Line:
							AddView(GetLine(item as Line));
							break;
						case GridViewItemType.Box:
							var textView = GetTextView(item as Box);
							AddView(textView);
							// Dictionary.Add throws on a duplicate key, so each Box instance may
							// appear in Items only once. The same applies to the image views
							// below.
							BoxTextViewDictionary.Add(item as Box, textView);
							break;
						case GridViewItemType.Rectangle:
							AddView(GetRectangle(item as DrawableBox));
							break;
						case GridViewItemType.ExceptionButton:
							var exceptionButton = item as ExceptionButton;
							var exceptionImageView = GetImageView(exceptionButton, exceptionButton.Bounds);
							ImageViewExceptionButtonDictionary.Add(exceptionImageView, item as ExceptionButton);
							exceptionImageView.Click += ImageView_Click;
							exceptionImageView.Clickable = true;
							AddView(exceptionImageView);
							break;
						case GridViewItemType.TileBox:
							var tileTextView = GetTileBox(item as TileBox);
							AddView(tileTextView);
							break;
						case GridViewItemType.PlusButton:
							var plusButton = item as PlusButton;
							var plusImageView = GetImageView(plusButton, plusButton.Bounds);
							plusImageView.Click += PlusButton_Click;
							AddView(plusImageView);
							// If Items holds more than one plus button, only the last one is kept
							// in this field.
							PlusButton = plusImageView;
							break;
						case GridViewItemType.MinusButton:
							var minusButton = item as MinusButton;
							var minusImageView = GetImageView(minusButton, minusButton.Bounds);
							// Stores the row index that MinusButton_Click later passes to HideRow.
							MinusButtonDictionary.Add(minusImageView, minusButton.Index);
							minusImageView.Click += MinusButton_Click;
							AddView(minusImageView);
							break;
					}
				}
			}

			// The old button was already removed by RemoveAllViews; here its handler is unhooked
			// and the reference is dropped.
			if (ContractBalanceButton != null)
			{
				ContractBalanceButton.Click -= ContractBalanceButton_Click;
				ContractBalanceButton = null;
			}

			if (ContractBalanceButtonBounds != null)
			{
				ContractBalanceButton = new Button(Context)
				{
					LayoutParameters = ContractBalanceButtonBounds.GetRect(),
					Text = scheduleControl.ContractBalanceVisible ? "-" : "+"
				};
				ContractBalanceButton.SetBackgroundColor(AndroidColor.Transparent);
				ContractBalanceButton.SetTextColor(AndroidColor.Black);
				ContractBalanceButton.SetPadding(0, 0, 0, 0);
				ContractBalanceButton.TextAlignment = Android.Views.TextAlignment.Center;
				ContractBalanceButton.Gravity = Android.Views.GravityFlags.Center;
				ContractBalanceButton.Click += ContractBalanceButton_Click;
				AddView(ContractBalanceButton);
			}

			if (EmployeeSortButton != null) EmployeeSortButton.Click -= EmployeeSortButton_Click;

			if (EmployeeSortButtonBounds != null)
			{
				EmployeeSortButton = new Button(Context)
				{
					LayoutParameters = EmployeeSortButtonBounds.GetRect(),
					Text = scheduleControl.OrderField.Caption
				};
				EmployeeSortButton.SetBackgroundColor(AndroidColor.Transparent);
				EmployeeSortButton.SetTextColor(AndroidColor.White);
				EmployeeSortButton.SetPadding(0, 0, 0, 0);
				EmployeeSortButton.TextAlignment = Android.Views.TextAlignment.Center;
				EmployeeSortButton.Gravity = Android.Views.GravityFlags.Center;
				EmployeeSortButton.Click += EmployeeSortButton_Click;
				EmployeeSortButton.Typeface = font;
				AddView(EmployeeSortButton);
			}

			if (ExpandCollapseButton != null)
			{
				ExpandCollapseButton.Click -= ExpandCollapseButton_Click;
				ExpandCollapseButton = null;
			}

			if (ExpandCollapseButtonBounds != null)
			{
				ExpandCollapseButton = new Button(Context) { LayoutParameters = ExpandCollapseButtonBounds.GetRect() };

				// Shipping shows ">", while TIK and SFT show "˅". Any other mode leaves the button
				// without text.
				switch (scheduleControl.TotalsMode)
				{
					case TotalsMode.Shipping:
						ExpandCollapseButton.Text = ">";
						break;
					case TotalsMode.TIK:
					case TotalsMode.SFT:
						ExpandCollapseButton.Text = "˅";
						break;
				}

				ExpandCollapseButton.SetBackgroundColor(AndroidColor.Transparent);
				ExpandCollapseButton.SetTextColor(AndroidColor.White);
				ExpandCollapseButton.SetPadding(0, 0, 0, 0);
				ExpandCollapseButton.TextAlignment = Android.Views.TextAlignment.Center;
				ExpandCollapseButton.Gravity = Android.Views.GravityFlags.Center;
				ExpandCollapseButton.Click += ExpandCollapseButton_Click;

				AddView(ExpandCollapseButton);
			}

			if (NonSellButton != null)
			{
				NonSellButton.Click -= NonSellButton_Click;
				NonSellButton = null;
			}

			if (NonSellButtonBounds != null)
			{
				NonSellButton = new Button(Context) { LayoutParameters = NonSellButtonBounds.GetRect(), Text = scheduleControl.NonSellingButtonCaption };
				NonSellButton.SetBackgroundColor(AndroidColor.Transparent);
				NonSellButton.SetTextColor(scheduleControl.NonSellButtonColor.GetColor());
				NonSellButton.SetPadding(0, 0, 0, 0);
				NonSellButton.TextAlignment = Android.Views.TextAlignment.Center;
				NonSellButton.Gravity = Android.Views.GravityFlags.Center;
				NonSellButton.Click += NonSellButton_Click;
				NonSellButton.Typeface = font;
				AddView(NonSellButton);
			}
		}

		/// <summary>
		/// The sender is the tapped image, which is the key used to find its exception button.
		/// </summary>
		void ImageView_Click(object sender, EventArgs e)
		{
			scheduleControl.ShowException(ImageViewExceptionButtonDictionary[sender as ImageView]);
		}

		void NonSellButton_Click(object sender, EventArgs e)
		{
			scheduleControl.NonSellButtonClicked();
		}

		void ExpandCollapseButton_Click(object sender, EventArgs e)
		{
			scheduleControl.ExpandCollapseButtonClicked();
		}

		void PlusButton_Click(object sender, EventArgs e)
		{
			scheduleControl.ShowAllTotals();
		}

		void MinusButton_Click(object sender, EventArgs e)
		{
			scheduleControl.HideRow(MinusButtonDictionary[sender as ImageView]);
		}

		void EmployeeSortButton_Click(object sender, EventArgs e)
		{
			scheduleControl.EmployeeSortButtonClicked();
		}

		void ContractBalanceButton_Click(object sender, EventArgs e)
		{
			scheduleControl.ContractBalanceButtonClicked();
		}

		public void SetBackgroundColor(System.Drawing.Color backgroundColor)
		{
			SetBackgroundColor(backgroundColor.GetColor());
		}

		/// <summary>
		/// Re-applies only the expand/collapse button's frame from its current bounds, without
		/// rebuilding any views.
		/// </summary>
		public void SetButtonFrames()
		{
			if (ExpandCollapseButton != null)
			{
				ExpandCollapseButton.LayoutParameters = ExpandCollapseButtonBounds.GetRect();
			}
		}

		/// <summary>
		/// Filled by Draw for every Box item and cleared at the start of each Draw.
		/// </summary>
		public Dictionary<Box, TextView> BoxTextViewDictionary = new Dictionary<Box, TextView>();
		Dictionary<ImageView, ExceptionButton> ImageViewExceptionButtonDictionary = new Dictionary<ImageView, ExceptionButton>();
		Dictionary<ImageView, int> MinusButtonDictionary = new Dictionary<ImageView, int>();

		/// <summary>
		/// Returns null for a box that is not shown in the current drawing.
		/// </summary>
		public TextView GetItem(Box box)
		{
			if (BoxTextViewDictionary.ContainsKey(box))
			{
				return BoxTextViewDictionary[box];
			}

			return null;
		}

		/// <summary>
		/// Only drops the mapping; the text view stays in the layout until the next Draw.
		/// </summary>
		internal void RemoveItem(Box box)
		{
			if (BoxTextViewDictionary.ContainsKey(box))
			{
				BoxTextViewDictionary.Remove(box);
			}
		}

		public List<IGridViewItem> Items { get; set; }
		public Rect ContractBalanceButtonBounds { get; set; }
		public Rect EmployeeSortButtonBounds { get; set; }
		public Rect ExpandCollapseButtonBounds { get; set; }
		public Rect NonSellButtonBounds { get; set; }

		Button ExpandCollapseButton;
		Button NonSellButton;
		Button EmployeeSortButton;
		Button ContractBalanceButton;
		ImageView PlusButton;

		/// <summary>
		/// The same typeface is used for text boxes, tiles and the sort and non-selling buttons.
		/// </summary>
		Typeface font = Typeface.SansSerif;

		View GetLine(Line line)
		{
			var view = new View(Context);

			view.SetBackgroundColor(line.Color.GetColor());

			// A diagonal is drawn as a strip 1 unit high, centred on the line's midpoint and as
			// long as the line, then rotated about its centre. For (0,0)–(10,10): midpoint (5,5),
			// length √200 ≈ 14.14, strip at x ≈ -2.07, y 4.5. The rotation is always 45 degrees
			// clockwise, so the strip only matches lines that slope down-right at 45 degrees.
			if (line.IsDiagonal)
			{
				var x = (line.X1 + line.X2) / 2;
				var y = (line.Y1 + line.Y2) / 2;

				var length = Math.Sqrt((line.X2 - line.X1) * (line.X2 - line.X1) +
									   (line.Y2 - line.Y1) * (line.Y2 - line.Y1));

				view.LayoutParameters = Extensions.GetLayoutParameters(x - length/2, y - 0.5, length, 1);
				view.Rotation = 45;
			}
			else
			{
				view.LayoutParameters = line.GetRect();
			}

			return view;
		}

		TextView GetTextView(Box box)
		{
			var textView = new TextView(Context)
			{
				LayoutParameters = box.Bounds.GetRect()
			};

			textView.SetBackgroundColor(box.BackgroundColor.GetColor());
			textView.SetTextColor(box.TextColor.GetColor());
			textView.Gravity = ConvertAlignment(box.Alignment);
			textView.Typeface = font;
			textView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
			textView.SetMaxLines(1);

			// Must come after the typeface and text size are set, because GetTextViewText measures
			// with this view's Paint.
			textView.Text = GetTextViewText(box, textView);
			textView.Ellipsize = Android.Text.TextUtils.TruncateAt.End;

			return textView;
		}

		TextView GetTileBox(TileBox tileBox)
		{
			var textView = new TextView(Context)
			{
				LayoutParameters = tileBox.Bounds.GetRect()
			};

			// Light tiles use the light drawable with black text; every other colour uses the dark
			// drawable with white text.
			textView.SetBackgroundResource(tileBox.Color == TileColor.Light ? Resource.Drawable.tile_light : Resource.Drawable.tile_dark);
			textView.SetTextColor(tileBox.Color == TileColor.Light ? Android.Graphics.Color.Black : Android.Graphics.Color.White);
			textView.Gravity = ConvertAlignment(Xamarin.Forms.TextAlignment.Center);
			textView.Typeface = font;
			textView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
			textView.SetMaxLines(1);

			textView.Text = tileBox.Text;
			textView.Ellipsize = Android.Text.TextUtils.TruncateAt.End;

			return textView;
		}

		ImageView GetImageView(IGridViewItem item, Rect bounds)
		{
			// Item types other than the three below leave resource at 0.
			var resource = 0;

			switch (item.ItemType)
			{
				case GridViewItemType.ExceptionButton:
					resource = Resource.Drawable.exclamation_circle;
					break;
				case GridViewItemType.PlusButton:
					resource = Resource.Drawable.contract_plus;
					break;
				case GridViewItemType.MinusButton:
					resource = Resource.Drawable.minus;
					break;
			}

			var imageView = new ImageView(Context)
			{
				LayoutParameters = bounds.GetRect()
			};

			imageView.SetImageResource(resource);
			return imageView;
		}

		String GetTextViewText(Box box, TextView textView)
		{
			var text = box.Text;

			if (string.IsNullOrEmpty(box.Abbreviation) == false)
			{
				// Switches to the abbreviation only when one exists and the full text is wider
				// than the box. For example, if the text measures 90 and DipToPx gives 80 for the
				// width, the abbreviation is shown.
				if (textView.Paint.MeasureText(box.Text) > Extensions.DipToPx(box.Bounds.Width))
				{
					text = box.Abbreviation;
				}
			}

			return text;
		}

		View GetRectangle(DrawableBox drawableBox)
		{
			var view = new View(Context)
			{
				LayoutParameters = drawableBox.Bounds.GetRect()
			};

			view.SetBackgroundColor(drawableBox.BackgroundColor.GetColor());

			return view;
		}

		/// <summary>
		/// Start and End are also centred vertically; Center and any other value centre the text on
		/// both axes.
		/// </summary>
		private GravityFlags ConvertAlignment(TextAlignment alignment)
		{
			switch (alignment)
			{
				case Xamarin.Forms.TextAlignment.Start:
					return GravityFlags.Start | GravityFlags.CenterVertical;
				case Xamarin.Forms.TextAlignment.End:
					return GravityFlags.End | GravityFlags.CenterVertical;
				default:
					return GravityFlags.Center;
			}
		}
	}
}
