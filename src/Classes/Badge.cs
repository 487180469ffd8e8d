using Android.Content;

namespace Alridor.Classes
{
    /// <summary>
    /// Launcher icon badge: announces the count with the badge-count broadcast that launchers
    /// listen for.
    /// </summary>
    public class Badge : IBadger
    {
        Context context;

        public Badge(Context context)
        {
            this.context = context;
        }

        public IBadger getBadger(Context context)
        {
            this.context = context;
            return this;
        }

        public void executeBadge(int count)
        {
            Intent intent = new Intent("android.intent.action.BADGE_COUNT_UPDATE");
            intent.PutExtra("badge_count", count);
            intent.PutExtra("badge_count_package_name", context.PackageName);
            context.SendBroadcast(intent);
        }
    }
}
