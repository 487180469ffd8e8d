/*
 * Lists the available top-ups for the shopping cart and lets the user select or clear one. A tap
 * moves the selection rather than adding a second one. OnResume rebuilds the list on every resume.
 * It copies stored credentials into static fields on ServiceList, fetches the list behind a
 * progress dialog, marks the items the cart already holds, sorts them and binds a fresh adapter.
 * That adapter's tap handler keeps the selection in step with the basket held by the hosting Home
 * activity. The link in the layout moves on to the purchase review screen, reusing an existing
 * back-stack entry when there is one.
 */
using System;
using System.Linq;
using Android.Support.V4.App;
using Android.OS;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.App;
using Android.Support.V7.Widget;
using Fragment = Android.Support.V4.App.Fragment;
using Alridor.Classes;
using Newtonsoft.Json;
using Android.Support.Design.Widget;
using Android.Text;
using System.Json;

namespace Alridor.Activities
{
    public class SelectTopUp : Fragment
    {
        /// <summary>
        /// Set to the hosting activity when the view is built; OnResume uses it to create the
        /// layout manager.
        /// </summary>
        Context parentContext;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.selectTopUp, container, false);
            if
               (Activity != null && !Activity.IsFinishing)
            {
                parentContext = Activity;

                TextView textShowServiceTitle = view.FindViewById<TextView>(Resource.Id.textShowServiceTitle);
                textShowServiceTitle.Typeface = MyApp.IRANSansBold;

                TextView textSelectTopUpClick = view.FindViewById<TextView>(Resource.Id.textSelectTopUpClick);
                textSelectTopUpClick.Typeface = MyApp.IRANSans;

                // The resume and removal checks make a tap that lands during a fragment transition
                // do nothing. When the cart holds no top-up, the menu selection is switched to
                // BuildYourself before navigating.
                textSelectTopUpClick.Click += (a, b) =>
                {
                    if (!this.IsResumed || IsRemoving) { return; }
                    if (!ShoppingCartData.HasTopUp())
                    {
                        (Context as Home).SetSelectedMenuItem((int)Enums.MenuItem.BuildYourself);
                    }
                    // Pops back to an existing ReviewPurchase entry and leaves it on top, because
                    // flag 0 is not inclusive. Only when nothing was popped is a new
                    // ReviewPurchase pushed, under the same back-stack name so later taps can find
                    // it.
                    bool popResult = (Context as Home).SupportFragmentManager.PopBackStackImmediate("ReviewPurchase", 0);
                    if (!popResult)
                    {
                        ReviewPurchase fragment = new ReviewPurchase();
                        Bundle extras = new Bundle();
                        fragment.Arguments = extras;
                        (Context as Home).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("ReviewPurchase").Commit();
                    }
                };
            }
            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            if (Activity == null || Activity.IsFinishing || !IsAdded) { return; }

            // A timed-out cart resets the basket badge to zero and asks the user to pick a service
            // again, but loading carries on either way.
            if (ShoppingCartData.CheckTimeOut())
            {
                (Context as Home).updateBasketCount(0);
                Toast.MakeText(View.Context, Resources.GetString(Resource.String.PleaseSelectServiceAgain), ToastLength.Short).Show();
            }

            List<TopUpViewModel> listTopUp = null;
            // ServiceList is configured through static fields, so the context and credentials must
            // be set before getTopUpList is awaited.
            ServiceList.context = Context;

            Utility u = new Utility();
            var loginName = u.RetrieveFromSharedPrefString("loginName", string.Empty);
            var pass = u.RetrieveFromSharedPrefString("pass", string.Empty);
            ServiceList.loginName = loginName;
            ServiceList.pass = pass;

            // Kept for the finally block, as the fragment may be detached by then.
            var home = Context as Home;
            try
            {
                home.ShowProgressDialog("");
                listTopUp = await ServiceList.getTopUpList();
            }
            finally
            {
                home.HideProgressDialog();
            }

            // The await can finish after the user has left, so the fragment's state is checked
            // again before any view is touched.
            if (!this.IsResumed || IsRemoving) { return; }
            if (listTopUp != null && listTopUp.Any())
            {
                foreach (var item in listTopUp)
                {
                    // Selection comes from the cart rather than the server, so returning to this
                    // screen shows what was picked before.
                    item.Selected = ShoppingCartData.IsTopUpSelected(item.Id);
                }

                listTopUp = listTopUp.OrderBy(r => r.SortOrder).ToList();
            }

            if (Activity == null || Activity.IsFinishing || !IsAdded) { return; }
            var adapter = new SelectTopUpAdapter(Context, listTopUp);
            var recyclerViewSelectTopUp = View.FindViewById<RecyclerView>(Resource.Id.recyclerViewSelectTopUp);
            RecyclerView.LayoutManager layoutmanager;
            // reverseLayout is true, so index 0 is drawn at the bottom and the item with the
            // highest SortOrder at the top. Scrolling to the last index below brings that top into
            // view; with 4 items the target is index 3.
            layoutmanager = new LinearLayoutManager(parentContext, LinearLayoutManager.Vertical, true);
            recyclerViewSelectTopUp.SetLayoutManager(layoutmanager);
            recyclerViewSelectTopUp.SetAdapter(adapter);
            if (listTopUp != null && listTopUp.Any())
            {
                recyclerViewSelectTopUp.ScrollToPosition(listTopUp.Count() - 1);
            }

            // e is used directly as an index into listTopUp, the same sorted list the adapter was
            // built with.
            adapter.eventHandler += (object sender, int e) =>
            {
                if (Activity == null || Activity.IsFinishing || View == null || View.Context == null || !IsAdded || Context == null) { return; }

                if (listTopUp == null || !listTopUp.Any()) { return; }
                if (listTopUp[e] != null)
                {
                    // The layout manager state is saved here and restored after the item updates
                    // so the list does not jump.
                    var recyclerState = recyclerViewSelectTopUp.GetLayoutManager().OnSaveInstanceState();
                    int indexOfSelected = listTopUp.FindIndex(t => t.Selected == true);
                    // Only the first selected item is looked up. Example: with item 2 selected,
                    // tapping 2 clears it and removes the top-up from the basket. Tapping 4 clears
                    // 2, then selects 4 and adds it. With nothing selected, the tapped item is
                    // selected and added.
                    if (indexOfSelected >= 0)
                    {
                        if (indexOfSelected == e)
                        {
                            listTopUp[e].Selected = false;
                            (Context as Home).RemoveTopUpFromBasket();
                            adapter.NotifyItemChanged(e);
                        }
                        else
                        {
                            listTopUp[indexOfSelected].Selected = false;
                            adapter.NotifyItemChanged(indexOfSelected);
                            listTopUp[e].Selected = true;
                            (Context as Home).AddTopUpToBasket(listTopUp[e]);
                            adapter.NotifyItemChanged(e);
                        }
                    }
                    else
                    {
                        listTopUp[e].Selected = true;
                        (Context as Home).AddTopUpToBasket(listTopUp[e]);
                        adapter.NotifyItemChanged(e);
                    }
                    recyclerViewSelectTopUp.GetLayoutManager().OnRestoreInstanceState(recyclerState);
                }
            };
        }
    }
}
