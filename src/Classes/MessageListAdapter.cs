/*
 * Binds a list of MessageListItem objects to the rows of a list view. It reuses recycled row views
 * and fills each row with a read-status image, a bold title and a date.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace Alridor.Classes
{
    public class MessageListAdapter : BaseAdapter<MessageListItem>
    {
        private Activity context;
        /// <summary>
        /// The list is kept by reference, so changes to the caller's list appear once the adapter
        /// is notified.
        /// </summary>
        private List<MessageListItem> list;

        public MessageListAdapter(Activity _context, List<MessageListItem> _list)
        {
            context = _context;
            list = _list;
        }

        public override int Count { get { return list.Count; } }

        /// <summary>
        /// The row position doubles as the item id, so ids do not stay stable when items are
        /// inserted or removed.
        /// </summary>
        public override long GetItemId(int position) { return position; }
        public override MessageListItem this[int index] { get { return list[index]; } }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.message_list_item, parent, false);
            }

            var item = this[position];

            // imageRead is used as a drawable resource id.
            view.FindViewById<ImageView>(Resource.Id.ImageViewReadingStatus).SetImageDrawable(view.Resources.GetDrawable(item.imageRead));
            view.FindViewById<TextView>(Resource.Id.viewContentTitle).Text = item.messageTitle;
            view.FindViewById<TextView>(Resource.Id.viewContentTitle).Typeface = MyApp.IRANSansBold;
            view.FindViewById<TextView>(Resource.Id.viewContentDate).Text = item.messageDate;
            view.FindViewById<TextView>(Resource.Id.viewContentDate).Typeface = MyApp.IRANSans;


            return view;
        }
    }
}
