/*
 * Lets the user pick an online payment provider for the shopping basket, then opens the returned
 * payment page in an external app. OnResume loads providers from the server into bankList, removes
 * duplicates, sorts them and binds them to the grid. A tap reads the same bankList by position and
 * sends the basket, credentials and chosen provider to the checkout service. On success the basket
 * is reset and the payment address is opened with a view intent. If the page opens,
 * callBackFromWebpage is set, so the next OnResume returns to home instead of reloading providers.
 * SetLoginName, SetStrEncryptedPassExt, SetEmail and SetShoppingBasket must run before a tap,
 * since checkout reads those fields.
 */
namespace Alridor.Activities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Support.V4.App;
    using Android.Support.V7.App;
    using Android.Views;
    using Android.Webkit;
    using Android.Widget;
    using Classes;
    using Newtonsoft.Json;
    using Firebase.Messaging;
    using Android.Content.PM;

    public class PaymentProviderSelect : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Filled in OnResume and read by the grid's click handler by position, so its order must
        /// match the grid's. Each load builds a new list instead of editing the old one.
        /// </summary>
        private List<BankImage> bankList = new List<BankImage>();
        private string loginName;
        private string strEncryptedPassExt;
        private string email;
        private ShoppingBasket shoppingBasket;
        /// <summary>
        /// True only after the payment page was started. The next OnResume clears it and navigates
        /// home.
        /// </summary>
        private bool callBackFromWebpage;
        private ProgressBar progress;
        private static LinearLayout progressLayout; 

        public void SetLoginName(string login)
        {
            this.loginName = login;
        }

        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            this.strEncryptedPassExt = EncryptedPass;
        }

        public void SetEmail(string em)
        {
            this.email = em;
        }

        public void SetShoppingBasket(ShoppingBasket basket)
        {
            this.shoppingBasket = basket;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }


        /// <summary>
        /// Sets only fonts, the first visibility of each panel and the grid click handler. The
        /// grid's adapter comes later in OnResume, once providers are loaded.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.PaymentProvidersSelect, container, false);
            // While the activity is finishing, the bare inflated view is returned with no fonts or
            // click handler.
            if (Activity != null && !Activity.IsFinishing)
            {
                TextView tvPop = view.FindViewById<TextView>(Resource.Id.tvPop);
                TextView submitText = view.FindViewById<TextView>(Resource.Id.submitText);
                TextView totalText = view.FindViewById<TextView>(Resource.Id.totalText);
                TextView txtPrice = view.FindViewById<TextView>(Resource.Id.txtPrice);
                TextView txtPriceUnit = view.FindViewById<TextView>(Resource.Id.txtPriceUnit);

                TextView tvPayment = view.FindViewById<TextView>(Resource.Id.tvPayment);
                tvPop.Typeface = MyApp.IRANSans;
                submitText.Typeface = MyApp.IRANSans;
                totalText.Typeface = MyApp.IRANSans;
                txtPrice.Typeface = MyApp.IRANSans;
                txtPriceUnit.Typeface = MyApp.IRANSans;
                tvPayment.Typeface = MyApp.IRANSans;

                GridView bankGrid = view.FindViewById<GridView>(Resource.Id.bankProviderGrid);

                LinearLayout llPaymentDetail = view.FindViewById<LinearLayout>(Resource.Id.llPaymentDetail);
                LinearLayout llPaymentResult = view.FindViewById<LinearLayout>(Resource.Id.llPaymentResult);

                // The detail panel starts visible, and the result panel, retry button and result
                // text start hidden.
                llPaymentDetail.Visibility = ViewStates.Visible;
                llPaymentResult.Visibility = ViewStates.Gone;

                Button btnRetryPayment = view.FindViewById<Button>(Resource.Id.btnRetryPayment);
                btnRetryPayment.Typeface = MyApp.IRANSans;
                TextView txtPaymentResult = view.FindViewById<TextView>(Resource.Id.txtPaymentResult);
                txtPaymentResult.Typeface = MyApp.IRANSans;
                btnRetryPayment.Visibility = ViewStates.Gone;
                txtPaymentResult.Visibility = ViewStates.Gone;

                Utility util = new Utility();

                #region Event

                // The handler reads bankList and the fields from the setters at tap time, not when
                // it is attached.
                bankGrid.ItemClick += async (object sender, Android.Widget.AdapterView.ItemClickEventArgs args) =>
                {
                    // An upgrade item in the basket expires 3 minutes after its cache time. For
                    // example, with a cache time of 10 minutes and an update at 12:00, taps after
                    // 12:13 take this branch. The basket is emptied, the user is sent home and
                    // nothing is checked out.
                    if (Alridor.Classes.ShoppingCartData.HasService() && Alridor.Classes.ShoppingCartData.currentServiceFromUpgrade
                            && (DateTime.Compare(ServiceList.listUpgradeServiceUpdateTime.AddMinutes(ServiceList.cacheTimeMinuteUpgradeService + 3), DateTime.Now) < 0))
                    {
                        // The basket item, both upgrade flags and the local basket reference are
                        // all cleared before the app returns to the first menu item. The method
                        // returns even when the activity is gone.
                        if (Activity != null && !Activity.IsFinishing)
                        {
                            ((Home)Activity).RemoveServiceFromBasket();
                            Alridor.Classes.ServiceList.isUpgradeService = false;
                            Alridor.Classes.ShoppingCartData.currentServiceFromUpgrade = false;
                            Android.Widget.Toast.MakeText(this.View.Context, Resources.GetString(Resource.String.upgradeTimeOut), ToastLength.Long).Show();
                            this.shoppingBasket = null;
                            ((Home)Activity).selectedMenu = 0;
                            ((Home)Activity).SelectItem(0);
                        }
                        return;
                    }

                    // result starts as a default OnlinePaymentResult and keeps those defaults when
                    // the reply is blank. The blank-reply check below runs before HasError is
                    // read.
                    Services service = new Services();
                    OnlinePaymentResult result = new OnlinePaymentResult();

                    System.Json.JsonValue jsonVal;
                    try
                    {
                        ((Home)Activity).ShowProgressDialog("");
                        // The return address is the payment-result resource text followed by the
                        // login name and a slash. For example, a login of u1 gives the resource
                        // text then u1/.
                        var returnUrl = Resources.GetString(Resource.String.urlPaymentResult) + loginName + "/";
                        PaymentProvider paymentProvider = new PaymentProvider();
                        // The position indexes bankList, which OnResume bound to the grid in the
                        // same order, so the tapped cell's provider is the one sent.
                        paymentProvider.Id = bankList[args.Position].Id;
                        paymentProvider.Title = bankList[args.Position].Title;
                        paymentProvider.Caption = bankList[args.Position].Caption;

                        jsonVal = await service.CheckOutShoppingBasketWithOnlinePayment(
                                                                Resources.GetString(Resource.String.ApiKeyCheckOut),
                                                                loginName,
                                                                this.strEncryptedPassExt,
                                                                this.shoppingBasket,
                                                                this.email,
                                                                paymentProvider,
                                                                returnUrl);
                        // A blank reply is not parsed, and result keeps its defaults.
                        if (!string.IsNullOrWhiteSpace((string)jsonVal))
                        {
                            result = JsonConvert.DeserializeObject<OnlinePaymentResult>((string)jsonVal);
                        }

                        // If the user left the fragment while the request ran, the handler stops
                        // here. The finally block still hides the progress dialog.
                        if (!this.IsResumed || this.IsRemoving)
                        {
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the request or from parsing counts as no reply, so
                        // the connection error dialog below is shown.
                        jsonVal = null;
                    }
                    finally
                    {
                        // Runs on every exit from the try, including the early return above, but
                        // hides the dialog only while the activity is alive.
                        if (Activity != null && !Activity.IsFinishing)
                        {
                            ((Home)Activity).HideProgressDialog();
                        }
                    }
                    // A null or blank reply, from an exception or an empty answer, shows the
                    // connection error and ends the handler without touching the basket.
                    if (string.IsNullOrWhiteSpace((string)jsonVal))
                    {
                        if (Activity != null && !Activity.IsFinishing)
                        {
                            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AppTheme_NoActionBar_RtL);
                            alert.SetTitle("توجه");
                            alert.SetMessage(Resources.GetString(Resource.String.servicesReasonNoInternet));
                            alert.SetPositiveButton("بستن", (senderAlert, args2) =>
                            {
                                return;
                            });
                            alert.Create().Show();
                        }
                        return;
                    }

                    // A parsed reply with HasError shows the error resource. If the server sent a
                    // message, it is appended after a colon.
                    if (result.HasError)
                    {
                        string errorMessage;
                        if (string.IsNullOrWhiteSpace(result.ErrorMessage))
                        {
                            errorMessage = Resources.GetString(Resource.String.errorOnPaymentServiceResult);
                        }
                        else
                        {
                            errorMessage = Resources.GetString(Resource.String.errorOnPaymentServiceResult) + " : " + result.ErrorMessage;
                        }
                        if (Activity != null && !Activity.IsFinishing)
                        {
                            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AppTheme_NoActionBar_RtL);
                            alert.SetTitle("توجه");
                            alert.SetMessage(errorMessage);
                            alert.SetPositiveButton("بستن", (senderAlert, args2) =>
                            {
                                return;
                            });
                            alert.Create().Show();
                        }
                    }
                    else
                    {
                        // These preference entries are written first, so they are saved even if
                        // the checks below end the handler before the page opens.
                        util.SaveToSharedPref("UpdateDataLiveDateTime", DateTime.Now.Ticks);
                        util.SaveToSharedPref("PaymentReportLive", true);
                        util.SaveToSharedPref("ProfileLive", true);
                        try
                        {
                            IsPackageInstalled("com.android.chrome");
                        }
                        catch (Exception)
                        {
                        }

                        // Each of these checks ends the handler silently, after the preferences
                        // are saved but before the basket is reset.
                        if(this.Context == null)
                        {
                            return;
                        }

                        if (!this.IsResumed || this.IsRemoving)
                        {
                            return;
                        }

                        if (Activity == null || Activity.IsFinishing)
                        {
                            return;
                        }

                        // The basket, its badge count and both upgrade flags are cleared before
                        // the page is opened, whether or not it opens.
                        Alridor.Classes.ShoppingCartData.ResetShoppingCart();
                        ((Home)(Context)).updateBasketCount(0);
                        Alridor.Classes.ServiceList.isUpgradeService = false;
                        Alridor.Classes.ShoppingCartData.currentServiceFromUpgrade = false;

                        try
                        {
                            // The view's context is tried first and the fragment's Context second.
                            // Each path returns at once, so callBackFromWebpage is set by one call
                            // only.
                            if(View != null && View.Context != null)
                            {
                                // callBackFromWebpage becomes true only if an activity was
                                // started. On failure OpenLinkInDefaultBrowser shows its own
                                // dialog and the next OnResume reloads providers.
                                callBackFromWebpage = OpenLinkInDefaultBrowser(View.Context, result.PaymentUri);
                                return;
                            }

                            if(Context != null)
                            {

                                callBackFromWebpage = OpenLinkInDefaultBrowser(Context, result.PaymentUri);
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Reached only by an exception that escapes OpenLinkInDefaultBrowser,
                            // because errors from its intent are caught inside it.
                            if (Activity != null && !Activity.IsFinishing)
                            {
                                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AppTheme_NoActionBar_RtL);
                                alert.SetTitle("توجه");
                                alert.SetMessage(Resources.GetString(Resource.String.errorOnOpenWebview));
                                alert.SetPositiveButton("بستن", (senderAlert, args2) =>
                                {
                                    return;
                                });
                                alert.Create().Show();
                            }
                        }

                    }

                };

                #endregion
            }

            return view;
        }

        #region HttpsConnectionActivities

        /// <summary>
        /// Returns true only after an activity was started for the url. A blank url or a null
        /// context returns false at once with no dialog. If no installed app can view the url, or
        /// parsing, resolving or starting throws, the open-page error dialog is shown and false is
        /// returned.
        /// </summary>
        private bool OpenLinkInDefaultBrowser(Context context, string url)
        {
            if(string.IsNullOrWhiteSpace(url) ||
                context == null)
            {
                return false;
            }
            try
            {
                var intent = new Intent(Intent.ActionView);
                var httpsPath = Android.Net.Uri.Parse(url);

                intent.SetData(httpsPath);

                // ResolveActivity returns null when no installed app handles the intent, so
                // StartActivity is called only when a handler exists.
                if (intent.ResolveActivity(context.PackageManager) != null)
                {
                    StartActivity(intent);
                    return true;
                }
            }
            catch(Exception ex)
            {

            }

            if (Activity != null && !Activity.IsFinishing)
            {
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(context, Resource.Style.AppTheme_NoActionBar_RtL);
                alert.SetTitle("توجه");
                alert.SetMessage(Resources.GetString(Resource.String.errorOnOpenWebview));
                alert.SetPositiveButton("بستن", (senderAlert, args2) =>
                {
                    return;
                });
                alert.Create().Show();
            }

            return false;
        }
        #endregion HttpsConnectionActivities

        /// <summary>
        /// Maps a provider to a logo drawable. Known ids match first. Any other id falls to
        /// substring tests on the caption, and the first match wins. If nothing matches, the
        /// generic online-payment logo is kept. For example, id 100 gives its logo whatever the
        /// caption, while id 999 depends on the caption alone. The caption must not be null for an
        /// unknown id, since Contains is called on it.
        /// </summary>
        private int GetBankImageResourceId(int id, string caption)
        {
            int ResourceId = Resource.Drawable.onlinepayment_logo;
            switch (id)
            {
                case 100:
                    ResourceId = Resource.Drawable.parsianbank_logo;
                    break;
                case 101:
                    ResourceId = Resource.Drawable.bankeghtesadnovin_logo;
                    break;
                case 102:
                    ResourceId = Resource.Drawable.bankSamanP_logo;
                    break;
                case 104:
                    ResourceId = Resource.Drawable.bankTejoratP_logo;
                    break;
                case 105:
                    ResourceId = Resource.Drawable.bankSina_logo;
                    break;
                case 107:
                    ResourceId = Resource.Drawable.bankKhavarMianeh_logo;
                    break;
                case 108:
                    ResourceId = Resource.Drawable.bankAsanPardokht_logo;
                    break;
                default:
                    // The tests run in this order, so a caption containing two of these substrings
                    // gets the earlier one's logo.
                    if (caption.Contains("صادرات"))
                    {
                        ResourceId = Resource.Drawable.bankSaderat_logo;
                    }
                    else if (caption.Contains("ملت"))
                    {
                        ResourceId = Resource.Drawable.bankmelat_logo;
                    }
                    else if (caption.Contains("ملی"))
                    {
                        ResourceId = Resource.Drawable.bankmelli_logo;
                    }
                    else if (caption.Contains("پاسارگاد"))
                    {
                        ResourceId = Resource.Drawable.bankpasargad_logo;
                    }
                    else if (caption.Contains("سپه"))
                    {
                        ResourceId = Resource.Drawable.banksepah_logo;
                    }
                    else if (caption.Contains("آسان"))
                    {
                        ResourceId = Resource.Drawable.bankAsanPardokht_logo;
                    }
                    else if (caption.Contains("سامان"))
                    {
                        ResourceId = Resource.Drawable.bankSamanP_logo;
                    }
                    else if (caption.Contains("تجارت"))
                    {
                        ResourceId = Resource.Drawable.bankTejoratP_logo;
                    }
                    else if (caption.Contains("سینا"))
                    {
                        ResourceId = Resource.Drawable.bankSina_logo;
                    }
                    else if (caption.Contains("پارسیان"))
                    {
                        ResourceId = Resource.Drawable.parsianbank_logo;
                    }
                    else if (caption.Contains("اقتصاد نوین"))
                    {
                        ResourceId = Resource.Drawable.bankeghtesadnovin_logo;
                    }
                    else if (caption.Contains("خاورمیانه"))
                    {
                        ResourceId = Resource.Drawable.bankKhavarMianeh_logo;
                    }
                    break;

            }
            return ResourceId;
        }

        /// <summary>
        /// On each resume the basket timeout is checked first. Then the method either finishes a
        /// return from the payment page or reloads the providers. Because it is async void, the
        /// provider request completes after the framework's call has returned.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();

            // A timed-out basket resets the badge to zero and shows a short toast, and the rest of
            // the method still runs.
            if (ShoppingCartData.CheckTimeOut())
            {
                ((Home)Activity).updateBasketCount(0);
                Android.Widget.Toast.MakeText(this.View.Context, Resources.GetString(Resource.String.timeOut), ToastLength.Short).Show();
            }

            if (this.callBackFromWebpage)
            {
                // The flag is cleared first, so a later resume reloads providers instead of
                // navigating again.
                this.callBackFromWebpage = false;

                if (!this.IsResumed || this.IsRemoving)
                {
                    return;
                }

                // When the back stack is not empty, it is popped back to and including the entry
                // named UserDashboard, and then the home menu item is selected.
                if (((Home)this.Activity).SupportFragmentManager.BackStackEntryCount >= 1)
                {
                    ((Home)this.Activity).SupportFragmentManager.PopBackStack("UserDashboard", (int)PopBackStackFlags.Inclusive);
                }
                ((Home)Activity).selectedMenu = (int)Enums.MenuItem.home;
                ((Home)Activity).SelectItem((int)Enums.MenuItem.home);
                return;
            }

            if (Activity != null && !Activity.IsFinishing)
            {
                Services servicePayment = new Services();
                System.Json.JsonValue jsonPaymentProviders;
                // A new list on every resume keeps providers from an earlier load out of this one.
                this.bankList = new List<BankImage>();
                // Kept for the finally block, as the fragment may be detached by then.
                var home = (Home)Activity;
                try
                {
                    home.ShowProgressDialog("");
                    jsonPaymentProviders = await servicePayment.GetPaymentProviders(
                                                                Resources.GetString(Resource.String.ApiKeyPaymentProviders),
                                                                loginName, 
                                                                this.strEncryptedPassExt);
                    if (jsonPaymentProviders != null && jsonPaymentProviders.Count > 0)
                    {
                        int jsonLen = jsonPaymentProviders.Count;
                        for (int i = 0; i < jsonLen; i++)
                        {
                            BankImage bankimage = new BankImage();
                            // Entries without a Caption key are skipped. Id, Title and SortOrder
                            // are read without a check, so a missing one throws and is handled by
                            // the catch below.
                            if (((System.Json.JsonObject)jsonPaymentProviders[i]).ContainsKey("Caption"))
                            {
                                bankimage.Caption = (string)jsonPaymentProviders[i]["Caption"];
                                bankimage.Id = (int)jsonPaymentProviders[i]["Id"];
                                bankimage.Title = (string)jsonPaymentProviders[i]["Title"];
                                bankimage.SortOrder = (int)jsonPaymentProviders[i]["SortOrder"];
                                bankimage.Image = this.GetBankImageResourceId(bankimage.Id, bankimage.Caption);
                                bankList.Add(bankimage);
                            }
                        }

                        // Keeps the first entry for each Id, sorts by SortOrder and breaks ties by
                        // Id. For example, (Id, SortOrder) pairs (5,2), (3,2), (5,1), (4,1) become
                        // (4,1), (3,2), (5,2), and (5,1) is dropped as a later duplicate.
                        this.bankList = bankList.GroupBy(c => c.Id)
                                         .Select(grp => grp.First())
                                         .OrderBy(c => c.SortOrder)
                                         .ThenBy(c => c.Id)
                                         .ToList();
                    }
                }
                catch(Exception ex)
                {
                    // A failed request or parse is handled like an empty answer and shows the
                    // connection error below.
                    jsonPaymentProviders = null;
                }
                finally
                {
                    home.HideProgressDialog();
                }
                // An answer with no items shows the error. An answer whose items all lack Caption
                // binds an empty grid instead.
                if (jsonPaymentProviders == null || jsonPaymentProviders.Count == 0)
                {
                    if (Activity != null && !Activity.IsFinishing)
                    {
                        Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AppTheme_NoActionBar_RtL);
                        alert.SetTitle("توجه");
                        alert.SetMessage(Resources.GetString(Resource.String.servicesReasonNoInternet));
                        alert.SetPositiveButton("بستن", (senderAlert, args) =>
                        {
                            return;
                        });
                        alert.Create().Show();
                    }
                }
                else if (Activity != null && !Activity.IsFinishing)
                {
                    // The grid is found through the activity, not this fragment's view, so it
                    // depends on the layout from OnCreateView being attached there.
                    GridView bankGrid = Activity.FindViewById<GridView>(Resource.Id.bankProviderGrid);
                    bankGrid.Adapter = new BankImageAdapter(Activity, this.bankList);
                }
            }
        }


        /// <summary>
        /// Reports whether the package manager can look up the named package, and turns any lookup
        /// exception into false.
        /// </summary>
        private bool IsPackageInstalled(string packageName)
        {
            try
            {
                Android.App.Application.Context.PackageManager.GetPackageInfo(packageName, PackageInfoFlags.Activities);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
