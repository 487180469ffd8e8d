/*
 * Supplies ViewPager pages from a list of PromotionViewModel. Count is the list size, and GetItem
 * builds a new fragment for the banner at the requested position. FragmentStatePagerAdapter
 * destroys pages that leave view and keeps only their saved state.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using Alridor.Activities;

namespace Alridor.Classes
{
    /// <summary>
    /// Pages of the dashboard banner carousel: a FreeGiftFragment for a gift, an AdvertiseFragment
    /// for any other banner.
    /// </summary>
    public class PromotionAdapter : FragmentStatePagerAdapter
    {
        Home activity;
        List<PromotionViewModel> banners;

        public PromotionAdapter(Home activity, FragmentManager fm, List<PromotionViewModel> banners, UserDashboard dashboard) : base(fm)
        {
            this.activity = activity;
            this.banners = banners;
        }

        public override int Count
        {
            // A null list gives zero pages, so GetItem is never asked for one.
            get { return banners == null ? 0 : banners.Count; }
        }

        public override Fragment GetItem(int position)
        {
            PromotionViewModel banner = banners[position];
            // IsGift is checked first, so a gift banner gets the gift page whatever its other
            // flags are.
            if (banner.IsGift)
                return FreeGiftFragment.newInstance(banner);
            return AdvertiseFragment.newInstance(activity, banner);
        }
    }
}
