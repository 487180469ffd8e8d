/*
 * Binds UserNotificationsViewModel items to rows and reuses recycled views. GetView reads the item
 * at the position and sets its message and its Shamsi creation date. It then picks the message
 * typeface from Clicked. One of the two typefaces is set on every call, so a recycled row never
 * keeps the weight of the notice it showed before.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Alridor.Classes
{
    /// <summary>
    /// Rows of the notice list: the text and its date; a notice not yet clicked is shown bold.
    /// </summary>
    public class NotificationListAdapter : BaseAdapter<UserNotificationsViewModel>
    {
        private Activity context;
        private List<UserNotificationsViewModel> list;

        public NotificationListAdapter(Activity _context, List<UserNotificationsViewModel> _list)
        {
            context = _context;
            list = _list;
        }

        public override int Count { get { return list.Count; } }

        /// <summary>
        /// The id is the position, not an id taken from the notice.
        /// </summary>
        public override long GetItemId(int position) { return position; }
        public override UserNotificationsViewModel this[int index] { get { return list[index]; } }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.NotificationListItem, parent, false);
            }

            var item = this[position];
            // Null counts as not clicked: a Clicked of null or false gives IRANSansBold, and only
            // true gives regular IRANSans.
            bool clicked = item.Clicked.HasValue && item.Clicked.Value;

            view.FindViewById<TextView>(Resource.Id.lblNotification).Text = item.Message;
            view.FindViewById<TextView>(Resource.Id.lblNotification).Typeface = clicked ? MyApp.IRANSans : MyApp.IRANSansBold;
            view.FindViewById<TextView>(Resource.Id.NotificationDate).Text = item.CreatedShamsi;
            view.FindViewById<TextView>(Resource.Id.NotificationDate).Typeface = MyApp.IRANSans;

            return view;
        }
    }
}
