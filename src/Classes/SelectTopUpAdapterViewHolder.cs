/*
 * View holder for one top-up row. It keeps the row view and looks up its text, image and layout
 * children once, so the adapter can set them on each bind. A click on the whole row passes the
 * holder's adapter position to the handler given by the adapter. That position is read when the
 * row is tapped, not when the holder is built, so it follows moves and reuse.
 */
using System;
using Android.App;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using FFImageLoading;

namespace Alridor.Classes
{
	public class SelectTopUpAdapterViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
	{
		public TextView textTitle { get; private set; }
		public TextView textPrice { get; private set; }
		public TextView textDiscountPrice { get; private set; }
		public TextView textTime { get; private set; }
		public TextView textTraffic { get; private set; }
		public ImageView imageDiscount { get; private set; }
		public LinearLayout layoutGiftCaption { get; private set; }
		public ConstraintLayout layoutBody { get; private set; }
		public TextView textGiftCaption { get; private set; }
		public TextView btnSelectTopup { get; private set; }
		/// <summary>
		/// Unlike the other properties, this one has a public setter. The constructor sets it to
		/// the row view that the click handler is attached to.
		/// </summary>
		public View view { get; set; }
		public ConstraintLayout layoutCardView { get; private set; }
		public ImageView imageGB { get; private set; }

		public SelectTopUpAdapterViewHolder(View itemView, Action<int> eventHandler) : base(itemView)
		{
			view = itemView;
			view.Click += (sender, e) => eventHandler(AdapterPosition);

			// The title is looked up by the id conTopUpDetailBox. It must be a TextView in
			// selectBoltonItem.
			textTitle = itemView.FindViewById<TextView>(Resource.Id.conTopUpDetailBox);
			textPrice = itemView.FindViewById<TextView>(Resource.Id.textViewPrice);
			textDiscountPrice = itemView.FindViewById<TextView>(Resource.Id.textViewDiscountPrice);
			textTime = itemView.FindViewById<TextView>(Resource.Id.textViewDateExpireInside);
			textTraffic = itemView.FindViewById<TextView>(Resource.Id.textViewShortTitle);
			imageDiscount = itemView.FindViewById<ImageView>(Resource.Id.imageViewDiscount);
			// The card and body views must be ConstraintLayouts in selectBoltonItem for these
			// typed lookups to work; the adapter swaps their backgrounds on selection.
			layoutCardView = itemView.FindViewById<ConstraintLayout>(Resource.Id.CardView);
			layoutBody = itemView.FindViewById<ConstraintLayout>(Resource.Id.layoutBody);
			textGiftCaption = itemView.FindViewById<TextView>(Resource.Id.textViewGiftCaption);
			layoutGiftCaption = itemView.FindViewById<LinearLayout>(Resource.Id.linearLateryGiftCaption);
			btnSelectTopup = itemView.FindViewById<TextView>(Resource.Id.btnSelectTopup);
			imageGB = itemView.FindViewById<ImageView>(Resource.Id.topupimageX);
			

		}

	}
}
