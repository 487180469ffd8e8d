/*
 * Feeds a list view with plain strings. It inflates a row only when no recycled one is given, then
 * sets the row's single label to the item's text with the IRANSans typeface. Items are read by
 * index from the list passed to the constructor.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Alridor.Classes
{
    /// <summary>
    /// Rows of the received push messages, one text each.
    /// </summary>
    public class NotificationDisplayListAdapter : BaseAdapter<string>
    {
        private Activity context;
        private List<string> list;

        public NotificationDisplayListAdapter(Activity _context, List<string> _list)
        {
            context = _context;
            list = _list;
        }

        public override int Count { get { return list.Count; } }

        /// <summary>
        /// The id is only the position, so an item's id changes when items before it are inserted
        /// or removed.
        /// </summary>
        public override long GetItemId(int position) { return position; }
        public override string this[int index] { get { return list[index]; } }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.NotificationDisplayListItem, parent, false);
            }

            view.FindViewById<TextView>(Resource.Id.lblNotification).Text = this[position];
            view.FindViewById<TextView>(Resource.Id.lblNotification).Typeface = MyApp.IRANSans;

            return view;
        }
    }
}
