/*
 * Wraps each server action in one method that builds an anonymous object from its arguments and
 * hands it to Post with the URL. Post serializes that object to JSON, posts it, reads the body as
 * a string and parses it, so the property names in each anonymous object become the JSON keys the
 * server sees. Every method returns Post's task directly except NotificationClicked, which awaits
 * it so it can turn failures into null.
 */
using System;
using System.Json;
using System.Threading.Tasks;
using Flurl.Http;

namespace Alridor.Classes
{
    /// <summary>
    /// REST client of the provider's server. Each call posts its arguments as a JSON object to the
    /// URL the caller passes (a string resource) and returns the parsed body; HTTP and network
    /// errors are thrown to the caller.
    /// </summary>
    public class Services
    {
        async Task<JsonValue> Post(string url, object body)
        {
            // Even a reply that is there at once comes only after the caller awaits it, as over
            // a network (a fragment awaiting in OnCreateView is resumed by then).
            await Task.Yield();
            // ConfigureAwait(false) lets the parse run on a thread-pool thread. A caller that
            // awaits these methods without it still resumes on its own context, such as the UI
            // thread. A body that is not valid JSON makes JsonValue.Parse throw, so callers see a
            // parse error the same way they see an HTTP one.
            string text = await url.PostJsonAsync(body).ReceiveString().ConfigureAwait(false);
            return JsonValue.Parse(text);
        }

        public Task<JsonValue> ValidateUser(string url, string loginName, string pass, string deviceId = null, string tokenId = null)
        {
            // Renaming a parameter renames its JSON key, because the anonymous object takes its
            // property names from the variables.
            return Post(url, new { loginName, pass, deviceId, tokenId });
        }

        public Task<JsonValue> GetAppVersion(string url, string loginName)
        {
            return Post(url, new { loginName });
        }

        public Task<JsonValue> GetUserState(string url, string loginName, string pass, string customerName = null)
        {
            return Post(url, new { loginName, pass, customerName });
        }

        public Task<JsonValue> GetServices(string url, string loginName, string pass)
        {
            return Post(url, new { loginName, pass });
        }

        public Task<JsonValue> GetUpgradeService(string url, string loginName, string pass)
        {
            return Post(url, new { loginName, pass });
        }

        public Task<JsonValue> CreateShoppingBasket(string url, string loginName, string pass, ServiceSpec service, BoltOn[] boltOns, TopUp topUp)
        {
            // service and topUp are serialized as nested JSON objects, and boltOns as an array,
            // all built from their public properties.
            return Post(url, new { loginName, pass, service, boltOns, topUp });
        }

        public Task<JsonValue> CreateUpgradeShoppingBasket(string url, string loginName, string pass, ServiceSpec service, int credit)
        {
            // credit goes out as a JSON number beside the service, and no boltOns or topUp are
            // sent on this path.
            return Post(url, new { loginName, pass, service, credit });
        }

        public Task<JsonValue> GetPaymentProviders(string url, string loginName, string pass)
        {
            return Post(url, new { loginName, pass });
        }

        public Task<JsonValue> CheckOutShoppingBasketWithOnlinePayment(string url, string loginName, string pass, ShoppingBasket shoppingBasket, string email, PaymentProvider paymentProvider, string returnUrl)
        {
            // shoppingBasket is serialized whole, with all seven of its fields, beside the chosen
            // paymentProvider and the returnUrl.
            return Post(url, new { loginName, pass, shoppingBasket, email, paymentProvider, returnUrl });
        }

        public Task<JsonValue> GetReceiptsReportCount(string url, string loginName, string pass, int count, bool callAlways)
        {
            return Post(url, new { loginName, pass, count, callAlways });
        }

        public Task<JsonValue> PasswordRecovery(string url, string username, int smsRecovery, string email, string mobile)
        {
            // Unlike the other calls, this one sends the account under the key username and sends
            // no password. smsRecovery is an int, not a bool.
            return Post(url, new { username, smsRecovery, email, mobile });
        }

        public Task<JsonValue> GetUsageReportTick(string url, string loginName, string pass, int type, DateTime? fromDate, DateTime? toDate, bool isCurpleusIP)
        {
            return Post(url, new { loginName, pass, type, fromDate, toDate, isCurpleusIP });
        }

        public Task<JsonValue> GetUserFreeGift(string url, string loginName, string pass)
        {
            return Post(url, new { loginName, pass });
        }

        public Task<JsonValue> ActivateFreeGiftForUser(string url, string loginName, string pass, int freeGiftId)
        {
            return Post(url, new { loginName, pass, freeGiftId });
        }

        public Task<JsonValue> GetBanners(string url, string loginName)
        {
            return Post(url, new { loginName });
        }

        public Task<JsonValue> RegisterGiftCode(string url, string loginName, string pass, string giftCode)
        {
            return Post(url, new { loginName, pass, giftCode });
        }

        public Task<JsonValue> GetMessageList(string url, string loginName, string pass)
        {
            return Post(url, new { loginName, pass });
        }

        public Task<JsonValue> ReadMessageAsync(string url, string loginName, string pass, int messageId)
        {
            return Post(url, new { loginName, pass, messageId });
        }

        public Task<JsonValue> GetUserNotificationList(string url, string loginName, string pass)
        {
            return Post(url, new { loginName, pass });
        }

        /// <summary>
        /// The caller waits on this without a try, so a failure gives null instead of an exception.
        /// </summary>
        public async Task<JsonValue> NotificationClicked(string url, string loginName, long notificationSendRequestUserListId)
        {
            try
            {
                // The try covers everything Post does, so a network error, an HTTP error status
                // and a body that fails to parse all end as the same null.
                return await Post(url, new { loginName, notificationSendRequestUserListId }).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Task<JsonValue> SendComment(string url, string loginName, string comment)
        {
            // This call, GetAppVersion, GetBanners, NotificationClicked and GetSectionActiveState
            // send loginName without pass.
            return Post(url, new { loginName, comment });
        }

        public Task<JsonValue> ActiveReserveContract(string url, string loginName, string pass)
        {
            return Post(url, new { loginName, pass });
        }

        public Task<JsonValue> GetDirectLoginUrl(string url, string loginName, string pass)
        {
            return Post(url, new { loginName, pass });
        }

        public Task<JsonValue> GetSectionActiveState(string url, string loginName, string sectionName)
        {
            return Post(url, new { loginName, sectionName });
        }

        public Task<JsonValue> RegisterUserToken(string url, string loginName, string pass, string deviceId, string tokenId, string appVersion, string packageName)
        {
            return Post(url, new { loginName, pass, deviceId, tokenId, appVersion, packageName });
        }
    }
}
