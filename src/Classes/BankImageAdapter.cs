/*
 * Feeds the payment gateway grid from a list of BankImage items and recycles cell views. Each
 * GetView call fills one cell with the item's logo drawable, its title and the IRANSans typeface.
 * The adapter holds the list it was given rather than a copy.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Alridor.Classes
{
    /// <summary>
    /// Cells of the payment gateway grid: the bank logo and its title.
    /// </summary>
    public class BankImageAdapter : BaseAdapter<BankImage>
    {
        private Activity context;
        private List<BankImage> list;

        public BankImageAdapter(Activity _context, List<BankImage> _list)
        {
            context = _context;
            list = _list;
        }

        public override int Count { get { return list.Count; } }

        /// <summary>
        /// The item id is the gateway's Id, not its position in the list.
        /// </summary>
        public override long GetItemId(int position) { return list[position].Id; }
        public override BankImage this[int index] { get { return list[index]; } }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            // A recycled cell still shows its previous bank, so every field below is set on each
            // call, not only after inflating.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.BankListItem, parent, false);
            }

            var item = this[position];
            view.FindViewById<ImageView>(Resource.Id.ImageBank).SetImageResource(item.Image);
            view.FindViewById<TextView>(Resource.Id.lblTitle).Text = item.Title;
            view.FindViewById<TextView>(Resource.Id.lblTitle).Typeface = MyApp.IRANSans;

            return view;
        }
    }
}
