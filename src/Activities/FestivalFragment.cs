/*
 * Runs a three-tab promotion picker inside the Home activity, with one RecyclerView per tab for
 * energy add-ons, traffic top-ups and services. A tab button first restyles the tabs and shows
 * only that tab's list through an Active*Tab method, then calls the matching Show*ListAsync. That
 * method awaits a Get*PromotionsAsync fetch from ServiceList, binds the result to a new adapter
 * and attaches a click handler. Each click flips an item's Selected flag and mirrors the change
 * into the basket through Home. Energy items allow several selections but block conflicting ones,
 * while traffic and service keep at most one selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using Alridor.Classes;
using Android.Support.V4.App;

namespace Alridor.Activities
{
    /// <summary>
    /// Hosted by the Home activity: every basket call and progress dialog casts Context to Home, so
    /// attaching it to any other activity makes those casts throw.
    /// </summary>
    public class FestivalFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Identifies the tab whose list is visible; each Active*Tab method sets the matching
        /// value.
        /// </summary>
        enum PromotionTabs
        {
            Energy,
            Traffic,
            Service
        }

        /// <summary>
        /// Starts as Energy, the enum's default value, and is set by the Active*Tab methods; the
        /// click handlers compare against it so tapping the tab already shown neither restyles nor
        /// refetches.
        /// </summary>
        PromotionTabs selectedTab;

        bool firstRun = true;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
        }

        /// <summary>
        /// Passed to the adapters and layout managers built in Show*ListAsync; it is assigned only
        /// when the activity exists and is not finishing, otherwise it stays null.
        /// </summary>
        Context parentContext;

        /// <summary>
        /// The Show*ListAsync methods look up the no-result text and the three lists through this
        /// field after their fetch returns, not through the view passed to OnCreateView.
        /// </summary>
        View mainView;

        /// <summary>
        /// Inflates the layout, applies the shared typeface to the title, tab labels and empty-list
        /// text, wires the three tab buttons, and opens the energy tab with its first fetch.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.festival_layout, container, false);
                        

            // A detached or finishing activity is not kept as the context for adapters built
            // later.
            if (Activity != null && !Activity.IsFinishing)
            {
                parentContext = Activity;
            }

            TextView tvTitle = rootView.FindViewById<TextView>(Resource.Id.tvTitle);
      
            tvTitle.Typeface = MyApp.IRANSans;
            

            LinearLayout buttonEnergy = rootView.FindViewById<LinearLayout>(Resource.Id.buttonEnergy);
            LinearLayout buttonTraffic = rootView.FindViewById<LinearLayout>(Resource.Id.buttonTraffic);
            LinearLayout buttonService = rootView.FindViewById<LinearLayout>(Resource.Id.buttonService);

            TextView energyText = rootView.FindViewById<TextView>(Resource.Id.energyText);
            TextView trafficText = rootView.FindViewById<TextView>(Resource.Id.trafficText);
            TextView serviceText = rootView.FindViewById<TextView>(Resource.Id.serviceText);
          
            TextView tvNoResult = rootView.FindViewById<TextView>(Resource.Id.tvNoResult);

            energyText.Typeface = MyApp.IRANSans;
            trafficText.Typeface = MyApp.IRANSans;
            serviceText.Typeface = MyApp.IRANSans;
            tvNoResult.Typeface = MyApp.IRANSans;
            // Styling runs before the fetch, so the tab switches at once while the progress dialog
            // covers the wait; the same order holds for the other two buttons.
            buttonEnergy.Click += async delegate
            {
                if (selectedTab == PromotionTabs.Energy)
                    return;

                ActiveEnergyTab(rootView);
                await ShowEnergyListAsync(parentContext);
            };
            buttonTraffic.Click += async delegate
            {
                if (selectedTab == PromotionTabs.Traffic)
                    return;

                ActiveTrafficTab(rootView);
                await ShowTrafficListAsync(parentContext);
            };
            buttonService.Click += async delegate
            {
                if (selectedTab == PromotionTabs.Service)
                    return;

                ActiveServiceTab(rootView);
                await ShowServiceListAsync(parentContext);
            };

           
            // The energy tab is the one shown first, so its list is fetched as soon as the view is
            // created.
            ActiveEnergyTab(rootView);
            ShowEnergyListAsync(parentContext);

            mainView = rootView;

            return rootView;
        }

        public override void OnResume()
        {
            // The support library requires base.OnResume on every resume, so it comes first.
            base.OnResume();

            if (Activity == null || Activity.IsFinishing ||!IsAdded ||Context == null)
                return;

            if (!this.IsResumed || this.IsRemoving)
            {
                return;
            }
        }

        /// <summary>
        /// Shows an empty-message progress dialog, awaits the add-on list, and hides the dialog in
        /// finally so it is dismissed even when the fetch throws; the exception still reaches the
        /// caller. It returns null when the fragment is gone or not resumed after the await, the
        /// service's own null or empty list unchanged, or a list whose Selected flags match the
        /// cart.
        /// </summary>
        async Task<List<BoltOnViewModel>> GetEnergyPromotionsAsync()
        {
            List<BoltOnViewModel> list;
            // Kept for the finally block, as the fragment may be detached by then.
            var home = (Home)Context;
            try
            {
                home.ShowProgressDialog("");
                list = await ServiceList.getBoltonPromotionList();
            }
            finally
            {
                home.HideProgressDialog();
            }


            // After the await the fragment may have been detached; null then means no list to
            // show, and the caller shows the empty-list message through the view's own resources.
            if (Activity == null || Activity.IsFinishing || !IsAdded)
            {
                return null;
            }

            if (!this.IsResumed || this.IsRemoving)
            {
                return null;
            }


            // Selection is rebuilt from the shopping cart on every fetch, so switching tabs away
            // and back still shows what the basket holds; add-ons are matched by the whole item,
            // not by Id.
            if (list != null && list.Any())
            {
                foreach (var item in list)
                {
                    item.Selected = ShoppingCartData.IsBoltonSelected(item);
                }
            }

            return list;

        }

        /// <summary>
        /// Same flow as the add-on fetch, for top-ups; cart matching here uses the item Id.
        /// </summary>
        async Task<List<TopUpViewModel>> GetTrafficPromotionsAsync()
        {
            List<TopUpViewModel> list;
            // Kept for the finally block, as the fragment may be detached by then.
            var home = (Home)Context;
            try
            {
                home.ShowProgressDialog("");

                list = await ServiceList.getTopUpPromotionList();
            }
            finally
            {
                home.HideProgressDialog();
            }

            // A null result tells ShowTrafficListAsync to show the empty-traffic message instead
            // of a list.
            if (Activity == null || Activity.IsFinishing || !IsAdded)
            {
                return null;
            }

            if (!this.IsResumed || this.IsRemoving)
            {
                return null;
            }

            if (list != null && list.Any())
            {
                foreach (var item in list)
                {
                    item.Selected = ShoppingCartData.IsTopUpSelected(item.Id);
                }
            }

            return list;

        }

        /// <summary>
        /// Same flow as the add-on fetch, for services; cart matching uses the item Id.
        /// </summary>
        async Task<List<ServiceViewModel>> GetServicePromotionsAsync()
        {
            List<ServiceViewModel> list;
            // Kept for the finally block, as the fragment may be detached by then.
            var home = (Home)Context;
            try
            {
                home.ShowProgressDialog("");

                list = await ServiceList.getServicePromotionList();
            }
            finally
            {
                home.HideProgressDialog();
            }

            // A null result tells ShowServiceListAsync to show the empty-service message instead
            // of a list.
            if (Activity == null || Activity.IsFinishing || !IsAdded)
            {
                return null;
            }

            if (!this.IsResumed || this.IsRemoving)
            {
                return null;
            }

            if (list != null && list.Any())
            {
                foreach (var item in list)
                {
                    item.Selected = ShoppingCartData.IsServiceSelected(item.Id);
                }
            }

            return list;

        }
        /// <summary>
        /// Awaits the add-on list, shows the empty message or binds a new adapter, then attaches
        /// the handler that toggles selection and keeps the Denied flags of conflicting add-ons in
        /// step with what is selected.
        /// </summary>
        async Task ShowEnergyListAsync(Context context)
        {
            List<BoltOnViewModel> listBoltOn = await GetEnergyPromotionsAsync();

            TextView noResult = mainView.FindViewById<TextView>(Resource.Id.tvNoResult);

            // Null covers both a detached fragment and a null service result, so both show the
            // same empty message as an empty list does.
            if (listBoltOn == null || !listBoltOn.Any())
            {
                noResult.Text = noResult.Resources.GetString(Resource.String.emptyEnergyListMessage);
                noResult.Visibility = ViewStates.Visible;
                return;
            }
            else
            {
                noResult.Visibility = ViewStates.Gone;
            }

            // A new adapter and handler are built every time the tab is shown, and the handler
            // closes over this fetch's list, so clicks only change items from the latest fetch.
            SelectBoltonAdapter adapter = new SelectBoltonAdapter(context, listBoltOn);
            RecyclerView lstBoltOn = mainView.FindViewById<RecyclerView>(Resource.Id.lstBoltOn);
            // The third argument reverses the layout, so position 0 sits at the bottom and the
            // last item at the top.
            Android.Support.V7.Widget.RecyclerView.LayoutManager layoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, true);
            lstBoltOn.SetLayoutManager(layoutManager);
            lstBoltOn.SetAdapter(adapter);

            if (listBoltOn != null && listBoltOn.Any())
            {
                // With the reversed layout the last index is the top row; for 5 items, position 4
                // is scrolled into view first.
                lstBoltOn.ScrollToPosition(listBoltOn.Count() - 1);
            }

            // The handler gets the tapped adapter position e and uses it as an index into
            // listBoltOn.
            adapter.eventHandler += (object sender, int e) =>
            {
       
                // Clicks that arrive after the fragment is detached or its activity is finishing
                // are dropped before any basket call.
                if (Activity == null || Activity.IsFinishing || View == null || View.Context == null || !IsAdded ||Context==null)
                    return;

                if (listBoltOn == null || !listBoltOn.Any())
                    return;

                // Clicks on a denied add-on do nothing, so an add-on blocked by a selected one
                // cannot be picked until that one is deselected.
                if (listBoltOn[e] != null && !listBoltOn[e].Denied)
                {
                    if (listBoltOn[e].Selected)
                    {
                        listBoltOn[e].Selected = false;
                        ((Home)Context).RemoveBoltonFromBasket(listBoltOn[e]);
                        // Deselecting re-enables every add-on this one had denied, unless another
                        // selected add-on still denies it.
                        if (listBoltOn[e].DeniedBoltOnIds != null && listBoltOn[e].DeniedBoltOnIds.Any())
                        {
                            List<int> changeIndex = new List<int>();
                            foreach (int bolton in listBoltOn[e].DeniedBoltOnIds)
                            {
                                // An add-on that lists its own Id is skipped, so it never marks
                                // itself denied.
                                if (bolton != listBoltOn[e].Id)
                                {
                                    int deniedIndex = listBoltOn.FindIndex(b => b.Id == bolton);
                                    if (deniedIndex > -1)
                                    {
                                        // The clicked item is already unselected here, so only
                                        // other selected add-ons count; if A and B both deny C and
                                        // A is deselected, C stays denied while B is still
                                        // selected.
                                        listBoltOn[deniedIndex].Denied = listBoltOn.Any(b => b.Selected && b.DeniedBoltOnIds != null && b.DeniedBoltOnIds.Contains(bolton));
                                        changeIndex.Add(deniedIndex);
                                    }
                                }
                            }
                            if (changeIndex.Any())
                            {
                                foreach (int item in changeIndex)
                                {
                                    // Each row whose Denied flag was recomputed is redrawn, even
                                    // if its value did not change.
                                    adapter.NotifyItemChanged(item);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Selecting marks every other add-on in DeniedBoltOnIds as denied,
                        // whatever its current state; ids not found in this list are ignored.
                        listBoltOn[e].Selected = true;
                        ((Home)Context).AddBoltonToBasket(listBoltOn[e]);
                        if (listBoltOn[e].DeniedBoltOnIds != null && listBoltOn[e].DeniedBoltOnIds.Any())
                        {
                            List<int> changeIndex = new List<int>();
                            foreach (int bolton in listBoltOn[e].DeniedBoltOnIds)
                            {
                                if (bolton != listBoltOn[e].Id)
                                {
                                    int deniedIndex = listBoltOn.FindIndex(b => b.Id == bolton);
                                    if (deniedIndex > -1)
                                    {
                                        listBoltOn[deniedIndex].Denied = true;
                                        changeIndex.Add(deniedIndex);
                                    }
                                }
                            }
                            if (changeIndex.Any())
                            {
                                foreach (int item in changeIndex)
                                {
                                    adapter.NotifyItemChanged(item);
                                }
                            }
                        }
                    }
                    // The clicked row is redrawn last in both branches so its new Selected state
                    // shows.
                    adapter.NotifyItemChanged(e);
                }
            };

           
        }
        /// <summary>
        /// Awaits the top-up list, shows the empty message or binds a new reversed-layout adapter,
        /// then attaches a handler that keeps at most one top-up selected at a time.
        /// </summary>
        async Task ShowTrafficListAsync(Context context)
        {
            List<TopUpViewModel> listTopUp = await GetTrafficPromotionsAsync();

            TextView noResult = mainView.FindViewById<TextView>(Resource.Id.tvNoResult);

            if (listTopUp != null && listTopUp.Any())
            {
                noResult.Visibility = ViewStates.Gone;
              
            }
            else
            {
                noResult.Text = noResult.Resources.GetString(Resource.String.emptyTrafficListMessage);
                noResult.Visibility = ViewStates.Visible;
                return;
            }
            SelectTopUpAdapter adapter = new SelectTopUpAdapter(context, listTopUp);
            RecyclerView lstTraffic = mainView.FindViewById<RecyclerView>(Resource.Id.lstTraffic);
            Android.Support.V7.Widget.RecyclerView.LayoutManager layoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, true);
            lstTraffic.SetLayoutManager(layoutManager);
            lstTraffic.SetAdapter(adapter);

            if (listTopUp != null && listTopUp.Any())
            {
                lstTraffic.ScrollToPosition(listTopUp.Count() - 1);
            }

            adapter.eventHandler += (object sender, int e) =>
            {
              

                // The handler reads the current selection through FindIndex on every click rather
                // than keeping its own index.
                if (listTopUp[e] != null)
                {
                    // With item 2 selected: tapping 2 clears it and removes it from the basket;
                    // tapping 5 selects 5, adds it, and clears 2's flag. With none selected, the
                    // tapped item is selected and added.
                    int selectedIndex = listTopUp.FindIndex(t => t.Selected);
                    if (selectedIndex >= 0)
                    {
                        if (selectedIndex == e)
                        {
                            //old item state changed
                            listTopUp[e].Selected = false;
                            ((Home)Context).RemoveTopUpFromBasket();
                            adapter.NotifyItemChanged(e);

                        }
                        else
                        {
                            //new item state changed
                            listTopUp[e].Selected = true;
                            ((Home)Context).AddTopUpToBasket(listTopUp[e]);
                            adapter.NotifyItemChanged(e);

                            //old item state changed
                            listTopUp[selectedIndex].Selected = false;
                            adapter.NotifyItemChanged(selectedIndex);
                        }
                    }
                    else
                    {
                        //new item state changed
                        listTopUp[e].Selected = true;
                        ((Home)Context).AddTopUpToBasket(listTopUp[e]);
                        adapter.NotifyItemChanged(e);
                    }
                }

            };
        }

        /// <summary>
        /// Awaits the service list, shows the empty message or binds a new reversed-layout adapter,
        /// then attaches a handler that allows at most one selected service.
        /// </summary>
        async Task ShowServiceListAsync(Context context)
        {
            List<ServiceViewModel> listService = await GetServicePromotionsAsync();

            TextView noResult = mainView.FindViewById<TextView>(Resource.Id.tvNoResult);

            if (listService != null && listService.Any())
            {
                noResult.Visibility = ViewStates.Gone;

            }
            else
            {
                noResult.Text = noResult.Resources.GetString(Resource.String.emptyServiceListMessage);
                noResult.Visibility = ViewStates.Visible;
                return;
            }
            SelectServiceAdapter adapter = new SelectServiceAdapter(context, listService);
            RecyclerView lstService = mainView.FindViewById<RecyclerView>(Resource.Id.lstService);
            Android.Support.V7.Widget.RecyclerView.LayoutManager layoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, true);
            lstService.SetLayoutManager(layoutManager);
            lstService.SetAdapter(adapter);

            if (listService != null && listService.Any())
            {
                lstService.ScrollToPosition(listService.Count() - 1);
            }

            adapter.eventHandler += (object sender, int e) =>
            {
                // Clicks after the fragment is detached or its activity is finishing are ignored
                // before the basket is touched.
                if (Activity == null || Activity.IsFinishing || View == null || View.Context == null || !IsAdded || Context == null)
                    return;

                if (listService == null || !listService.Any())
                    return;


                if (listService[e] != null)
                {
                 
                    // Tapping an unselected service first clears any other selected one and
                    // removes it from the basket, then selects and adds the tapped one, so the
                    // basket never holds two services from this list.
                    if (!listService[e].Selected)
                    {
                        int selectedIndex = -1;
                        selectedIndex = listService.FindIndex(s => s.Selected);
                        if (selectedIndex > -1)
                        {
                            listService[selectedIndex].Selected = false;
                            ((Home)Context).RemoveServiceFromBasket();
                            adapter.NotifyItemChanged(selectedIndex);
                        }
                        listService[e].Selected = true;
                        ((Home)Context).AddServiceToBasket(listService[e]);
                        adapter.NotifyItemChanged(e);
                    }
                    else
                    {
                        // Tapping the selected service clears it, leaving no service selected.
                        listService[e].Selected = false;
                        ((Home)Context).RemoveServiceFromBasket();
                        adapter.NotifyItemChanged(e);
                    }


                }



            };
        }


        /// <summary>
        /// Shows only the add-on list, gives the energy button the blue background and white text
        /// while the other two get gray, and records Energy as the selected tab; it looks views up
        /// in the view it is given, not in mainView.
        /// </summary>
        void ActiveEnergyTab(View view)
        {
            var listOfBoltOn = view.FindViewById<RecyclerView>(Resource.Id.lstBoltOn);
            var listOfTraffic = view.FindViewById<RecyclerView>(Resource.Id.lstTraffic);
            var listOfService = view.FindViewById<RecyclerView>(Resource.Id.lstService);

            listOfTraffic.Visibility = ViewStates.Gone;
            listOfService.Visibility = ViewStates.Gone;
            listOfBoltOn.Visibility = ViewStates.Visible;

            LinearLayout buttonEnergy = view.FindViewById<LinearLayout>(Resource.Id.buttonEnergy);
            LinearLayout buttonTraffic = view.FindViewById<LinearLayout>(Resource.Id.buttonTraffic);
            LinearLayout buttonService = view.FindViewById<LinearLayout>(Resource.Id.buttonService);

            TextView energyText = view.FindViewById<TextView>(Resource.Id.energyText);
            TextView trafficText = view.FindViewById<TextView>(Resource.Id.trafficText);
            TextView serviceText = view.FindViewById<TextView>(Resource.Id.serviceText);

            energyText.SetTextColor(Color.ParseColor("#ffffff"));
            trafficText.SetTextColor(Color.ParseColor("#999999"));
            serviceText.SetTextColor(Color.ParseColor("#999999"));

            buttonEnergy.SetBackgroundResource(Resource.Drawable.btn_blue);
            buttonTraffic.SetBackgroundResource(Resource.Drawable.btn_gray);
            buttonService.SetBackgroundResource(Resource.Drawable.btn_gray);

            selectedTab = PromotionTabs.Energy;
        }
        /// <summary>
        /// Same restyling as ActiveEnergyTab with the traffic list and button made active; it
        /// records Traffic as the selected tab.
        /// </summary>
        void ActiveTrafficTab(View view)
        {
            var listOfBoltOn = view.FindViewById<RecyclerView>(Resource.Id.lstBoltOn);
            var listOfTraffic = view.FindViewById<RecyclerView>(Resource.Id.lstTraffic);
            var listOfService = view.FindViewById<RecyclerView>(Resource.Id.lstService);

            listOfTraffic.Visibility = ViewStates.Visible;
            listOfService.Visibility = ViewStates.Gone;
            listOfBoltOn.Visibility = ViewStates.Gone;

            LinearLayout buttonEnergy = view.FindViewById<LinearLayout>(Resource.Id.buttonEnergy);
            LinearLayout buttonTraffic = view.FindViewById<LinearLayout>(Resource.Id.buttonTraffic);
            LinearLayout buttonService = view.FindViewById<LinearLayout>(Resource.Id.buttonService);

            TextView energyText = view.FindViewById<TextView>(Resource.Id.energyText);
            TextView trafficText = view.FindViewById<TextView>(Resource.Id.trafficText);
            TextView serviceText = view.FindViewById<TextView>(Resource.Id.serviceText);


            energyText.SetTextColor(Color.ParseColor("#999999"));
            trafficText.SetTextColor(Color.ParseColor("#ffffff"));
            serviceText.SetTextColor(Color.ParseColor("#999999"));

            buttonEnergy.SetBackgroundResource(Resource.Drawable.btn_gray);
            buttonTraffic.SetBackgroundResource(Resource.Drawable.btn_blue);
            buttonService.SetBackgroundResource(Resource.Drawable.btn_gray);

            selectedTab = PromotionTabs.Traffic;
        }
        /// <summary>
        /// Same restyling as ActiveEnergyTab with the service list and button made active; it
        /// records Service as the selected tab.
        /// </summary>
        void ActiveServiceTab(View view)
        {
            var listOfBoltOn = view.FindViewById<RecyclerView>(Resource.Id.lstBoltOn);
            var listOfTraffic = view.FindViewById<RecyclerView>(Resource.Id.lstTraffic);
            var listOfService = view.FindViewById<RecyclerView>(Resource.Id.lstService);

            listOfTraffic.Visibility = ViewStates.Gone;
            listOfService.Visibility = ViewStates.Visible;
            listOfBoltOn.Visibility = ViewStates.Gone;

            LinearLayout buttonEnergy = view.FindViewById<LinearLayout>(Resource.Id.buttonEnergy);
            LinearLayout buttonTraffic = view.FindViewById<LinearLayout>(Resource.Id.buttonTraffic);
            LinearLayout buttonService = view.FindViewById<LinearLayout>(Resource.Id.buttonService);

            TextView energyText = view.FindViewById<TextView>(Resource.Id.energyText);
            TextView trafficText = view.FindViewById<TextView>(Resource.Id.trafficText);
            TextView serviceText = view.FindViewById<TextView>(Resource.Id.serviceText);


            energyText.SetTextColor(Color.ParseColor("#999999"));
            trafficText.SetTextColor(Color.ParseColor("#999999"));
            serviceText.SetTextColor(Color.ParseColor("#ffffff"));

            buttonEnergy.SetBackgroundResource(Resource.Drawable.btn_gray);
            buttonTraffic.SetBackgroundResource(Resource.Drawable.btn_gray);
            buttonService.SetBackgroundResource(Resource.Drawable.btn_blue);

            selectedTab = PromotionTabs.Service;
        }
    }
}
