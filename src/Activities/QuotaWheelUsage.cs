/*
 * Shows the user's quota wheels in a grid and refreshes them from the user state on every resume.
 * OnCreateView only inflates the layout and sets a font. OnResume checks the basket timeout and
 * fetches the user state behind a progress dialog. It then binds a QuotaWheelUsageAdapter built
 * from wheels of the matching type, or from a one-slot array when no state is available.
 */
namespace Alridor.Activities
{
    using System;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Runtime;
    using Android.Support.V4.App;
    using Android.Support.V7.App;
    using Android.Views;
    using Android.Widget;
    using Classes;
    using Firebase.Messaging;

    public class QuotaWheelUsage : Android.Support.V4.App.Fragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.QuotaWheelUsage, container, false);
            if (Activity != null && !Activity.IsFinishing)
            {
                TextView txtDateRef = view.FindViewById<TextView>(Resource.Id.txtDateRef);
                txtDateRef.Typeface = MyApp.IRANSans;
            }
            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            // The fragment must be attached to a live activity, because the code below casts
            // Context to Home.
            if (Activity == null || Activity.IsFinishing || !this.IsAdded)
            {
                return;
            }

            // A timed-out basket resets the badge and shows a toast, and the wheels are still
            // loaded.
            if (ShoppingCartData.CheckTimeOut())
            {
                ((Home)Context).updateBasketCount(0);
                Android.Widget.Toast.MakeText(this.View.Context, Resources.GetString(Resource.String.timeOut), ToastLength.Short).Show();
            }

            UserState US;
            // Kept for the finally block, as the fragment may be detached by then.
            var home = (Home)Context;
            // The finally hides the progress dialog even when the fetch throws. A failed fetch
            // shows the wheels as for a missing user state.
            try
            {
                home.ShowProgressDialog("");
                US = await ServiceList.getUserState(false);
            }
            catch
            {
                US = null;
            }
            finally
            {
                home.HideProgressDialog();
            }


            // Checked again after the await, because the fragment may have been detached during
            // the fetch.
            if (Activity == null || Activity.IsFinishing || !this.IsAdded)
            {
                return;
            }

            GridView quotaWheelGrid = View.FindViewById<GridView>(Resource.Id.quotaWheelGrid);
            QuotaWheelUsageAdapter qWheelAdapter;
            // sandVine stays false when there is no user state, so the placeholder adapter is
            // built with false.
            bool sandVine = false;
            if (US != null)
            {
                sandVine = US.SandvineEnable;
                QuotaWheel[] QW;
                // Sandvine users get Sandvine wheels and everyone else Radius wheels. Other types are
                // never shown.
                if (US.SandvineEnable)
                {
                    QW = US.QuotaWheels.Where(q => q.QuotaWheelType == (int)Enums.TypeQuotaWheelType.SandvineQuotaWheel).ToArray();
                }
                else
                {
                    QW = US.QuotaWheels.Where(q => q.QuotaWheelType == (int)Enums.TypeQuotaWheelType.RadiusQuotaWheel).ToArray();
                }

                qWheelAdapter = new QuotaWheelUsageAdapter(Activity, QW, sandVine);
            }
            else
            {
                // With no state the adapter gets an array holding a single null element, not an
                // empty array.
                qWheelAdapter = new QuotaWheelUsageAdapter(Activity, new QuotaWheel[1], sandVine);

            }
            quotaWheelGrid.Adapter = qWheelAdapter;
        }
    }
}
