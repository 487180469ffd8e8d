/*
 * Holds the views of one reviewed-purchase row: the title and price labels, a delete icon and an
 * async logo image, looked up once from the inflated row. Tapping the delete icon calls the
 * supplied handler with the holder's adapter position at tap time. That position can be -1 when
 * the row has no position, so the handler must check it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Java.Lang;
using System;
using System.Json;

namespace Alridor.Classes
{
	public class ReviewPurchaseAdapterRecycleViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
	{
		public TextView lblBoltonTitle { get; private set; }
		public TextView lblBoltonPrice { get; private set; }

		public ImageView imageDeleteBolton { get; private set; }
		public FFImageLoading.Views.ImageViewAsync imageLogo { get; private set; }

		public ReviewPurchaseAdapterRecycleViewHolder(Android.Views.View itemView, Action<int> eventHandler) : base(itemView)
		{
			lblBoltonTitle = itemView.FindViewById<TextView>(Resource.Id.lblBoltonTitle);
			lblBoltonPrice = itemView.FindViewById<TextView>(Resource.Id.lblBoltonPrice);

			imageDeleteBolton = itemView.FindViewById<ImageView>(Resource.Id.imageDeleteBolton);

			imageLogo = itemView.FindViewById<FFImageLoading.Views.ImageViewAsync>(Resource.Id.image_logo);

			imageDeleteBolton.Click += (sender, e) => eventHandler(AdapterPosition);
		}
	}
}
