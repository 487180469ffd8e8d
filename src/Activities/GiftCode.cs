/*
 * Lets the user type a gift code, register it with the service and see the reply text under the
 * field. SetLoginName and SetStrEncryptedPassExt must be called before the send button is pressed,
 * because the request uses those fields as they stand at that moment. The views and the handler
 * are set up only while the host activity is alive. The fragment assumes that host is Home and
 * sets its selectedMenu to the gift code entry.
 */
using System;
using System.Json;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Alridor.Classes;
using Android.Views.InputMethods;
using Android.Support.V7.App;

namespace Alridor.Activities
{
    public class GiftCode : Android.Support.V4.App.Fragment
    {
        private string loginName;
        private string strEncryptedPassExt;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public void SetLoginName(string login)
        {
            loginName = login;
        }

        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            strEncryptedPassExt = EncryptedPass;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.giftcode, container, false);

            // When the activity is gone or finishing, everything inside is skipped, including
            // wiring the button and marking the menu item; the inflated view is still returned.
            if (Activity != null && !Activity.IsFinishing)
            {
                Button btnSend = rootView.FindViewById<Button>(Resource.Id.btnSend);
                TextView txtGiftCode = rootView.FindViewById<TextView>(Resource.Id.txtGiftCode);
                TextView txtActivateGiftCodeResponse = rootView.FindViewById<TextView>(Resource.Id.txtActivateGiftCodeResponse);

                TextView lblTitle = rootView.FindViewById<TextView>(Resource.Id.lblTitle);
                lblTitle.Typeface = MyApp.IRANSansBold;
                btnSend.Typeface = MyApp.IRANSans;
                txtGiftCode.Typeface = MyApp.IRANSans;
                txtActivateGiftCodeResponse.Typeface = MyApp.IRANSans;

                // The reply label stays hidden until a request succeeds. It is hidden again at the
                // start of every send so an old reply is not shown next to a new attempt.
                txtActivateGiftCodeResponse.Visibility = ViewStates.Invisible;

                btnSend.Click += async (object a, EventArgs b) =>
                {
                    txtActivateGiftCodeResponse.Visibility = ViewStates.Invisible;
                    // Hiding the keyboard is best effort: a missing layout or activity throws into
                    // the empty catch, and the send goes on.
                    try
                    {
                        var ll = (ConstraintLayout)rootView.FindViewById(Resource.Id.ltrlayout);
                        InputMethodManager imm = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
                        imm.HideSoftInputFromWindow(ll.WindowToken, 0);
                    }
                    catch { }
                    string giftCode = txtGiftCode.Text;
                    // A blank or whitespace-only code is rejected locally with an alert and never
                    // reaches the service.
                    if (string.IsNullOrWhiteSpace(giftCode))
                    {
                        var builder = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);

                        builder.SetTitle("توجه");
                        builder.SetMessage(Resources.GetString(Resource.String.EmptyGiftCodeMessage));
                        builder.SetPositiveButton("بستن", (senderAlert, args) => { });
                        builder.Create().Show();

                        return;
                    }

                    var jsrvc = new Services();
                    JsonValue activateGiftCodeResult;
                    // Kept for the finally block, as the fragment may be detached by then.
                    var home = (Home)Activity;
                    try
                    {
                        home.ShowProgressDialog("");
                        // Any failure of the request, including an exception, ends as a null
                        // result and the generic error alert below.
                        activateGiftCodeResult = await jsrvc.RegisterGiftCode(this.Resources.GetString(Resource.String.CrmUri), loginName, strEncryptedPassExt, giftCode);
                    }
                    catch
                    {
                        activateGiftCodeResult = null;
                    }
                    finally
                    {
                        home.HideProgressDialog();
                    }
                    if (activateGiftCodeResult == null)
                    {
                        if (Activity != null && !Activity.IsFinishing)
                        {
                            var builder = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);

                            builder.SetTitle("توجه");
                            builder.SetMessage(this.Resources.GetString(Resource.String.CommonErrorMessage));
                            builder.SetPositiveButton("بستن", (senderAlert, args) => { });
                            builder.Create().Show();
                        }
                        return;
                    }
                    // The reply is read as a JSON string value and shown as it is.
                    txtActivateGiftCodeResponse.Text = (string)activateGiftCodeResult;
                    txtActivateGiftCodeResponse.Visibility = ViewStates.Visible;
                };

                ((Home)Activity).selectedMenu = (int)Enums.MenuItem.giftCode;
            }

            return rootView;
        }
    }
}
