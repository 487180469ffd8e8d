/*
 * Holds saved account entries and binds them to rows of row_user_list. Each row shows the login
 * name and user name; the row whose login name equals ServiceList.loginName shows a
 * current-account mark and hides its delete icon, while every other row shows the delete icon.
 * Tapping delete raises deleteEventHandler with that row's login name, leaving the removal itself
 * to whoever subscribes.
 */
using System;
using System.Collections.Generic;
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

namespace Alridor.Classes
{
    public class UserList
    {
        public string LoginName { get; set; }
        public string EncPass { get; set; }
        public string UserName { get; set; }
    }


    public class UserListAdapter : BaseAdapter<UserList>
    {
        /// <summary>
        /// Subscribers get the adapter as sender and the login name of the tapped row.
        /// </summary>
        public event EventHandler<string> deleteEventHandler;

        readonly LayoutInflater inflater;
        /// <summary>
        /// The caller's list, held by reference, so Count and the indexer read it live.
        /// </summary>
        List<UserList> itemList;

        Context _context;

        public UserListAdapter(Android.Content.Context context, List<UserList> items)
        {
            inflater = LayoutInflater.FromContext(context);
            itemList = items;
            _context = context;
        }

        public override UserList this[int position]
        {
            get { return itemList[position]; }
        }

        public override int Count
        {
            get { return itemList.Count; }
        }

        public override long GetItemId(int position)
        {
            // Ids are positions, so they shift when the list changes.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.row_user_list, parent, false);
                // One handler a row view; it raises the login name that the last bind left in the
                // icon's tag, so a recycled row deletes only the account it shows.
                view.FindViewById<ImageView>(Resource.Id.imgDeleteIsgUser).Click += delegate (object sender, EventArgs e)
                {
                    deleteClickEvent(((View)sender).Tag.ToString());
                };
            }
            var item = itemList[position];

            view.FindViewById<TextView>(Resource.Id.txtGetUserIsgLoginName).Typeface = MyApp.IRANSans;
            view.FindViewById<TextView>(Resource.Id.txtGetUserIsgFullName).Typeface = MyApp.IRANSans;

            view.FindViewById<TextView>(Resource.Id.txtGetUserIsgLoginName).Text = item.LoginName;
            view.FindViewById<TextView>(Resource.Id.txtGetUserIsgFullName).Text = item.UserName;

            ImageView deleteIcon = view.FindViewById<ImageView>(Resource.Id.imgDeleteIsgUser);
            ImageView Current = view.FindViewById<ImageView>(Resource.Id.imgCurrentIsgUser);
            Android.Support.Constraints.ConstraintLayout background = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.llIsgUser);
            // Set on every bind, recycled views included; without it a reused row would delete the
            // account it showed before.
            deleteIcon.Tag = item.LoginName;
            // Invisible rather than Gone, so the hidden icon still takes its space in the row.
            if (ServiceList.loginName == item.LoginName)
            {
                Current.Visibility = ViewStates.Visible;
                deleteIcon.Visibility = ViewStates.Invisible;
            }
            else
            {
                Current.Visibility = ViewStates.Invisible;
                deleteIcon.Visibility = ViewStates.Visible;
            }

            return view;

        }

        public void deleteClickEvent(string loginName)
        {

            // Copied into a local before the null check so the check and the call see the same
            // delegate; with no subscriber a tap does nothing.
            var handler = this.deleteEventHandler;
            if (handler != null)
                handler(this, loginName);
        }
    }
}
