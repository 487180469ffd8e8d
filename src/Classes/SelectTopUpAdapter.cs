/*
 * RecyclerView adapter that lists top-up packages from TopUpViewModel items, in selectBoltonItem
 * rows held by SelectTopUpAdapterViewHolder. Binding sets a selected or normal look, an optional
 * gift caption, the short title, the description and the price lines. It also shows a purchase
 * deadline, converted to the Shamsi calendar by Utility. A tap anywhere on a row reaches
 * clickEvent through the holder and is raised as eventHandler with that position.
 */
using Android.App;
using Android.Content;
using FFImageLoading.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using Android.Support.V7.Widget;
using FFImageLoading;
using System.Json;

namespace Alridor.Classes
{
	internal class SelectTopUpAdapter : RecyclerView.Adapter
	{
		public event EventHandler<int> eventHandler;
		List<TopUpViewModel> listTopUp;
		Context context;
		Utility util = new Utility();

		public SelectTopUpAdapter(Context context, List<TopUpViewModel> selectTopUpItems)
		{
			this.listTopUp = selectTopUpItems;
			this.context = context;
		}
		public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			return new SelectTopUpAdapterViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.selectBoltonItem, parent, false), clickEvent);
		}

		public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder viewHolder, int position)
		{

			var item = listTopUp[position];


			var currentViewHolder = viewHolder as SelectTopUpAdapterViewHolder;

			#region buy package view
			currentViewHolder.textTime.Text = "";
			// Resets the paint flags so that a strike-through left on a recycled row by a
			// discounted item is removed; the discount branch adds it back.
			currentViewHolder.textPrice.PaintFlags = PaintFlags.AntiAlias;

			// A selected item swaps both backgrounds, the button text and the GB icon to their
			// select variants.
			if (item.Selected)
			{
				currentViewHolder.layoutCardView.SetBackgroundResource(Resource.Drawable.select_bolton_layout_body_select);
				currentViewHolder.layoutBody.SetBackgroundResource(Resource.Drawable.ic_bolton_background2_select);
				currentViewHolder.btnSelectTopup.Text = context.Resources.GetString(Resource.String.button_buypackage_select_bolton);
				currentViewHolder.imageGB.SetImageResource(Resource.Drawable.ic_icon_GB_inselect_bolton);
			}
			else {
				currentViewHolder.layoutCardView.SetBackgroundResource(Resource.Drawable.select_bolton_layout_body);
				currentViewHolder.layoutBody.SetBackgroundResource(Resource.Drawable.ic_bolton_background2);
				currentViewHolder.btnSelectTopup.Text = context.Resources.GetString(Resource.String.button_buypackage);
				currentViewHolder.imageGB.SetImageResource(Resource.Drawable.ic_icon_GB);
			}


			// Made Invisible rather than Gone, so the caption's space stays in the layout when
			// there is no caption.
			currentViewHolder.layoutGiftCaption.Visibility = ViewStates.Invisible;
			if (!string.IsNullOrWhiteSpace(item.GiftCaption))
			{
				currentViewHolder.layoutGiftCaption.Visibility = ViewStates.Visible;
				currentViewHolder.textGiftCaption.Text = item.GiftCaption;
				currentViewHolder.textGiftCaption.Typeface = MyApp.IRANSans;
			}

			// Cleared first, so an empty ShortTitle does not keep the traffic text a recycled row
			// last showed.
			currentViewHolder.textTraffic.Text = "";
			if (!string.IsNullOrWhiteSpace(item.ShortTitle))
			{
				currentViewHolder.textTraffic.Text = item.ShortTitle;
			}

			currentViewHolder.textTitle.Text = item.Description;
			currentViewHolder.imageDiscount.Visibility = ViewStates.Invisible;
			currentViewHolder.textTime.Text = "";
			if (item.Price != null)
			{

				// With a discount, the list price is shown struck through and TotalPrice goes in
				// the discount line. For example, Price 100000 and TotalPrice 80000 show 100,000
				// crossed out and 80,000. A zero or negative value prints 0 instead of a formatted
				// number.
				if (item.Price.Discount > 0)
				{
					currentViewHolder.textDiscountPrice.Visibility = ViewStates.Visible;
					currentViewHolder.imageDiscount.Visibility = ViewStates.Visible;

					currentViewHolder.textPrice.Visibility = ViewStates.Visible;
					if (item.Price.Price > 0)
					{
						currentViewHolder.textPrice.Text = "قیمت : " + string.Format("{0:0,0}", item.Price.Price) + " ریال";
						currentViewHolder.textPrice.PaintFlags = PaintFlags.AntiAlias | PaintFlags.StrikeThruText;
					}
					else {
						currentViewHolder.textPrice.Text = "قیمت : 0";
					}

					if (item.Price.TotalPrice > 0)
					{
						currentViewHolder.textDiscountPrice.Text = "قیمت با تخفیف : " + string.Format("{0:0,0}", item.Price.TotalPrice) + " ریال";
					}
					else {
						currentViewHolder.textDiscountPrice.Text = "قیمت با تخفیف : 0";

					}
				}
				else {
					// Without a discount, the list-price line is removed and TotalPrice is shown
					// in the discount line under a plain price label.
					currentViewHolder.textPrice.Visibility = ViewStates.Gone;
					if (item.Price.TotalPrice > 0)
					{
						currentViewHolder.textDiscountPrice.Text = "قیمت : " + string.Format("{0:0,0}", item.Price.TotalPrice) + " ریال";
					}
					else {
						currentViewHolder.textDiscountPrice.Text = "قیمت : 0";

					}

				}

				// textTime was cleared above, so an item with no ValidationDate shows no deadline.
				if (item.Price.ValidationDate.HasValue)
				{
					currentViewHolder.textTime.Text = "مهلت خرید: " + util.ConvertGregorianDateToShamsi(item.Price.ValidationDate.Value);
				}
			}
			else {
				// With no price data, both lines show a dash.
				currentViewHolder.textPrice.Visibility = ViewStates.Visible;
				currentViewHolder.textPrice.Text = "قیمت : -";
				currentViewHolder.textDiscountPrice.Text = "قیمت با تخفیف : -";
			}

			currentViewHolder.textTitle.Typeface = MyApp.IRANSansBold;
			currentViewHolder.textPrice.Typeface = MyApp.IRANSans;
			currentViewHolder.textDiscountPrice.Typeface = MyApp.IRANSansBold;
			currentViewHolder.textTime.Typeface = MyApp.IRANSans;
			currentViewHolder.textTraffic.Typeface = MyApp.IRANSansBold;
			currentViewHolder.btnSelectTopup.Typeface = MyApp.IRANSansBold;
			#endregion
		}

		public override int ItemCount
		{
			get { if (listTopUp == null) return 0; else return listTopUp.Count(); }
		}


		public void clickEvent(int position)
		{
			// No checks are made here, so the position passed on may be -1 when the holder had no
			// adapter position.
			if (eventHandler != null)
			{
				eventHandler(this, position);
			}
		}
	}
}
