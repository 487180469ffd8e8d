/*
 * A singleton fetches the subscriber's account status from the server into ServiceList.userState.
 * It resets the status first, stores the deserialized UserState and the update time on success,
 * and stores a message in userStateServiceResultLastMessage otherwise. A static volatile flag
 * marks the fetch as running until the finally block clears it. A second method fetches the status
 * for any given credentials and returns it directly, without touching ServiceList or the flag.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Newtonsoft.Json;

namespace Alridor.Classes
{
    public sealed class UserStateData
    {
        static readonly object _syncLock = new object();

        static volatile UserStateData _instance;

        UserStateData()
        {
        }

        public static UserStateData Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new UserStateData();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Unlike the flags in ServiceData, this one is written without a lock and relies on
        /// volatile alone.
        /// </summary>
        static volatile bool UserStateRun = false;
        public bool GetUserStateRun()
        {
            return UserStateRun;
        }

        public async Task GetUserStateDataFromServerAsync()
        {
            UserStateRun = true;

            try
            {
                Services s = new Services();
                System.Json.JsonValue json;
                // The status is cleared first, so after a failed fetch readers find null rather
                // than stale account data.
                ServiceList.userState = null;
                try
                {
                    // Besides loginName and pass, this call also sends
                    // ServiceList.customernameEncoded.
                    json = await s.GetUserState(ServiceList.context.Resources.GetString(Resource.String.ApiMethod_GetUserState), ServiceList.loginName, ServiceList.pass, ServiceList.customernameEncoded);
                }
                catch (System.Exception)
                {
                    json = null;
                    ServiceList.userStateServiceResultLastMessage = "خطا در دریافت اطلاعات سرویسها از سرور";
                }
                if (json != null && !string.IsNullOrWhiteSpace(json.ToString().Replace("\"", "").Replace("{", "").Replace("}", "")))
                {
                    // A malformed payload is not caught here, so it propagates to the caller after
                    // the finally block clears the flag.
                    ServiceList.userState = JsonConvert.DeserializeObject<UserState>((string)json);
                    ServiceList.userStateServiceResultLastMessage = "";
                    ServiceList.userStateUpdateTime = System.DateTime.Now;
                }
                else
                    ServiceList.userStateServiceResultLastMessage = "اطلاعاتی از سرور دریافت نشد.";
            }
            finally
            {
                UserStateRun = false;
            }
        }

        /// <summary>
        /// This method uses the credentials passed in and a different API method resource. Any
        /// failure, including a parse error, yields null instead of an exception. It never writes
        /// ServiceList state.
        /// </summary>
        public async Task<UserState> GetUserStateDataForUser(string loginName, string pass)
        {
            Services s = new Services();
            System.Json.JsonValue json;
            UserState userState = null;
            try
            {
                json = await s.GetUserState(ServiceList.context.Resources.GetString(Resource.String.ApiMethod_GetUserStateForUser), loginName, pass);
            }
            catch (System.Exception)
            {
                json = null;
            }
            if (json != null && !string.IsNullOrWhiteSpace(json.ToString().Replace("\"", "").Replace("{", "").Replace("}", "")))
            {
                try
                {
                    userState = JsonConvert.DeserializeObject<UserState>((string)json);
                }
                catch (System.Exception) { }
            }

            return userState;
        }
    }
}
