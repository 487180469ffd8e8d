/*
 * Binds a list of usage reports to rows of the row_data_usage layout for an Android list. GetView
 * reuses a recycled row when given one, looks up each text view on every bind, sets the
 * MyApp.IRANSans typeface, fills captions from string resources and writes traffic figures with an
 * MB suffix, treating null figures as zero. The constructor's flag decides whether IsgFreeTraffic
 * is taken off the free-traffic total, and rows alternate between gray and white backgrounds by
 * position.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using System;
using Alridor;
using Android.Content.Res;
using Flurl;
using Newtonsoft.Json;
using Flurl.Http;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Android.OS;
using Alridor.Classes;
using Android.Support.V7.App;

namespace Alridor.Adapters
{
    public class DataUsageAdapter : BaseAdapter<UsageReportViewModel>
    {

        private Activity context;
        /// <summary>
        /// Kept by reference, not copied, so Count and the indexer read the caller's list as it is
        /// at each call.
        /// </summary>
        private List<UsageReportViewModel> list;
        /// <summary>
        /// When false, GetView subtracts IsgFreeTraffic from the free total; when true it is left
        /// in.
        /// </summary>
        private bool sandvineEnable;

        public DataUsageAdapter(Activity _context, List<UsageReportViewModel> _list, bool _sandvineEnable)
        {
            context = _context;
            list = _list;
            sandvineEnable = _sandvineEnable;
        }


        public override int Count
        {
            get { return list.Count; }
        }

        public override long GetItemId(int position)
        {
            // The id is the position itself, so ids change when items are inserted or removed.
            return position;
        }

        public override UsageReportViewModel this[int index]
        {
            get { return list[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            View item = convertView;

            // Inflates only when no recycled row is given; attachToRoot false lets the list add
            // the row itself while the row still gets the parent's layout params.
            if (item == null)
            {
                item = context.LayoutInflater.Inflate(Resource.Layout.row_data_usage, parent, false);
            }
            UsageReportViewModel current = this[position];

            Android.Support.Constraints.ConstraintLayout Back = item.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.llDataUsageFree);
            TextView txtTotalUserName = item.FindViewById<TextView>(Resource.Id.txtTotalUserName);
            TextView txtTotalFree = item.FindViewById<TextView>(Resource.Id.txtTotalFree);
            TextView txtSessionTimeCaption = item.FindViewById<TextView>(Resource.Id.txtSessionTimeCaption);
            TextView txtStartTimeCaption = item.FindViewById<TextView>(Resource.Id.txtStartTimeCaption);
            TextView txtStopTimeCaption = item.FindViewById<TextView>(Resource.Id.txtStopTimeCaption);
            TextView txtTotalConsumeCaption = item.FindViewById<TextView>(Resource.Id.txtTotalConsumeCaption);
            TextView txtStartTime = item.FindViewById<TextView>(Resource.Id.txtStartTime);
            TextView txtStopTime = item.FindViewById<TextView>(Resource.Id.txtStopTime);
            TextView txtSessionTime = item.FindViewById<TextView>(Resource.Id.txtSessionTime);
            TextView txtTotalConsume = item.FindViewById<TextView>(Resource.Id.txtTotalConsume);
            TextView txtTotalUsedCaption = item.FindViewById<TextView>(Resource.Id.txtTotalUsedCaption);
            TextView txtTotalUsed = item.FindViewById<TextView>(Resource.Id.txtTotalUsed);
            TextView txtMessangerTrafficCaption = item.FindViewById<TextView>(Resource.Id.txtMessangerTrafficCaption);
            TextView txtMessangerTraffic = item.FindViewById<TextView>(Resource.Id.txtMessangerTraffic);
            TextView txtIsgUploadCaption = item.FindViewById<TextView>(Resource.Id.txtIsgUploadCaption);
            TextView txtIsgUpload = item.FindViewById<TextView>(Resource.Id.txtIsgUpload);


            txtTotalUserName.Typeface = MyApp.IRANSans;
            txtTotalFree.Typeface = MyApp.IRANSans;
            txtSessionTimeCaption.Typeface = MyApp.IRANSans;
            txtStartTimeCaption.Typeface = MyApp.IRANSans;
            txtStopTimeCaption.Typeface = MyApp.IRANSans;
            txtTotalConsumeCaption.Typeface = MyApp.IRANSans;
            txtStartTime.Typeface = MyApp.IRANSans;
            txtStopTime.Typeface = MyApp.IRANSans;
            txtSessionTime.Typeface = MyApp.IRANSans;
            txtTotalConsume.Typeface = MyApp.IRANSans;
            txtTotalUsedCaption.Typeface = MyApp.IRANSans;
            txtTotalUsed.Typeface = MyApp.IRANSans;
            txtMessangerTrafficCaption.Typeface = MyApp.IRANSans;
            txtMessangerTraffic.Typeface = MyApp.IRANSans;
            txtIsgUploadCaption.Typeface = MyApp.IRANSans;
            txtIsgUpload.Typeface = MyApp.IRANSans;

            txtTotalUserName.Text = context.Resources.GetString(Resource.String.UsageCaption);
            // Null parts count as 0. Example: free download 120.5, free upload 10 and
            // IsgFreeTraffic 30 give 100.5 with the flag false and 130.5 with it true; the result
            // goes negative when IsgFreeTraffic is the larger.
            decimal otherFree = (current.FreeDownload == null ? 0 : (decimal)current.FreeDownload) + (current.FreeUpload == null ? 0 : (decimal)current.FreeUpload) - (sandvineEnable ? 0 : (current.IsgFreeTraffic == null ? 0 : (decimal)current.IsgFreeTraffic));
            // An exact zero prints 0 MB with no decimals; any other value, negatives included,
            // gets two decimals in the current culture, so 100.5 shows as 100.50 MB.
            txtTotalFree.Text = otherFree == 0 ? "0 MB" : string.Format("{0:0.00}", otherFree) + " MB";

            txtSessionTimeCaption.Text = context.Resources.GetString(Resource.String.RemainTimeCaption);
            // Written as the raw integer with no unit or formatting.
            txtSessionTime.Text = current.SessionTime.ToString();
            txtStartTimeCaption.Text = context.Resources.GetString(Resource.String.FromColon);
            txtStartTime.Text = current.StartTime;
            txtStopTimeCaption.Text = context.Resources.GetString(Resource.String.ToColon);
            txtStopTime.Text = current.StopTime;

            txtTotalConsumeCaption.Text = context.Resources.GetString(Resource.String.TrafficUsededsUsageCaption);
            // Upload plus download, nulls as 0; example: 40 and 60.25 show as 100.25 MB.
            decimal total = (current.Upload == null ? 0 : (decimal)current.Upload) + (current.Download == null ? 0 : (decimal)current.Download);
            txtTotalConsume.Text = total == 0 ? "0 MB" : string.Format("{0:0.00}", total) + " MB";

            txtTotalUsedCaption.Text = context.Resources.GetString(Resource.String.QuotaCaption);
            // Unlike the sums above, this prints a value only when it is above zero; null, zero or
            // a negative usage all show 0 MB.
            txtTotalUsed.Text = (current.FreeUsage != null && current.FreeUsage > 0) ? string.Format("{0:0.00}", (decimal)current.FreeUsage) + " MB" : "0 MB";

            txtMessangerTrafficCaption.Text = context.Resources.GetString(Resource.String.MessengerTrafficCaption);
            txtMessangerTraffic.Text = (current.DomesticMessengerTraffic != null && current.DomesticMessengerTraffic > 0) ? string.Format("{0:0.00}", (decimal)current.DomesticMessengerTraffic) + " MB" : "0 MB";

            txtIsgUploadCaption.Text = context.Resources.GetString(Resource.String.IsgUploadCaption);
            txtIsgUpload.Text = (current.IsgUpload != null && current.IsgUpload > 0) ? string.Format("{0:0.00}", (decimal)current.IsgUpload) + " MB" : "0 MB";

            // Odd positions are gray and even ones white, so the first row is white; both branches
            // set it because a recycled row keeps the previous background.
            if (position % 2 == 1)
            {
                Back.SetBackgroundResource(Resource.Drawable.background_gray);
            }
            else
            {
                Back.SetBackgroundResource(Resource.Drawable.background_white);
            }



            return item;
        }
    }
}
