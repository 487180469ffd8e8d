/*
 * Looks up a service card's child views once, when the card is inflated, so each later bind only
 * assigns to them. The adapter binds the same holder to other items as the list scrolls.
 */
using System;
using Android.Views;
using Android.Widget;

namespace Alridor.Classes
{
    /// <summary>
    /// Holds the views of one service card. A tap anywhere on the card reports its position.
    /// </summary>
    public class SelectServiceAdapterViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public View layoutCardView { get; private set; }
        public TextView textTitle { get; private set; }
        public TextView textSpeed { get; private set; }
        public TextView textTraffic { get; private set; }
        public TextView textTime { get; private set; }
        public TextView textPrice { get; private set; }
        public TextView btnSelectService { get; private set; }

        public SelectServiceAdapterViewHolder(View itemView, Action<int> click) : base(itemView)
        {
            // AdapterPosition is read when the tap happens, not here, so a holder bound again to
            // another item reports that item's current position.
            itemView.Click += (sender, e) => click(AdapterPosition);

            // FindViewById gives null for an id missing from the layout, and the first bind that
            // uses that field then fails.
            layoutCardView = itemView.FindViewById(Resource.Id.layoutCardView);
            textTitle = itemView.FindViewById<TextView>(Resource.Id.txtServiceName);
            textSpeed = itemView.FindViewById<TextView>(Resource.Id.txtServiceSpeed);
            textTraffic = itemView.FindViewById<TextView>(Resource.Id.txtServiceTraffic);
            textTime = itemView.FindViewById<TextView>(Resource.Id.txtServiceTime);
            textPrice = itemView.FindViewById<TextView>(Resource.Id.txtServicePrice);
            btnSelectService = itemView.FindViewById<TextView>(Resource.Id.btnSelectService);
        }
    }
}
