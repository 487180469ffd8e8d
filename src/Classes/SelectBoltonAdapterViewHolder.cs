/*
 * Looks up each view of one bolt-on card once, when the holder is created, and exposes the views
 * for the adapter's binding code to fill. The constructor also wires the click handlers a single
 * time. The whole card calls click, and each of the three feature rows calls specClick, both with
 * the holder's position. The handlers live as long as the holder, so binding code must not
 * subscribe again, or one tap would fire the callback more than once.
 */
using System;
using Android.Views;
using Android.Widget;
using FFImageLoading.Views;

namespace Alridor.Classes
{
    /// <summary>
    /// Holds the views of one bolt-on card, in the top-up card's layout (selectBoltonItem). A tap
    /// on the card reports its position; a tap on feature row N reports the position and N.
    /// </summary>
    public class SelectBoltonAdapterViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public TextView textPrice { get; private set; }
        public TextView textOldPrice { get; private set; }
        public TextView lblCaption { get; private set; }
        public TextView btnSelectBolton { get; private set; }
        public ImageViewAsync imageLogo { get; private set; }
        public View layoutCardView { get; private set; }
        public ImageView imagePromotion { get; private set; }
        public View layoutServiceFeature1 { get; private set; }
        public View layoutServiceFeature2 { get; private set; }
        public View layoutServiceFeature3 { get; private set; }
        public TextView textServiceFeature1 { get; private set; }
        public TextView textServiceFeature2 { get; private set; }
        public TextView textServiceFeature3 { get; private set; }
        public ImageView imageServiceFeature1Checkedgreen { get; private set; }
        public ImageView imageServiceFeature2Checkedgreen { get; private set; }
        public ImageView imageServiceFeature3Checkedgreen { get; private set; }

        public SelectBoltonAdapterViewHolder(View itemView, Action<int, int> specClick, Action<int> click) : base(itemView)
        {
            // AdapterPosition is read when the tap happens, not here, so it follows the item after
            // inserts, moves or removals. It is -1 (NO_POSITION) while the holder's item is being
            // removed.
            itemView.Click += (sender, e) => click(AdapterPosition);

            textPrice = itemView.FindViewById<TextView>(Resource.Id.textViewDiscountPrice);
            textOldPrice = itemView.FindViewById<TextView>(Resource.Id.textViewPrice);
            lblCaption = itemView.FindViewById<TextView>(Resource.Id.conTopUpDetailBox);
            btnSelectBolton = itemView.FindViewById<TextView>(Resource.Id.btnSelectTopup);
            imageLogo = itemView.FindViewById<ImageViewAsync>(Resource.Id.topupimageX);
            // FindViewById returns null for an id that is missing from the inflated layout, and
            // the feature-row subscriptions below would then throw.
            layoutCardView = itemView.FindViewById(Resource.Id.CardView);
            imagePromotion = itemView.FindViewById<ImageView>(Resource.Id.imageViewDiscount);
            layoutServiceFeature1 = itemView.FindViewById(Resource.Id.layoutServiceFeature1);
            layoutServiceFeature2 = itemView.FindViewById(Resource.Id.layoutServiceFeature2);
            layoutServiceFeature3 = itemView.FindViewById(Resource.Id.layoutServiceFeature3);
            textServiceFeature1 = itemView.FindViewById<TextView>(Resource.Id.textServiceFeature1);
            textServiceFeature2 = itemView.FindViewById<TextView>(Resource.Id.textServiceFeature2);
            textServiceFeature3 = itemView.FindViewById<TextView>(Resource.Id.textServiceFeature3);
            imageServiceFeature1Checkedgreen = itemView.FindViewById<ImageView>(Resource.Id.imageServiceFeature1Checkedgreen);
            imageServiceFeature2Checkedgreen = itemView.FindViewById<ImageView>(Resource.Id.imageServiceFeature2Checkedgreen);
            imageServiceFeature3Checkedgreen = itemView.FindViewById<ImageView>(Resource.Id.imageServiceFeature3Checkedgreen);

            // A row with its own click handler becomes clickable and takes the touch. Tapping a
            // feature row therefore calls only specClick, not the card's click.
            layoutServiceFeature1.Click += (sender, e) => specClick(AdapterPosition, 1);
            layoutServiceFeature2.Click += (sender, e) => specClick(AdapterPosition, 2);
            layoutServiceFeature3.Click += (sender, e) => specClick(AdapterPosition, 3);
        }
    }
}
