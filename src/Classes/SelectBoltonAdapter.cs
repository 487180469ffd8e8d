/*
 * A RecyclerView adapter shows bolt-on cards from a list of BoltOnViewModel. The constructor marks
 * items as Denied when a selected item lists them in DeniedBoltOnIds. Each bind fills a card with
 * price, struck-through old price, state colour and button text, promotion badge and up to three
 * feature rows. Both the constructor and OnBindViewHolder write back into the caller's view
 * models: Denied flags and re-sorted Specifications arrays. Taps come back through clickEvent,
 * which raises eventHandler with the position, and through clickSpecEvent, which opens a link or a
 * popup for the tapped feature row.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Lang;
using Android.App;
using Android.OS;
namespace Alridor.Classes
{
    internal class SelectBoltonAdapter : RecyclerView.Adapter
    {
        List<BoltOnViewModel> selectBoltonItemList;
        Context context;

        public event EventHandler<int> eventHandler;

        public SelectBoltonAdapter(Context context, List<BoltOnViewModel> selectBoltonItems)
        {
            this.selectBoltonItemList = selectBoltonItems;
            this.context = context;

            // A null list is accepted here. ItemCount then reports zero, so no card is bound.
            if (selectBoltonItems == null)
                return;

            foreach (BoltOnViewModel item in selectBoltonItems)
            {
                // Only selected items spread denials. For example, if item 3 is selected and its
                // DeniedBoltOnIds is {3, 7}, its own id is skipped and the first item with Id 7 is
                // marked Denied. Denied is only ever set here, never cleared.
                if (item.Selected && item.DeniedBoltOnIds != null && item.DeniedBoltOnIds.Any())
                {
                    foreach (int boltOn in item.DeniedBoltOnIds)
                    {
                        if (boltOn != item.Id)
                        {
                            int index = selectBoltonItems.FindIndex(b => b.Id == boltOn);
                            if (index > -1)
                                selectBoltonItems[index].Denied = true;
                        }
                    }
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.selectBoltonItem, parent, false);

            // The holder receives the adapter's clickSpecEvent and clickEvent methods as its two
            // callbacks.
            return new SelectBoltonAdapterViewHolder(itemView, clickSpecEvent, clickEvent);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            BoltOnViewModel selectBoltonItem = selectBoltonItemList[position];

            // Replace the contents of the view with that element
            SelectBoltonAdapterViewHolder holder = viewHolder as SelectBoltonAdapterViewHolder;

            // Views are recycled, so the strike-through and visibility are reset on every bind.
            // Otherwise a card first bound to a discounted item would keep the crossed-out old
            // price.
            holder.textOldPrice.PaintFlags = PaintFlags.AntiAlias;
            holder.textOldPrice.Visibility = ViewStates.Invisible;

            if (selectBoltonItem.Price != null)
            {
                // "{0:0,0}" inserts group separators, so a TotalPrice of 250000 shows as 250,000
                // followed by the currency word. When Discount is above zero, the undiscounted
                // Price is also shown, struck through.
                holder.textPrice.Text = string.Format("{0:0,0}", selectBoltonItem.Price.TotalPrice) + " ریال";
                if (selectBoltonItem.Price.Discount > 0)
                {
                    holder.textOldPrice.Visibility = ViewStates.Visible;
                    holder.textOldPrice.PaintFlags = PaintFlags.StrikeThruText | PaintFlags.AntiAlias;
                    holder.textOldPrice.Text = string.Format("{0:0,0}", selectBoltonItem.Price.Price) + " ریال";
                }
            }
            else
                holder.textPrice.Text = "-";

            holder.textPrice.Typeface = MyApp.IRANSansBold;
            holder.textOldPrice.Typeface = MyApp.IRANSans;

            holder.lblCaption.Text = selectBoltonItem.BoltonTypeTitle.TrimEnd('\r', '\n');
            holder.lblCaption.Typeface = MyApp.IRANSansBold;
            holder.btnSelectBolton.Typeface = MyApp.IRANSans;

            // The logo is loaded by URL and cached for three hours.
            ImageService.Instance.LoadUrl(selectBoltonItem.ImagePath, TimeSpan.FromHours(3)).Into(holder.imageLogo);

            // Denied takes precedence over Selected, so an item that is both shows grey with the
            // denied text. A selected item shows pale yellow with the cancel text, and any other
            // item shows white.
            if (selectBoltonItem.Denied)
            {
                holder.layoutCardView.SetBackgroundColor(Android.Graphics.Color.Rgb(220, 220, 220));
                holder.btnSelectBolton.Text = context.Resources.GetString(Resource.String.BoltonSelectedIsDenied);
            }
            else if (selectBoltonItem.Selected)
            {
                holder.layoutCardView.SetBackgroundColor(Android.Graphics.Color.Rgb(255, 247, 154));
                holder.btnSelectBolton.Text = context.Resources.GetString(Resource.String.TopupSelectedCancell);
            }
            else
            {
                holder.layoutCardView.SetBackgroundColor(Android.Graphics.Color.White);
                holder.btnSelectBolton.Text = context.Resources.GetString(Resource.String.TopupSelect);
            }

            if ((selectBoltonItem.Price != null) && (selectBoltonItem.Price.IsPromotion))
                holder.imagePromotion.Visibility = ViewStates.Visible;
            else
                holder.imagePromotion.Visibility = ViewStates.Invisible;

            // All three feature rows are hidden first, so a recycled card does not keep rows from
            // an item that had more specifications.
            holder.layoutServiceFeature1.Visibility = ViewStates.Invisible;
            holder.layoutServiceFeature2.Visibility = ViewStates.Invisible;
            holder.layoutServiceFeature3.Visibility = ViewStates.Invisible;

            List<SpecType> specTypes = new List<SpecType>();
            if (selectBoltonItem.Specifications != null)
            {
                // The sorted array is written back into the view model. clickSpecEvent relies on
                // the same order, after dropping id 6, so that feature row N maps to
                // Specifications[N - 1].
                selectBoltonItem.Specifications = selectBoltonItem.Specifications.OrderBy(s => s.SpecificationId).ToArray();
                foreach (var spec in selectBoltonItem.Specifications)
                {
                    // Specifications with id 6 never become rows. clickSpecEvent removes them the
                    // same way, which keeps the row numbers aligned.
                    if (spec.SpecificationId != 6)
                    {
                        // Boolean, Link and Popup show only the description. Any other type shows
                        // "description: value", for example "Speed: 8 Mbps".
                        if ((spec.DataType == (int)Enums.SpecificationDataType.Link) || (spec.DataType == (int)Enums.SpecificationDataType.Popup) || (spec.DataType == (int)Enums.SpecificationDataType.Boolean))
                            specTypes.Add(new SpecType() { caption = spec.SpecificationDescription, type = spec.DataType });
                        else
                            specTypes.Add(new SpecType() { caption = spec.SpecificationDescription + ": " + spec.ValueDescription, type = spec.DataType });
                    }
                }
            }

            int index = 1;
            int maxSpecCount = 3;

            Color def = new Color(ContextCompat.GetColor(context, Resource.Color.main_color_blue));
            foreach (var spec in specTypes)
            {
                // Each case fills one row the same way. Types 4 and 5 are underlined, dark red and
                // have no check icon, because clickSpecEvent opens a link or popup for them. Every
                // other type gets the check icon and the default blue colour.
                switch (index)
                {
                    case 1:
                        holder.textServiceFeature1.Text = spec.caption;
                        if ((spec.type == (int)Enums.SpecificationDataType.Link) || (spec.type == (int)Enums.SpecificationDataType.Popup))
                        {
                            holder.textServiceFeature1.PaintFlags = PaintFlags.UnderlineText | PaintFlags.AntiAlias;
                            holder.imageServiceFeature1Checkedgreen.Visibility = ViewStates.Invisible;
                        }
                        else
                        {
                            holder.textServiceFeature1.PaintFlags = PaintFlags.AntiAlias;
                            holder.imageServiceFeature1Checkedgreen.Visibility = ViewStates.Visible;
                        }
                        if ((spec.type == (int)Enums.SpecificationDataType.Popup) || (spec.type == (int)Enums.SpecificationDataType.Link))
                            holder.textServiceFeature1.SetTextColor(Color.DarkRed);
                        else
                            holder.textServiceFeature1.SetTextColor(def);
                        
                        holder.layoutServiceFeature1.Visibility = ViewStates.Visible;
                        break;

                    case 2:
                        holder.textServiceFeature2.Text = spec.caption;
                        if ((spec.type == (int)Enums.SpecificationDataType.Link) || (spec.type == (int)Enums.SpecificationDataType.Popup))
                        {
                            holder.textServiceFeature2.PaintFlags = PaintFlags.UnderlineText | PaintFlags.AntiAlias;
                            holder.imageServiceFeature2Checkedgreen.Visibility = ViewStates.Invisible;
                        }
                        else
                        {
                            holder.textServiceFeature2.PaintFlags = PaintFlags.AntiAlias;
                            holder.imageServiceFeature2Checkedgreen.Visibility = ViewStates.Visible;
                        }
                        if ((spec.type == (int)Enums.SpecificationDataType.Popup) || (spec.type == (int)Enums.SpecificationDataType.Link))
                            holder.textServiceFeature2.SetTextColor(Color.DarkRed);
                        else
                            holder.textServiceFeature2.SetTextColor(def);

                        holder.layoutServiceFeature2.Visibility = ViewStates.Visible;
                        break;

                    case 3:
                        holder.textServiceFeature3.Text = spec.caption;
                        if ((spec.type == (int)Enums.SpecificationDataType.Link) || (spec.type == (int)Enums.SpecificationDataType.Popup))
                        {
                            holder.textServiceFeature3.PaintFlags = PaintFlags.UnderlineText | PaintFlags.AntiAlias;
                            holder.imageServiceFeature3Checkedgreen.Visibility = ViewStates.Invisible;
                        }
                        else
                        {
                            holder.textServiceFeature3.PaintFlags = PaintFlags.AntiAlias;
                            holder.imageServiceFeature3Checkedgreen.Visibility = ViewStates.Visible;
                        }
                        if ((spec.type == (int)Enums.SpecificationDataType.Popup) || (spec.type == (int)Enums.SpecificationDataType.Link))
                            holder.textServiceFeature3.SetTextColor(Color.DarkRed);
                        else
                            holder.textServiceFeature3.SetTextColor(def);

                        holder.layoutServiceFeature3.Visibility = ViewStates.Visible;
                        break;
                }
                // Filling stops after the third row, so an item with five specifications shows
                // only the first three by id.
                index = index + 1;
                if (index > maxSpecCount)
                    break;
            }
            holder.textServiceFeature1.Typeface = MyApp.IRANSans;
            holder.textServiceFeature2.Typeface = MyApp.IRANSans;
            holder.textServiceFeature3.Typeface = MyApp.IRANSans;
        }

        public override int ItemCount
        {
            get
            {
                // The constructor allows a null list, so a null list is reported as zero items
                // instead of throwing.
                if (selectBoltonItemList == null)
                    return 0;

                return selectBoltonItemList.Count();
            }
        }

        // Raise an event when the item-click takes place:
        public void clickEvent(int position)
        {
            // The position comes from the holder's callback. With no subscribers the tap does
            // nothing.
            eventHandler?.Invoke(this, position);
        }

        /// <summary>
        /// A caption and DataType pair, used only to fill the feature rows in OnBindViewHolder.
        /// </summary>
        private class SpecType
        {
            public string caption { get; set; }
            public int type { get; set; }
        }

        /// <summary>
        /// specIndex is the 1-based feature row that was tapped. Only Link, which opens Value
        /// as a URI, and Popup, which shows a popup titled with the description and holding
        /// Value, do anything.
        /// </summary>
        public void clickSpecEvent(int position, int specIndex)
        {
            // A negative position, such as RecyclerView's NoPosition of -1 for an item no longer
            // in the list, is ignored.
            if (position >= 0)
            {
                if (selectBoltonItemList != null && selectBoltonItemList[position] != null)
                {
                    string title = "";
                    string text = "";
                    string link = "";

                    var bolton = selectBoltonItemList[position];
                    if (bolton.Specifications != null)
                    {
                        // This rewrites the item's array without id 6 and in id order. It matches
                        // the filtering and sort done when the rows were bound, so row 2 maps to
                        // index 1.
                        bolton.Specifications = bolton.Specifications.Where(s => s.SpecificationId != 6).OrderBy(s => s.SpecificationId).ToArray();

                        if (bolton.Specifications != null && bolton.Specifications[specIndex - 1] != null)
                        {
                            if (bolton.Specifications[specIndex - 1].DataType == (int)Enums.SpecificationDataType.Link)
                            {
                                link = bolton.Specifications[specIndex - 1].Value;
                                ShowLink(link);
                            }
                            else if (bolton.Specifications[specIndex - 1].DataType == (int)Enums.SpecificationDataType.Popup)
                            {
                                title = bolton.Specifications[specIndex - 1].SpecificationDescription;
                                text = bolton.Specifications[specIndex - 1].Value;
                                ShowPopup(text, title);
                            }
                        }
                    }
                }
            }
        }

        private void ShowPopup(string text, string title)
        {
            // Blank text shows no dialog at all.
            if (string.IsNullOrWhiteSpace(text))
                return;
            
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(title);
            alert.SetMessage(text);
            // The button handler is empty, so the dialog simply closes when the button is pressed.
            alert.SetPositiveButton("بستن", delegate
            {
            });
            alert.Show();
        }

        private void ShowLink(string link)
        {
            if (string.IsNullOrWhiteSpace(link))
                return;
            
            // Any failure to start the view intent is swallowed, for example when no app can open
            // the URI, so the tap silently does nothing.
            try
            {
                context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(link)));
            }
            catch
            {
            }
        }
    }
}
