/*
 * Shows the signed-in user's dashboard inside the Home activity. It fills the profile text,
 * remaining-days wheel and traffic wheel from shared preferences, lets the user switch or delete
 * saved accounts through a spinner, sends menu buttons to Home pages, and rotates a promotion
 * banner pager. OnCreateView wires views only when the stored "UserDashboardSelectedMenu" is 0;
 * otherwise it hands the selection to Home, and OnViewCreated and OnResume skip their work on the
 * same check. OnResume loads banners and enables a one-second System.Timers.Timer whose ticks
 * advance the pager on the UI thread about every five seconds, and OnPause and OnDestroy disable
 * it. Account switches and swipe-to-refresh fetch the profile through Home, then rerun
 * SetUserProfileValue on the same root view.
 */
using System;
using System.Linq;
using System.Timers;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Animation;
using Android.Views.Animations;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V4.Widget;
using Android.Support.V4.View;
using Android.Support.Constraints;
using FFImageLoading;
using Alridor.Classes;

namespace Alridor.Activities
{
	/// <summary>
	/// Every handler casts Activity to Home, so this fragment works only when that activity hosts
	/// it.
	/// </summary>
	public class UserDashboard : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// True when the display is 800 pixels wide or less. OnResume passes it as the first
		/// argument of GetBannerList.
		/// </summary>
		bool smallWidthScreen;
		bool fragmentCreated;
		private ViewPager viewpagerAdvertise;
		private System.Timers.Timer timerPromotion;
		/// <summary>
		/// Banners from the last GetBannerList call, read by the timer tick and the pager adapter
		/// and replaced on every resume. Its count decides whether rotation runs: with one banner
		/// or none, the timer stays off.
		/// </summary>
		List<PromotionViewModel> banners = new List<PromotionViewModel>();
		/// <summary>
		/// Makes the first tick after a start or a page change skip the advance check. The tick's
		/// finally block clears it.
		/// </summary>
		bool timerFirstRun = true;
		/// <summary>
		/// Second-of-minute modulo 5 at which the pager advances, in the range 0..4. For example,
		/// if it is set at second 17 its value is 2, so ticks at seconds 22, 27 and 32 move the
		/// page.
		/// </summary>
		int scrollBannerRemainSecond;
		Context parentContext;
		int selectedMenu;
		private UserState userState;
		private CustomDialog dialog;
		/// <summary>
		/// Lets the handler treat the first ItemSelected event after the adapter is set as setup.
		/// OnCreateView sets it false before attaching the handler, and the handler sets it back to
		/// true.
		/// </summary>
		bool userListSpinnerTouch = true;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View rootView = inflater.Inflate(Resource.Layout.UserDashboard, container, false);

			Utility util = new Utility();
			// Stored menu index. A value of 0 builds this dashboard, a positive value forwards to
			// Home.SelectItem without wiring any view, and -1 returns the bare layout.
			int selecteditem = util.RetrieveFromSharedPrefInt("UserDashboardSelectedMenu", 0);

			string loginName = util.RetrieveFromSharedPrefString("loginName", string.Empty);
			string pass = util.RetrieveFromSharedPrefString("pass", string.Empty);

			// ServiceList holds the active credentials and context statically. The account switch
			// below and SetUserProfileValue overwrite these same fields.
			ServiceList.loginName = loginName;
			ServiceList.pass = pass;
			ServiceList.context = Context;

			if (selecteditem > 0 || rootView == null)
			{
				((Home)base.Activity).SelectItem(selecteditem);
				return rootView;
			}
			else if (selecteditem == -1)
				return rootView;

			((Home)base.Activity).SetSelectedMenuItem((int)Enums.MenuItem.home);

			// Everything below needs a live activity for the context, the resources and the Home
			// casts.
			if (base.Activity != null && !base.Activity.IsFinishing)
			{
				parentContext = base.Activity;
				// System.Timers.Timer raises Elapsed on a thread-pool thread, so OnTimerEvent
				// posts page changes through RunOnUiThread. It starts disabled, and OnResume
				// enables it once more than one banner exists.
				this.timerPromotion = new Timer();
				this.timerPromotion.Interval = 1000;
				this.timerPromotion.Elapsed += this.OnTimerEvent;
				this.timerPromotion.Enabled = false;
				
				SetUserProfileValue(rootView);

				DisplayMetrics displayMetrics = base.Resources.DisplayMetrics;
				RelativeLayout quotaWheelLayout = rootView.FindViewById<RelativeLayout>(Resource.Id.QuotaWheelLayout);
				RelativeLayout quotaTrafficWheelLayout = rootView.FindViewById<RelativeLayout>(Resource.Id.QuotaTrafficWheelLayout);
				RelativeLayout quotaTrafficWheelLayoutForOpenQoutaTypes = rootView.FindViewById<RelativeLayout>(Resource.Id.QuotaTrafficWheelLayoutForOpenQoutaTypes);

				// The three quota layouts and the expiry layout all open the same quota usage
				// page. SetUserProfileValue decides which of the two traffic wheels is visible.
				quotaWheelLayout.Click += (a,b) =>
				{
					ShowQuotaWheelUsage(loginName, pass);
				};
				
				quotaTrafficWheelLayout.Click += (a,b) =>
				{
					ShowQuotaWheelUsage(loginName, pass);
				};

				quotaTrafficWheelLayoutForOpenQoutaTypes.Click += (a,b) =>
				{
					ShowQuotaWheelUsage(loginName, pass);
				};

				LinearLayout hdnExpiredDateLayout = rootView.FindViewById<LinearLayout>(Resource.Id.hdnExpiredDateLayout);
				hdnExpiredDateLayout.Click += (a,b) =>
				{
					ShowQuotaWheelUsage(loginName, pass);
				};

				TextView userInfoTitle = rootView.FindViewById<TextView>(Resource.Id.userInfoTitle);
				userInfoTitle.Typeface = MyApp.IRANSans;

				rootView.FindViewById<TextView>(Resource.Id.EnergyMenu).Typeface = MyApp.IRANSans;
				rootView.FindViewById<TextView>(Resource.Id.TrafficMenu).Typeface = MyApp.IRANSans;
				rootView.FindViewById<TextView>(Resource.Id.ReportsMenu).Typeface = MyApp.IRANSans;
				rootView.FindViewById<TextView>(Resource.Id.GiftMenu).Typeface = MyApp.IRANSans;
				rootView.FindViewById<TextView>(Resource.Id.ServiceExtendMenu).Typeface = MyApp.IRANSans;
				rootView.FindViewById<TextView>(Resource.Id.ReservedContracrMenu).Typeface = MyApp.IRANSans;
				rootView.FindViewById<TextView>(Resource.Id.FestivalMenu).Typeface = MyApp.IRANSans;
				rootView.FindViewById<TextView>(Resource.Id.UpgradeSpeedMenu).Typeface = MyApp.IRANSans;

				LinearLayout btnEnergyMenu = rootView.FindViewById<LinearLayout>(Resource.Id.btnEnergyMenu);
				LinearLayout btnTrafficMenu = rootView.FindViewById<LinearLayout>(Resource.Id.btnTrafficMenu);
				LinearLayout btnReportsMenu = rootView.FindViewById<LinearLayout>(Resource.Id.btnReportsMenu);
				LinearLayout btnGiftMenu = rootView.FindViewById<LinearLayout>(Resource.Id.btnGiftMenu);
				LinearLayout btnServiceExtendMenu = rootView.FindViewById<LinearLayout>(Resource.Id.btnServiceExtendMenu);
				LinearLayout btnReservedContracrMenu = rootView.FindViewById<LinearLayout>(Resource.Id.btnReservedContracrMenu);
				LinearLayout btnFestivalMenu = rootView.FindViewById<LinearLayout>(Resource.Id.btnFestivalMenu);
				LinearLayout btnUpgradeSpeedMenu = rootView.FindViewById<LinearLayout>(Resource.Id.btnUpgradeSpeedMenu);
				
				// Each menu handler disables the banner timer before navigating, so rotation
				// pauses while another page is in front. OnResume enables it again.
				btnEnergyMenu.Click += (a,b) =>
				{
					ShowEnergyPage(loginName, pass);
				};

				btnTrafficMenu.Click += (a,b) =>
				{
					ShowTrafficPage(loginName, pass);
				};

				btnReportsMenu.Click += (a,b) =>
				{
					ShowReportsPage(loginName, pass);
				};

				btnGiftMenu.Click += (a,b) =>
				{
					ShowGiftPage(loginName, pass);
				};

				btnServiceExtendMenu.Click += (a,b) =>
				{
					ShowServiceExtensionPage(loginName, pass);
				};

				btnReservedContracrMenu.Click += (a,b) =>
				{
					ActiveReserveService(loginName, pass);
				};
				
				btnFestivalMenu.Click += (a,b) =>
				{
					ShowFestivalPage(loginName, pass);
				};

				btnUpgradeSpeedMenu.Click += (a,b) =>
				{
					UpgradeService(loginName, pass);
				};

				ConstraintLayout userListLayout = rootView.FindViewById<ConstraintLayout>(Resource.Id.userListLayout);
				Spinner spinUserList = rootView.FindViewById<Spinner>(Resource.Id.spinUserList);
				// Loaded once for the adapter. The ItemSelected handler reloads it on every event,
				// so e.Position indexes the current list.
				List<UserList> userList = GetUserList();

				UserListAdapter adapter = new UserListAdapter(Context, userList);
				spinUserList.Adapter = adapter;
				spinUserList.Selected = false;
				userListSpinnerTouch = false;
				// Tapping delete on a row raises this event with that row's login name, which
				// opens the confirmation dialog.
				adapter.deleteEventHandler += delegate (object sender, string e) {
					UserListAdapterDeleteEvent(e);
				};

				spinUserList.ItemSelected += async (object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e) =>
				{
					userList = GetUserList();
					Utility tmpUtility = new Utility();
					// Position of the signed-in account in the reloaded list, falling back to 0
					// when that account is not in it.
					int currentUserIndex = userList.FindIndex(u => u.LoginName == ServiceList.loginName);
					if (currentUserIndex < 0)
						currentUserIndex = 0;
					
					// On the first event after setup, the handler re-selects the current account
					// instead of acting on the default position. At position 0 it stops there; at
					// any other position it falls through and may switch accounts.
					if (!userListSpinnerTouch)
					{
						userListSpinnerTouch = true;						
						spinUserList.SetSelection(currentUserIndex);
						if (e.Position == 0)
							return;
					}

					// A set "UserListChanged" flag makes this event only restore the current
					// selection and clear the flag, so it takes effect once.
					if (tmpUtility.RetrieveFromSharedPrefBool("UserListChanged", false))
					{
						spinUserList.SetSelection(currentUserIndex);
						tmpUtility.SaveToSharedPref("UserListChanged", false);
						return;
					}

					if (spinUserList.SelectedItem != null && userList != null && userList.Any())
					{
						spinUserList.Selected = false;
						// e.Position indexes the list reloaded at the top of this handler.
						UserList selectedUser = userList[e.Position];
						// Selecting the already active account does nothing. Otherwise the old
						// user state, service list, shopping cart and basket badge are cleared
						// first. Next, the new credentials go to shared preferences and
						// ServiceList. Only after that are the notification token and the profile
						// fetched, so the new login is in place before both calls.
						if (selectedUser.LoginName != ServiceList.loginName)
						{
							await ((Home)base.Activity).ResetUserStateValues();
							ServiceList.ResetServiceList();
							ShoppingCartData.ResetShoppingCart();
							((Home)base.Activity).updateBasketCount(0);

							Utility tmpUtility2 = new Utility();
							tmpUtility2.SaveToSharedPref("loginName", selectedUser.LoginName);
							tmpUtility2.SaveToSharedPref("pass", selectedUser.EncPass);

							ServiceList.loginName = selectedUser.LoginName;
							ServiceList.pass = selectedUser.EncPass;

							await tmpUtility2.GetNotificationTokenFromServer(Context);
							await ((Home)base.Activity).GetUserProfileFromServer(true);

							// When the saved entry has no user name, the toolbar name falls back
							// to the customer name just saved by the profile fetch.
							if (string.IsNullOrWhiteSpace(selectedUser.UserName))
								tmpUtility2.SaveToSharedPref("TopPageUserName", tmpUtility2.RetrieveFromSharedPrefString("profileCustomerName", string.Empty));
							else
								tmpUtility2.SaveToSharedPref("TopPageUserName", selectedUser.UserName);

							// The view is refreshed only when the fetch left a user state;
							// otherwise the previous values stay on screen.
							if (ServiceList.userState != null)
							{
								SetUserProfileValue(rootView);
							}
						}
					}
				};

				// Clicking anywhere on the row opens the spinner's dropdown, not only clicking the
				// spinner itself.
				userListLayout.Click += (object sender, EventArgs e) => {
					spinUserList.PerformClick();
				};
				
				// Uses raw pixels, not density-independent units: a 720-pixel-wide display counts
				// as small, and a 1080-pixel one does not.
				if (displayMetrics.WidthPixels > 800)
				{
					smallWidthScreen = false;
				}
				else
				{
					smallWidthScreen = true;
				}

				util = null;
				// Disposing the managed wrapper releases its Java handle. The view itself stays in
				// the layout with its typeface already set.
				userInfoTitle.Dispose();              
			}
			return rootView;
		}

		void ShowQuotaWheelUsage(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).ShowQuotaWheelUsage();
		}

		async void ShowEnergyPage(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).selectedMenu = (int)Enums.MenuItem.purchaseEnergy;
			await ((Home)base.Activity).PurchaseEnergy();
		}

		async void ShowFinancialReportPage(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).selectedMenu = (int)Enums.MenuItem.reportFinancial;
			await ((Home)base.Activity).ShowFinancialReport();
		}

		void ShowReportsPage(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).selectedMenu = (int)Enums.MenuItem.Report;
			((Home)base.Activity).ShowReports();
		}

		/// <summary>
		/// Sets Home's selectedMenu and then asks Home to show that same item. The gift,
		/// service-extension and festival handlers follow the same two steps.
		/// </summary>
		void ShowTrafficPage(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).selectedMenu = (int)Enums.MenuItem.purchaseTraffic;
			((Home)base.Activity).SelectItem((int)Enums.MenuItem.purchaseTraffic);
		}
		
		void ShowGiftPage(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).selectedMenu = (int)Enums.MenuItem.giftCode;
			((Home)base.Activity).SelectItem((int)Enums.MenuItem.giftCode);
		}

		void ShowServiceExtensionPage(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).selectedMenu = (int)Enums.MenuItem.purchaseService;
			((Home)base.Activity).SelectItem((int)Enums.MenuItem.purchaseService);
		}

		void ActiveReserveService(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).selectedMenu = (int)Enums.MenuItem.home;
			Utility util = new Utility();
			// An empty "profileReservedContract" value shows a notice built from
			// ReserveContractUnAvailableMessage, and nothing is activated.
			if (string.IsNullOrWhiteSpace(util.RetrieveFromSharedPrefString("profileReservedContract", string.Empty)))
			{
				if (base.Activity != null && !base.Activity.IsFinishing)
				{
					var alert = new Android.Support.V7.App.AlertDialog.Builder(base.View.Context, Resource.Style.AlertDialogTheme);
					alert.SetTitle("توجه");
					alert.SetMessage(Resources.GetString(Resource.String.ReserveContractUnAvailableMessage));
					alert.SetPositiveButton("باشه", (senderAlert, args) => { });
					alert.Create().Show();
				}
				return;
			}

			ReserveContract reserveContract = new ReserveContract();
			// Passes this fragment's OnResume as a delegate. Whenever it is invoked, the dashboard
			// reruns its resume steps, including the banner reload.
			reserveContract.ReserveContractActivation(Context, this.OnResume);

		}

		void ShowFestivalPage(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			((Home)base.Activity).selectedMenu = (int)Enums.MenuItem.festival;
			((Home)base.Activity).SelectItem((int)Enums.MenuItem.festival);
		}
		
		/// <summary>
		/// Fetches the upgrade list behind a progress dialog. A fetch that throws is caught and
		/// leaves the list null, which the code below handles like an empty list by showing a
		/// notice.
		/// </summary>
		async void UpgradeService(string loginName, string pass)
		{
			timerPromotion.Enabled = false;

			List<ServiceViewModel> listUpgradeService = null;
			try
			{
				((Home)base.Activity).ShowProgressDialog("");
				listUpgradeService = await ServiceList.getUpgradeServiceList();
			}
			catch (Exception)
			{ }
			finally
			{
				if (base.Activity != null && !base.Activity.IsFinishing)
				{
					((Home)base.Activity).HideProgressDialog();
				}
			}

			// The await can outlive the fragment, so the method continues only while the activity
			// is alive and the fragment is added, resumed and not being removed.
			if (base.Activity == null || base.Activity.IsFinishing)
				return;

			if (!base.IsAdded)
				return;

			if (!base.IsResumed || base.IsRemoving)
				return;

			if (listUpgradeService != null && listUpgradeService.Any())
			{
				ServiceList.isUpgradeService = true;
				((Home)base.Activity).SetSelectedMenuItem((int)Enums.MenuItem.serviceUpgrade);
				((Home)base.Activity).SetToolbarHomeIcon(false);
				// PopBackStackImmediate with flags 0 pops back to an existing "SelectService"
				// entry and keeps it. When it returns false, a new SelectService replaces the
				// content frame under that back-stack name.
				if (!((Home)base.Activity).SupportFragmentManager.PopBackStackImmediate("SelectService", 0))
				{
					SelectService SelectServiceFragment = new SelectService();
					SelectServiceFragment.Arguments = new Bundle();
					((Home)base.Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, SelectServiceFragment).AddToBackStack("SelectService").Commit();
				}
			}
			else
			{
				if (base.Activity != null && !base.Activity.IsFinishing)
				{
					var alert = new Android.Support.V7.App.AlertDialog.Builder(base.View.Context, Resource.Style.AlertDialogTheme);
					alert.SetTitle("توجه");
					alert.SetMessage(Resources.GetString(Resource.String.ValidUpgradeServiceNotFoundMessage));
					alert.SetPositiveButton("باشه", (senderAlert, args) => { });
					alert.Create().Show();
				}
			}
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			Utility util = new Utility();
			// Same dashboard-only check as OnCreateView, so pull-to-refresh is wired only on the
			// real dashboard.
			if (util.RetrieveFromSharedPrefInt("UserDashboardSelectedMenu", 0) != 0 || view == null)
			{
				return;
			}

			base.OnViewCreated(view, savedInstanceState);

			if (base.Activity != null && !base.Activity.IsFinishing)
			{
				SwipeRefreshLayout _swipeRefresh = view.FindViewById<SwipeRefreshLayout>(Resource.Id.userDashSwipeRefresh);

				if (_swipeRefresh != null)
				{
					_swipeRefresh.Refresh += async (object sender, EventArgs e) =>
					{
						try
						{
							// Refresh is disabled during the fetch so a second pull cannot start
							// another one. The finally block stops the spinner and re-enables it
							// even when the fetch throws.
							_swipeRefresh.Enabled = false;
							await ((Home)base.Activity).GetUserProfileFromServer(true);

							if (ServiceList.userState != null)
							{
								SetUserProfileValue(view);
							}
						}
						finally
						{
							_swipeRefresh.Refreshing = false;
							_swipeRefresh.Enabled = true;
						}
					};
				}
			}
		}
		
		/// <summary>
		/// Disabling the timer first and re-enabling it in finally keeps ticks from overlapping
		/// when one tick runs long.
		/// </summary>
		private void OnTimerEvent(object sender, ElapsedEventArgs e)
		{
			timerPromotion.Enabled = false;

			try
			{
				// The pager advances only on ticks whose second modulo 5 equals
				// scrollBannerRemainSecond, so roughly every five seconds, and never on the first
				// tick after a start or a page change.
				if (DateTime.Now.Second % 5 == scrollBannerRemainSecond && !timerFirstRun)
				{
					// On the last banner the pager wraps: with banners 0..2 and CurrentItem 2, the
					// next item is 0. Otherwise CurrentItem goes up by one.
					if (banners.Any() && this.viewpagerAdvertise.CurrentItem == banners.Count - 1)
					{
						base.Activity.RunOnUiThread(() =>
						{
							this.viewpagerAdvertise.CurrentItem = 0;
						});
					}
					else
					{
						base.Activity.RunOnUiThread(() =>
						{
							this.viewpagerAdvertise.CurrentItem += 1;
						});
					}
				}
			}
			finally
			{
				if (timerFirstRun)
					timerFirstRun = false;
				timerPromotion.Enabled = true;
			}
		}

		/// <summary>
		/// base.OnResume comes first, as the support library requires it on every resume; the
		/// lifecycle checks then return when the fragment is detached, finishing or no longer
		/// resumed.
		/// </summary>
		public override async void OnResume()
		{
			base.OnResume();
			if (base.Activity == null || base.Activity.IsFinishing)
				return;
				
			if (!base.IsAdded)
				return;
			
			if (Context == null)
				return;
			
			if (!base.IsResumed || base.IsRemoving)
				return;
			
			try
			{
				Utility util = new Utility();
				// Banner work runs only when the dashboard is the stored selection.
				if (util.RetrieveFromSharedPrefInt("UserDashboardSelectedMenu", 0) != 0 || View == null)
				{
					return;
				}

				// Resumes rotation right away over the previous list while the new one is fetched.
				if (banners != null && banners.Any() && banners.Count > 1)
				{
					timerPromotion.Enabled = true;
				}

				if (Context == null)
					return;
					
				String noDiscount = base.Resources.GetString(Resource.String.NoDiscount);
				String percent = base.Resources.GetString(Resource.String.Percent);
				String discountFrom = base.Resources.GetString(Resource.String.DiscountFrom);
				String discountUntil = base.Resources.GetString(Resource.String.DiscountUntil);

				// Reloads banners on every resume, passing the four localized discount strings
				// along with the screen-width flag.
				banners = await ServiceList.GetBannerList(smallWidthScreen, noDiscount, percent, discountUntil, discountFrom);
				System.Threading.Thread.Sleep(100);
				
				// The checks repeat after the await because the fragment may have been paused or
				// detached while the request ran.
				if (base.Activity == null || base.Activity.IsFinishing)
					return;
					
				if (!base.IsAdded)
					return;
				
				if (Context == null)
					return;
					
				if (!base.IsResumed || base.IsRemoving)
					return;

				viewpagerAdvertise = View.FindViewById<ViewPager>(Resource.Id.AdvertiseViewPager);
				// A new PromotionAdapter is built around the fresh list on each resume, using the
				// child fragment manager and this fragment.
				viewpagerAdvertise.Adapter = new PromotionAdapter((Home)base.Activity, base.ChildFragmentManager, banners, this);
				viewpagerAdvertise.SetOnPageChangeListener(new MyPageChangeListener(this));

				// Rotation needs two or more banners. It starts its five-second phase from the
				// current second; with fewer banners, the timer stays off and the phase resets to
				// 0.
				if (banners != null && banners.Any() && banners.Count > 1)
				{
					timerFirstRun = true;
					scrollBannerRemainSecond = DateTime.Now.Second % 5;
					timerPromotion.Enabled = true;
				}
				else
				{
					timerPromotion.Enabled = false;
					scrollBannerRemainSecond = 0;
				}
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Pager listener that keeps a reference to the dashboard to reset its rotation fields.
		/// Only OnPageSelected adds behavior; the other overrides just call the base.
		/// </summary>
		class MyPageChangeListener : ViewPager.SimpleOnPageChangeListener
		{
			UserDashboard userDashboard;
			public MyPageChangeListener(UserDashboard dashboard)
			{
				userDashboard = dashboard;
			}

			public override void OnPageSelected(int position)
			{
				base.OnPageSelected(position);
				// A page selected by swipe or by the timer restarts the phase at that second. For
				// example, a swipe at second 43 sets 3, so the next automatic advance is at second
				// 48.
				userDashboard.timerFirstRun = true;
				userDashboard.scrollBannerRemainSecond = (DateTime.Now.Second % 5);
			}

			public override void OnPageScrollStateChanged(int state)
			{
				base.OnPageScrollStateChanged(state);
			}

			public override void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
			{
				base.OnPageScrolled(position, positionOffset, positionOffsetPixels);
			}
		}

		public override void OnPause()
		{
			// Stops rotation while the fragment is not in front; OnResume enables it again.
			if (this.timerPromotion != null)
				this.timerPromotion.Enabled = false;
			base.OnPause();
		}

		public override void OnDestroy()
		{
			// The null checks matter because the timer exists only when OnCreateView wired the
			// dashboard.
			if (this.timerPromotion != null)
				this.timerPromotion.Enabled = false;
			base.OnDestroy();
		}


		/// <summary>
		/// Refills every profile view from shared preferences, so the screen shows whatever the
		/// last profile fetch saved. It also copies the stored credentials into ServiceList and
		/// Home, which is how an account switch reaches them.
		/// </summary>
		private void SetUserProfileValue(View rootView)
		{
			if (base.Activity == null || base.Activity.IsFinishing)
				return;
			
			Utility util = new Utility();

			TextView CustomerName = rootView.FindViewById<TextView>(Resource.Id.CustomerName);
			CustomerName.Typeface = MyApp.IRANSans;
			CustomerName.Text = util.RetrieveFromSharedPrefString("profileCustomerName", string.Empty);
			String serviceName = util.RetrieveFromSharedPrefString("ProfileName", string.Empty);
			if (!string.IsNullOrWhiteSpace(serviceName))
			{
				TextView ProfileName = rootView.FindViewById<TextView>(Resource.Id.ProfileName);
				ProfileName.Typeface = MyApp.IRANSans;
				ProfileName.Text = serviceName;
			}

			String username = util.RetrieveFromSharedPrefString("loginName", string.Empty);
			String password = util.RetrieveFromSharedPrefString("pass", string.Empty);
			ServiceList.loginName = username;
			ServiceList.pass = password;
			ServiceList.context = Context;

			((Home)base.Activity).SetUsernameandPassword(username, password);
			TextView txtUsername = rootView.FindViewById<TextView>(Resource.Id.txtUsername);
			if (!string.IsNullOrWhiteSpace(username))
			{
				txtUsername.Typeface = MyApp.IRANSans;
				txtUsername.Text = username;
			}

			String profileRemainDays = util.RetrieveFromSharedPrefString("profileRemainDays", string.Empty);
			String profileTotalDays = util.RetrieveFromSharedPrefString("profileTotalDays", string.Empty);

			ProgressBar progressBarRoundDater = rootView.FindViewById<ProgressBar>(Resource.Id.progressBarRoundDater);
			TextView txtExpiredDatePennding = rootView.FindViewById<TextView>(Resource.Id.txtExpiredDatePennding);
			TextView txtExpiredDayTime = rootView.FindViewById<TextView>(Resource.Id.txtExpiredDayTime);
			TextView txtExpiredDateParsentage = rootView.FindViewById<TextView>(Resource.Id.txtExpiredDateParsentage);
			TextView txtExpiredDateTitle = rootView.FindViewById<TextView>(Resource.Id.txtExpiredDateTitle);
			
			// The days wheel changes only when both day counts parse as numbers; otherwise it
			// keeps its previous content. Negative counts are clamped to 0.
			if (!string.IsNullOrWhiteSpace(profileRemainDays) && !string.IsNullOrWhiteSpace(profileTotalDays) 
				&& double.TryParse(profileRemainDays, out double totalRemainDate) && double.TryParse(profileTotalDays, out double totalDate))
			{
				if (totalRemainDate < 0)
					totalRemainDate = 0;
				if (totalDate < 0)
					totalDate = 0;

				progressBarRoundDater.Progress = 0;
				// Max and progress are truncated to whole days, and the bar animates from 0 to the
				// remaining count over 500 ms. For example, 12 of 30 days gives Max 30, progress
				// 12 and 40 percent.
				progressBarRoundDater.Max = (int)totalDate;
				int progress = (int)totalRemainDate;
				ObjectAnimator animation = ObjectAnimator.OfInt(progressBarRoundDater, "Progress", progress);
				animation.SetDuration(500);
				animation.SetInterpolator(new DecelerateInterpolator());
				animation.Start();

				txtExpiredDatePennding.Typeface = MyApp.IRANSans;
				txtExpiredDatePennding.Text = String.Format("مانده {0} از {1} روز", totalRemainDate, totalDate);

				txtExpiredDayTime.Typeface = MyApp.IRANSans;
				String expiredDate = "";
				// The end time is stored as DateTime ticks. The default MinValue ticks means none
				// was saved, and the text stays empty. Hour and minute come from the ticks, and
				// the day comes from the separately stored Shamsi date string.
				DateTime contractEndDateTime = new DateTime(util.RetrieveFromSharedPrefLong("ContractEndDate", DateTime.MinValue.Ticks));
				if (contractEndDateTime != DateTime.MinValue)
				{
					string contractEndDateShamsi = util.RetrieveFromSharedPrefString("ContractEndShamsiDate", "");
					expiredDate = String.Format("خاتمه ساعت {0}:{1} روز {2}", contractEndDateTime.Hour.ToString("00"), contractEndDateTime.Minute.ToString("00"), contractEndDateShamsi);
				}
				txtExpiredDayTime.Text = expiredDate;

				String parsantageText = "";
				// Checking totalDate > 0 keeps a missing or zero total from dividing by zero.
				if (totalDate > 0)
					parsantageText =  "%" + (int)((totalRemainDate / totalDate) * 100) + " مانده";
				else
					parsantageText = "% 0 مانده";
				txtExpiredDateParsentage.Text = parsantageText;
				txtExpiredDateParsentage.Typeface = MyApp.IRANSansBold;
				txtExpiredDateTitle.Typeface = MyApp.IRANSans;
				
				animation.Dispose();
			}

			string profileTrafficUsed = util.RetrieveFromSharedPrefString("profileTrafficUsed", string.Empty);
			string profileRemainTraffic = util.RetrieveFromSharedPrefString("profileRemainTraffic", string.Empty);
			// Defaults to limited when the flag was never saved.
			bool profileIsLimitedOnTraffic = util.RetrieveFromSharedPrefBool("profileIsLimitedOnTraffic", true);

			RelativeLayout quotaTrafficWheelLayout = rootView.FindViewById<RelativeLayout>(Resource.Id.QuotaTrafficWheelLayout);
			RelativeLayout quotaTrafficWheelLayoutForOpenQoutaTypes = rootView.FindViewById<RelativeLayout>(Resource.Id.QuotaTrafficWheelLayoutForOpenQoutaTypes);
			TextView txtQuotaTrafficWheelRemainData = rootView.FindViewById<TextView>(Resource.Id.txtQuotaTrafficWheelRemainData);
			TextView txtQuotaTrafficWheelTitle = rootView.FindViewById<TextView>(Resource.Id.txtQuotaTrafficWheelTitle);
			txtQuotaTrafficWheelRemainData.Typeface = MyApp.IRANSans;
			txtQuotaTrafficWheelTitle.Typeface = MyApp.IRANSans;
			TextView txtQuotaTrafficWheelRemainWeek = rootView.FindViewById<TextView>(Resource.Id.txtQuotaTrafficWheelRemainWeek);
			TextView txtQuotaTrafficWheelRemainWeekForOpenQoutaTypes = rootView.FindViewById<TextView>(Resource.Id.txtQuotaTrafficWheelRemainWeekForOpenQoutaTypes);

			// Unlimited plans hide the traffic wheel and show the open-quota layout with the
			// no-limit title.
			if (!profileIsLimitedOnTraffic)
			{
				quotaTrafficWheelLayout.Visibility = ViewStates.Gone;
				quotaTrafficWheelLayoutForOpenQoutaTypes.Visibility = ViewStates.Visible;
				txtQuotaTrafficWheelRemainData.Text = "";
				txtQuotaTrafficWheelTitle.Text = Resources.GetString(Resource.String.NoTrafficLimit);
				txtQuotaTrafficWheelRemainWeek.Visibility = ViewStates.Gone;
			}
			else
			{
				quotaTrafficWheelLayout.Visibility = ViewStates.Visible;
				quotaTrafficWheelLayoutForOpenQoutaTypes.Visibility = ViewStates.Gone;
				txtQuotaTrafficWheelRemainWeek.Visibility = ViewStates.Visible;
				
				if (!string.IsNullOrWhiteSpace(profileTrafficUsed) && !string.IsNullOrWhiteSpace(profileRemainTraffic))
				{
					// Stored values are divided by 1024 cubed. For example, used 2147483648 and
					// remaining 1073741824 give a total of 3.0 and 1.0 remaining, so Max 3,
					// progress 1 and 33 percent.
					double DivisionNumber = 1024;
					if (double.TryParse(profileTrafficUsed, out double usedTraffic) && double.TryParse(profileRemainTraffic, out double remainTraffic))
					{
						double totalTrafficGB = (usedTraffic + remainTraffic) / (DivisionNumber * DivisionNumber * DivisionNumber);
						double remainTrafficGB = (remainTraffic) / (DivisionNumber * DivisionNumber * DivisionNumber);					

						if (totalTrafficGB < 0)
							totalTrafficGB = 0;
						if (remainTrafficGB < 0)
							remainTrafficGB = 0;

						ProgressBar progressBarRoundTraffic = rootView.FindViewById<ProgressBar>(Resource.Id.progressBarRoundTraffic);
						progressBarRoundTraffic.Progress = 0;
						// Both values are truncated for the bar, so a total below 1 gives Max 0.
						// The title keeps one decimal for the remaining amount but prints the
						// total as an integer.
						progressBarRoundTraffic.Max = (int)totalTrafficGB;
						int progress = (int)remainTrafficGB;
						ObjectAnimator animation = ObjectAnimator.OfInt(progressBarRoundTraffic, "Progress", progress);
						animation.SetDuration(500);
						animation.SetInterpolator(new DecelerateInterpolator());
						animation.Start();
						
						// The parenthesized figure is the remaining amount multiplied by two,
						// formatted with one decimal.
						txtQuotaTrafficWheelRemainData.Text = string.Format("(مانده از ترافیک داخل {0} GB)", string.Format("{0:0.0}", remainTrafficGB * 2));
						txtQuotaTrafficWheelTitle.Text = String.Format("مانده {0} از {1} GB", string.Format("{0:0.0}", remainTrafficGB), (int)totalTrafficGB);
						if (totalTrafficGB > 0)
							txtQuotaTrafficWheelRemainWeek.Text = "%" + (int)((remainTrafficGB / totalTrafficGB) * 100) + " مانده";
						else
							txtQuotaTrafficWheelRemainWeek.Text = "% 0 مانده";
						txtQuotaTrafficWheelRemainWeek.Typeface = MyApp.IRANSansBold;
						txtQuotaTrafficWheelRemainWeekForOpenQoutaTypes.Typeface = MyApp.IRANSans;
						animation.Dispose();
					}
				}
			}

			// The toolbar prefers the saved TopPageUserName and falls back to the profile's
			// customer name.
			if (string.IsNullOrWhiteSpace(util.RetrieveFromSharedPrefString("TopPageUserName", string.Empty)))
				((Home)base.Activity).SetToolbarUserName(util.RetrieveFromSharedPrefString("profileCustomerName", ""), username);
			else
				((Home)base.Activity).SetToolbarUserName(util.RetrieveFromSharedPrefString("TopPageUserName", ""), username);
		}

		private List<UserList> GetUserList()
		{
			return ServiceList.GetUserList();
		}

		/// <summary>
		/// Cancel callback of the delete dialog. The dialog field holds the one most recently
		/// opened.
		/// </summary>
		public void DismissDialog(object obj)
		{
			if (dialog != null)
				dialog.Dismiss();
		}

		/// <summary>
		/// OK callback of the delete dialog. Nothing is removed when the parameter is not a
		/// DeleteUserFromListParams, when its login name is blank, or when it names the active
		/// account.
		/// </summary>
		public void DeleteUser(object parameters)
		{
			if (dialog != null)
				dialog.Dismiss();

			if (parameters != null && parameters is DeleteUserFromListParams && !string.IsNullOrWhiteSpace(((DeleteUserFromListParams)parameters).loginName) && ServiceList.loginName != (((DeleteUserFromListParams)parameters).loginName))
			{
				ServiceList.RemoveUserFromList(((DeleteUserFromListParams)parameters).loginName);
				Spinner spinUserList = View.FindViewById<Spinner>(Resource.Id.spinUserList);
				List<UserList> userList = GetUserList();

				// A new adapter replaces the old one, so the delete handler is attached again for
				// the rebuilt rows.
				UserListAdapter adapter = new UserListAdapter(Context, userList);
				spinUserList.Adapter = adapter;
				adapter.deleteEventHandler += delegate (object sender, string e) {
					UserListAdapterDeleteEvent(e);
				};
			}

		}

		private void UserListAdapterDeleteEvent(string loginName)
		{
			// Returns without a dialog unless the fragment still has a view, a context and a live
			// activity.
			if (base.Activity == null || base.Activity.IsFinishing || View == null || View.Context == null || !base.IsAdded || Context == null)
				return;
				
			List<UserList> userList = GetUserList();
			if (userList == null || !userList.Any())
				return;

			try
			{				
				Spinner spinUserList = View.FindViewById<Spinner>(Resource.Id.spinUserList);
				// forces the spinner to close it's popup when clicking on delete
				Java.Lang.Reflect.Method onDetachedFromWindow = spinUserList.Class.GetDeclaredMethod("onDetachedFromWindow");
				// The method is looked up by name on the spinner's runtime class and made
				// accessible before invoking it. Any exception here is caught below, and no dialog
				// appears.
				onDetachedFromWindow.Accessible = true;
				onDetachedFromWindow.Invoke(spinUserList);
				
				CustomDialogParameters parameters = new CustomDialogParameters();
				parameters.title = "توجه";
				parameters.message = string.Format(this.Resources.GetString(Resource.String.RemoveUserListMessage), loginName);
				parameters.btnOkLabel = "بله";
				parameters.btnCancelLabel = "خیر";
				// OK runs DeleteUser with the login name wrapped in DeleteUserFromListParams;
				// cancel only dismisses the dialog.
				parameters.btnOkAction = this.DeleteUser;
				parameters.btnCancelAction = this.DismissDialog;
				parameters.btnCancelActionParams = null;
				parameters.btnOkActionParams = new DeleteUserFromListParams() { loginName = loginName };
				
				// Stored in the dialog field so that both callbacks can dismiss it.
				dialog = new CustomDialog(base.Activity, parameters);
				dialog.Show();
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Performs the same account switch as the spinner's ItemSelected handler, but takes the
		/// chosen UserList directly instead of a position. A null argument returns at once.
		/// </summary>
		private async Task UserListAdapterSelectEvent(UserList selectedUser)
		{
			if (selectedUser == null)
				return;
			
			Utility util = new Utility();
			

			List<UserList> userList = GetUserList();

			Spinner spinUserList = View.FindViewById<Spinner>(Resource.Id.spinUserList);
			if (spinUserList.SelectedItem != null && userList != null && userList.Any())
			{
				spinUserList.Selected = false;
				if (selectedUser.LoginName != ServiceList.loginName)
				{
					await ((Home)base.Activity).ResetUserStateValues();
					ServiceList.ResetServiceList();
					ShoppingCartData.ResetShoppingCart();
					((Home)base.Activity).updateBasketCount(0);

					Utility tmpUtility= new Utility();
					tmpUtility.SaveToSharedPref("loginName", selectedUser.LoginName);
					tmpUtility.SaveToSharedPref("pass", selectedUser.EncPass);

					ServiceList.loginName = selectedUser.LoginName;
					ServiceList.pass = selectedUser.EncPass;
					
					await tmpUtility.GetNotificationTokenFromServer(Context);
					await ((Home)base.Activity).GetUserProfileFromServer(true);

					if (string.IsNullOrWhiteSpace(selectedUser.UserName))
						tmpUtility.SaveToSharedPref("TopPageUserName", util.RetrieveFromSharedPrefString("profileCustomerName", string.Empty));
					else
						tmpUtility.SaveToSharedPref("TopPageUserName", selectedUser.UserName);

					if (ServiceList.userState != null)
					{
						SetUserProfileValue(View);
					}
				}
			}
		}
	}
}
