/*
 * Pairs an integer credit with an array of ServiceSpec entries.
 */
using Android.Content.Res;
using Android.Runtime;

namespace Alridor.Classes
{
    public class UpgradeServiceResult
    {
        public int Credit { get; set; }
        public ServiceSpec[] Services { get; set; }
    }
}
