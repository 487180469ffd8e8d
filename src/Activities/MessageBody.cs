/*
 * Holds the dialog that renders one message, and a web view client that only passes page start and
 * finish events on to its base.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Alridor.Classes;

namespace Alridor.Activities
{
    /// <summary>
    /// Dialog that shows one message's title and HTML body; both must be set before it is shown,
    /// and are kept in its arguments.
    /// </summary>
    public class MessageBody : DialogFragment
    {
        private string _body;
        private string _title;

        public static MessageBody NewInstance(Bundle bundle)
        {
            // A null bundle is replaced with an empty one so SetBody and SetTitle always have an
            // Arguments bundle to write into.
            var fragment = new MessageBody { Arguments = bundle ?? new Bundle() };
            return fragment;
        }

        public void SetBody(string body)
        {
            _body = body;
            Arguments.PutString("body", body);
        }

        public void SetTitle(string title)
        {
            _title = title;
            Arguments.PutString("title", title);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_message_body, container, false);
            // A dialog the system recreates keeps only its arguments, so the texts come from there.
            _title = Arguments.GetString("title");
            _body = Arguments.GetString("body");

            TextView lblTitle = view.FindViewById<TextView>(Resource.Id.lblTitle);
            lblTitle.Text = _title;
            lblTitle.Typeface = MyApp.IRANSansBold;

            WebView webView = view.FindViewById<WebView>(Resource.Id.wv);
            // The body string is rendered directly as UTF-8 HTML, with null base and history URLs,
            // rather than being loaded from a URL.
            webView.LoadDataWithBaseURL(null, _body, "text/html", "UTF-8", null);
            // Because a client is set, links tapped in the body load inside this WebView instead
            // of being handed to another app.
            webView.SetWebViewClient(new MessageWebViewClient());

            TextView lblConfirm = view.FindViewById<TextView>(Resource.Id.lblConfirm);
            lblConfirm.Typeface = MyApp.IRANSans;

            // Confirm only closes the dialog; nothing is reported back to the caller.
            lblConfirm.Click += delegate
            {
                Dismiss();
            };

            return view;
        }
    }

    public class MessageWebViewClient : WebViewClient
    {
        public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
        }
    }
}
