/*
 * Plain data holder of three settable properties, a caption text, an integer type code and a
 * string value, with no logic or validation; a new instance holds null strings and type 0.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Flurl;
using Flurl.Http;
using Newtonsoft.Json;
using Android.Graphics;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V4.Util;
using Android.Text;
using Android.Text.Style;
using Android.Views.Animations;
using Android.Content.Res;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Android.Views.InputMethods;
using FFImageLoading;
using FFImageLoading.Work;
using Android.Support.V4.Text;
using Android.Support.Constraints;
using Android.Graphics.Drawables.Shapes;

namespace Alridor.Classes
{
    public class ServiceListSpecType
    {
        public string caption { get; set; }
        public int type { get; set; }
        public string value { get; set; }
    }
}
