/*
 * Shows a report menu with usage-report and payment-report entries, each reachable from a text
 * label and from an icon beside it. OnCreateView styles the labels and wires every click to one of
 * six async methods, or to the host's quota wheel view. Each of the six asks the server whether
 * its section is enabled and shows the server's message in a dialog if it is not. Otherwise it
 * brings a DataUsage or ReceiptReport fragment to the front, reusing one already on the back stack
 * when it can. The login name and encrypted password come in through the two setters and are
 * handed on to each fragment it creates.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Alridor.Classes;
using static Alridor.Classes.Enums;
using Fragment = Android.Support.V4.App.Fragment;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Alridor.Activities
{
    /// <summary>
    /// Every navigation step casts Activity to Home, so this fragment must be attached to that
    /// activity type.
    /// </summary>
    public class Report : Fragment
    {
        /// <summary>
        /// The credentials are held only in these fields and are set by the two setters. They are
        /// read only when a new report fragment is created.
        /// </summary>
        private String loginName;
        private String strEncryptedPassExt;
        /// <summary>
        /// Starts empty and is overwritten by each report method before it is tested.
        /// </summary>
        private string activeSectionMessage = "";

        /// <summary>
        /// The value is read at click time, not when the view is built. A call made after
        /// OnCreateView still reaches any fragment created later.
        /// </summary>
        public void SetLoginName(String login)
        {
            loginName = login;
        }

        /// <summary>
        /// Stored as given. This fragment never checks or decrypts it; it only passes it on.
        /// </summary>
        public void SetStrEncryptedPassExt(String EncryptedPass)
        {
            strEncryptedPassExt = EncryptedPass;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            View v = inflater.Inflate(Resource.Layout.report, container, false);
            // Styling and click wiring happen only while the host is alive. Otherwise the bare
            // layout is returned with no handlers, so its entries do nothing when tapped.
            if (Activity != null && !Activity.IsFinishing)
            {
                //IRANSans
                TextView txvUsageReportTitle = v.FindViewById<TextView>(Resource.Id.txvUsageReportTitle);
                TextView btnUsageReportTwoDay = v.FindViewById<TextView>(Resource.Id.txvUsageReportTwoDay);
                // Each label gets the shared typeface from MyApp so all labels on this screen
                // render alike.
                txvUsageReportTitle.Typeface = MyApp.IRANSans;
                btnUsageReportTwoDay.Typeface = MyApp.IRANSans;

                TextView btnUsageReportSevenDay = v.FindViewById<TextView>(Resource.Id.txvUsageReportSevenDay);
                btnUsageReportSevenDay.Typeface = MyApp.IRANSans;

                TextView btnUsageReportSelectDay = v.FindViewById<TextView>(Resource.Id.txvUsageReportSelectDay);
                btnUsageReportSelectDay.Typeface = MyApp.IRANSans;

                // The payment section title is styled without keeping a reference because it gets
                // no click handler.
                v.FindViewById<TextView>(Resource.Id.txvPaymentReportTitle).Typeface = MyApp.IRANSans;

                TextView btnPaymentReportLast = v.FindViewById<TextView>(Resource.Id.txvPaymentReportLast);
                btnPaymentReportLast.Typeface = MyApp.IRANSans;

                TextView btnPaymentReportLastFive = v.FindViewById<TextView>(Resource.Id.txvPaymentReportLastFive);
                btnPaymentReportLastFive.Typeface = MyApp.IRANSans;

                TextView btnPaymentReportLastTen = v.FindViewById<TextView>(Resource.Id.txvPaymentReportLastTen);
                btnPaymentReportLastTen.Typeface = MyApp.IRANSans;

                TextView btnQuotaWheelUsage = v.FindViewById<TextView>(Resource.Id.txvQuotaWheelUsage);
                btnQuotaWheelUsage.Typeface = MyApp.IRANSans;

                // The icons are looked up so each one can trigger the same action as the label
                // beside it.
                ImageView imgbtnQuotaWheelUsage = v.FindViewById<ImageView>(Resource.Id.imgbtnQuotaWheelUsage);
                ImageView imgbtnUsageReportTwoDay = v.FindViewById<ImageView>(Resource.Id.imgbtnUsageReportTwoDay);
                ImageView imgbtnUsageReportSevenDay = v.FindViewById<ImageView>(Resource.Id.imgbtnUsageReportSevenDay);
                ImageView imgbtnUsageReportSelectDay = v.FindViewById<ImageView>(Resource.Id.imgbtnUsageReportSelectDay);
                ImageView imgbtnPaymentReportLast = v.FindViewById<ImageView>(Resource.Id.imgbtnPaymentReportLast);
                ImageView imgbtnPaymentReportLastFive = v.FindViewById<ImageView>(Resource.Id.imgbtnPaymentReportLastFive);
                ImageView imgbtnPaymentReportLastTen = v.FindViewById<ImageView>(Resource.Id.imgbtnPaymentReportLastTen);
                // Handlers come in pairs: a label and its icon call the same method. A change to
                // an entry's behavior belongs in that method, not here. Each tap starts its own
                // server check.
                btnUsageReportTwoDay.Click += async delegate
                {
                    await ReportTwoDayAsync();
                };
                imgbtnUsageReportTwoDay.Click += async delegate
                {
                    await ReportTwoDayAsync();
                };
                btnUsageReportSevenDay.Click += async delegate
                {
                    await ReportSevenDayAsync();
                };
                imgbtnUsageReportSevenDay.Click += async delegate
                {
                    await ReportSevenDayAsync();
                };
                btnUsageReportSelectDay.Click += async delegate
                {
                    await ReportSelectedDateAsync();
                };
                imgbtnUsageReportSelectDay.Click += async delegate
                {
                    await ReportSelectedDateAsync();
                };
                // The payment entries follow the same pattern as the usage entries but target
                // ReceiptReport and the PaymentReport section.
                btnPaymentReportLast.Click += async delegate
                {
                    await reportLastAsync();
                };
                imgbtnPaymentReportLast.Click += async delegate
                {
                    await reportLastAsync();
                };
                btnPaymentReportLastFive.Click += async delegate
                {
                    await reportLastFiveAsync();
                };
                imgbtnPaymentReportLastFive.Click += async delegate
                {
                    await reportLastFiveAsync();
                };
                btnPaymentReportLastTen.Click += async delegate
                {
                    await reportLastTenAsync();
                };
                imgbtnPaymentReportLastTen.Click += async delegate
                {
                    await reportLastTenAsync();
                };
                // The quota wheel entries skip the section check and go straight to the host. They
                // still work when the usage or payment section is disabled.
                btnQuotaWheelUsage.Click += delegate
                {
                    ((Home)Activity).ShowQuotaWheelUsage();
                };
                imgbtnQuotaWheelUsage.Click += delegate
                {
                    ((Home)Activity).ShowQuotaWheelUsage();
                };
            }

            // Returned from both branches, so the caller always gets a view even when nothing was
            // wired.
            return v;
        }

        public override void OnResume()
        {
            // The support library requires base.OnResume on every resume, so it comes first.
            base.OnResume();
            if (Activity == null || Activity.IsFinishing ||
            !this.IsAdded || Context == null)
            {
                return;
            }

            if (!this.IsResumed || this.IsRemoving)
            {
                return;
            }
        }

        /// <summary>
        /// Opens the two-day usage report. Example: the server returns a blank message and the
        /// activity is alive. The check passes, DataUsage is popped or created with LastTwoDay, and
        /// then the Report menu item is marked as selected.
        /// </summary>
        private async Task ReportTwoDayAsync()
        {
            Utility utility = new Utility();
            // The server returns an empty or whitespace message when the section is enabled. Any
            // other text means the section is off, and that text is shown to the user instead of
            // the report. All three usage entries check SectionName.UsageReport, so they are
            // enabled or disabled together.
            // Only the latest result is kept in activeSectionMessage. Every click overwrites it
            // before it is read, so an earlier click's message is never shown again.
            activeSectionMessage = await utility.GetSectionActiveState(Resources.GetString(Resource.String.urlGetMessage), SectionName.UsageReport.ToString());
            // Whitespace counts as empty, so a message of only spaces still opens the report. A
            // null Activity also ends here, which keeps the Home casts below from running on a
            // detached fragment.
            if (!string.IsNullOrWhiteSpace(activeSectionMessage) || Activity == null || Activity.IsFinishing)
            {
                // The await may finish after the user has left the screen. The dialog is shown
                // only while the host activity is alive. Either way the method returns, so no
                // navigation happens while the section is disabled or the screen is gone.
                if (Activity != null && !Activity.IsFinishing)
                {
                    // The dialog takes its context from View.Context rather than Activity. The
                    // DialogRtl style lays it out right to left.
                    AlertDialog.Builder alert = new AlertDialog.Builder(View.Context, Resource.Style.DialogRtl);
                    alert.SetTitle("توجه");
                    alert.SetMessage(activeSectionMessage);

                    // The handler is empty. Pressing the button only closes the dialog, which
                    // AlertDialog does by default for its buttons.
                    alert.SetPositiveButton("بستن", (senderAlert, args) => { });
                    Dialog dialog = alert.Create();

                    dialog.Show();
                }
                return;
            }
            // With flags 0, PopBackStackImmediate pops the entries above the newest one named
            // DataUsage and leaves that entry showing. It returns true when such an entry exists.
            // In that case the found fragment is reused as it is and keeps the report type it was
            // created with. A new fragment is built only when no entry is found. The menu item is
            // marked in both cases.
            if (!((Home)Activity).SupportFragmentManager.PopBackStackImmediate("DataUsage", 0))
            {
                DataUsage fragment = new DataUsage();
                Bundle args = new Bundle();
                // The credentials are passed by setter, so a field that was never set is handed on
                // as null.
                fragment.SetLoginName(this.loginName);
                fragment.SetStrEncryptedPassExt(this.strEncryptedPassExt);
                // The report type is the only difference between the three usage methods.
                fragment.SetReportType(UsageReport.LastTwoDay);
                // Arguments gets an empty Bundle. Every value the fragment receives here goes
                // through the setters above.
                fragment.Arguments = args;
                ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("DataUsage").Commit();
            }
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.Report);
        }

        /// <summary>
        /// Same flow as ReportTwoDayAsync, except that a newly created fragment gets the
        /// LastSevenDay type.
        /// </summary>
        private async Task ReportSevenDayAsync()
        {
            Utility utility = new Utility();
            activeSectionMessage = await utility.GetSectionActiveState(Resources.GetString(Resource.String.urlGetMessage), SectionName.UsageReport.ToString());
            if (!string.IsNullOrWhiteSpace(activeSectionMessage) || Activity == null || Activity.IsFinishing)
            {
                if (Activity != null && !Activity.IsFinishing)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(View.Context, Resource.Style.DialogRtl);
                    alert.SetTitle("توجه");
                    alert.SetMessage(activeSectionMessage);

                    alert.SetPositiveButton("بستن", (senderAlert, args) => { });
                    Dialog dialog = alert.Create();

                    dialog.Show();
                }
                return;
            }
            // All three usage methods share the back stack name DataUsage, so any of them can
            // bring back a fragment that another one opened.
            if (!((Home)Activity).SupportFragmentManager.PopBackStackImmediate("DataUsage", 0))
            {
                DataUsage fragment = new DataUsage();
                Bundle args = new Bundle();
                fragment.SetLoginName(loginName);
                fragment.SetStrEncryptedPassExt(strEncryptedPassExt);
                fragment.SetReportType(UsageReport.LastSevenDay);
                fragment.Arguments = args;
                ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("DataUsage").Commit();
            }
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.Report);
        }

        /// <summary>
        /// No date is chosen or passed here. A newly created fragment gets only the SelectedDate
        /// type.
        /// </summary>
        private async Task ReportSelectedDateAsync()
        {
            Utility utility = new Utility();
            activeSectionMessage = await utility.GetSectionActiveState(Resources.GetString(Resource.String.urlGetMessage), SectionName.UsageReport.ToString());
            if (!string.IsNullOrWhiteSpace(activeSectionMessage) || Activity == null || Activity.IsFinishing)
            {
                if (Activity != null && !Activity.IsFinishing)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(View.Context, Resource.Style.DialogRtl);
                    alert.SetTitle("توجه");
                    alert.SetMessage(activeSectionMessage);

                    alert.SetPositiveButton("بستن", (senderAlert, args) => { });
                    Dialog dialog = alert.Create();

                    dialog.Show();
                }
                return;
            }
            if (!((Home)Activity).SupportFragmentManager.PopBackStackImmediate("DataUsage", 0))
            {
                DataUsage fragment = new DataUsage();
                Bundle args = new Bundle();
                fragment.SetLoginName(loginName);
                fragment.SetStrEncryptedPassExt(strEncryptedPassExt);
                fragment.SetReportType(UsageReport.SelectedDate);
                fragment.Arguments = args;
                ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("DataUsage").Commit();
            }
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.Report);
        }

        /// <summary>
        /// This method and the next two check the PaymentReport section. Disabling that section
        /// blocks all three together while the usage reports stay available.
        /// </summary>
        private async Task reportLastAsync()
        {
            Utility utility = new Utility();
            activeSectionMessage = await utility.GetSectionActiveState(Resources.GetString(Resource.String.urlGetMessage), SectionName.PaymentReport.ToString());
            if (!String.IsNullOrWhiteSpace(activeSectionMessage) || Activity == null || Activity.IsFinishing)
            {
                if (Activity != null && !Activity.IsFinishing)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(View.Context, Resource.Style.DialogRtl);
                    alert.SetTitle("توجه");
                    alert.SetMessage(activeSectionMessage);

                    alert.SetPositiveButton("بستن", (senderAlert, args) => { });
                    Dialog dialog = alert.Create();

                    dialog.Show();
                }
                return;
            }
            // The three payment methods share the back stack name ReceiptReport, which is separate
            // from DataUsage. A usage report and a payment report can therefore sit on the stack
            // at the same time.
            if (!((Home)Activity).SupportFragmentManager.PopBackStackImmediate("ReceiptReport", 0))
            {
                ReceiptReport fragment = new ReceiptReport();
                Bundle args = new Bundle();
                fragment.SetLoginName(loginName);
                fragment.SetStrEncryptedPassExt(strEncryptedPassExt);
                fragment.SetReportType(PaymentReport.LastPayment);
                fragment.Arguments = args;
                ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("ReceiptReport").Commit();
            }
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.Report);
        }

        /// <summary>
        /// Same as reportLastAsync, except that a new fragment gets LastFivePayment.
        /// </summary>
        private async Task reportLastFiveAsync()
        {
            Utility utility = new Utility();
            activeSectionMessage = await utility.GetSectionActiveState(Resources.GetString(Resource.String.urlGetMessage), SectionName.PaymentReport.ToString());
            if (!String.IsNullOrWhiteSpace(activeSectionMessage) || Activity == null || Activity.IsFinishing)
            {
                if (Activity != null && !Activity.IsFinishing)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(View.Context, Resource.Style.DialogRtl);
                    alert.SetTitle("توجه");
                    alert.SetMessage(activeSectionMessage);

                    alert.SetPositiveButton("بستن", (senderAlert, args) => { });
                    Dialog dialog = alert.Create();

                    dialog.Show();
                }
                return;
            }
            if (!((Home)Activity).SupportFragmentManager.PopBackStackImmediate("ReceiptReport", 0))
            {
                ReceiptReport fragment = new ReceiptReport();
                Bundle args = new Bundle();
                fragment.SetLoginName(loginName);
                fragment.SetStrEncryptedPassExt(strEncryptedPassExt);
                fragment.SetReportType(PaymentReport.LastFivePayment);
                fragment.Arguments = args;
                ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("ReceiptReport").Commit();
            }
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.Report);
        }

        /// <summary>
        /// Same as reportLastAsync, except that a new fragment gets LastTenPayment.
        /// </summary>
        private async Task reportLastTenAsync()
        {
            Utility utility = new Utility();
            activeSectionMessage = await utility.GetSectionActiveState(Resources.GetString(Resource.String.urlGetMessage), SectionName.PaymentReport.ToString());
            if (!String.IsNullOrWhiteSpace(activeSectionMessage) || Activity == null || Activity.IsFinishing)
            {
                if (Activity != null && !Activity.IsFinishing)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(View.Context, Resource.Style.DialogRtl);
                    alert.SetTitle("توجه");
                    alert.SetMessage(activeSectionMessage);

                    alert.SetPositiveButton("بستن", (senderAlert, args) => { });
                    Dialog dialog = alert.Create();

                    dialog.Show();
                }
                return;
            }
            // When this pop succeeds, the SetReportType call below is skipped and the
            // ReceiptReport entry found keeps its own payment count.
            if (!((Home)Activity).SupportFragmentManager.PopBackStackImmediate("ReceiptReport", 0))
            {
                ReceiptReport fragment = new ReceiptReport();
                Bundle args = new Bundle();
                fragment.SetLoginName(loginName);
                fragment.SetStrEncryptedPassExt(strEncryptedPassExt);
                fragment.SetReportType(PaymentReport.LastTenPayment);
                fragment.Arguments = args;
                ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).AddToBackStack("ReceiptReport").Commit();
            }
            ((Home)Activity).SetSelectedMenuItem((int)Enums.MenuItem.Report);
        }
    }
}
