/*
 * Shows the shopping basket for review before payment. It lists the selected bolton and top-up
 * items, asks the server to build a priced basket, fills in the service details and totals,
 * collects the customer email and rule agreements, and then opens PaymentProviderSelect with the
 * server's basket. OnCreateView looks up the views and attaches the click handlers once; OnResume
 * hides the rule rows, handles the Vod bolton login round trip and then calls DrawPurchaseItems,
 * which rebuilds the item list, calls the basket service and refreshes the labels. Basket contents
 * live in the static ShoppingCartData and ServiceList classes and are changed through methods of
 * the Home activity, so each removal here is followed by a redraw. The callBackFromLoginVod field
 * carries state from launching an external login page to the next OnResume, and
 * shoppingBasketResult carries the last server reply from DrawPurchaseItems to the email button
 * that starts payment.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.CustomTabs;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Alridor.Classes;

namespace Alridor.Activities
{
    /// <summary>
    /// Review screen fragment. It casts this.Activity and Context to Home for basket removal,
    /// progress dialogs and the basket badge, so it must be hosted by a Home activity; any other
    /// host makes those casts throw InvalidCastException.
    /// </summary>
    public class ReviewPurchase : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Last reply from the basket service, deserialized in DrawPurchaseItems. It starts as an
        /// empty object, is replaced on each non-blank reply and is set to null when the request
        /// fails or returns nothing, which stops the email button from opening payment.
        /// </summary>
        ShoppingBasketResult shoppingBasketResult = new ShoppingBasketResult();
        /// <summary>
        /// Rows shown in the horizontal bolton list: boltons first, in basket order, then the
        /// top-up if any. An adapter position is used directly as an index into this list, so the
        /// order here must match the adapter's order.
        /// </summary>
        List<ReviewPurchaseViewModel> reviewPurchaseItems = new List<ReviewPurchaseViewModel>();

        /// <summary>
        /// Credentials passed on to PaymentProviderSelect. The setters below can fill them, but
        /// DrawPurchaseItems overwrites both from the "loginName" and "pass" preferences before
        /// every basket request, so the stored preferences win once a draw has run.
        /// </summary>
        string loginName;
        string strEncryptedPassExt;
        /// <summary>
        /// Set to the host activity in OnCreateView and used only as the context for the bolton
        /// list's layout manager.
        /// </summary>
        Context parentContext;
        /// <summary>
        /// True when the last successful draw found a selected service faster than 8000 Kbps. The
        /// email button then also requires the high-speed rules checkbox. It is reset to false at
        /// the start of every successful draw.
        /// </summary>
        bool highSpeedService;
        /// <summary>
        /// Set to true whenever an external Vod login or register page is launched. The next
        /// OnResume sees it, clears it and refreshes the user profile, which is how the screen
        /// learns that the user came back from that page.
        /// </summary>
        private bool callBackFromLoginVod = false;
        /// <summary>
        /// Current email edit dialog. It is kept in a field because HideKeyboard reads the focused
        /// view from this field rather than from its parameter.
        /// </summary>
        Android.App.Dialog emailDialog;
        /// <summary>
        /// Stores the login name to pass on to payment. DrawPurchaseItems replaces it from
        /// preferences, so a value set here lasts only until the next draw.
        /// </summary>
        public void SetLoginName(string login)
        {
            loginName = login;
        }

        /// <summary>
        /// Stores the credential string passed on to payment. It is overwritten from the "pass"
        /// preference on every draw, like loginName.
        /// </summary>
        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            strEncryptedPassExt = EncryptedPass;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Inflates the review layout and wires the views. If the activity is missing or finishing,
        /// the bare inflated view is returned with no fonts or handlers attached. OnResume and
        /// DrawPurchaseItems assume this wiring has already run.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.review_purchase, container, false);
            if (this.Activity != null && !this.Activity.IsFinishing)
            {
                // AdjustPan moves the window instead of resizing it when the keyboard opens, and
                // StateHidden keeps the keyboard closed when the screen first appears.
                this.Activity.Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateHidden);
                this.parentContext = this.Activity;
                TextView btnEditEmail = view.FindViewById<TextView>(Resource.Id.btnEditEmail);
                btnEditEmail.Typeface = MyApp.IRANSans;
                TextView txtFactorCode = view.FindViewById<TextView>(Resource.Id.txtFactorCode);
                TextView txtCaptionFactorCode = view.FindViewById<TextView>(Resource.Id.txtCaptionFactorCode);
                TextView txtFactorDate = view.FindViewById<TextView>(Resource.Id.txtFactorDate);
                TextView txtCaptionFactorDate = view.FindViewById<TextView>(Resource.Id.txtCaptionFactorDate);
                TextView txtTotalPriceData = view.FindViewById<TextView>(Resource.Id.txtTotalPriceData);
                TextView txtTotalPriceTitle = view.FindViewById<TextView>(Resource.Id.txtTotalPriceTitle);
                TextView txtPriceData = view.FindViewById<TextView>(Resource.Id.txtPriceData);
                TextView txtPriceTitle = view.FindViewById<TextView>(Resource.Id.txtPriceTitle);
                TextView txtDiscountData = view.FindViewById<TextView>(Resource.Id.txtDiscountData);
                TextView txtDiscountTitle = view.FindViewById<TextView>(Resource.Id.txtDiscountTitle);
                TextView txtVatInfoData = view.FindViewById<TextView>(Resource.Id.txtVatInfoData);
                TextView txtVatInfoTitle = view.FindViewById<TextView>(Resource.Id.txtVatInfoTitle);
                TextView txtDebit = view.FindViewById<TextView>(Resource.Id.txtDebit);
                TextView txtDebitCaption = view.FindViewById<TextView>(Resource.Id.txtDebitCaption);
                TextView txtUpgradeCredit = view.FindViewById<TextView>(Resource.Id.txtUpgradeCredit);
                TextView txtUpgradeCreditCaption = view.FindViewById<TextView>(Resource.Id.txtUpgradeCreditCaption);
                TextView txtTotalPriceAfterVatInfoData = view.FindViewById<TextView>(Resource.Id.txtTotalPriceAfterVatInfoData);
                TextView txtTotalPriceAfterVatInfoTitle = view.FindViewById<TextView>(Resource.Id.txtTotalPriceAfterVatInfoTitle);
                TextView txtFactorInfoTitle = view.FindViewById<TextView>(Resource.Id.txtFactorInfoTitle);
                TextView txtEmail = view.FindViewById<TextView>(Resource.Id.txtEmail);
                TextView btnAccetpRules = view.FindViewById<TextView>(Resource.Id.btnAccetpRules);
                CheckBox chkboxAgreement = view.FindViewById<CheckBox>(Resource.Id.chkboxAgreement);
                TextView btnAccetpHighSpeedRules = view.FindViewById<TextView>(Resource.Id.btnAccetpHighSpeedRules);
                CheckBox chkboxHighSpeedAgreement = view.FindViewById<CheckBox>(Resource.Id.chkboxHighSpeedAgreement);
                TextView txtMyAccountInfoTitle = view.FindViewById<TextView>(Resource.Id.txtMyAccountInfoTitle);
                TextView txtMyAccountInfoData = view.FindViewById<TextView>(Resource.Id.txtMyAccountInfoData);
                TextView text_account_credit = view.FindViewById<TextView>(Resource.Id.text_account_credit);

                TextView txtServicePriceTitle = view.FindViewById<TextView>(Resource.Id.txtServicePriceTitle);
                TextView txtServiceDurationTitle = view.FindViewById<TextView>(Resource.Id.txtServiceDurationTitle);
                TextView txtServiceSpeedTitle = view.FindViewById<TextView>(Resource.Id.txtServiceSpeedTitle);
                TextView txtServiceTitle = view.FindViewById<TextView>(Resource.Id.txtServiceTitle);
                TextView txtServiceTrafficTitle = view.FindViewById<TextView>(Resource.Id.txtServiceTrafficTitle);
                TextView txtServiceTrafficData = view.FindViewById<TextView>(Resource.Id.txtServiceTrafficData);
                TextView txtServicePriceData = view.FindViewById<TextView>(Resource.Id.txtServicePriceData);
                TextView txtServiceDurationData = view.FindViewById<TextView>(Resource.Id.txtServiceDurationData);
                TextView txtServiceSpeedData = view.FindViewById<TextView>(Resource.Id.txtServiceSpeedData);

                LinearLayout layoutSelectedService = view.FindViewById<LinearLayout>(Resource.Id.layoutSelectedService);
                TextView txtNoReviewPurchaseMsg = view.FindViewById<TextView>(Resource.Id.txtNoReviewPurchaseMsg);
                // The three empty-state messages start hidden. DrawPurchaseItems decides later
                // which of them to show, based on the basket and the server reply.
                txtNoReviewPurchaseMsg.Visibility = ViewStates.Gone;
                TextView txtNoSelectedServiceMsg = view.FindViewById<TextView>(Resource.Id.txtNoSelectedServiceMsg);
                txtNoSelectedServiceMsg.Visibility = ViewStates.Gone;
                TextView txtNoBoltonSelected = view.FindViewById<TextView>(Resource.Id.txtNoBoltonSelected);
                txtNoBoltonSelected.Visibility = ViewStates.Gone;

                // All labels use the app's regular font except the total-after-VAT pair and the
                // account title, which use the bold variant.
                txtNoSelectedServiceMsg.Typeface = MyApp.IRANSans;
                txtNoBoltonSelected.Typeface = MyApp.IRANSans;
                txtFactorCode.Typeface = MyApp.IRANSans;
                txtCaptionFactorCode.Typeface = MyApp.IRANSans;
                txtFactorDate.Typeface = MyApp.IRANSans;
                txtCaptionFactorDate.Typeface = MyApp.IRANSans;
                txtTotalPriceData.Typeface = MyApp.IRANSans;
                txtTotalPriceTitle.Typeface = MyApp.IRANSans;
                txtPriceData.Typeface = MyApp.IRANSans;
                txtPriceTitle.Typeface = MyApp.IRANSans;
                txtDiscountData.Typeface = MyApp.IRANSans;
                txtDiscountTitle.Typeface = MyApp.IRANSans;
                txtVatInfoData.Typeface = MyApp.IRANSans;
                txtVatInfoTitle.Typeface = MyApp.IRANSans;
                txtDebit.Typeface = MyApp.IRANSans;
                txtDebitCaption.Typeface = MyApp.IRANSans;
                txtUpgradeCredit.Typeface = MyApp.IRANSans;
                txtUpgradeCreditCaption.Typeface = MyApp.IRANSans;
                txtTotalPriceAfterVatInfoData.Typeface = MyApp.IRANSansBold;
                txtTotalPriceAfterVatInfoTitle.Typeface = MyApp.IRANSansBold;
                txtFactorInfoTitle.Typeface = MyApp.IRANSans;
                btnAccetpRules.Typeface = MyApp.IRANSans;
                btnAccetpHighSpeedRules.Typeface = MyApp.IRANSans;
                txtServiceTitle.Typeface = MyApp.IRANSans;
                txtServiceTrafficTitle.Typeface = MyApp.IRANSans;
                txtServiceTrafficData.Typeface = MyApp.IRANSans;
                txtMyAccountInfoTitle.Typeface = MyApp.IRANSansBold;
                text_account_credit.Typeface = MyApp.IRANSans;
                txtMyAccountInfoData.Typeface = MyApp.IRANSans;
                txtServicePriceTitle.Typeface = MyApp.IRANSans;
                txtServiceDurationTitle.Typeface = MyApp.IRANSans;
                txtServiceSpeedTitle.Typeface = MyApp.IRANSans;
                txtServicePriceData.Typeface = MyApp.IRANSans;
                txtServiceDurationData.Typeface = MyApp.IRANSans;
                txtServiceSpeedData.Typeface = MyApp.IRANSans;
                txtNoReviewPurchaseMsg.Typeface = MyApp.IRANSans;

                // A single Utility instance is captured by the email and proceed handlers below
                // for preference access and email validation.
                Utility util = new Utility();
                // Prefills the email from the "CustomerEmail" preference, or empty if none is
                // stored. The proceed button writes the same key back, so the last email used for
                // payment reappears here next time.
                txtEmail.Text = util.RetrieveFromSharedPrefString("CustomerEmail", string.Empty);

                // The dialog is stored in emailDialog so that the button handlers can hide the
                // keyboard for its focused field. The entry is trimmed before it is shown, and it
                // is saved to preferences only when the user goes on to payment.
                txtEmail.Click += delegate
                {
                    // Handlers can fire after the activity starts finishing, so each dialog is
                    // built only while the activity is alive, which avoids showing a window on a
                    // dead activity.
                    if (this.Activity != null && !this.Activity.IsFinishing)
                    {
                        // Cleared first so that the button handlers never see a dialog from an
                        // earlier click while the new one is being built.
                        emailDialog = null;
                        var alert = new Android.Support.V7.App.AlertDialog.Builder(this.Activity, Resource.Style.AlertDialogTheme);

                        alert.SetTitle(GetString(Resource.String.msg81));
                        // Not cancelable, so the dialog closes only through one of its two
                        // buttons, and both buttons hide the keyboard.
                        alert.SetCancelable(false);
                        LinearLayout linear = new LinearLayout(this.Activity);
                        // Padding is given in dp and converted to pixels by the screen density:
                        // with a density of 2.0 the outer padding is 20 px.
                        var padding = (int)(this.Resources.DisplayMetrics.Density * 10);
                        LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,ViewGroup.LayoutParams.WrapContent);
                        linear.LayoutParameters = param;
                        linear.SetPadding(padding, padding, padding, padding);

                        // The EditText shares the layout params of the container and starts with
                        // the current email text, so pressing cancel leaves the label unchanged.
                        var input = new EditText(this.Activity);
                        // The email-address variation selects a keyboard layout suited to
                        // addresses on most input methods.
                        input.InputType = Android.Text.InputTypes.TextVariationEmailAddress;
                        input.Text = txtEmail.Text;
                        input.LayoutParameters = param;
                        // The inner field uses 5 dp of padding: with a density of 3.0 that is 15
                        // px.
                        padding = (int)(this.Resources.DisplayMetrics.Density * 5);
                        input.SetBackgroundResource(Resource.Drawable.field_bg);
                        input.SetPadding(padding, padding, padding, padding);
                        input.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
                        linear.AddView(input);
                        alert.SetView(linear);
                        // Only the confirm button copies the text back. Trimming here means
                        // leading or trailing spaces never reach validation or the saved
                        // preference.
                        alert.SetPositiveButton("تایید", (senderAlert, args) =>
                        {
                            txtEmail.Text = input.Text.Trim();
                            input.ClearFocus();
                            // ClearFocus runs before HideKeyboard, which looks up the dialog's
                            // currently focused view.
                            HideKeyboard(emailDialog);
                        });
                        alert.SetNegativeButton("لغو", (senderAlert, args) => { input.ClearFocus(); HideKeyboard(emailDialog); });
                        // Create is called after both buttons are set, and the result is stored in
                        // the field so the button lambdas can reach it when they run.
                        emailDialog = alert.Create();
                        emailDialog.Show();
                    }
                };

                // Tapping the selected service offers to remove it from the basket. On confirm the
                // service is removed through Home, the upgrade flags are cleared and the screen is
                // rebuilt.
                layoutSelectedService.Click += delegate
                {
                    if (this.Activity != null && !this.Activity.IsFinishing)
                    {
                        var alert = new Android.Support.V7.App.AlertDialog.Builder(this.Activity, Resource.Style.AlertDialogTheme);
                        alert.SetTitle("حذف بسته اینترنت");
                        alert.SetMessage("آیا تمایل به حذف بسته اینترنت انتخابی از سبد خرید دارید؟");
                        alert.SetPositiveButton("بله", (senderAlert, args) => {
                            ((Home)this.Activity).RemoveServiceFromBasket();
                            // Both upgrade flags are cleared so that the next draw sends a normal
                            // basket request instead of an upgrade one, and so that boltons and
                            // top-ups are no longer stripped as incompatible.
                            ServiceList.isUpgradeService = false;
                            ShoppingCartData.currentServiceFromUpgrade = false;
                            // OnResume is called directly so that the whole refresh runs again,
                            // including the Vod login check and a new server basket, not just
                            // DrawPurchaseItems.
                            OnResume();
                        });
                        alert.SetNegativeButton("خیر", (senderAlert, args) => { });
                        alert.Show();
                    }
                };


                // Proceed button. The checks run in order: blank email, invalid email, the service
                // rules checkbox, then the high-speed rules checkbox. The first failing check
                // shows an alert and returns; only when all pass is the email saved and payment
                // opened.
                btnEditEmail.Click += delegate
                {
                    string strEmail = txtEmail.Text;
                    if (string.IsNullOrWhiteSpace(strEmail))
                    {
                        if (this.Activity != null && !this.Activity.IsFinishing)
                        {
                            // These alerts use this.View.Context, which belongs to the same
                            // activity as this.Activity, to build the dialog.
                            var alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AlertDialogTheme);
                            alert.SetTitle("توجه");
                            alert.SetMessage(GetString(Resource.String.msg82));
                            alert.SetPositiveButton("بستن", delegate { });
                            alert.Show();
                        }

                        return;
                    }
                    else if (!util.emailIsValid(strEmail))
                    {
                        if (this.Activity != null && !this.Activity.IsFinishing)
                        {
                            var alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AlertDialogTheme);
                            alert.SetTitle("توجه");
                            alert.SetMessage(GetString(Resource.String.msg83));
                            alert.SetPositiveButton("بستن", delegate { });
                            alert.Show();
                        }
                        return;
                    }
                    else if (ShoppingCartData.HasService() && !chkboxAgreement.Checked)
                    {
                        if (this.Activity != null && !this.Activity.IsFinishing)
                        {
                            var alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AlertDialogTheme);
                            alert.SetTitle("توجه");
                            alert.SetMessage(GetString(Resource.String.strErrorNotAcceptedRule));
                            alert.SetPositiveButton("بستن", delegate { });
                            alert.Show();
                        }
                        return;
                    }
                    // highSpeedService reflects the last successful draw, so a service added since
                    // then is only checked once the screen has redrawn.
                    if (highSpeedService && !chkboxHighSpeedAgreement.Checked)
                    {
                        if (this.Activity != null && !this.Activity.IsFinishing)
                        {
                            var alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AlertDialogTheme);
                            alert.SetTitle("توجه");
                            alert.SetMessage(GetString(Resource.String.strErrorNotAcceptedHighSpeedRule));
                            alert.SetPositiveButton("بستن", delegate { });
                            alert.Show();
                        }

                        return;
                    }
                    else
                    {
                        // The trimmed email is saved before the basket check, so it is kept even
                        // when navigation does not happen.
                        util.SaveToSharedPref("CustomerEmail", strEmail.Trim());
                        // A null result, which is set after a failed or empty server reply, stops
                        // navigation here, so payment only starts from a basket the server has
                        // returned.
                        if (shoppingBasketResult != null && shoppingBasketResult.ShoppingBasket != null)
                        {
                            // Fragment transactions are started only while this fragment is
                            // resumed and not being removed, so no commit happens after the state
                            // has been saved.
                            if (this.IsResumed && !this.IsRemoving)
                            {
                                // If popping back to an existing PaymentProviderSelect back stack
                                // entry succeeds, that earlier fragment is shown again and no new
                                // one is built; otherwise a fresh fragment gets the credentials,
                                // the server basket and the trimmed email.
                                if (!((Home)this.Activity).SupportFragmentManager.PopBackStackImmediate("PaymentProviderSelect", 0))
                                {
                                    PaymentProviderSelect frag = new PaymentProviderSelect();
                                    // The Bundle stays empty; all data reaches the new fragment
                                    // through its setter methods.
                                    Bundle args = new Bundle();
                                    frag.SetLoginName(loginName);
                                    frag.SetStrEncryptedPassExt(strEncryptedPassExt);
                                    frag.SetShoppingBasket(shoppingBasketResult.ShoppingBasket);
                                    frag.SetEmail(strEmail.Trim());
                                    frag.Arguments = args;
                                    ((Home)this.Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, frag).AddToBackStack("PaymentProviderSelect").Commit();
                                }
                            }
                        }
                    }
                };

                // Opens the service agreement address from resources in whatever app handles a
                // view intent. Any exception, such as no app being able to open it, is swallowed
                // and the tap does nothing.
                btnAccetpRules.Click += delegate
                {

                    try
                    {
                        Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Resources.GetString(Resource.String.str_servic_aggrement_url)));
                        StartActivity(intent);
                    }
                    catch {
                    
                    }
                };

                // Same as the agreement link above, but for the high-speed rules address. Failures
                // are ignored in the same way.
                btnAccetpHighSpeedRules.Click += delegate
                {

                    try
                    {
                        Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Resources.GetString(Resource.String.str_rules_fast_service)));
                        StartActivity(intent);
                    }
                    catch
                    {

                    }
                };
            }
            // The view is returned even when the activity check failed, so the fragment still has
            // a layout.
            return view;
        }

        /// <summary>
        /// Runs on every resume and is also called directly after removals. As async void,
        /// exceptions after the await are not observed by the caller. It returns early when the
        /// fragment is detached or the activity is finishing, because the steps below need View and
        /// the Home activity.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            if (this.Activity == null || this.Activity.IsFinishing || this.IsAdded == false) { return; }
            // Returning from the external Vod page: the flag is cleared first so the refresh runs
            // once, and then the user profile is reloaded from the server.
            if (callBackFromLoginVod)
            {
                callBackFromLoginVod = false;
                await ((Home)this.Activity).GetUserProfileFromServer(true, 0);

                // A null user state after the refresh means the login could not be confirmed. The
                // alert lets the user retry, which sets the flag again and re-enters OnResume, or
                // drop the Vod boltons and redraw. The code below still runs after this alert is
                // shown.
                if (ServiceList.userState == null)
                {
                    var alert = new Android.Support.V7.App.AlertDialog.Builder(View.Context, Resource.Style.AlertDialogTheme);
                    alert.SetCancelable(false);
                    alert.SetTitle("توجه");
                    alert.SetMessage(this.GetString(Resource.String.errok1));
                    // The retry button sets the flag before calling OnResume, so the profile
                    // refresh runs again on that call.
                    alert.SetPositiveButton("باشه", (senderAlert, args) =>
                    {
                        callBackFromLoginVod = true;
                        OnResume();
                    });
                    alert.SetNegativeButton("انصراف", (senderAlert, args) =>
                    {
                        DeleteVodBoltonsFromBasket();
                        DrawPurchaseItems();
                    });
                    alert.Show();
                }
            }

            // The rule rows and the bolton section are hidden at the start of each resume;
            // DrawPurchaseItems shows them again only after a successful server reply.
            TextView btnAccetpRules = View.FindViewById<TextView>(Resource.Id.btnAccetpRules);
            CheckBox chkboxAgreement = View.FindViewById<CheckBox>(Resource.Id.chkboxAgreement);

            TextView btnAccetpHighSpeedRules = View.FindViewById<TextView>(Resource.Id.btnAccetpHighSpeedRules);
            CheckBox chkboxHighSpeedAgreement = View.FindViewById<CheckBox>(Resource.Id.chkboxHighSpeedAgreement);

            LinearLayout layoutSelectedBoltons = View.FindViewById<LinearLayout>(Resource.Id.layoutSelectedBoltons);

            btnAccetpRules.Visibility = ViewStates.Gone;
            chkboxAgreement.Visibility = ViewStates.Gone;

            btnAccetpHighSpeedRules.Visibility = ViewStates.Gone;
            chkboxHighSpeedAgreement.Visibility = ViewStates.Gone;

            layoutSelectedBoltons.Visibility = ViewStates.Gone;


            // Services performs the server calls; a new instance is created on each resume.
            Utility util = new Utility();
            Services service = new Services();

            // A basket with a Vod bolton needs a stored Vod account: VodUserId must be non-zero
            // and VodUserName must not be blank. Otherwise a blocking alert offers to register or
            // to remove those boltons, and DrawPurchaseItems does not run from this path.
            if (BasketHasVodBolton())
            {
                int userId = util.RetrieveFromSharedPrefInt("VodUserId", 0);
                string username = util.RetrieveFromSharedPrefString("VodUserName", string.Empty);
                if (userId == 0 || string.IsNullOrWhiteSpace(username))
                {
                    if (this.Activity != null && !this.Activity.IsFinishing)
                    {
                        var alert = new Android.Support.V7.App.AlertDialog.Builder(View.Context, Resource.Style.AlertDialogTheme);
                        alert.SetCancelable(false);
                        alert.SetTitle("توجه");
                        alert.SetMessage(this.GetString(Resource.String.strMessageLoginVodTest));
                        // Asks the server for a direct login address using the stored login name
                        // and pass preferences. The progress dialog is always hidden in finally,
                        // and any exception leaves json null so no page is opened.
                        alert.SetPositiveButton("ثبت نام", async (senderAlert, args) =>
                        {
                            JsonValue json;
                            try
                            {
                                ((Home)this.Activity).ShowProgressDialog("");
                                json = await service.GetDirectLoginUrl(Resources.GetString(Resource.String.str_register_vod), util.RetrieveFromSharedPrefString("loginName", string.Empty), util.RetrieveFromSharedPrefString("pass", string.Empty));
                            }
                            catch
                            {
                                json = null;
                            }
                            finally
                            {
                                ((Home)this.Activity).HideProgressDialog();
                            }
                            // The reply is deserialized with Json.NET as a single JSON string
                            // holding the address to open; a blank address opens nothing.
                            if (!string.IsNullOrWhiteSpace(json))
                            {
                                string loginUrl = JsonConvert.DeserializeObject<string>(json.ToString());
                                if (!string.IsNullOrWhiteSpace(loginUrl))
                                {
                                    // Checks whether the Chrome package is installed. A lookup
                                    // failure counts as not installed, which leads to the plain
                                    // view intent below.
                                    bool isChromeInstalled;
                                    try
                                    {
                                        isChromeInstalled = util.IsPackageInstalled("com.android.chrome");
                                    }
                                    catch
                                    {
                                        isChromeInstalled = false;
                                    }

                                    if (isChromeInstalled)
                                    {
                                        try
                                        {
                                            // Builds a custom tab with an opaque blue toolbar,
                                            // Argb(255, 0, 91, 170). NoHistory keeps the tab's
                                            // activity out of the task's history once the user
                                            // leaves it.
                                            var customTabsIntent = new CustomTabsIntent.Builder(new CustomTabsActivityManager(this.Activity).Session)
                                            .SetToolbarColor(Color.Argb(255, 0, 91, 170))
                                            .Build();
                                            customTabsIntent.Intent.SetFlags(ActivityFlags.NoHistory);
                                            customTabsIntent.Intent.SetPackage("com.android.chrome");

                                            // A second manager is bound to launch the address. The
                                            // launch waits for the service-connected event, and
                                            // the flag is set there, so it is raised only if the
                                            // tab is actually launched.
                                            var mgr = new CustomTabsActivityManager(this.Activity);
                                            mgr.CustomTabsServiceConnected += (a, b) =>
                                            {
                                                mgr.LaunchUrl(loginUrl, customTabsIntent);
                                                callBackFromLoginVod = true;
                                            };
                                            // When binding to the custom tabs service fails, the
                                            // address is opened with a plain view intent instead,
                                            // and the flag is set so the return is still detected.
                                            if (!mgr.BindService())
                                            {
                                                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(loginUrl));
                                                StartActivity(intent);
                                                callBackFromLoginVod = true;
                                            }
                                        }
                                        catch
                                        {
                                            // Any exception while building or binding the custom
                                            // tab falls back to the same plain view intent.
                                            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(loginUrl));
                                            StartActivity(intent);
                                            callBackFromLoginVod = true;
                                        }
                                    }
                                    else
                                    {
                                        // Without Chrome the address is opened in the default
                                        // handler for view intents, and the flag is set as in the
                                        // other launch paths.
                                        Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(loginUrl));
                                        StartActivity(intent);
                                        callBackFromLoginVod = true;
                                    }
                                }
                            }

                        });
                        // Removing the Vod boltons takes away the need for a Vod account, so the
                        // list can be drawn right away.
                        alert.SetNegativeButton("حذف بسته های ویدیو", (senderAlert, args) =>
                        {
                            DeleteVodBoltonsFromBasket();
                            DrawPurchaseItems();
                        });
                        alert.Show();
                    }
                }
                else
                {
                    // A stored Vod account lets the screen draw without asking anything.
                    DrawPurchaseItems();
                }
            }
            else
            {
                DrawPurchaseItems();
            }
        }

        /// <summary>
        /// Rebuilds the whole review from the basket and the server. As async void it returns at
        /// the first await, and the rest runs later on the UI thread. Both agreement checkboxes are
        /// unchecked on every call, so the user must tick them again after any change to the
        /// basket.
        /// </summary>
        private async void DrawPurchaseItems()
        {
            TextView btnEditEmail = View.FindViewById<TextView>(Resource.Id.btnEditEmail);
            btnEditEmail.Typeface = MyApp.IRANSans;
            CheckBox chkboxAgreement = View.FindViewById<CheckBox>(Resource.Id.chkboxAgreement);
            chkboxAgreement.Checked = false;
            CheckBox chkboxHighSpeedAgreement = View.FindViewById<CheckBox>(Resource.Id.chkboxHighSpeedAgreement);
            chkboxHighSpeedAgreement.Checked = false;

            TextView btnAccetpRules = View.FindViewById<TextView>(Resource.Id.btnAccetpRules);
            TextView btnAccetpHighSpeedRules = View.FindViewById<TextView>(Resource.Id.btnAccetpHighSpeedRules);
            RecyclerView gridviewSelectedBoltons = View.FindViewById<RecyclerView>(Resource.Id.gridviewSelectedBoltons);
            LinearLayout layoutSelectedBoltons = View.FindViewById<LinearLayout>(Resource.Id.layoutSelectedBoltons);

            TextView lblTotalPrice = View.FindViewById<TextView>(Resource.Id.txtTotalPriceData);
            TextView lblPrice = View.FindViewById<TextView>(Resource.Id.txtPriceData);
            TextView lblDiscount = View.FindViewById<TextView>(Resource.Id.txtDiscountData);
            TextView lblVat = View.FindViewById<TextView>(Resource.Id.txtVatInfoData);
            TextView lblDebit = View.FindViewById<TextView>(Resource.Id.txtDebit);
            TextView lblDebitCaption = View.FindViewById<TextView>(Resource.Id.txtDebitCaption);

            TextView lblUpgradeCredit = View.FindViewById<TextView>(Resource.Id.txtUpgradeCredit);
            TextView lblUpgradeCreditCaption = View.FindViewById<TextView>(Resource.Id.txtUpgradeCreditCaption);

            TextView lblTotalPriceAfterVat = View.FindViewById<TextView>(Resource.Id.txtTotalPriceAfterVatInfoData);
            LinearLayout layoutSelectedService = View.FindViewById<LinearLayout>(Resource.Id.layoutSelectedService);
            TextView txtViewNoSelectedMessage = View.FindViewById<TextView>(Resource.Id.txtNoReviewPurchaseMsg);
            ConstraintLayout layoutReviewPurchaseBills = View.FindViewById<ConstraintLayout>(Resource.Id.linearReviewPurchaseBills);
            Utility util = new Utility();
            Services service = new Services();
            // When CheckTimeOut reports true, the basket badge on Home is set to 0 and the msg99
            // toast is shown. Context must be non-null because it is cast to Home.
            if (ShoppingCartData.CheckTimeOut() && this.Context != null)
            {
                ((Home)Context).updateBasketCount(0);
                Toast.MakeText(View.Context, GetString(Resource.String.msg99), ToastLength.Long).Show();
            }
            // An upgrade service is dropped once its cached list is older than the cache time. For
            // example, with an update at 10:00 and cacheTimeMinuteUpgradeService of 15, any draw
            // after 10:15 removes it, clears both upgrade flags and shows msg106.
            if (ShoppingCartData.HasService() && ShoppingCartData.currentServiceFromUpgrade && DateTime.Compare(ServiceList.listUpgradeServiceUpdateTime.AddMinutes(ServiceList.cacheTimeMinuteUpgradeService), DateTime.Now) < 0 && this.Activity != null && !this.Activity.IsFinishing)
            {
                ((Home)this.Activity).RemoveServiceFromBasket();
                ServiceList.isUpgradeService = false;
                ShoppingCartData.currentServiceFromUpgrade = false;
                Toast.MakeText(View.Context, GetString(Resource.String.msg106), ToastLength.Long).Show();
            }
            // With an empty basket every section and the proceed button are hidden and only the
            // no-items message shows. No server call is made, and the earlier total labels keep
            // their text while hidden.
            if (ShoppingCartData.GetItemsCount() < 1)
            {
                layoutSelectedBoltons.Visibility = ViewStates.Gone;
                layoutSelectedService.Visibility = ViewStates.Gone;
                layoutReviewPurchaseBills.Visibility = ViewStates.Gone;
                txtViewNoSelectedMessage.Visibility = ViewStates.Visible;
                btnEditEmail.Visibility = ViewStates.Gone;
            }
            else
            {
                btnEditEmail.Visibility = ViewStates.Visible;

                // An upgrade service cannot be combined with other items: any top-up or boltons
                // are removed from the basket and msg107 is shown before the list is built.
                if (ShoppingCartData.HasService() && ShoppingCartData.currentServiceFromUpgrade)
                {
                    if (ShoppingCartData.HasTopUp() ||
                    (ShoppingCartData.getListSelectedBolton() != null && ShoppingCartData.getListSelectedBolton().Any()))
                    {
                        ((Home)this.Activity).RemoveTopUpFromBasket();
                        ((Home)this.Activity).RemoveAllBoltonFromBasket();
                        Toast.MakeText(View.Context, GetString(Resource.String.msg107), ToastLength.Long).Show();
                    }
                }
                txtViewNoSelectedMessage.Visibility = ViewStates.Gone;
                // A new list is built on each draw, boltons first and then the top-up, which is
                // the index order used by the adapter's remove handler.
                reviewPurchaseItems = new List<ReviewPurchaseViewModel>();
                // The display flag stays true while this screen is shown and is cleared in
                // OnPause.
                ShoppingCartData.IsDispalyingForm = true;
                this.reviewPurchaseItems.AddRange(mapBoltonToReviewModel(ShoppingCartData.getListSelectedBolton()));
                if (ShoppingCartData.HasTopUp())
                {
                    reviewPurchaseItems.Add(mapTopUpToReviewModel(ShoppingCartData.getSelectedTopUp()));
                }

                if (reviewPurchaseItems != null && reviewPurchaseItems.Any())
                {
                    // A new adapter and a horizontal LinearLayoutManager are attached on each
                    // draw, replacing the previous ones.
                    var gridAdapter = new ReviewPurchaseBoltonsAdapterRecycle(this.Activity, reviewPurchaseItems);
                    var boltonRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.gridviewSelectedBoltons);
                    RecyclerView.LayoutManager layout = new LinearLayoutManager(parentContext, LinearLayoutManager.Horizontal, false);
                    boltonRecyclerView.SetLayoutManager(layout);
                    boltonRecyclerView.SetAdapter(gridAdapter);
                    layoutSelectedBoltons.Visibility = ViewStates.Visible;

                    // The adapter event passes the tapped position. After the user confirms, the
                    // item at that index is removed through Home, by Id for a bolton or as the
                    // single top-up, and DrawPurchaseItems rebuilds everything.
                    gridAdapter.eventHandler += (sender, e) =>
                    {
                        if (this.Context != null)
                        {
                            if (reviewPurchaseItems != null && reviewPurchaseItems[e] != null)
                            {
                                var alert = new Android.Support.V7.App.AlertDialog.Builder(View.Context, Resource.Style.AlertDialogTheme);
                                alert.SetTitle("حذف بسته انرژی");
                                alert.SetMessage("آیا تمایل به حذف بسته انرژی انتخابی از سبد خرید دارید؟");
                                alert.SetPositiveButton("بله", (senderAlert, args) =>
                                {
                                    // The item is read again when the button is pressed, because
                                    // the list field may have been replaced by another draw while
                                    // the dialog was open.
                                    ReviewPurchaseViewModel boltonSelect = reviewPurchaseItems[e];
                                    if (boltonSelect != null)
                                    {
                                        if (boltonSelect.IsBolton)
                                        {
                                            ((Home)this.Activity).RemoveBoltonByIdFromBasket(boltonSelect.Id);
                                            DrawPurchaseItems();
                                        }
                                        else if (boltonSelect.IsTopUp)
                                        {
                                            ((Home)this.Activity).RemoveTopUpFromBasket();
                                            DrawPurchaseItems();
                                        }
                                        // NotifyItemRemoved goes to the adapter captured by this
                                        // handler; the redraw above has already attached a new
                                        // adapter to the list view.
                                        gridAdapter.NotifyItemRemoved(e);
                                    }
                                });
                                alert.SetNegativeButton("خیر", (senderAlert, args) => { });
                                alert.Show();
                            }
                        }
                    };
                }
                else
                {

                    // No boltons and no top-up: the list section stays hidden until the server
                    // reply decides whether to show it with its empty message.
                    layoutSelectedBoltons.Visibility = ViewStates.Gone;
                }
                // The credentials come from the "loginName" and "pass" preferences, empty if
                // missing, and replace any values set through the setters. The same values go to
                // the basket request and later to PaymentProviderSelect.
                loginName = util.RetrieveFromSharedPrefString("loginName", string.Empty);
                strEncryptedPassExt = util.RetrieveFromSharedPrefString("pass", string.Empty);

                JsonValue json;
                try
                {
                    ((Home)this.Activity).ShowProgressDialog("");
                    // An upgrade basket sends only the selected service and
                    // ServiceList.upgradeServiceCredit; otherwise the service, the bolton list and
                    // the top-up are all sent. The boltons and top-up were removed above in the
                    // upgrade case.
                    if (ShoppingCartData.HasService() && ShoppingCartData.currentServiceFromUpgrade)
                    {
                        json = await service.CreateUpgradeShoppingBasket(Resources.GetString(Resource.String.str_Create_Upgrade_Shopping_Basket), loginName, strEncryptedPassExt, ShoppingCartData.getSelectedServiceOrg(), ServiceList.upgradeServiceCredit);
                    }
                    else
                    {
                        json = await service.CreateShoppingBasket(Resources.GetString(Resource.String.str_Create_Shopping_Basket), loginName, strEncryptedPassExt, ShoppingCartData.getSelectedServiceOrg(), ShoppingCartData.getListSelectedBoltonOrg(), ShoppingCartData.getSelectedTopUpOrg());
                    }
                    // A blank reply leaves shoppingBasketResult as it was; the blank check after
                    // the try then sets it to null.
                    if (!string.IsNullOrWhiteSpace(json))
                    {
                        this.shoppingBasketResult = JsonConvert.DeserializeObject<ShoppingBasketResult>(json);
                    }

                    // If the fragment stopped being resumed during the await, the method returns
                    // here. finally still hides the progress dialog, and no labels are touched.
                    if ((this.IsResumed == false) || (this.IsRemoving == true)) return;
                }
                catch (Exception)
                {
                    // Any exception, from the call or from deserialization, is treated like an
                    // empty reply.
                    json = null;
                }
                finally
                {
                    if (this.Activity != null && !this.Activity.IsFinishing)
                    {
                        ((Home)this.Activity).HideProgressDialog();
                    }
                }

                // Re-checked after the await because the fragment may have been detached while the
                // request was running.
                if (this.Activity == null || this.Activity.IsFinishing || this.IsAdded == false) { return; }

                // A null json means either the call threw or the server sent an empty reply. In
                // both cases a generic error is shown and the totals keep their earlier text, but
                // the earlier basket is dropped, so payment cannot go on with it.
                if (string.IsNullOrWhiteSpace(json))
                {
                    shoppingBasketResult = null;
                    if (this.Activity != null && !this.Activity.IsFinishing)
                    {
                        var alert = new Android.Support.V7.App.AlertDialog.Builder(View.Context, Resource.Style.AlertDialogTheme);
                        alert.SetTitle("توجه");
                        alert.SetMessage(this.GetString(Resource.String.errok1));
                        alert.SetPositiveButton("بستن", delegate { });
                        alert.Show();
                    }
                    return;
                }
                else
                {
                    // A server-reported error shows the server's message. The result is kept as
                    // returned, and the rule rows and totals are left as they were.
                    if (shoppingBasketResult.HasError)
                    {
                        if (this.Activity != null && !this.Activity.IsFinishing)
                        {
                            var alert = new Android.Support.V7.App.AlertDialog.Builder(View.Context, Resource.Style.AlertDialogTheme);
                            alert.SetTitle("خطا");
                            alert.SetMessage(shoppingBasketResult.ErrorMessage);
                            alert.SetPositiveButton("بستن", delegate { });
                            alert.Show();
                        }
                        return;
                    }
                    else
                    {
                        // The high-speed row and flag are reset first, so only the service
                        // selected now can turn them on.
                        btnAccetpHighSpeedRules.Visibility = ViewStates.Gone;
                        chkboxHighSpeedAgreement.Visibility = ViewStates.Gone;
                        highSpeedService = false;

                        // The service rules row appears only when the basket holds a service,
                        // which matches the email button requiring that checkbox only in that
                        // case.
                        if (!ShoppingCartData.HasService())
                        {
                            btnAccetpRules.Visibility = ViewStates.Gone;
                            chkboxAgreement.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            layoutSelectedService.Visibility = ViewStates.Visible;
                            btnAccetpRules.Visibility = ViewStates.Visible;
                            chkboxAgreement.Visibility = ViewStates.Visible;

                            TextView txtServiceName = View.FindViewById<TextView>(Resource.Id.txtServiceTitle);

                            TextView txtServiceTrafficTitle = View.FindViewById<TextView>(Resource.Id.txtServiceTrafficTitle);
                            TextView txtServiceTrafficData = View.FindViewById<TextView>(Resource.Id.txtServiceTrafficData);

                            TextView txtServicePriceData = View.FindViewById<TextView>(Resource.Id.txtServicePriceData);

                            TextView txtServiceDurationData = View.FindViewById<TextView>(Resource.Id.txtServiceDurationData);

                            TextView txtServiceSpeedData = View.FindViewById<TextView>(Resource.Id.txtServiceSpeedData);

                            ServiceViewModel selectedService = ShoppingCartData.getSelectedService();

                            if (selectedService != null)
                            {
                                // The limit is strict: a speed of 8000 Kbps needs no extra
                                // agreement, while 8001 Kbps shows the high-speed rules row and
                                // sets the flag.
                                if (selectedService.iServiceSpeedKbps > 8000)
                                {

                                    btnAccetpHighSpeedRules.Visibility = ViewStates.Visible;
                                    chkboxHighSpeedAgreement.Visibility = ViewStates.Visible;
                                    highSpeedService = true;

                                }

                                txtServiceName.Text = selectedService.Title;

                                if (selectedService.Price != null)
                                {
                                    // The "0,0" format groups thousands with the current culture's
                                    // separator: 1250000 becomes "1,250,000" followed by the rial
                                    // unit. With no price object the label keeps its earlier text.
                                    txtServicePriceData.Text = string.Format("{0:0,0}", (selectedService.Price.TotalPrice)) + " ریال";
                                }

                                txtServiceDurationData.Text = selectedService.ServiceTime;
                                txtServiceTrafficData.Text = selectedService.ServiceTraffic;
                                // The traffic title shows twice iServiceTraffic with the gigabyte
                                // unit: a value of 50 shows as "100".
                                txtServiceTrafficTitle.Text = (selectedService.iServiceTraffic * 2).ToString() + " گیگابایت";
                                txtServiceSpeedData.Text = selectedService.ServiceSpeed;
                            }
                        }
                        // The service header and the no-service message are mutually exclusive and
                        // follow HasService.
                        ConstraintLayout layoutServiceTitle = View.FindViewById<ConstraintLayout>(Resource.Id.layoutServiceTitle);
                        TextView txtNoSelectedServiceMsg = View.FindViewById<TextView>(Resource.Id.txtNoSelectedServiceMsg);
                        if (ShoppingCartData.HasService())
                        {
                            layoutServiceTitle.Visibility = ViewStates.Visible;
                            txtNoSelectedServiceMsg.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            layoutServiceTitle.Visibility = ViewStates.Gone;
                            txtNoSelectedServiceMsg.Visibility = ViewStates.Visible;
                        }

                        // After a successful reply the bolton section is always shown, either with
                        // the list or with the empty message on the field_bg_empty background.
                        // Passing 0 to SetBackgroundResource removes the background.
                        layoutSelectedBoltons.Visibility = ViewStates.Visible;
                        TextView txtNoBoltonSelected = View.FindViewById<TextView>(Resource.Id.txtNoBoltonSelected);
                        if (ShoppingCartData.HasTopUp() || ShoppingCartData.HasBolton())
                        {
                            txtNoBoltonSelected.Visibility = ViewStates.Gone;
                            gridviewSelectedBoltons.Visibility = ViewStates.Visible;

                            txtNoBoltonSelected.Visibility = ViewStates.Gone;

                            layoutSelectedBoltons.SetBackgroundResource(0);
                        }
                        else
                        {
                            gridviewSelectedBoltons.Visibility = ViewStates.Gone;

                            txtNoBoltonSelected.Visibility = ViewStates.Visible;

                            layoutSelectedBoltons.SetBackgroundResource(Resource.Drawable.field_bg_empty);
                        }



                        // Totals are filled only when the reply includes a basket. Negative
                        // amounts are shown as "-", and the discount shows only when it is above
                        // zero.
                        if (shoppingBasketResult.ShoppingBasket != null)
                        {
                            if (shoppingBasketResult.ShoppingBasket.Price >= 0)
                            {
                                lblPrice.Text = string.Format("{0:0,0}", shoppingBasketResult.ShoppingBasket.Price) + " ریال";
                            }
                            else
                            {
                                lblPrice.Text = "-";
                            }

                            if (shoppingBasketResult.ShoppingBasket.Discount > 0)
                            {
                                lblDiscount.Text = string.Format("{0:0,0}", shoppingBasketResult.ShoppingBasket.Discount) + " ریال";
                            }
                            else
                            {
                                lblDiscount.Text = "-";
                            }

                            if (shoppingBasketResult.ShoppingBasket.TotalPrice >= 0)
                            {
                                lblTotalPrice.Text = string.Format("{0:0,0}", shoppingBasketResult.ShoppingBasket.TotalPrice) + " ریال";
                            }
                            else
                            {
                                lblTotalPrice.Text = "-";
                            }

                            // VAT is derived rather than sent: TotalPriceAfterVat minus TotalPrice
                            // minus Debit plus Credit. For example, 1,100,000 - 1,000,000 - 50,000
                            // + 0 = 50,000, and a negative result is shown as "-".
                            long vat = shoppingBasketResult.ShoppingBasket.TotalPriceAfterVat - shoppingBasketResult.ShoppingBasket.TotalPrice - shoppingBasketResult.ShoppingBasket.Debit + shoppingBasketResult.ShoppingBasket.Credit;

                            if (vat >= 0)
                            {
                                lblVat.Text = string.Format("{0:0,0}", vat) + " ریال";
                            }
                            else
                            {
                                lblVat.Text = "-";
                            }

                            if (shoppingBasketResult.ShoppingBasket.TotalPriceAfterVat >= 0)
                            {
                                lblTotalPriceAfterVat.Text = string.Format("{0:0,0}", shoppingBasketResult.ShoppingBasket.TotalPriceAfterVat) + " ریال";
                            }
                            else
                            {
                                lblTotalPriceAfterVat.Text = "-";
                            }

                            // Debt is shown only when Credit is negative. A positive Credit is
                            // shown under the credit caption instead. If Credit is zero, or both
                            // are negative, the row shows "-" with the debt caption, so the label
                            // always has one of the two captions.
                            if (shoppingBasketResult.ShoppingBasket.Debit >= 0 && shoppingBasketResult.ShoppingBasket.Credit < 0)
                            {
                                lblDebit.Text = string.Format("{0:0,0}", shoppingBasketResult.ShoppingBasket.Debit) + " ریال";
                                lblDebitCaption.Text = "بدهی قبلی: ";
                            }
                            else if (shoppingBasketResult.ShoppingBasket.Credit > 0)
                            {
                                lblDebit.Text = string.Format("{0:0,0}", shoppingBasketResult.ShoppingBasket.Credit) + " ریال";
                                lblDebitCaption.Text = "طلب قبلی: ";
                            }
                            else
                            {
                                lblDebit.Text = "-";
                                lblDebitCaption.Text = "بدهی قبلی: ";
                            }

                            // The upgrade credit caption is fixed. Its value is
                            // ServiceList.upgradeServiceCredit only for an upgrade service, and
                            // "-" otherwise.
                            lblUpgradeCreditCaption.Text = "بستانکاری بابت سرویس فعلی:";
                            if (ShoppingCartData.HasService() && ShoppingCartData.currentServiceFromUpgrade)
                            {
                                lblUpgradeCredit.Text = string.Format("{0:0,0}", ServiceList.upgradeServiceCredit) + " ریال";
                            }
                            else
                            {
                                lblUpgradeCredit.Text = "-";
                            }
                        }

                    }

                }



            }
        }

        /// <summary>
        /// Clears the flag set while the review is shown, so the rest of the app can tell this
        /// screen is no longer in front.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();

            ShoppingCartData.IsDispalyingForm = false;
        }


        /// <summary>
        /// Adds up the local TotalPriceAfterVat of the selected service, the top-up and every
        /// bolton, skipping a service or top-up without a price. For example, a service at 900 plus
        /// two boltons at 100 each gives 1100. Every bolton's Price is read without a null check,
        /// and these are local prices, separate from the server basket totals shown on screen.
        /// </summary>
        private decimal GetReceiptTotalPrice()
        {
            decimal totalPrice = 0;
            if (ShoppingCartData.HasService() && ShoppingCartData.getSelectedService().Price != null)
            {
                totalPrice += ShoppingCartData.getSelectedService().Price.TotalPriceAfterVat;
            }

            if (ShoppingCartData.HasTopUp() && ShoppingCartData.getSelectedTopUp().Price != null)
            {
                totalPrice += ShoppingCartData.getSelectedTopUp().Price.TotalPriceAfterVat;
            }

            totalPrice += ShoppingCartData.getListSelectedBolton().Sum(b => b.Price.TotalPriceAfterVat);

            return totalPrice;

        }

        /// <summary>
        /// Turns basket boltons into review rows. A null list gives an empty list. Speed fields are
        /// zero, text fields are empty, UnlimitedTraffic fills both unlimited flags, and IsBolton
        /// marks the row for removal by Id.
        /// </summary>
        private List<ReviewPurchaseViewModel> mapBoltonToReviewModel(List<BoltOnViewModel> listBolton)
        {
            List<ReviewPurchaseViewModel> items = new List<ReviewPurchaseViewModel>();
            if (listBolton != null)
            {
                foreach (BoltOnViewModel item in listBolton)
                {
                    ReviewPurchaseViewModel updated = new ReviewPurchaseViewModel();
                    updated.CaptionTitle = item.BoltonTypeTitle;
                    updated.Code = item.Code;
                    updated.Description = item.Description;
                    updated.Id = item.Id;
                    updated.ImagePath = item.ImagePath;
                    updated.iServiceSpeed = 0;
                    updated.iServiceSpeedKbps = 0;
                    updated.iServiceTimeMonth = item.iBoltOnTimeMonth;
                    updated.iServiceTraffic = item.iBoltOnTraffic;
                    updated.Price = item.Price;
                    updated.Priority = item.Priority;
                    updated.Properties = item.Properties;
                    if (item.Price != null)
                    {
                        updated.ServicePrice = item.Price.Price;
                        updated.ServicePriceDiscount = item.Price.Discount;
                        updated.ServiceTotalPrice = item.Price.TotalPrice;
                        // The explicit cast to long drops any fractional part of
                        // TotalPriceAfterVat, truncating toward zero.
                        updated.ServiceTotalPriceAfterVat = (long)item.Price.TotalPriceAfterVat;
                    }
                    else
                    {
                        // Without a price object all four amounts are zero, while Price itself
                        // stays null on the row.
                        updated.ServicePrice = 0;
                        updated.ServicePriceDiscount = 0;
                        updated.ServiceTotalPrice = 0;
                        updated.ServiceTotalPriceAfterVat = 0;
                    }
                    updated.ServiceSpeed = "";
                    updated.ServiceSpeedUnit = "";
                    updated.ServiceTime = "";
                    updated.ServiceTraffic = "";
                    updated.SortOrder = item.SortOrder;
                    updated.Title = item.Title;
                    updated.TrafficType = "";
                    updated.UnlimitedNightly = item.UnlimitedTraffic;
                    updated.UnlimitedService = item.UnlimitedTraffic;
                    updated.IsBolton = true;
                    updated.IsTopUp = false;
                    updated.WorkflowId = item.WorkflowId;
                    updated.SecondaryCode = item.SecondaryCode;
                    items.Add(updated);
                }
            }

            return items;
        }

        /// <summary>
        /// Builds a review row from a service with every field copied and neither the bolton nor
        /// the top-up flag set. A null service gives a row with only default values.
        /// </summary>
        private ReviewPurchaseViewModel mapServiceToReviewModel(ServiceViewModel service)
        {
            ReviewPurchaseViewModel updated = new ReviewPurchaseViewModel();
            if (service != null)
            {
                updated.CaptionTitle = service.CaptionTitle;
                updated.Code = service.Code;
                updated.Description = service.Description;
                updated.Id = service.Id;
                updated.ImagePath = service.ImagePath;
                updated.iServiceSpeed = service.iServiceSpeed;
                updated.iServiceSpeedKbps = service.iServiceSpeedKbps;
                updated.iServiceTimeMonth = service.iServiceTimeMonth;
                updated.iServiceTraffic = service.iServiceTraffic;
                updated.Price = service.Price;
                updated.Priority = service.Priority;
                updated.Properties = service.Properties;
                if (service.Price != null)
                {
                    updated.ServicePrice = service.Price.Price;
                    updated.ServicePriceDiscount = service.Price.Discount;
                    updated.ServiceTotalPrice = service.Price.TotalPrice;
                    updated.ServiceTotalPriceAfterVat = (long)service.Price.TotalPriceAfterVat;
                }
                else
                {
                    updated.ServicePrice = 0;
                    updated.ServicePriceDiscount = 0;
                    updated.ServiceTotalPrice = 0;
                    updated.ServiceTotalPriceAfterVat = 0;
                }
                updated.ServiceSpeed = service.ServiceSpeed;
                updated.ServiceSpeedUnit = service.ServiceSpeedUnit;
                updated.ServiceTime = service.ServiceTime;
                updated.ServiceTraffic = service.ServiceTraffic;
                updated.SortOrder = service.SortOrder;
                updated.Title = service.Title;
                updated.TrafficType = service.TrafficType;
                updated.UnlimitedNightly = service.UnlimitedNightly;
                updated.UnlimitedService = service.UnlimitedService;
                updated.WorkflowId = service.WorkflowId;
                updated.IsBolton = false;
                updated.IsTopUp = false;
                updated.SecondaryCode = service.SecondaryCode;
            }

            return updated;
        }

        /// <summary>
        /// Builds the review row for the top-up, using its Description as the caption. Month,
        /// traffic and unlimited fields keep their defaults, and IsTopUp tells the remove handler
        /// to remove the top-up instead of a bolton. A null top-up gives a default row with IsTopUp
        /// false.
        /// </summary>
        private ReviewPurchaseViewModel mapTopUpToReviewModel(TopUpViewModel topUp)
        {
            ReviewPurchaseViewModel updated = new ReviewPurchaseViewModel();
            if (topUp != null)
            {
                updated.CaptionTitle = topUp.Description;
                updated.Code = topUp.Code;
                updated.Description = topUp.Description;
                updated.Id = topUp.Id;
                updated.ImagePath = topUp.ImagePath;
                updated.iServiceSpeed = 0;
                updated.iServiceSpeedKbps = 0;
                updated.Price = topUp.Price;
                updated.Priority = topUp.Priority;
                updated.Properties = topUp.Properties;
                if (topUp.Price != null)
                {
                    updated.ServicePrice = topUp.Price.Price;
                    updated.ServicePriceDiscount = topUp.Price.Discount;
                    updated.ServiceTotalPrice = topUp.Price.TotalPrice;
                    // As for boltons, the cast to long drops any fraction of the after-VAT total.
                    updated.ServiceTotalPriceAfterVat = (long)topUp.Price.TotalPriceAfterVat;
                }
                else
                {
                    updated.ServicePrice = 0;
                    updated.ServicePriceDiscount = 0;
                    updated.ServiceTotalPrice = 0;
                    updated.ServiceTotalPriceAfterVat = 0;
                }
                updated.ServiceSpeed = "";
                updated.ServiceSpeedUnit = "";
                updated.ServiceTime = "";
                updated.ServiceTraffic = "";
                updated.SortOrder = topUp.SortOrder;
                updated.Title = topUp.Title;
                updated.TrafficType = "";
                updated.IsBolton = false;
                updated.IsTopUp = true;
                updated.WorkflowId = topUp.WorkflowId;
                updated.SecondaryCode = topUp.SecondaryCode;
            }

            return updated;
        }

        /// <summary>
        /// Confirms and removes a tapped item, given as an AdapterView position. The position is
        /// checked against the current list, so a stale index selects nothing. After removal it
        /// calls OnResume, which also re-runs the Vod account check, instead of drawing directly.
        /// </summary>
        private void OnGridBoltonItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (this.Activity != null && !this.Activity.IsFinishing)
            {
                var alert = new Android.Support.V7.App.AlertDialog.Builder(View.Context, Resource.Style.AlertDialogTheme);
                alert.SetTitle("حذف بسته انرژی");
                alert.SetMessage("آیا تمایل به حذف بسته انرژی انتخابی از سبد خرید دارید؟");
                alert.SetPositiveButton("بله", (senderAlert, args) =>
                {
                    ReviewPurchaseViewModel boltonSelect = null;
                    if (reviewPurchaseItems.Count() > e.Position)
                    {
                        boltonSelect = reviewPurchaseItems[e.Position];
                    }
                    if (boltonSelect != null)
                    {
                        if (boltonSelect.IsBolton)
                        {
                            ((Home)this.Activity).RemoveBoltonByIdFromBasket(boltonSelect.Id);
                            OnResume();
                        }
                        else if (boltonSelect.IsTopUp)
                        {
                            ((Home)this.Activity).RemoveTopUpFromBasket();
                            OnResume();
                        }
                    }
                });
                alert.SetNegativeButton("خیر", (senderAlert, args) => { });
                alert.Show();
            }
        }

        /// <summary>
        /// Returns true on the first selected bolton whose WorkflowId is set and equals
        /// MyApp.VodWorkflowId. Boltons with no WorkflowId never count, and an empty list gives
        /// false.
        /// </summary>
        private bool BasketHasVodBolton()
        {
            foreach (BoltOnViewModel bolton in ShoppingCartData.getListSelectedBolton())
            {
                if (bolton.WorkflowId.HasValue)
                {
                    if (bolton.WorkflowId.Value == MyApp.VodWorkflowId)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Removes every Vod bolton from the basket through Home and then updates the basket badge
        /// with the new item count. The badge is left alone when no Vod bolton is found.
        /// </summary>
        private void DeleteVodBoltonsFromBasket()
        {
            // Matches are gathered into a separate list first, so the loop over the basket's list
            // finishes before any removal changes the basket.
            List<BoltOnViewModel> vodBoltons = new List<BoltOnViewModel>();
            if (ShoppingCartData.getListSelectedBolton().Any())
            {
                foreach (BoltOnViewModel bolton in ShoppingCartData.getListSelectedBolton())
                {
                    if (bolton.WorkflowId.HasValue)
                    {
                        if (bolton.WorkflowId.Value == MyApp.VodWorkflowId)
                        {
                            vodBoltons.Add(bolton);
                        }

                    }
                }
            }
            if (vodBoltons.Any())
            {
                foreach (BoltOnViewModel bolton in vodBoltons)
                {
                    ((Home)this.Activity).RemoveBoltonByIdFromBasket(bolton.Id);
                }

                ((Home)Context).updateBasketCount(ShoppingCartData.GetItemsCount());
            }
        }

        /// <summary>
        /// This hides the keyboard for whichever view has focus in emailDialog. Any error is
        /// ignored, because the dialog may already be gone.
        /// </summary>
        private void HideKeyboard(Android.App.Dialog dialog)
        {
            try
            {
                View view = emailDialog.CurrentFocus;
                if (view != null) {
                    // The input method manager comes from the focused view's context, and the
                    // window token ties the hide request to the dialog's window. Flag 0 applies no
                    // extra conditions to hiding.
                    Android.Views.InputMethods.InputMethodManager manager = (Android.Views.InputMethods.InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);
                    manager.HideSoftInputFromWindow(view.WindowToken, 0);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the dialog window so that the soft keyboard stays hidden whenever the window gets
        /// focus. Any exception, such as a null dialog or window, is ignored.
        /// </summary>
        private void HideKeyboardDialog(Android.App.Dialog dialog)
        {
            try
            {
                dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            }
            catch
            {
            }
        }
    }
}
