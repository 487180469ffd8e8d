/*
 * Binds an array of QuotaWheel items into rows of the UsageItem layout for a list view, one row
 * per array element, with the position used as the row id. For each row, GetView reuses or
 * inflates the view and applies the IRANSans typeface. It then fills in a name, a quota text with
 * a percentage bar, an optional extra line, and a days text with a days bar. The quota branch is
 * chosen by the item Name after trimming and upper-casing it, so the match ignores case and
 * surrounding spaces.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Net.Http;
using System.Net.Http.Headers;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Support.V7.Widget;
using Alridor.Activities;
using FFImageLoading.Views;
using FFImageLoading;
using Android.Provider;
using Java.Security;
using Java.Nio.Charset;
using Android.Content.PM;
using Android.Util;
using Javax.Security.Auth;
using Java.Security.Spec;
using Javax.Crypto;
using Javax.Crypto.Spec;
using Android.Text;
using Android.Support.V4.Content;
using Android.Preferences;
using System.Json;
using Java.Lang;
using FFImageLoading.Extensions;
using System.ComponentModel;

namespace Alridor.Classes
{
	public class QuotaWheelUsageAdapter : BaseAdapter<QuotaWheel>
	{
		Activity context;
		QuotaWheel[] list;
		bool sandvineEnable;

		/// <summary>
		/// The array is kept by reference. Count and the indexer read it directly, so later changes
		/// to its elements show up on the next GetView.
		/// </summary>
		public QuotaWheelUsageAdapter(Activity _context, QuotaWheel[] _list, bool _sandvineEnable)
		{
			context = _context;
			list = _list;
			sandvineEnable = _sandvineEnable;
		}

		public override int Count
		{
			get { return list.Count(); }
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override QuotaWheel this[int index]
		{
			get { return list[index]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView;

			// A recycled row is reused as is, so every field below must be set again for each
			// item, or the row shows the previous item's value.
			if (view == null) // otherwise create a new one
				view = context.LayoutInflater.Inflate(Resource.Layout.UsageItem, parent, false);

			var item = this[position];




			var itemName = view.FindViewById<TextView>(Resource.Id.txtUsageData1);
			var itemUsageText = view.FindViewById<TextView>(Resource.Id.txtUsageDataTxt);
			var itemExtraUsage = view.FindViewById<TextView>(Resource.Id.txtExtraUsage);
			var itemUsageTitle = view.FindViewById<TextView>(Resource.Id.txtUsageTitle);
			var itemUsageText2 = view.FindViewById<TextView>(Resource.Id.txtUsageData2);
			var itemUsageText3 = view.FindViewById<TextView>(Resource.Id.txtUsageData3);


			itemName.Typeface = MyApp.IRANSans;
			itemUsageText.Typeface = MyApp.IRANSans;
			itemUsageTitle.Typeface = MyApp.IRANSans;
			itemUsageText2.Typeface = MyApp.IRANSans;
			itemUsageText3.Typeface = MyApp.IRANSans;
			itemExtraUsage.Typeface = MyApp.IRANSans;

			// Hidden on every row first. Only the two names checked further down turn it back on,
			// so a recycled row never keeps an old extra line.
			itemExtraUsage.Visibility = ViewStates.Gone;

			// A null item returns after only the typeface and extra-line reset.
			if (item == null) return view;

			long bytesPerKb = 1024;

			var prgUsageData = view.FindViewById<ProgressBar>(Resource.Id.prgUsageData);
			var prgUsageDays = view.FindViewById<ProgressBar>(Resource.Id.prgUsageDays);

			itemName.Text = item.Description;


			long remainingQuota = 0;
			long totalQuota = 0;

			// For a zero-rated wheel, the text shows the bytes used divided by 1024*1024 with
			// integer division, so 1,572,864 bytes shows as 1 MB. Setting both quotas to 100 makes
			// the bar full.
			if (item.Name.Trim().ToUpper() == "QW_ZR_R_DYN")
			{
				itemUsageText.Text = (item.ZeroRatedQuotaUsage / (bytesPerKb * bytesPerKb)).ToString() + " MB مصرف شده";
				remainingQuota = 100;
				totalQuota = 100;
			}
			else {
				// For a restricted wheel, negative remaining or total values are skipped and stay
				// 0, so a wheel with no positive total gets an empty bar through the else branch
				// below. An unrestricted wheel gets a full bar.
				if (item.IsRestricted)
				{
					if (item.TotalRemainingQuota > 0)
						remainingQuota += item.TotalRemainingQuota;

					if (item.TotalQuota > 0)
						totalQuota += item.TotalQuota;

					itemUsageText.Text = (remainingQuota / (bytesPerKb * bytesPerKb)).ToString() + " MB باقیمانده";
				}
				else {
					itemUsageText.Text = "نامحدود";
					remainingQuota = 100;
					totalQuota = 100;
				}
				if (item.Name.Trim().ToUpper() == "QW_GLBL_R_DYN" || item.Name.Trim().ToUpper() == "QW_TPP_M_DYN")
				{
					itemExtraUsage.Visibility = ViewStates.Visible;
					// Shows twice the remaining quota. For example, 536,870,912 bytes remaining
					// gives 512 MB in the main text and 1024 MB here. For an unrestricted wheel
					// remainingQuota is 100, so this line shows 0 MB.
					itemExtraUsage.Text = "حجم باقیمانده در صورت استفاده از ترافیک داخلی " + ((remainingQuota * 2) / (bytesPerKb * bytesPerKb)) + " MB";

				}
			}


			// Percent of quota remaining: 500 MB left of 2000 MB gives 25. The multiplication by
			// 100 is done in long before dividing, and a zero total is sent to the else branch so
			// it never divides by zero.
			if (totalQuota > 0)
			{
				prgUsageData.Progress = (int)(remainingQuota * 100 / totalQuota);
				prgUsageData.Max = 100;
			}
			else {
				prgUsageData.Progress = 0;
				prgUsageData.Max = 100;
			}

			// These items get no days text or days bar. Both are cleared first, so a recycled row
			// does not keep the last item's days.
			itemUsageText2.Text = "";
			prgUsageDays.Progress = 0;
			// The days line is filled when days remain or an EndTime has been set. With EndTime
			// set but 0 days left, it shows 0 days.
			if (item.Name.Trim().ToUpper() != "QW_TPP_M_DYN")
			{
				if (item.RemainingDays > 0 || item.EndTime != DateTime.MinValue)
				{
					itemUsageText2.Text = item.RemainingDays + " روز باقیمانده";


					if (item.TotalDays > 0)
					{
						// Integer percent of days left: 10 of 30 days gives 33.
						prgUsageDays.Progress = (item.RemainingDays) * 100 / item.TotalDays;
						prgUsageDays.Max = 100;
					}
					else {
						prgUsageDays.Progress = 0;
						prgUsageDays.Max = 100;

					}
				}
			}

			return view;
		}
	}
}
