/*
 * Tests for document upload, photo capture and scaling, push message handling and the
 * stored-notification screen, Firebase token refresh, and opening the upload section from Home.
 * Push tests send payloads through the host and check the notification, the badge, and the stored
 * text, count and reference id in shared preferences. Upload tests drive the camera screen and
 * check the server's stored image. The final theory writes JPEGs to temporary files and calls the
 * bitmap loader directly.
 */
using Alridor.Activities;
using Alridor.Classes;
using Android.Graphics;
using StandIn;
using Xunit;

namespace Alridor.Tests
{
    // Issue 6: document upload (UploadFile, TakePicture), push messages, NotificationDisplay, token refresh.
    public class DocumentsPushTests : AppTest
    {
        static string S(int id) => Host.Application.Resources.GetString(id);
        static Utility Prefs => new Utility();

        /// <summary>
        /// InJustDecodeBounds makes BitmapFactory read only the image size into the options without
        /// decoding pixels, so the return value is ignored.
        /// </summary>
        static (int W, int H) SizeOf(byte[] jpeg)
        {
            var o = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeByteArray(jpeg, 0, jpeg.Length, o);
            return (o.OutWidth, o.OutHeight);
        }

        /// <summary>
        /// Waits for the host to finish delivering the push before the test checks its effects.
        /// </summary>
        static void Push(string message) => Host.Push(new Dictionary<string, string> { ["message"] = message }).Wait();

        /// <summary>
        /// Customer type decides the panel: 1001 and the typeless 1003 get the person panel, 1002
        /// the legal panel. Each row also names the panel that must stay absent and the tile whose
        /// screen caption is checked.
        /// </summary>
        [Theory]
        [InlineData("1001", "pass1001", "panelRegRequirementsPerson", "panelPrivacyPolicyRequirementsLegal", "panelPersonSign", Resource.String.imagePersonSign)]
        [InlineData("1002", "pass1002", "panelPrivacyPolicyRequirementsLegal", "panelRegRequirementsPerson", "panelLegalAgentIdCard", Resource.String.imageLegalAgentIdCard)]
        [InlineData("1003", "pass1003", "panelRegRequirementsPerson", "panelPrivacyPolicyRequirementsLegal", "panelPersonSign", Resource.String.imagePersonSign, "")]
        public void UploadFile_ShowsThePanelOfTheCustomerType_AndATileOpensTakePicture(string user, string pass, string panel, string otherPanel, string tile, int caption, string customerType = null)
        {
            // With no customer type the person tiles are the default.
            if (customerType != null)
                State.FindUser(user).Profile.CustomerType = customerType;
            LoginAs(user, pass);
            Host.Menu("m_uploadfile");
            UntilShown(panel);
            Assert.Null(Host.Find(otherPanel));
            Host.Tap(tile);
            UntilShown("buttonTakePicture");
            Assert.Equal(S(caption), Text("textShowImageTitle"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TakePicture_ScalesRotatesAndUploadsThePhoto(bool serverUp)
        {
            LoginAs("1002", "pass1002");
            Host.Menu("m_uploadfile");
            UntilShown("panelLegalAgentLetter");
            Host.Tap("panelLegalAgentLetter");
            UntilShown("buttonUpload");
            // Uploading before any photo is taken must only show the "select image" toast.
            Host.Tap("buttonUpload");
            Until(() => Host.Toasts.Contains(S(Resource.String.select_image)), "the no-picture toast");

            Host.Tap("buttonTakePicture");
            var image = Host.Find<Android.Widget.ImageView>("imageCamera");
            Until(() => image.Drawable != null, "the photo");
            var camera = Host.ExternalIntents.Last();
            Assert.Equal(Android.Provider.MediaStore.ActionImageCapture, camera.Action);
            // The camera intent must ask for output into a content URI from the app's file
            // provider.
            Assert.StartsWith("content://com.alridor.myalridor.fileprovider/", camera.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput).ToString());
            var shown = ((Android.Graphics.Drawables.BitmapDrawable)image.Drawable).Bitmap;
            // The photo from the camera is shown already scaled to 1000x1333.
            Assert.Equal((1000, 1333), (shown.Width, shown.Height));

            if (!serverUp)
                Server.Stop();
            Host.Tap("buttonUpload");
            if (serverUp)
            {
                Until(() => Host.Toasts.Contains(S(Resource.String.image_send_successfully)), "the success toast");
                // The server stores the upload under a key made from the login and a number, and
                // the stored JPEG keeps the scaled size.
                Assert.Equal((1000, 1333), SizeOf(State.Uploads["1002-11.jpg"]));
                UntilShown("panelLegalAgentLetter");
            }
            else
            {
                Until(() => Host.Toasts.Contains(S(Resource.String.erorr_image_send)), "the error toast");
                // On failure the upload screen stays open with its upload button.
                Assert.NotNull(Host.Find("buttonUpload"));
            }
        }

        [Fact]
        public void Push_IsCountedStoredBadgedAndNotified()
        {
            Launch();
            // The first payload is percent-encoded and carries a trailing "::42" reference id.
            Push("%D8%B3%D9%84%D8%A7%D9%85::42");
            Push("second");
            // Both pushes share one notification, which shows the latest text.
            var n = Host.Notifications.Single();
            Assert.Equal("Contoso", n.Title);
            Assert.Equal("second", n.Text);
            Assert.Equal(2, Prefs.RetrieveFromSharedPrefInt("ReceivedPushNotificationCount"));
            // The stored text holds the decoded first message and the second one, joined by
            // "::::". The count and the app badge both reach 2.
            Assert.Equal("سلام::::second", Prefs.RetrieveFromSharedPrefString("ReceivedPushNotification"));
            Assert.Equal(2, Host.Badge);
        }

        [Theory]
        [InlineData("btnBack", "Home")]
        [InlineData("btnClose", null)]
        public void Notification_OpensTheStoredMessagesAndClearsThem(string button, string next)
        {
            LoginAs();
            Push("first::3");
            Push("second");
            // Opening the notification lists the stored messages in arrival order and clears the
            // stored text, the count, the badge and the notification.
            Host.TapNotification(0);
            UntilTop("NotificationDisplay");
            var list = Host.Find<Android.Widget.ListView>("lstNotification").Adapter;
            Assert.Equal(new[] { "first", "second" }, Enumerable.Range(0, list.Count).Select(i => ((NotificationDisplayListAdapter)list)[i]));
            Assert.Equal("", Prefs.RetrieveFromSharedPrefString("ReceivedPushNotification"));
            Assert.Equal(0, Prefs.RetrieveFromSharedPrefInt("ReceivedPushNotificationCount"));
            Assert.Equal(0, Host.Badge);
            Assert.Empty(Host.Notifications);
            Host.Tap(button);
            if (next != null)
                UntilTop(next);
            else
                Until(() => Host.TopActivity == null, "the app to close");
        }

        [Fact]
        public void Notification_WithNothingStored_GoesToHome()
        {
            LoginAs();
            Host.Launch(typeof(NotificationDisplay));
            // With nothing stored, the screen must remove itself from the stack and leave Home on
            // top.
            Until(() => Host.Activities.All(a => a is not NotificationDisplay) && Host.TopActivity is Home, "Home");
        }

        [Fact]
        public void TokenRefresh_StoresAndRegistersTheNewToken()
        {
            LoginAs();
            var old = Host.FirebaseToken;
            Host.RefreshToken().Wait();
            var token = Host.FirebaseToken;
            Assert.NotEqual(old, token);
            Assert.Equal(token, Prefs.RetrieveFromSharedPrefString("tokenId"));
            // The server must pair the new token with the logged-in account and the device's
            // Android id.
            Assert.Contains(State.Devices, d => d.LoginName == "1001" && d.TokenId == token && d.DeviceId == Host.AndroidId);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("بارگذاری مدارک موقتا بسته است.")]
        public void Home_SelectItem7_OpensUploadFileUnlessTheSectionIsClosed(string closed)
        {
            LoginAs();
            if (closed != null)
                State.Sections["UploadFile"] = closed;
            // SelectItem runs on the UI thread via Post. Index 7 opens document upload, whose
            // person panel is shown for 1001.
            Host.Post(() => ((Home)Host.TopActivity).SelectItem(7));
            if (closed == null)
                UntilShown("panelPersonIdCard");
            else
            {
                // A closed section shows the server's closing text instead of the upload panels.
                UntilScreen(closed);
                Assert.Null(Host.Find("panelPersonIdCard"));
            }
        }

        /// <summary>
        /// Per these rows, the text is form-decoded ("+" becomes a space, "%2B" becomes "+"). The
        /// part after the last "::" is split off only when it is a number, the text before it is
        /// not empty, and the id is not zero. Otherwise the whole message is kept and the stored id
        /// is 0.
        /// </summary>
        [Theory]
        [InlineData("hello%20world::42", "hello world", 42L)]
        [InlineData("a%2Bb+c::7", "a+b c", 7L)]
        [InlineData("time 10::30::x", "time 10::30::x", 0L)]
        [InlineData("::5", "::5", 0L)]
        [InlineData("zero::0", "zero::0", 0L)]
        public void Push_SplitsTheTrailingIdFromTheDecodedMessage(string message, string text, long id)
        {
            Launch();
            Push(message);
            Assert.Equal(text, Host.Notifications.Single().Text);
            Assert.Equal(text, Prefs.RetrieveFromSharedPrefString("ReceivedPushNotification"));
            Assert.Equal(id, Prefs.RetrieveFromSharedPrefLong("ReceivedPushNotificationRefId", -1));
        }

        /// <summary>
        /// Appending stops once the stored text is already 500,000 characters long. At 499,999 the
        /// new message is still added after "::::", while the notification always shows it.
        /// </summary>
        [Theory]
        [InlineData(499999, true)]
        [InlineData(500000, false)]
        public void Push_StopsAppendingOnceTheStoredTextReachesTheLimit(int length, bool appended)
        {
            Launch();
            var stored = new string('x', length);
            Prefs.SaveToSharedPref("ReceivedPushNotification", stored);
            Push("new");
            Assert.Equal(appended ? stored + "::::new" : stored, Prefs.RetrieveFromSharedPrefString("ReceivedPushNotification"));
            Assert.Equal("new", Host.Notifications.Single().Text);
        }

        /// <summary>
        /// Each row gives the source size, an orientation value (0 meaning none inserted), and the
        /// expected size. In the first row, 4000x3000 divided by three is 1333x1000, and the
        /// expected 1000x1333 swaps width and height.
        /// </summary>
        [Theory]
        [InlineData(4000, 3000, 6, 1000, 1333)]
        [InlineData(3000, 4000, 1, 1000, 1333)]
        [InlineData(2600, 1950, 8, 1950, 2600)]
        [InlineData(1200, 900, 0, 1200, 900)]
        [InlineData(5000, 4000, 5, 1250, 1000)]
        [InlineData(800, 600, 9, 600, 800)]
        public void LoadAndResizeBitmap_SubsamplesToTheBoundsAndAppliesTheExifRotation(int w, int h, int orientation, int outW, int outH)
        {
            var ms = new MemoryStream();
            Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Jpeg, 90, ms);
            var jpeg = ms.ToArray().ToList();
            // Inserts the fixed byte block, which carries the orientation value, after the first
            // two bytes of the JPEG.
            if (orientation > 0)
                jpeg.InsertRange(2, new byte[] { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0,
                    1, 0, 0x12, 0x01, 3, 0, 1, 0, 0, 0, (byte)orientation, 0, 0, 0, 0, 0, 0, 0 });
            // A unique file name keeps parallel runs from sharing a file. The loader reads from a
            // path, so the bytes are written to disk first.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "i6-" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(path, jpeg.ToArray());
            var bitmap = BitmapHelpers.LoadAndResizeBitmap(path, 1000, 1000);
            File.Delete(path);
            Assert.Equal((outW, outH), (bitmap.Width, bitmap.Height));
        }
    }
}
