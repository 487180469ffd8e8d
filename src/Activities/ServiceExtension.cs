/*
 * Shows the user's current service and offers four actions: extend it, close the account, activate
 * a reserved contract, or upgrade. Before navigating, each navigation action sets the static
 * ServiceList.isUpgradeService flag and switches the bottom toolbar, drawer and menu selection on
 * the hosting Home activity to BuildYourself. It then pops back to a named back-stack entry, or
 * pushes a new fragment under that name. OnResume refetches the current service details and
 * decides whether the reserve-contract action is shown. The reserve-contract action passes
 * OnResume to ReserveContractActivation as a callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Alridor.Classes;
using Fragment = Android.Support.V4.App.Fragment;

namespace Alridor.Activities
{
    public class ServiceExtension : Fragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.serviceExtension, container, false);
            // Views are wired only while the host activity is alive; otherwise the inflated layout
            // is returned with default fonts and no handlers.
            if
               (Activity != null && !Activity.IsFinishing)
            {
                TextView textServiceExtendTitle = view.FindViewById<TextView>(Resource.Id.textServiceExtendTitle);
                TextView textCurrnetServiceTitle = view.FindViewById<TextView>(Resource.Id.textCurrnetServiceTitle);
                TextView textCurrnetServiceTitleLabel = view.FindViewById<TextView>(Resource.Id.textCurrnetServiceTitleLabel);
                TextView textCurrnetServiceSpeed = view.FindViewById<TextView>(Resource.Id.textCurrnetServiceSpeed);
                TextView textCurrnetServiceSpeedLabel = view.FindViewById<TextView>(Resource.Id.textCurrnetServiceSpeedLabel);
                TextView textCurrnetServiceTraffic = view.FindViewById<TextView>(Resource.Id.textCurrnetServiceTraffic);
                TextView textCurrnetServiceTrafficLabel = view.FindViewById<TextView>(Resource.Id.textCurrnetServiceTrafficLabel);
                TextView textCurrnetServiceDuration = view.FindViewById<TextView>(Resource.Id.textCurrnetServiceDuration);
                TextView textCurrnetServiceDurationLabel = view.FindViewById<TextView>(Resource.Id.textCurrnetServiceDurationLabel);
                TextView textCurrnetServicePrice = view.FindViewById<TextView>(Resource.Id.textCurrnetServicePrice);
                TextView textCurrnetServicePriceLabel = view.FindViewById<TextView>(Resource.Id.textCurrnetServicePriceLabel);
                TextView textCloseAccount = view.FindViewById<TextView>(Resource.Id.textCloseAccount);
                TextView textExtendAccount = view.FindViewById<TextView>(Resource.Id.textExtendAccount);
                TextView textReserveContract = view.FindViewById<TextView>(Resource.Id.textReserveContract);
                TextView textUpgradeService = view.FindViewById<TextView>(Resource.Id.textUpgradeService);

                // The title and the price fields use the bold typeface; every other label and
                // action uses the regular one.
                textServiceExtendTitle.Typeface = MyApp.IRANSansBold;
                textCurrnetServiceTitle.Typeface = MyApp.IRANSans;
                textCurrnetServiceTitleLabel.Typeface = MyApp.IRANSans;
                textCurrnetServiceSpeed.Typeface = MyApp.IRANSans;
                textCurrnetServiceSpeedLabel.Typeface = MyApp.IRANSans;
                textCurrnetServiceTraffic.Typeface = MyApp.IRANSans;
                textCurrnetServiceTrafficLabel.Typeface = MyApp.IRANSans;
                textCurrnetServiceDuration.Typeface = MyApp.IRANSans;
                textCurrnetServiceDurationLabel.Typeface = MyApp.IRANSans;
                textCurrnetServicePrice.Typeface = MyApp.IRANSansBold;
                textCurrnetServicePriceLabel.Typeface = MyApp.IRANSansBold;
                textExtendAccount.Typeface = MyApp.IRANSans;
                textCloseAccount.Typeface = MyApp.IRANSans;
                textReserveContract.Typeface = MyApp.IRANSans;
                textUpgradeService.Typeface = MyApp.IRANSans;

                textExtendAccount.Click += (a, b) =>
                {
                    // The flag is cleared before the resume check, so it is reset even when the
                    // tap is then ignored.
                    ServiceList.isUpgradeService = false;
                    if (!this.IsResumed || IsRemoving) { return; }
                    (Context as Home).SetToolbarBottomBackground((int)Enums.MenuItem.BuildYourself);
                    (Context as Home).navigationView.SetCheckedItem(4);
                    (Context as Home).SetSelectedMenuItem((int)Enums.MenuItem.BuildYourself);
                    // Pops back to an existing SelectService entry if one is on the back stack.
                    // When nothing was popped, a new SelectService is pushed and recorded under
                    // that same name, so the next tap can pop back to it.
                    bool popResult = (Context as Home).SupportFragmentManager.PopBackStackImmediate("SelectService", 0);
                    if (!popResult)
                    {
                        SelectService fragment = new SelectService();
                        Bundle extras = new Bundle();
                        fragment.Arguments = extras;
                        (Context as Home).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("SelectService").Commit();
                    }
                };

                textCloseAccount.Click += async (a, b) =>
                {
                    ServiceList.isUpgradeService = false;
                    // The current service is fetched first. When one exists, it is put in the
                    // basket through Home before moving to SelectBolton; a null result still
                    // navigates, with nothing added. The resume check follows the await because
                    // the user may have left while the request ran.
                    var serviceCurrent = await ServiceList.getCurrentService();
                    if (!this.IsResumed || IsRemoving) { return; }
                    if (serviceCurrent != null)
                    {
                        (Context as Home).AddServiceToBasket(serviceCurrent);
                    }
                    (Context as Home).SetToolbarBottomBackground((int)Enums.MenuItem.BuildYourself);
                    (Context as Home).navigationView.SetCheckedItem(4);
                    (Context as Home).SetSelectedMenuItem((int)Enums.MenuItem.BuildYourself);
                    // Same pop-or-push pattern as the extend action, keyed on SelectBolton.
                    bool popResult = (Context as Home).SupportFragmentManager.PopBackStackImmediate("SelectBolton", 0);
                    if (!popResult)
                    {
                        SelectBolton fragment = new SelectBolton();
                        Bundle extras = new Bundle();
                        fragment.Arguments = extras;
                        (Context as Home).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("SelectBolton").Commit();
                    }
                };

                textReserveContract.Click += (a, b) =>
                {
                    // this.OnResume is passed as a delegate, letting ReserveContractActivation
                    // trigger the same refresh that runs when the fragment resumes.
                    new ReserveContract().ReserveContractActivation(Context, this.OnResume);
                };

                textUpgradeService.Click += async (a, b) =>
                {
                    List<ServiceViewModel> listUpgradeService = null;
                    // An exception from the fetch is swallowed and leaves listUpgradeService null,
                    // which leads to the same alert as an empty list.
                    try
                    {
                        (Context as Home).ShowProgressDialog("");
                        listUpgradeService = await ServiceList.getUpgradeServiceList();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The progress dialog is hidden only while the host activity is still
                        // alive.
                        if (Activity != null && !Activity.IsFinishing)
                        {
                            (Context as Home).HideProgressDialog();
                        }
                    }
                    // Both checks follow the await: the first guards against a finished or
                    // detached host, the second against a fragment that is paused or being
                    // removed.
                    if (Activity == null || Activity.IsFinishing || !IsAdded) { return; }
                    if (!this.IsResumed || IsRemoving) { return; }
                    if (listUpgradeService != null && listUpgradeService.Any())
                    {
                        // The flag becomes true only on this path, where at least one upgrade
                        // exists; the extend and close actions set it back to false.
                        ServiceList.isUpgradeService = true;
                        (Context as Home).SetToolbarBottomBackground((int)Enums.MenuItem.BuildYourself);
                        (Context as Home).navigationView.SetCheckedItem(4);
                        (Context as Home).SetSelectedMenuItem((int)Enums.MenuItem.BuildYourself);
                        bool popResult = (Context as Home).SupportFragmentManager.PopBackStackImmediate("SelectService", 0);
                        if (!popResult)
                        {
                            SelectService fragment = new SelectService();
                            Bundle extras = new Bundle();
                            fragment.Arguments = extras;
                            (Context as Home).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("SelectService").Commit();
                        }
                    }
                    else if (Activity != null && !Activity.IsFinishing)
                    {
                        // Reached when there are no upgrades or the fetch failed. The alert's
                        // positive button has an empty handler, so pressing it only dismisses the
                        // dialog.
                        Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(View.Context, Resource.Style.CustomStyle_AlertDialog);
                        alert.SetTitle("توجه");
                        alert.SetMessage(Resources.GetString(Resource.String.YouAreInHignestServiceStateInThisService));
                        alert.SetPositiveButton("بستن", (senderAlert, args) => { });
                        alert.Show();
                    }
                };
            }
            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            if (Activity == null || Activity.IsFinishing || !IsAdded) { return; }

            // A timed-out cart resets the basket badge and shows a toast, but the current service
            // is still loaded below.
            if (ShoppingCartData.CheckTimeOut())
            {
                (Context as Home).updateBasketCount(0);
                Toast.MakeText(View.Context, Resources.GetString(Resource.String.PleaseSelectServiceAgain), ToastLength.Short).Show();
            }

            // The current service is refetched every time the fragment resumes, including when
            // ReserveContractActivation is handed OnResume.
            var serviceCurrent = await ServiceList.getCurrentService();

            // Both guards run after the await because the fragment can be paused, removed or
            // detached while the request is pending.
            if (!this.IsResumed || IsRemoving) { return; }
            if (Activity == null || Activity.IsFinishing || !IsAdded) { return; }
            if (serviceCurrent != null)
            {
                TextView textCurrnetServiceTitle = View.FindViewById<TextView>(Resource.Id.textCurrnetServiceTitle);
                TextView textCurrnetServiceSpeed = View.FindViewById<TextView>(Resource.Id.textCurrnetServiceSpeed);
                TextView textCurrnetServiceTraffic = View.FindViewById<TextView>(Resource.Id.textCurrnetServiceTraffic);
                TextView textCurrnetServiceDuration = View.FindViewById<TextView>(Resource.Id.textCurrnetServiceDuration);
                TextView textCurrnetServicePrice = View.FindViewById<TextView>(Resource.Id.textCurrnetServicePrice);

                textCurrnetServiceTitle.Text = serviceCurrent.CaptionTitle;
                textCurrnetServiceSpeed.Text = serviceCurrent.ServiceSpeed;
                textCurrnetServiceTraffic.Text = serviceCurrent.ServiceTraffic;
                textCurrnetServiceDuration.Text = serviceCurrent.ServiceTime;
                // The price text is left unchanged when Price is null. Otherwise the {0:0,0}
                // format groups thousands with the current culture's separator and pads to at
                // least two digits. For example, 1500000 becomes 1,500,000 and 5 becomes 05,
                // followed by the currency suffix.
                if (serviceCurrent.Price != null)
                {
                    textCurrnetServicePrice.Text = string.Format("{0:0,0}", serviceCurrent.Price.TotalPrice) + " ریال";
                }
            }

            Utility u = new Utility();
            // Despite its name, this variable holds the profileReservedContract preference. A
            // non-blank value shows the reserve-contract action; a blank or missing one sets it to
            // Gone, removing it from the layout.
            var loginName = u.RetrieveFromSharedPrefString("profileReservedContract", string.Empty);
            TextView textReserveContract = View.FindViewById<TextView>(Resource.Id.textReserveContract);
            if (!string.IsNullOrWhiteSpace(loginName))
            {
                textReserveContract.Visibility = ViewStates.Visible;
            }
            else
            {
                textReserveContract.Visibility = ViewStates.Gone;
            }

        }
    }
}
