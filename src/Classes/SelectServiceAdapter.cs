/*
 * Shows a list of ServiceViewModel items as service cards in a RecyclerView. OnCreateViewHolder
 * inflates a card and gives its holder the adapter's clickEvent, so a tap travels from the holder
 * to clickEvent and then to eventHandler with the card's position. OnBindViewHolder fills the card
 * from the item at that position and styles it by item.Selected. The adapter keeps the caller's
 * list object itself, so a change the caller makes to an item shows only once that card is bound
 * again.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;

namespace Alridor.Classes
{
    /// <summary>
    /// Adapter for the service cards of SelectService and the festival's service tab. A tap raises
    /// eventHandler with the card's position; the caller keeps the selection.
    /// </summary>
    public class SelectServiceAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> eventHandler;
        List<ServiceViewModel> listService;
        Context context;

        public SelectServiceAdapter(Context context, List<ServiceViewModel> listService)
        {
            this.context = context;
            this.listService = listService;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SelectServiceItem, parent, false);
            return new SelectServiceAdapterViewHolder(itemView, clickEvent);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            ServiceViewModel item = listService[position];
            SelectServiceAdapterViewHolder holder = viewHolder as SelectServiceAdapterViewHolder;

            holder.textTitle.Text = item.CaptionTitle;
            holder.textSpeed.Text = item.ServiceSpeed;
            holder.textTraffic.Text = item.ServiceTraffic;
            holder.textTime.Text = item.ServiceTime;
            // A null Price shows "-". Otherwise TotalPrice is grouped by the current culture, so
            // 1500000 becomes "1,500,000", and the rial word follows it.
            holder.textPrice.Text = item.Price != null ? string.Format("{0:0,0}", item.Price.TotalPrice) + " ریال" : "-";
            if (item.Selected)
            {
                // Both branches set the colour and the button text, so a recycled card never keeps
                // the look of the item it showed before.
                holder.layoutCardView.SetBackgroundColor(Android.Graphics.Color.Rgb(255, 247, 154));
                holder.btnSelectService.Text = context.Resources.GetString(Resource.String.TopupSelectedCancell);
            }
            else
            {
                holder.layoutCardView.SetBackgroundColor(Android.Graphics.Color.White);
                holder.btnSelectService.Text = context.Resources.GetString(Resource.String.TopupSelect);
            }

            holder.textTitle.Typeface = MyApp.IRANSansBold;
            holder.textSpeed.Typeface = MyApp.IRANSans;
            holder.textTraffic.Typeface = MyApp.IRANSans;
            holder.textTime.Typeface = MyApp.IRANSans;
            holder.textPrice.Typeface = MyApp.IRANSansBold;
            holder.btnSelectService.Typeface = MyApp.IRANSans;
        }

        public override int ItemCount
        {
            // A null list counts as empty rather than throwing.
            get { return listService == null ? 0 : listService.Count; }
        }

        public void clickEvent(int position)
        {
            eventHandler?.Invoke(this, position);
        }
    }
}
