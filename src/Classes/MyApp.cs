/*
 * Application class that loads three typefaces once at process start into static properties, which
 * dialogs and list rows read. These properties are null until OnCreate has run.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Content.Res;
using Alridor.Classes;

namespace Alridor.Classes
{
	[Application]
    public class MyApp : Application
    {
        /// <summary>
        /// Xamarin.Android needs this constructor to wrap the Java application object that the
        /// runtime creates.
        /// </summary>
        public MyApp(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();            
            // The Application's OnCreate runs before any activity starts, so the fonts are ready
            // before any screen uses them.
            MyApp.IRANSans = ResourcesCompat.GetFont(Application.Context, Resource.Font.IRANSans);
            MyApp.IRANSansBold = ResourcesCompat.GetFont(Application.Context, Resource.Font.IRANSansBold);
            MyApp.IRANSansLight = ResourcesCompat.GetFont(Application.Context, Resource.Font.IRANSansLight);

            MyApp.InitImageLoader(this.ApplicationContext);
        }

        public static Typeface IRANSans { get; private set; }

        public static Typeface IRANSansBold { get; private set; }

        public static Typeface IRANSansLight { get; private set; }

        //*** Do NOT Modify ***
        public static int VodWorkflowId = 1;

        public static void InitImageLoader(Context context)
        {
        }
            
        public override void OnTerminate()
        {
            base.OnTerminate();
        }
    }
}
