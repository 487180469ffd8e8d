/*
 * Static holder for a Uri that activities share during the process lifetime.
 */
using Android.Net;
namespace Alridor.Classes
{
    public static class TempValues
    {
        public static Uri appLinksData { get; set; }
    }
}
