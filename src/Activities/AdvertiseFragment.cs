/*
 * Shows one promotion banner. newInstance serializes the banner model to JSON in the fragment
 * arguments; OnCreateView deserializes it, loads its image from the URL with a three-hour cache
 * and wires a tap handler. A tap opens the banner's link in an external viewer only when the
 * banner is neither a gift nor a promotion.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Net;
using FFImageLoading;
using Newtonsoft.Json;
using Alridor.Classes;
using System;

namespace Alridor.Activities
{
    public class AdvertiseFragment : Fragment
    {
        PromotionViewModel _banner = new PromotionViewModel();
        private static FragmentActivity _context;
        private static String BANNER_PROMOTION = "banner_promotion";
        public AdvertiseFragment() { }
        /// <summary>
        /// The banner travels in the arguments bundle, so a fragment the system rebuilds through
        /// the empty constructor still finds it.
        /// </summary>
        public static AdvertiseFragment newInstance(FragmentActivity context, PromotionViewModel banner)
        {
            AdvertiseFragment fg = new AdvertiseFragment();
            Bundle args = new Bundle();
            args.PutString(BANNER_PROMOTION, JsonConvert.SerializeObject(banner));
            fg.Arguments = args;
            return fg;
        }

        

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            _banner = JsonConvert.DeserializeObject<PromotionViewModel>(this.Arguments.GetString(BANNER_PROMOTION));
            var view = inflater.Inflate(Resource.Layout.AdvertiseFragment, container, false);

            var img = (FFImageLoading.Views.ImageViewAsync)view.FindViewById(Resource.Id.ADmarquee_image);
            ImageService.Instance.LoadUrl(_banner.Image,
                TimeSpan.FromHours(3.0))
                   .Into(img);

            img.Click += (object o, EventArgs e) =>
            {
                if (!_banner.IsGift && !_banner.IsPromotiom)
                {
                    try
                    {
                        var uri = Android.Net.Uri.Parse(_banner.Link);
                        var intent = new Intent(Intent.ActionView, uri);
                        View.Context.StartActivity(intent);
                    }
                    catch
                    {
                        // A link that fails to parse or to open shows a short error toast instead.
                        Toast.MakeText(View.Context, this.Resources.GetString(Resource.String.E23), ToastLength.Short).Show();
                    }
                }
            };
            return view;
        }
    }
}
