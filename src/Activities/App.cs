/*
 * Static holders for a file, its name and a bitmap, shared across screens. Nothing here sets or
 * clears them, so callers manage their lifetime.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net.Wifi;
using Android.Graphics;
using Android.Text;
using Java.IO;

using Newtonsoft.Json;

using Alridor.Classes;
using static Alridor.Classes.Enums;
using FFImageLoading;
using Android.Support.Design.Widget;

namespace Alridor.Activities
{
    public static class App
    {
        public static File _file;
        public static string fileName;
        public static Bitmap bitmap;
    }
}
