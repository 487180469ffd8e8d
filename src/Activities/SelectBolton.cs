/*
 * Lets the user pick add-ons for the basket and then go on to purchase review. OnCreateView
 * inflates the layout, applies the shared font and wires the buy button to navigate to
 * ReviewPurchase. OnResume copies stored credentials into the static ServiceList, fetches the
 * add-on list behind a progress dialog, restores each item's checked state from ShoppingCartData
 * and binds the list to a RecyclerView. Clicks reported by the adapter toggle an add-on in the
 * basket through the Home activity and set or clear the Denied flag on the add-ons it excludes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Alridor.Classes;

namespace Alridor.Activities
{

   public class SelectBolton : Fragment
	{
        /// <summary>
        /// Set from Activity in OnCreateView and used as the context of the list's layout manager
        /// in OnResume.
        /// </summary>
        Context parentContext;

      public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
           Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.SelectBoltonFragment, container, false);
            // When the host activity is gone or closing, all view setup is skipped, but the
            // inflated view is still returned.
            if (Activity != null && !Activity.IsFinishing)
            {
                parentContext = Activity;

                var btnBuy = view.FindViewById<TextView>(Resource.Id.textView1);
                btnBuy.Typeface = MyApp.IRANSans;
                var lblStepPayment = view.FindViewById<TextView>(Resource.Id.textView119);
                lblStepPayment.Typeface = MyApp.IRANSans;
                var lblFullName = view.FindViewById<TextView>(Resource.Id.lblFullName);
                lblFullName.Typeface = MyApp.IRANSans;
                var lblStepEnergy = view.FindViewById<TextView>(Resource.Id.textView24);
                lblStepEnergy.Typeface = MyApp.IRANSans;
                var lblStepService = view.FindViewById<TextView>(Resource.Id.textView17);
                lblStepService.Typeface = MyApp.IRANSans;



                btnBuy.Click += (a, b) =>
                {
                    // Taps are ignored while the fragment is not resumed or is being removed, so
                    // no transaction is committed after its state may have been saved.
                    if (!IsResumed || IsRemoving) return;
                    // With flag 0, PopBackStackImmediate pops back to an existing "ReviewPurchase"
                    // entry, keeps it and returns true; a new fragment is created and pushed under
                    // that name only when no such entry exists.
                    if (!((Home)Activity).SupportFragmentManager.
                                PopBackStackImmediate("ReviewPurchase", 0))
                    {
                        var reviewPurchase = new ReviewPurchase();
                        Bundle args = new Bundle();

                        reviewPurchase.Arguments = args;
                        ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, reviewPurchase).AddToBackStack("ReviewPurchase").Commit();
                    }

                };

            }

            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();

            //Set Prameter & Databind items
            if (Activity == null || Activity.IsFinishing || !IsAdded) return;
            // When the basket has timed out, the badge on Home is reset to zero and the user is
            // told, and loading then continues.
            if (ShoppingCartData.CheckTimeOut())
            {
                ((Home)Context).updateBasketCount(0);
                Toast.MakeText(View.Context, Resources.GetString(Resource.String.ErrorTimeOut), ToastLength.Short).Show();
            }
            // ServiceList keeps its context and credentials in static members, so they are set
            // here before the fetch reads them.
            ServiceList.context = Context;
            var util = new Utility();
            var loginName = util.RetrieveFromSharedPrefString("loginName", string.Empty);
            var strEncryptedPassExt = util.RetrieveFromSharedPrefString("pass", string.Empty);
            ServiceList.loginName = loginName;
            ServiceList.pass = strEncryptedPassExt;

            List<BoltOnViewModel> listBoltOn;
            // Kept for the finally block, as the fragment may be detached by then.
            var home = (Home)Context;
            // The finally block hides the progress dialog whether the fetch returns or throws.
            try
            {
                home.ShowProgressDialog("");
                listBoltOn = await ServiceList.getBoltonList();
            }
            finally
            {
                home.HideProgressDialog();
            }
            // The await may finish after the user has left, so attachment and resume state are
            // checked again before any view is touched.
            if (Activity == null || Activity.IsFinishing || !IsAdded) return;

            if (!IsResumed || IsRemoving) return;
            if (listBoltOn != null && listBoltOn.Any())
            {
                foreach (var boltOn in listBoltOn)
                {
                    // Restores the checked state from the basket, since freshly fetched items
                    // carry no selection. A cached item's denial is cleared: the adapter marks
                    // again those that a selected add-on denies.
                    boltOn.Selected = ShoppingCartData.IsBoltonSelected(boltOn);
                    boltOn.Denied = false;
                }

                // Items are ordered by ascending SortOrder; under the reversed layout below, index
                // 0 sits at the bottom of the screen.
                listBoltOn = listBoltOn.OrderBy(r => r.SortOrder).ToList();
            }

            if (Activity == null || Activity.IsFinishing || !IsAdded) return;
            var adapter = new SelectBoltonAdapter(Context, listBoltOn);

            var recyclerViewSelectBolton = View.FindViewById<RecyclerView>(Resource.Id.rvSelectBoltonForBuy);
            // The third argument reverses the layout, so the last index is drawn at the top, and
            // scrolling to Count - 1 opens the list at its top.
            RecyclerView.LayoutManager mLayoutManager = new LinearLayoutManager(parentContext, LinearLayoutManager.Vertical, true);
            recyclerViewSelectBolton.SetLayoutManager(mLayoutManager);

            recyclerViewSelectBolton.SetAdapter(adapter);
            if (listBoltOn != null && listBoltOn.Any())
                recyclerViewSelectBolton.ScrollToPosition(listBoltOn.Count() - 1);

            adapter.eventHandler += (object sender, int e) =>
            {
                if (Activity == null || Activity.IsFinishing || View == null || View.Context == null || !IsAdded || Context == null)
                    return;
                if (listBoltOn == null || !listBoltOn.Any()) return;

                // A click on an add-on that a selected add-on denies does nothing; only items that
                // are not denied toggle.
                if (listBoltOn[e] != null && !listBoltOn[e].Denied)
                {

                    // Saves the scroll state so it can be put back after the rows are redrawn
                    // below.
                    var recyclerViewState = recyclerViewSelectBolton.GetLayoutManager().OnSaveInstanceState();

                    if (listBoltOn[e].Selected)
                    {
                        listBoltOn[e].Selected = false;
                        ((Home)Context).RemoveBoltonFromBasket(listBoltOn[e]);
                        // Deselecting clears Denied on every add-on this one denied, unless another
                        // selected add-on still denies it.
                        if (listBoltOn[e].DeniedBoltOnIds != null && listBoltOn[e].DeniedBoltOnIds.Any())
                        {
                            var indxesList = new List<int>();

                            foreach (var bolton in listBoltOn[e].DeniedBoltOnIds)
                            {
                                // An add-on that lists its own Id as denied is skipped, so the
                                // clicked item never marks itself.
                                if (bolton != listBoltOn[e].Id)
                                {
                                    var indx = listBoltOn.FindIndex(b => b.Id == bolton);
                                    if (indx > -1)
                                    {
                                        // The flag is recomputed rather than set to false. For
                                        // example, if A and D are both selected and both deny C,
                                        // deselecting A leaves C denied because D still lists it,
                                        // while B, denied only by A, is cleared.
                                        listBoltOn[indx].Denied = listBoltOn.Any(b => b.Selected && b.DeniedBoltOnIds != null && b.DeniedBoltOnIds.Contains(bolton));
                                        indxesList.Add(indx);
                                    }
                                }
                            }

                            if (indxesList.Any())
                            {
                                foreach (var index in indxesList)
                                {
                                    // Each affected row is rebound so the adapter shows its new
                                    // Denied value.
                                    adapter.NotifyItemChanged(index);
                                }
                            }
                        }
                    }
                    else
                    {
                        listBoltOn[e].Selected = true;
                        ((Home)Context).AddBoltonToBasket(listBoltOn[e]);
                        if (listBoltOn[e].DeniedBoltOnIds != null && listBoltOn[e].DeniedBoltOnIds.Any())
                        {
                            var indxesList = new List<int>();

                            foreach (var bolton in listBoltOn[e].DeniedBoltOnIds)
                            {
                                if (bolton != listBoltOn[e].Id)
                                {
                                    var indx = listBoltOn.FindIndex(b => b.Id == bolton);
                                    if (indx > -1)
                                    {
                                        // Selecting marks each add-on in this one's denied list as
                                        // Denied, so clicks on those add-ons are ignored until
                                        // this one is deselected.
                                        listBoltOn[indx].Denied = true;
                                        indxesList.Add(indx);
                                    }
                                }
                            }

                            if (indxesList.Any())
                            {
                                foreach (var index in indxesList)
                                {
                                    adapter.NotifyItemChanged(index);
                                }
                            }
                        }
                    }
                    // Rebinds the clicked row so it shows its new Selected state.
                    adapter.NotifyItemChanged(e);

                    // Puts back the scroll position saved before the updates.
                    recyclerViewSelectBolton.GetLayoutManager().OnRestoreInstanceState(recyclerViewState);

                }

            };
        }


    }
}
