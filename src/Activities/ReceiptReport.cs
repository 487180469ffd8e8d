/*
 * Shows the user's recent payment receipts in a fragment hosted by the Home activity. The caller
 * sets the login name, the encrypted password value and the report type before the view is
 * created, because OnCreateView turns the report type into a count of 1, 5 or 10 and starts the
 * request straight away. GetReceiptListFromServer picks a flag from shared preferences and a
 * stored timestamp, asks Services for that many receipts, and builds view models from the returned
 * JSON array. It then binds them to the list through ReceiptReportAdapter. The host's progress
 * dialog covers the request, and an alert appears when the request fails or yields null.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Threading.Tasks;
using System.IO;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Net;
using Android.Text;
using Android.Text.Format;
using FFImageLoading;
using FFImageLoading.Views;

using Alridor.Classes;
using static Alridor.Classes.Enums;

namespace Alridor.Activities
{
    /// <summary>
    /// Keeps its credentials in fields filled by setters rather than in fragment arguments. A
    /// fragment recreated by the system therefore starts with nulls and the default report type.
    /// </summary>
    public class ReceiptReport : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Used only when OnCreateView runs, so SetReportType has to be called before the
        /// fragment's view is created to take effect.
        /// </summary>
        PaymentReport ReportType = PaymentReport.LastFivePayment;

        /// <summary>
        /// Stays null until SetLoginName runs and is passed unchanged to the receipts request.
        /// </summary>
        private string loginName = null;
        private string strEncryptedPassExt = null;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public void SetLoginName(string login)
        {
            loginName = login;
        }

        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            strEncryptedPassExt = EncryptedPass;
        }

        public void SetReportType(PaymentReport type)
        {
            ReportType = type;
        }

        /// <summary>
        /// Hides both panels, sets fonts and the activity title, and starts one request whose size
        /// comes from ReportType. Nothing here waits for the data to arrive.
        /// </summary>
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ReceiptReport, container, false);

            // When the host is gone or finishing, the inflated view is returned blank and no
            // request is made.
            if (Activity != null && !Activity.IsFinishing)
            {
                LinearLayout linearLayout_loading = view.FindViewById<LinearLayout>(Resource.Id.linearLayout_loading);
                LinearLayout ll_updated_content = view.FindViewById<LinearLayout>(Resource.Id.ll_updated_content);
                // Both panels start hidden. Only a non-null response makes the content panel
                // visible, so a failed or empty request leaves both hidden behind the alert.
                linearLayout_loading.Visibility = ViewStates.Gone;
                ll_updated_content.Visibility = ViewStates.Gone;

                TextView txtHeaderOld = view.FindViewById<TextView>(Resource.Id.txtHeaderOld);
                Button btnLastPayment = view.FindViewById<Button>(Resource.Id.btnLastPayment);
                Button btnLastFivePayment = view.FindViewById<Button>(Resource.Id.btnLastFivePayment);
                Button btnLastTenPayment = view.FindViewById<Button>(Resource.Id.btnLastTenPayment);

                txtHeaderOld.Typeface = MyApp.IRANSans;
                btnLastPayment.Typeface = MyApp.IRANSans;
                btnLastFivePayment.Typeface = MyApp.IRANSans;
                btnLastTenPayment.Typeface = MyApp.IRANSans;

                #region Set Event Handler

                // A report value other than these three starts no request and leaves the screen
                // empty apart from the title.
                switch (ReportType)
                {
                    case PaymentReport.LastPayment:
                        // The returned task is not awaited, so OnCreateView returns the view at
                        // once while the request runs on.
                        GetReceiptListFromServer(view, 1);
                        break;
                    case PaymentReport.LastFivePayment:
                        GetReceiptListFromServer(view, 5);
                        break;
                    case PaymentReport.LastTenPayment:
                        GetReceiptListFromServer(view, 10);
                        break;
                }
                #endregion
                Activity.Title = Resources.GetString(Resource.String.ReceiptReport);

                ((Home)Activity).selectedMenu = (int)Enums.MenuItem.Report;
            }
            return view;
        }

        /// <summary>
        /// Requests the last count receipts and fills the list. Any exception turns into a null
        /// result, which shows the connection alert once the progress dialog is hidden.
        /// </summary>
        private async Task GetReceiptListFromServer(Android.Views.View view, int count)
        {
            // The host may already be gone when this starts, because it is launched without
            // awaiting from OnCreateView.
            if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null)
            {
                return;
            }

            JsonValue jsonValue;
            try
            {
                ((Home)Activity).ShowProgressDialog("");

                Services service = new Services();
                TextView txtHeader = view.FindViewById<TextView>(Resource.Id.txtHeader);
                Utility util = new Utility();

                // One-shot flag. It is reset to false after a non-null response, so later loads
                // read false until something sets it again.
                bool callAlways = util.RetrieveFromSharedPrefBool("updateReceiptReport", false);

                long updateDataTime = -1;
                try
                {
                    // Kept in its own try so a failed read leaves -1, which skips the timestamp
                    // checks below.
                    updateDataTime = util.RetrieveFromSharedPrefLong("UpdateDataLiveDateTime", -1);
                }
                catch
                {

                }

                DateTime dtUpdateDataDateTime = DateTime.MinValue;

                if (updateDataTime != -1)
                {
                    // The stored long is read as DateTime ticks.
                    dtUpdateDataDateTime = new DateTime(updateDataTime);
                    // Example: with the stamp 10 minutes old, now minus 15 minutes is earlier than
                    // the stamp and the flag is forced on. With the stamp 20 minutes old, the else
                    // branch runs instead.
                    if (DateTime.Compare(System.DateTime.Now.AddMinutes(-15), dtUpdateDataDateTime) < 0)
                    {
                        callAlways = true;
                    }
                    else
                    {
                        // This preference is consumed. It is read once, turns the flag on, and is
                        // cleared so the next load does not see it.
                        bool paymentReportLive = util.RetrieveFromSharedPrefBool("PaymentReportLive", false);

                        if (paymentReportLive)
                        {
                            callAlways = true;
                            util.SaveToSharedPref("PaymentReportLive", false);
                        }

                        // Example: with the stamp 40 minutes old, now minus 30 minutes is later
                        // than it, so the stamp is cleared to -1. Later loads then skip this whole
                        // block. With the stamp 20 minutes old, it is kept.
                        if (DateTime.Compare(System.DateTime.Now.AddMinutes(-30), dtUpdateDataDateTime) > 0)
                        {
                            util.SaveToSharedPref("UpdateDataLiveDateTime", -1L);
                        }
                    }
                }

                // A count of 1 uses a fixed header. Other counts are inserted at the {0}
                // placeholder.
                if (count == 1)
                {
                    txtHeader.Text = string.Format("گزارش آخرین پرداخت در یکسال گذشته", count);
                }
                else
                {
                    txtHeader.Text = string.Format("گزارش {0} پرداخت اخیر در یکسال گذشته", count);
                }

                // callAlways is passed as the final argument. How it changes the request is up to
                // Services.
                jsonValue = await service.GetReceiptsReportCount(Resources.GetString(Resource.String.AccessToken), loginName, strEncryptedPassExt, count, callAlways);

                // The host can go away during the await. Returning here still runs finally, which
                // hides the progress dialog, and skips the error alert.
                if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null)
                {
                    return;
                }

                // A fragment that is paused or being removed does not bind the list. The result is
                // dropped without an alert.
                if (!IsResumed || IsRemoving)
                {
                    return;
                }

                if (jsonValue != null)
                {
                    List<ReceiptReportViewModel> items = new List<ReceiptReportViewModel>();

                    int receiptCount = jsonValue.Count;

                    // Cleared only on a non-null response, so a failed request keeps the one-shot
                    // flag for the next attempt.
                    util.SaveToSharedPref("updateReceiptReport", false);

                    for (int i = 0; i < receiptCount; i++)
                    {
                        ReceiptReportViewModel item = new ReceiptReportViewModel();

                        // Entries that are null or lack LoginName are skipped without error.
                        if (jsonValue[i] != null && jsonValue[i].ContainsKey("LoginName"))
                        {
                            // A field whose JSON type does not convert throws here. That whole
                            // receipt is then dropped, and the rest of the array is still
                            // processed.
                            try
                            {
                                item.LoginName = (string)jsonValue[i]["LoginName"];
                                item.DigitalRecipt = (string)jsonValue[i]["DigitalRecipt"];
                                item.InvoiceId = (int?)jsonValue[i]["InvoiceId"];
                                item.OrderAmount = (decimal?)jsonValue[i]["OrderAmount"];
                                item.ProductName = (string)jsonValue[i]["ProductName"];
                                item.ProviderName = (string)jsonValue[i]["ProviderName"];
                                item.Qty = (int?)jsonValue[i]["Qty"];
                                item.ShamsiDate = (string)jsonValue[i]["ShamsiDate"];
                                item.UnitPrice = (decimal?)jsonValue[i]["UnitPrice"];

                                items.Add(item);
                            }
                            catch
                            {

                            }
                        }
                    }

                    // The loading panel is hidden again in case something showed it after
                    // OnCreateView.
                    LinearLayout linearLayout_loading = view.FindViewById<LinearLayout>(Resource.Id.linearLayout_loading);
                    LinearLayout ll_updated_content = view.FindViewById<LinearLayout>(Resource.Id.ll_updated_content);
                    linearLayout_loading.Visibility = ViewStates.Gone;
                    ll_updated_content.Visibility = ViewStates.Visible;

                    ListView listView1 = view.FindViewById<ListView>(Resource.Id.listView1);

                    // An empty items list still binds, showing an empty list with no alert.
                    listView1.Adapter = new ReceiptReportAdapter(Activity, items);
                }
            }
            catch
            {
                // Routes any exception, including from parsing or view lookups, to the connection
                // alert below.
                jsonValue = null;
            }
            finally
            {
                ((Home)Activity).HideProgressDialog();
            }
            // Reached with null both when the service returned null and when an exception was
            // caught.
            if (jsonValue == null)
            {
                if (Activity != null && !Activity.IsFinishing && IsAdded && Context != null)
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);
                    builder.SetTitle("توجه");
                    builder.SetMessage(Resources.GetString(Resource.String.ErrorOnConnecting));
                    builder.SetPositiveButton("بستن", (senderAlert, args) =>
                    {

                    });
                    AlertDialog alert = builder.Create();
                    alert.Show();
                }
            }
        }
    }
}
