/*
 * Collects helpers that screens call directly. The preference methods all open the same private
 * preferences file through Application.Context, so a value one screen saves can be read by any
 * other; loginName and tokenId are keys in that store used here. GetNotificationTokenFromServer
 * and GetSectionActiveState combine that store with server calls. The digit, email, package and
 * date helpers work on their arguments alone.
 */
using System;
using System.Globalization;
using System.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Provider;
using Firebase.Iid;

namespace Alridor.Classes
{
    /// <summary>
    /// Shared helpers: typed shared preferences of the app, device id, digit and date conversion,
    /// push-token registration and section states from the server.
    /// </summary>
    public class Utility
    {
        const string PrefsName = "AlridorPrefs";

        ISharedPreferences Prefs
        {
            // This is fetched on each access rather than kept in a field, and Android hands back
            // the same preferences object for the same name.
            get { return Application.Context.GetSharedPreferences(PrefsName, FileCreationMode.Private); }
        }

        public void SaveToSharedPref(string key, string value)
        {
            // Commit writes synchronously before returning, so a saved value can be read back at
            // once, even through a new Utility.
            Prefs.Edit().PutString(key, value).Commit();
        }

        public void SaveToSharedPref(string key, int value)
        {
            Prefs.Edit().PutInt(key, value).Commit();
        }

        public void SaveToSharedPref(string key, long value)
        {
            Prefs.Edit().PutLong(key, value).Commit();
        }

        public void SaveToSharedPref(string key, bool value)
        {
            Prefs.Edit().PutBoolean(key, value).Commit();
        }

        public string RetrieveFromSharedPrefString(string key, string defaultValue = "")
        {
            return Prefs.GetString(key, defaultValue);
        }

        public int RetrieveFromSharedPrefInt(string key, int defaultValue = 0)
        {
            return Prefs.GetInt(key, defaultValue);
        }

        public long RetrieveFromSharedPrefLong(string key, long defaultValue)
        {
            return Prefs.GetLong(key, defaultValue);
        }

        public bool RetrieveFromSharedPrefBool(string key, bool defaultValue)
        {
            return Prefs.GetBoolean(key, defaultValue);
        }

        public string GetDeviceId()
        {
            return Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
        }

        /// <summary>
        /// Turns Persian (U+06F0..) and Arabic-Indic (U+0660..) digits into ASCII digits.
        /// </summary>
        public static string PersianToLatinNumber(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                // Each range maps by offset: U+06F3 minus U+06F0 is 3, and '0' plus 3 is '3'. Any
                // other character, letters included, is kept as it is.
                if (c >= '\u06F0' && c <= '\u06F9')
                    sb.Append((char)('0' + c - '\u06F0'));
                else if (c >= '\u0660' && c <= '\u0669')
                    sb.Append((char)('0' + c - '\u0660'));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public bool emailIsValid(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Registers this device's push token for the saved account with the server and keeps it
        /// as tokenId.
        /// </summary>
        public async Task GetNotificationTokenFromServer(Context context)
        {
            string token = FirebaseInstanceId.Instance.Token;
            // Without a token nothing is sent, and the stored tokenId keeps its previous value.
            if (string.IsNullOrWhiteSpace(token))
                return;
            await new NotificationTokenUtil(context).SendRegistrationToAppServer(token);
            // The token is saved only after the send finishes without throwing. An exception
            // leaves tokenId unchanged and reaches the caller.
            SaveToSharedPref("tokenId", token);
        }

        /// <summary>
        /// Empty when the section is open, otherwise the server's message. A failed call counts as
        /// open, so the section's own call reports the error.
        /// </summary>
        public async Task<string> GetSectionActiveState(string url, string sectionName)
        {
            try
            {
                JsonValue json = await new Services().GetSectionActiveState(url, RetrieveFromSharedPrefString("loginName", string.Empty), sectionName);
                // Any exception, whether from the call or from casting a reply that is not a JSON
                // string, goes to the catch below. A null reply also ends as empty.
                return (string)json ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public bool IsPackageInstalled(string packageName)
        {
            try
            {
                Application.Context.PackageManager.GetPackageInfo(packageName, PackageInfoFlags.Activities);
                return true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                // Only a missing package is caught here; other exceptions from the package manager
                // reach the caller.
                return false;
            }
        }

        public string ConvertGregorianDateToShamsi(DateTime date)
        {
            var pc = new PersianCalendar();
            // Pads the year to four digits and the month and day to two, so Persian month 7 and
            // day 5 become "07" and "05".
            return string.Format("{0:0000}/{1:00}/{2:00}", pc.GetYear(date), pc.GetMonth(date), pc.GetDayOfMonth(date));
        }
    }
}
