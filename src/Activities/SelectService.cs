/*
 * Shows the service plans the user can choose from, keeps one of them in the basket and routes to
 * the add-on step or the review step. OnResume copies shared credentials into the static
 * ServiceList, loads the upgrade list or the regular list, applies any active filter, restores the
 * selection from ShoppingCartData, sorts the result and binds it to a RecyclerView. The filter
 * button opens FilterServiceDialogFragment, whose criteria come back through its Dismissed event
 * and through SetFilterCriteria, and only the latter reruns OnResume. Adapter clicks toggle the
 * basket's service and end filter mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Alridor.Activities;
using Alridor.Classes;

namespace Alridor.Activities
{
    public class SelectService : Fragment
    {
        private string loginName;
        private string strEncryptedPassExt;
        Context parentContext;
        /// <summary>
        /// Current filter; its Filter flag decides whether OnResume applies the criteria, drops the
        /// basket's service and leaves every item unselected.
        /// </summary>
        ServiceFilterParameters filterCriteria = new ServiceFilterParameters();

        /// <summary>
        /// Set when criteria arrive through SetFilterCriteria and cleared by any item click.
        /// </summary>
        bool returnFromFilterPage = false;

        public void SetLoginName(string login)
        {
            this.loginName = login;
        }

        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            this.strEncryptedPassExt = EncryptedPass;
        }

        /// <summary>
        /// Stores the new criteria and calls OnResume directly, so the list reloads with them at
        /// once instead of waiting for a lifecycle resume.
        /// </summary>
        public void SetFilterCriteria(ServiceFilterParameters filter)
        {
            this.filterCriteria = filter;

            this.returnFromFilterPage = true;
            OnResume();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Each new fragment starts with filtering off, so its first load restores the
            // selection from the basket.
            filterCriteria.Filter = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
           Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.SelectServiceFragment, container, false);

            if (Activity != null && !Activity.IsFinishing)
            {

                parentContext = Activity;

                var lblStepService = view.FindViewById<TextView>(Resource.Id.textView17);
                lblStepService.Typeface = MyApp.IRANSans;
                var lblStepEnergy = view.FindViewById<TextView>(Resource.Id.textView24);
                lblStepEnergy.Typeface = MyApp.IRANSans;
                var lblStepPayment = view.FindViewById<TextView>(Resource.Id.textView119);
                lblStepPayment.Typeface = MyApp.IRANSans;
                var lblFullName = view.FindViewById<TextView>(Resource.Id.lblFullName);
                lblFullName.Typeface = MyApp.IRANSans;
                var btnNextStep = view.FindViewById<TextView>(Resource.Id.textView1);
                btnNextStep.Typeface = MyApp.IRANSans;
                var btnFilter = view.FindViewById<FloatingActionButton>(Resource.Id.btnFilterService);
                btnFilter.Click += (a, b) =>
                {
                    if (!IsResumed || IsRemoving) return;
                    var fragTransaction = ((Home)Activity).SupportFragmentManager.BeginTransaction();
                    var prev = ((Home)Activity).SupportFragmentManager.FindFragmentByTag("filterservice");

                    // Any earlier dialog still registered as "filterservice" is removed in the
                    // same transaction before the new one is shown.
                    if (prev != null)
                    {
                        fragTransaction.Remove(prev);
                    }

                    fragTransaction.AddToBackStack(null);

                    // The dialog gets this fragment as its target and the current criteria; with
                    // Cancelable false, back presses and outside touches do not close it.
                    var dialogFragment = FilterServiceDialogFragment.NewInstance(null);
                    dialogFragment.SetTargetFragment(this, 0);
                    dialogFragment.Cancelable = false;
                    dialogFragment.SetFilterCriteria(filterCriteria);
                    dialogFragment.Show(fragTransaction, "filterservice");

                    // On dismissal the dialog's parameters replace filterCriteria; this alone does
                    // not reload the list.
                    dialogFragment.Dismissed += (object s, FilterServiceDialogFragment.DialogEventArgs e) =>
                    {
                        filterCriteria = e.filterParameters;
                    };

                };



                if (btnNextStep != null)
                    btnNextStep.Click += (a, b) =>
                    {
                        if (!IsResumed || IsRemoving) return;
                        // Review comes next when add-ons are turned off or when the basket's
                        // service came from an upgrade; otherwise the add-on step follows.
                        if (!ServiceList.getIsBoltonEnable() || (ShoppingCartData.HasService() && ShoppingCartData.currentServiceFromUpgrade))
                        {
                            // Pops back to an existing "ReviewPurchase" entry when one is on the
                            // back stack; only otherwise is a new fragment pushed under that name.
                            if (!((Home)Activity).SupportFragmentManager.
                                                    PopBackStackImmediate("ReviewPurchase", 0))
                            {
                                var reviewPurchase = new ReviewPurchase();
                                Bundle args = new Bundle();

                                reviewPurchase.Arguments = args;
                                ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, reviewPurchase).AddToBackStack("ReviewPurchase").Commit();


                            }
                            // Keeps the handler from also opening the add-on step.
                            return;
                        }

                        // The add-on step follows the same reuse rule under the "SelectBolton"
                        // name.
                        if (!((Home)Activity).SupportFragmentManager.
                                        PopBackStackImmediate("SelectBolton", 0))
                        {
                            var selectBolton = new SelectBolton();
                            Bundle args = new Bundle();

                            selectBolton.Arguments = args;
                            ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, selectBolton).AddToBackStack("SelectBolton").Commit();


                        }

                    };

            }


            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            // This check also needs View, because View.Context is used for the toast below.
            if (Activity == null || Activity.IsFinishing || View == null || View.Context == null || !IsAdded || Context == null) return;
            if (ShoppingCartData.CheckTimeOut())
            {
                ((Home)Context).updateBasketCount(0);
                Toast.MakeText(View.Context, Resources.GetString(Resource.String.ErrorTimeOut), ToastLength.Short).Show();
            }
            // The static ServiceList members are filled from shared preferences before any call
            // that reads them.
            ServiceList.context = Context;
            var util = new Utility();
            var loginName = util.RetrieveFromSharedPrefString("loginName", string.Empty);
            var strEncryptedPassExt = util.RetrieveFromSharedPrefString("pass", string.Empty);
            ServiceList.loginName = loginName;
            ServiceList.pass = strEncryptedPassExt;


            List<ServiceViewModel> listService = null;
            UserState userState = null;
            // Kept for the finally block, as the fragment may be detached by then.
            var home = (Home)Activity;

            // A return inside this block still runs finally, so the progress dialog is hidden on
            // every path out.
            try
            {

                home.ShowProgressDialog("");
                
                // In upgrade mode the upgrade list is tried first.
                if(ServiceList.isUpgradeService){
                    listService = await ServiceList.getUpgradeServiceList();
                }
                // Falls back to the regular list when upgrade mode is off or the upgrade list came
                // back null or empty, and then turns upgrade mode off. For example, an upgrade
                // request that returns no items loads the regular list, and later reloads skip the
                // upgrade call.
                if(!ServiceList.isUpgradeService || listService == null || !listService.Any()){
                    listService = await ServiceList.getServiceList();
                    ServiceList.isUpgradeService = false;
                }
                
                
                // The awaits may end after the user has left, so state is checked again before
                // continuing.
                if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null) return;

                if (!IsResumed || IsRemoving) return;

                if (listService != null && listService.Any())
                {


                    // While a filter is active, the basket's selected service is removed and the
                    // badge count updated, matching the unselected list built below.
                    if (filterCriteria != null && filterCriteria.Filter)
                    {
                        ShoppingCartData.RemoveSelectedService();
                        ((Home)Context).updateBasketCount(ShoppingCartData.GetItemsCount());

                    }
                    if (filterCriteria != null && filterCriteria.Filter)
                    {
                        // A bound of -1 is left out of the query. For example, Speed 1024, Month
                        // -1, PriceFrom -1 and PriceTo 500000 keep every service with
                        // iServiceSpeedKbps 1024 that costs at most 500000, whatever its duration.
                        if (filterCriteria.Speed > -1)
                        {
                            listService = listService.Where(r => r.iServiceSpeedKbps == filterCriteria.Speed).ToList();
                        }

                        if (filterCriteria.Month > -1)
                        {
                            listService = listService.Where(r => r.iServiceTimeMonth == filterCriteria.Month).ToList();
                        }

                        if (filterCriteria.PriceFrom > -1)
                        {
                            listService = listService.Where(r => r.ServiceTotalPrice >= filterCriteria.PriceFrom).ToList();
                        }
                        if (filterCriteria.PriceTo > -1)
                        {
                            listService = listService.Where(r => r.ServiceTotalPrice <= filterCriteria.PriceTo).ToList();
                        }
                        // With UnlimitedUsage set, both traffic bounds are ignored.
                        if (!filterCriteria.UnlimitedUsage)
                        {
                            if (filterCriteria.TrafficFrom > -1)
                            {
                                listService = listService.Where(r => r.iServiceTraffic >= filterCriteria.TrafficFrom).ToList();
                            }

                            if (filterCriteria.TrafficTo > -1)
                            {
                                listService = listService.Where(r => r.iServiceTraffic <= filterCriteria.TrafficTo).ToList();
                            }
                        }
                    }

                    foreach (var service in listService)
                    {
                        // Without a filter, each item's selection is restored from the basket by
                        // Id; with a filter, every item starts unselected.
                        if (filterCriteria != null && !filterCriteria.Filter)
                            service.Selected = ShoppingCartData.IsServiceSelected(service.Id);
                        else
                            service.Selected = false;
                    }

                    // The filters above may have left the list empty, hence the check.
                    if (listService != null && listService.Any())
                    {
                        // Highest Priority comes first, then ascending SortOrder, then ascending
                        // speed; the reversed layout draws the last of these at the top.
                        listService = listService.OrderByDescending(c => c.Priority).ThenBy(c => c.SortOrder).ThenBy(c => c.iServiceSpeedKbps).ToList();
                    }

                }

                // User state is fetched on every load that gets this far, even when no services
                // came back.
                userState = await ServiceList.getUserState(false);
            }
            catch (System.Exception ex)
            {

            }
            finally
            {

                home.HideProgressDialog();
            }


            // A null or empty list, including one emptied by the filter or left unset because an
            // exception was caught above, ends here with a dialog instead of a bound list.
            if (listService == null || !listService.Any())
            {
                if (Activity != null && !Activity.IsFinishing && View != null && View.Context != null && IsAdded)
                {
                    var msg = Resources.GetString(Resource.String.errGetList);
                    // A message left by the last ServiceList call, when it is not blank, replaces
                    // the generic resource text.
                    if (!string.IsNullOrWhiteSpace(ServiceList.serviceResultLastMessage))
                    {
                        msg = ServiceList.serviceResultLastMessage;
                    }
                    var alert = new AlertDialog.Builder(View.Context, Resource.Style.MyDialogTheme);
                    alert.SetTitle("توجه");
                    alert.SetMessage(msg);
                    // The button only closes the dialog.
                    alert.SetPositiveButton("بستن", (senderAlert, args) =>
                    {
                        return;
                    });
                    var dlg = alert.Create();
                    dlg.Show();
                }

                return;
            }

            if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null) return;

            if (!IsResumed || IsRemoving) return;

            // NoTraffic turns add-ons off for the session; the select-service button then goes
            // straight to review.
            if (userState != null && userState.Status == (int)Enums.TypeUserStateStatus.NoTraffic)
            {
                ServiceList.setIsBoltonEnable(false);
            }

            var adapter = new SelectServiceAdapter(Context, listService);

            var recyclerViewSelectService = View.FindViewById<RecyclerView>(Resource.Id.rvSelectService);
            // Reversed vertical layout: index 0 is drawn at the bottom, so scrolling to Count - 1
            // opens the list at its top.
            RecyclerView.LayoutManager mLayoutManager = new LinearLayoutManager(parentContext, LinearLayoutManager.Vertical, true);
            recyclerViewSelectService.SetLayoutManager(mLayoutManager);

            recyclerViewSelectService.SetAdapter(adapter);
            if (listService != null && listService.Any())
                recyclerViewSelectService.ScrollToPosition(listService.Count() - 1);

            adapter.eventHandler += (object sender, int e) =>
            {
                if (Activity == null || Activity.IsFinishing || View == null || View.Context == null || !IsAdded || Context == null)
                    return;
                if (listService == null || !listService.Any()) return;

                if (listService[e] != null)
                {
                    var recyclerViewState = recyclerViewSelectService.GetLayoutManager().OnSaveInstanceState();
                    // Selecting keeps a single service in the basket: the item that FindIndex
                    // reports as selected is unselected, removed from the basket and redrawn
                    // before the clicked one is added. For example, with item 2 selected, a click
                    // on item 5 clears 2 and selects 5.
                    if (!listService[e].Selected)
                    {
                        int i = -1;
                        i = listService.FindIndex(s => s.Selected == true);
                        if (i > -1)
                        {
                            listService[i].Selected = false;
                            ((Home)Context).RemoveServiceFromBasket();
                            adapter.NotifyItemChanged(i);
                        }
                        listService[e].Selected = true;
                        ((Home)Context).AddServiceToBasket(listService[e]);
                        adapter.NotifyItemChanged(e);
                    }
                    else
                    {
                        // A click on the selected item deselects it and removes the service from
                        // the basket.
                        listService[e].Selected = false;
                        ((Home)Context).RemoveServiceFromBasket();
                        adapter.NotifyItemChanged(e);
                    }
                    // Any click ends filter mode, so the next OnResume restores the selection from
                    // the basket instead of clearing it.
                    returnFromFilterPage = false;
                    filterCriteria.Filter = false;
                    // Puts back the scroll position saved before the rows were redrawn.
                    recyclerViewSelectService.GetLayoutManager().OnRestoreInstanceState(recyclerViewState);

                }



            };
        }


    }
}
