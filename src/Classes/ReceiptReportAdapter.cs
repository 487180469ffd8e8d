/*
 * A ListView adapter shows receipt rows from a list of ReceiptReportViewModel. GetView reuses
 * convertView when it can and fills product name, Shamsi date and unit price with the app's fonts.
 * Count and the indexer read the list directly, so the list passed in must not be null.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace Alridor.Classes
{
    public class ReceiptReportAdapter : BaseAdapter<ReceiptReportViewModel>
    {
        Activity context;
        List<ReceiptReportViewModel> list;

        public ReceiptReportAdapter(Activity _context, List<ReceiptReportViewModel> _list)
        {
            context = _context;
            list = _list;
        }

        public override int Count
        {
            get
            {
                return list.Count;
            }
        }

        public override long GetItemId(int position)
        {
            // Row ids are just positions, so ids are not stable if the list changes.
            return position;
        }

        public override ReceiptReportViewModel this[int index]
        {
            get
            {
                return list[index];
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            // A recycled row is reused and only inflated when none is offered. Every field is
            // rewritten below, so no value from a previous receipt remains.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.ReceiptReportItem, parent, false);
            }

            ReceiptReportViewModel item = this[position];

            view.FindViewById<TextView>(Resource.Id.txtProductName).Text = item.ProductName;
            view.FindViewById<TextView>(Resource.Id.txtProductName).Typeface = MyApp.IRANSansBold;

            view.FindViewById<TextView>(Resource.Id.txtOrderDate).Text = item.ShamsiDate;
            view.FindViewById<TextView>(Resource.Id.txtOrderDate).Typeface = MyApp.IRANSans;

            // A UnitPrice of 1200000 shows as 1,200,000 followed by the currency word. A null
            // UnitPrice shows "-" followed by the same word.
            view.FindViewById<TextView>(Resource.Id.txtUnitPrice).Text = (item.UnitPrice != null ? string.Format("{0:0,0}", item.UnitPrice.Value) : "-") + " ریال ";
            view.FindViewById<TextView>(Resource.Id.txtUnitPrice).Typeface = MyApp.IRANSans;


            return view;
        }
    }
}
