/*
 * Shows one promotion banner image and, when the promotion is marked as a gift, activates that
 * gift for the stored user on tap. The promotion travels as JSON in the fragment's arguments:
 * newInstance writes it and OnCreateView reads it back, so a recreated fragment still has it. The
 * click handler reads the login name and password from shared preferences and calls the activation
 * service behind a progress dialog. It then shows either a common error or the service's reply in
 * an alert.
 */
using System;
using System.Json;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Alridor.Classes;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Views;
using Android.Widget;
using Newtonsoft.Json;
using Android.Media;
using Android.Runtime;
using Android.Support.V7.App;

namespace Alridor.Activities
{
    public class FreeGiftFragment : Android.Support.V4.App.Fragment
    {
        private static string BANNER_PROMOTION = "banner_promotion";

        private PromotionViewModel _banner = new PromotionViewModel();

        public FreeGiftFragment() { }

        public static FreeGiftFragment newInstance(PromotionViewModel banner)
        {
            FreeGiftFragment fragment = new FreeGiftFragment();

            Bundle args = new Bundle();
            // Serializing to a string lets the whole view model fit in a Bundle; OnCreateView
            // reverses this with the same key.
            args.PutString(BANNER_PROMOTION, JsonConvert.SerializeObject(banner));
            fragment.Arguments = args;

            return fragment;
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            _banner = JsonConvert.DeserializeObject<PromotionViewModel>(this.Arguments.GetString(BANNER_PROMOTION));

            View layout = inflater.Inflate(Resource.Layout.daily_item, container, false);
            ImageViewAsync banner = (ImageViewAsync)layout.FindViewById(Resource.Id.imgBanner);
            // The image is loaded asynchronously from the banner URL and kept in the loader's
            // cache for three hours.
            ImageService.Instance.LoadUrl(_banner.Image, TimeSpan.FromHours(3)).Into(banner);

            banner.Click += async (object o, EventArgs e) =>
            {
                // Taps on banners that are not gifts do nothing.
                if (_banner.IsGift)
                {
                    var jsrvc = new Services();
                    var utility = new Utility();
                    string loginName = utility.RetrieveFromSharedPrefString("loginName", string.Empty);
                    string strEncryptedPassExt = utility.RetrieveFromSharedPrefString("pass", string.Empty);
                    JsonValue activateResult;
                    // Kept for the finally block, as the fragment may be detached by then.
                    var home = (Home)Activity;

                    try
                    {
                        home.ShowProgressDialog("");
                        // An exception from the call becomes a null result, which the check below
                        // treats the same as the service returning null.
                        activateResult = await jsrvc.ActivateFreeGiftForUser(this.Resources.GetString(Resource.String.CrmUri_mobile), loginName, strEncryptedPassExt, _banner.FreeGiftId);
                    }
                    catch
                    {
                        activateResult = null;
                    }
                    finally
                    {
                        home.HideProgressDialog();
                    }

                    // Alerts are built only while the host activity is alive and not finishing,
                    // since the await may have outlasted it.
                    if (activateResult == null)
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
                    else if (Activity != null && !Activity.IsFinishing)
                    {
                        var builder = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);

                        builder.SetTitle("توجه");
                        // A non-null reply is shown as its JSON text, whatever its shape.
                        builder.SetMessage(activateResult.ToString());
                        builder.SetPositiveButton("بستن", (senderAlert, args) => { });
                        builder.Create().Show();
                    }
                }
            };

            return layout;
        }

    }
}
