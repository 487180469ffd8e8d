/*
 * RecyclerView adapter that shows the items of a purchase under review, one row per
 * ReviewPurchaseViewModel, using ReviewPurchaseAdapterRecycleViewHolder. Delete taps reach
 * clickEvent through the holder and, after basic checks, are raised as eventHandler with the row
 * position. Each row shows a formatted total price, the caption title and a logo chosen by the
 * item's kind.
 */
using Android.App;

using Android.Content;

using Android.Views;


using Android.Widget;

using Java.Lang;

using System;
using System.Collections.Generic;
using System.Linq;

using Android.Support.V7.Widget;
using FFImageLoading;

namespace Alridor.Classes
{
	/// <summary>
	/// مرور خرید بسته
	/// </summary>
	class ReviewPurchaseBoltonsAdapterRecycle : RecyclerView.Adapter
	{
		public event EventHandler<int> eventHandler;
		List<ReviewPurchaseViewModel> reviewPurchaseItemList;

		Context context;
		public ReviewPurchaseBoltonsAdapterRecycle(Context context, List<ReviewPurchaseViewModel> reviewPurchaseItems)
		{
			this.reviewPurchaseItemList = reviewPurchaseItems;
			this.context = context;
		}
		public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			return new ReviewPurchaseAdapterRecycleViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ReviewPurchaseBoltonsItem, parent, false), clickEvent);
		}

		public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder viewHolder, int position)
		{
			var item = reviewPurchaseItemList[position];


			var currentViewHolder = viewHolder as ReviewPurchaseAdapterRecycleViewHolder;

			if (item.Price!=null) {

				// The 0,0 custom format groups thousands with the current culture's separator and
				// prints at least two digits. For example, 1500000 gives 1,500,000 and 5 gives 05.
				currentViewHolder.lblBoltonPrice.Text = string.Format("{0:0,0}", item.Price.TotalPrice) + " ریال";
			} else {

				currentViewHolder.lblBoltonPrice.Text = "-";
			}

			currentViewHolder.lblBoltonPrice.Typeface= MyApp.IRANSans;
			// Only trailing carriage returns and newlines are trimmed, and CaptionTitle must not
			// be null.
			currentViewHolder.lblBoltonTitle.Text = item.CaptionTitle.TrimEnd(new char[] { '\r', '\n' });
			currentViewHolder.lblBoltonTitle.Typeface= MyApp.IRANSans;
			


			var imageLogo = currentViewHolder.imageLogo;
			// Boltons load their ImagePath URL with a three-hour cache duration, and top-ups load
			// the bundled GB resource. An item that is neither leaves the logo view as it was.
			if (item.IsBolton)
			{
				ImageService.Instance.LoadUrl(item.ImagePath, TimeSpan.FromHours(3)).Into(imageLogo);
			}
			else if (item.IsTopUp)
			{
				ImageService.Instance.LoadCompiledResource("GB").Into(imageLogo);
			}



		}

		public override int ItemCount
		{
			get { if (reviewPurchaseItemList == null) return 0; else return reviewPurchaseItemList.Count(); }
		}


		public void clickEvent(int position)
		{
			// Checks for the -1 position a holder reports when it has no adapter position, a null
			// list and a null entry before raising the event.
			if (position < 0) return;
			if (reviewPurchaseItemList == null) return;
			if (reviewPurchaseItemList[position] == null) return;

			if (eventHandler != null)
			{
				eventHandler(this, position);
			}
		}


		void ShowPopup(string text, string title)
		{
			// Blank text shows nothing; otherwise it shows a one-button dialog with the given
			// title.
			if (string.IsNullOrWhiteSpace(text)) return;
			AlertDialog.Builder alert = new AlertDialog.Builder(context);
			alert.SetTitle(title);
			alert.SetMessage(text);
			alert.SetPositiveButton("بستن", (senderAlert, args) =>
			{

			});

			Dialog dialog = alert.Create();
			dialog.Show();
		}

		class SpecType
		{
			public string caption { get; set; }
			public int type { get; set; }
		}

	}
}
