/*
 * Shows the user's messages in a list and opens one in a MessageBody dialog when it is tapped. The
 * list, login name and password come from setters called before the view is created. The same list
 * object backs both the adapter and the click handler. A message's body is fetched from the
 * service only the first time it is opened; the reply is cached on the item, which is also marked
 * read and redrawn with the read icon.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Alridor.Classes;

namespace Alridor.Activities
{
    public class MessageList : Android.Support.V4.App.Fragment
    {
        private List<MessageListItem> _listMessage = new List<MessageListItem>();
        private string loginName;
        private string strEncryptedPassExt;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public void SetListMessage(List<MessageListItem> listMessage)
        {
            _listMessage = listMessage;
        }

        public void SetLoginName(string login)
        {
            loginName = login;
        }

        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            strEncryptedPassExt = EncryptedPass;
        }

        /// <summary>
        /// Marks the message list item in the Home menu before the activity check below, so this
        /// fails if the fragment is not hosted by Home.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.messageList);

            View view = inflater.Inflate(Resource.Layout.Dashboard_Message, container, false);

            if (Activity != null && !Activity.IsFinishing)
            {
                TextView lblTitle = view.FindViewById<TextView>(Resource.Id.lblTitle);
                TextView lblNoDataFound = view.FindViewById<TextView>(Resource.Id.lblNoDataFound);
                lblTitle.Typeface = MyApp.IRANSansBold;
                lblNoDataFound.Typeface = MyApp.IRANSans;

                lblNoDataFound.Visibility = ViewStates.Gone;
                ListView listView = view.FindViewById<ListView>(Resource.Id.lstMessage);
                listView.ItemClick += OnListMessageItemClick;

                // The adapter is given the list reference itself, so item changes made through
                // _listMessage show once the adapter is rebuilt.
                listView.Adapter = new MessageListAdapter(Activity, _listMessage);
                Activity.Title = Resources.GetString(Resource.String.menu_item_message);

                // A null or empty list hides the list view and shows the no-data label instead.
                if (_listMessage == null || _listMessage.Any() == false)
                {
                    listView.Visibility = ViewStates.Gone;
                    lblNoDataFound.Visibility = ViewStates.Visible;
                    return view;
                }
            }

            return view;
        }

        async void OnListMessageItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The tapped position indexes straight into _listMessage, so it must still be the list
            // the adapter was built from.
            var item = _listMessage.ElementAt(e.Position);
            if (item == null)
            {
                return;
            }

            // A body that is already present was fetched before, so the service is skipped and the
            // dialog opens at once.
            if (string.IsNullOrWhiteSpace(item.messageBody))
            {
                var jsrvc = new Services();
                JsonValue readMessage;
                // Kept for the finally block, as the fragment may be detached by then.
                var home = (Home)Activity;

                try
                {
                    home.ShowProgressDialog("");
                    readMessage = await jsrvc.ReadMessageAsync(Resources.GetString(Resource.String.CrmUri_123), loginName, strEncryptedPassExt, item.messageId);
                }
                catch
                {
                    readMessage = null;
                }
                finally
                {
                    home.HideProgressDialog();
                }

                if (readMessage != null && readMessage.ContainsKey("Body"))
                {
                    // Storing the body on the item makes the next tap on it skip the request.
                    _listMessage[e.Position].messageBody = (string)readMessage["Body"];
                    if (_listMessage[e.Position].isRead == false)
                    {
                        _listMessage[e.Position].isRead = true;
                        // Replacing the adapter redraws the row with the read icon; this happens
                        // only on the first read, when isRead flips from false to true.
                        _listMessage[e.Position].imageRead = Resource.Drawable.readmessage20;
                        if (Activity != null)
                            Activity.FindViewById<ListView>(Resource.Id.lstMessage).Adapter = new MessageListAdapter(Activity, _listMessage);
                    }
                }

                // A null reply or an empty object counts as an error. A non-empty reply without
                // Body falls through and opens the dialog with the item's existing body.
                if (readMessage == null || readMessage.Count == 0)
                {
                    if (Activity != null && !Activity.IsFinishing)
                    {
                        var builder = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);

                        builder.SetTitle("توجه");
                        builder.SetMessage(this.Resources.GetString(Resource.String.CommonErrorMessage));
                        builder.SetPositiveButton("بستن", (senderAlert, args) => { });
                        builder.Create().Show();
                    }
                    return;
                }
            }

            // The await above can outlast the fragment's resumed state, and committing a fragment
            // transaction after state is saved throws, so the dialog is shown only while resumed
            // and not being removed.
            if (!IsResumed || IsRemoving)
            {
                return;
            }

            var fragmentTransaction = ((Home)Activity).SupportFragmentManager.BeginTransaction();
            var prev = ((Home)Activity).SupportFragmentManager.FindFragmentByTag("dialog");
            // Any dialog already shown under the tag "dialog" is removed in the same transaction,
            // so only one message dialog is open at a time; the back stack entry lets Back dismiss
            // the new one.
            if (prev != null)
            {
                fragmentTransaction.Remove(prev);
            }
            fragmentTransaction.AddToBackStack(null);

            var msgBdy = MessageBody.NewInstance(null);
            msgBdy.SetBody(item.messageBody);
            msgBdy.SetTitle(item.messageTitle);
            msgBdy.Show(fragmentTransaction, "dialog");
        }

        public override void OnResume()
        {
            // The support library requires base.OnResume on every resume, so it comes first.
            base.OnResume();
            if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null)
            {
                return;
            }
            if (!IsResumed || IsRemoving)
            {
                return;
            }
        }
    }
}
