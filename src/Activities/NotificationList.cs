/*
 * Shows a notification list handed in by the caller, and on a tap displays that item's message in
 * a dialog and reports the tap to the server. SetListNotification and SetLoginName must run before
 * the view is created. OnCreateView reads the list to choose between the list and an empty
 * message, and the click handler sends the login name with the item's id. The same list object
 * backs both the adapter and the click handler, so a tap marks the entry in place and a rebuilt
 * adapter redraws it.
 */
namespace Alridor.Activities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Support.V4.App;
    using Android.Support.V7.App;
    using Android.Views;
    using Android.Webkit;
    using Android.Widget;
    using Classes;
    using Firebase.Messaging;
    using System.Threading.Tasks;
    using Android.Support.Design;
    using Android.Net;

    public class NotificationList : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Starts empty, so a fragment shown without SetListNotification gets the empty-message
        /// layout. A null set through the setter is treated as empty too.
        /// </summary>
        private List<UserNotificationsViewModel> _listNotification = new List<UserNotificationsViewModel>();
        private string loginName;
        private ListView viewNotificationList;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Keeps the caller's list reference, so call this before the view is created.
        /// </summary>
        public void SetListNotification(List<UserNotificationsViewModel> listNotification)
        {
            this._listNotification = listNotification;
        }

        public void SetLoginName(string login)
        {
            this.loginName = login;
        }

        /// <summary>
        /// Marks the notification menu item on the Home activity before inflating, so the menu
        /// shows this screen as selected.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.notification);
            var view = inflater.Inflate(Resource.Layout.NotificationStatus, container, false);

            TextView toolbar_title = view.FindViewById<TextView>(Resource.Id.toolbar_title);
            TextView txtMessage = view.FindViewById<TextView>(Resource.Id.txtMessage);

            toolbar_title.Typeface = MyApp.IRANSansBold;
            txtMessage.Typeface = MyApp.IRANSans;

            // Hidden at first. It is shown only when the list is null or empty, and then the
            // ListView is hidden and no adapter or click handler is attached.
            txtMessage.Visibility = ViewStates.Gone;

            if (Activity != null && !Activity.IsFinishing)
            {
                if (_listNotification == null || !_listNotification.Any())
                {
                    view.FindViewById<ListView>(Resource.Id.listNotification).Visibility = ViewStates.Gone;
                    txtMessage.Visibility = ViewStates.Visible;
                    return view;
                }
            }

            // If the activity is finishing, both blocks are skipped and the ListView is returned
            // without an adapter.
            if (Activity != null && !Activity.IsFinishing)
            {
                this.viewNotificationList = view.FindViewById<ListView>(Resource.Id.listNotification);
                // The handler indexes _listNotification by the tapped position, which matches the
                // rows because the adapter is built from the same list.
                this.viewNotificationList.ItemClick += OnNotificationListItemClick;
                this.viewNotificationList.Adapter = new NotificationListAdapter(Activity, _listNotification);

                Activity.Title = Resources.GetString(Resource.String.notifications);
            }

            return view;
        }

        private async void OnNotificationListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {

            // The position comes from the adapter built on this list, so it is in range while the
            // list is unchanged.
            var item = _listNotification.ElementAt(e.Position);
            if (item != null)
            {

                if (Activity != null && !Activity.IsFinishing)
                {
                    // The dialog opens before the server call, so the message shows without
                    // waiting for the reply.
                    Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this.View.Context, Resource.Style.AppTheme_NoActionBar_RtL);
                    alert.SetTitle("اعلان");
                    alert.SetMessage(item.Message);
                    alert.SetPositiveButton("بستن", (senderAlert, args) =>
                    {
                        return;
                    });
                    alert.Create().Show();
                }

                Services service = new Services();
                // Runs the server call on a worker thread and awaits it, so the UI thread is not
                // blocked. The returned value is not read, and the local Clicked flag is set
                // whatever the server answers.
                // The address is read here, as the worker may run after the user left the screen.
                var url = Resources.GetString(Resource.String.ApiKey);
                var clicked = await Task.Run<System.Json.JsonValue>(() =>
                {
                    return service.NotificationClicked(
                        url,
                        this.loginName,
                        item.NotificationSendRequestUserListId);

                });

                // Only an entry whose Clicked is null or false is updated. For example, Clicked
                // null becomes true and the list redraws, while a second tap finds true and skips
                // this block.
                if (!_listNotification[e.Position].Clicked.HasValue || (_listNotification[e.Position].Clicked.HasValue && !_listNotification[e.Position].Clicked.Value))
                {

                    _listNotification[e.Position].Clicked = true;
                    if (this.viewNotificationList != null && Activity != null)
                    {
                        // A new adapter over the same list replaces the old one, which redraws the
                        // changed entry.
                        viewNotificationList.Adapter = new NotificationListAdapter(Activity, _listNotification);
                    }
                }
            }
        }

        public override void OnResume()
        {
            // The support library requires base.OnResume on every resume, so it comes first.
            base.OnResume();
            if (Activity == null || Activity.IsFinishing || !IsAdded || this.Context == null)
            {
                return;
            }

            if (!this.IsResumed || this.IsRemoving)
            {
                return;
            }
        }
    }
}
