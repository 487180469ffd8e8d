/*
 * Shows a user's data usage report in a fragment: on view creation it either fetches a fixed
 * recent range at once or shows Persian-calendar date pickers whose refresh button checks the
 * range and then fetches it. getUsageDataFromServer calls the usage service, turns the JSON array
 * into listUsage and binds it to the detail list. It also fills a gauge scaled to whole gigabytes,
 * plus labels for paid, free, total and remaining traffic. listUsage is the state shared by
 * fetching, the detail button and the check that reuses an already loaded range. Login name,
 * encrypted password and report type must be set through the setters before the view is created.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Alridor.Classes;
using Alridor.Adapters;
using static Alridor.Classes.Enums;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Support.V7.App;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Alridor.Activities
{
    public class DataUsage : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Last parsed report, newest first. It is replaced on each fetch for a new range and
        /// reused when its first item's FromDate and ToDate match the requested range. The diagram
        /// button also reads it to decide whether the detail list may be shown.
        /// </summary>
        List<UsageReportViewModel> listUsage = new List<UsageReportViewModel>();
        /// <summary>
        /// This and the next field are handed unchanged to every usage service call, so set them
        /// through the setters before a fetch runs.
        /// </summary>
        private string loginName;
        private string strEncryptedPassExt;
        /// <summary>
        /// Read only in OnCreateView, so a change made after the view exists has no effect until
        /// the view is created again.
        /// </summary>
        private UsageReport ReportType = UsageReport.LastTwoDay;

        public void SetLoginName(string login)
        {
            loginName = login;
        }

        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            strEncryptedPassExt = EncryptedPass;
        }

        public void SetReportType(UsageReport type)
        {
            ReportType = type;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without attaching to container, since the fragment's host attaches the
            // returned view itself.
            var rootView = inflater.Inflate(Resource.Layout.LayoutDataUsage, container, false);           
            // When the host is gone or finishing, the view is returned bare, with no buttons wired
            // and no fetch started.
            if (Activity != null && !Activity.IsFinishing)
            {
                var btnRefreshReport = rootView.FindViewById<TextView>(Resource.Id.btnRefreshReport);
                var lblUsageRange = rootView.FindViewById<TextView>(Resource.Id.lblUsageRange);
                var lblFreeTrafficUsage = rootView.FindViewById<TextView>(Resource.Id.lblFreeTrafficUsage);
                var lblFreeTraffic = rootView.FindViewById<TextView>(Resource.Id.lblFreeTraffic);
                var layoutUsageDiagram = rootView.FindViewById<LinearLayout>(Resource.Id.layoutUsageDiagram);
                var layoutDatePicker = rootView.FindViewById<LinearLayout>(Resource.Id.layoutDatePicker);
                var layoutUsageDetail =  rootView.FindViewById<LinearLayout>(Resource.Id.layoutUsageDetail);
                var btnUsageDetail = rootView.FindViewById<TextView>(Resource.Id.btnUsageDetail);
                var btnShowDiagram = rootView.FindViewById<TextView>(Resource.Id.btnShowDiagram);
                var lblUsageDetailRange = rootView.FindViewById<TextView>(Resource.Id.lblUsageDetailRange);
                var lblUsageRemain = rootView.FindViewById<TextView>(Resource.Id.lblUsageRemain);

                btnRefreshReport.Typeface = MyApp.IRANSans;
                lblUsageRange.Typeface = MyApp.IRANSans;
                lblFreeTrafficUsage.Typeface = MyApp.IRANSans;
                lblFreeTraffic.Typeface = MyApp.IRANSans;
                btnUsageDetail.Typeface = MyApp.IRANSans;
                btnShowDiagram.Typeface = MyApp.IRANSans;
                lblUsageDetailRange.Typeface = MyApp.IRANSans;
                lblUsageRemain.Typeface = MyApp.IRANSans;

                // All three panels start hidden. The date picker appears below for SelectedDate,
                // and the diagram appears only after a fetch succeeds.
                layoutUsageDiagram.Visibility = ViewStates.Gone;
                layoutDatePicker.Visibility = ViewStates.Gone;
                layoutUsageDetail.Visibility = ViewStates.Gone;


                // These locals are captured by the refresh handler, which overwrites them with the
                // picked range, so they carry the last requested range across clicks.
                var fromDate = DateTime.Now;
                var toDate = DateTime.Now;
                switch (ReportType)
                {
                    // Type 1 selects the recent-usage service call, which is sent no dates;
                    // fromDate and toDate are passed here only for the reuse check on listUsage.
                    // The call is not awaited, so the view is returned before the data arrives.
                    case UsageReport.LastTwoDay:
                        fromDate = DateTime.Now.AddDays(-3);
                        toDate = DateTime.Now;
                        getUsageDataFromServer(rootView, 1, fromDate, toDate);
                        break;
                    // Seven days uses type 2, the by-duration call, with explicit dates from a
                    // week ago to now.
                    case UsageReport.LastSevenDay:
                        fromDate = DateTime.Now.AddDays(-7);
                        toDate = DateTime.Now;
                        getUsageDataFromServer(rootView, 2, fromDate, toDate);
                        break;
                    // No fetch starts here; the pickers are set up, and the user presses refresh
                    // to load a range.
                    case UsageReport.SelectedDate:
                        layoutUsageDiagram.Visibility = ViewStates.Gone;
                        layoutDatePicker.Visibility = ViewStates.Visible;
                        layoutUsageDetail.Visibility = ViewStates.Gone;
                        NumberPicker fromYear = rootView.FindViewById<NumberPicker>(Resource.Id.FromYear);
                        NumberPicker fromMonth = rootView.FindViewById<NumberPicker>(Resource.Id.FromMonth);
                        NumberPicker fromDay = rootView.FindViewById<NumberPicker>(Resource.Id.FromDay);
                        NumberPicker toYear = rootView.FindViewById<NumberPicker>(Resource.Id.ToYear);
                        NumberPicker toMonth = rootView.FindViewById<NumberPicker>(Resource.Id.ToMonth);
                        NumberPicker toDay = rootView.FindViewById<NumberPicker>(Resource.Id.ToDay);

                        // Pickers work in Persian calendar numbers, so each bound is read from a
                        // DateTime through PersianCalendar.
                        PersianCalendar pCalendar = new PersianCalendar();
                        var now = DateTime.Now;
                        var year = pCalendar.GetYear(now);
                        var month = pCalendar.GetMonth(now);
                        var day = pCalendar.GetDayOfMonth(now);
                        
                        // Two months back sets the earliest year and month the pickers offer; the
                        // refresh check below separately refuses starts more than 60 days back.
                        DateTime fromDefaultDate = DateTime.Now.AddMonths(-2);
                        var yearFromMonth = pCalendar.GetYear(fromDefaultDate);
                        var monthFromMonth = pCalendar.GetMonth(fromDefaultDate);

                        // The same variable is reused for the default start, three days ago, whose
                        // year, month and day become the from pickers' initial values.
                        fromDefaultDate = DateTime.Now.AddDays(-3);
                        var yearDefaultDate = pCalendar.GetYear(fromDefaultDate);
                        var monthDefaultDate = pCalendar.GetMonth(fromDefaultDate);
                        var dayDefaultDate = pCalendar.GetDayOfMonth(fromDefaultDate);


                        // Years run from the year two months ago to the current year; these differ
                        // only when the two-month window crosses the Persian new year.
                        fromYear.MinValue = yearFromMonth;
                        fromYear.MaxValue = year;
                        fromYear.Value = yearDefaultDate;

                        // When the earlier month is not after the current one, the months stay
                        // inside the window: current month 8 and earlier month 6 give 6 to 8. When
                        // the window wraps the year, as with current 1 and earlier 11, every month
                        // from 1 to 12 is offered.
                        fromMonth.MinValue = (monthFromMonth <= month) ? monthFromMonth : 1;
                        fromMonth.MaxValue = (monthFromMonth <= month) ? month : 12;

                        fromMonth.Value = monthDefaultDate;
                        // Days allow 1 to 31 whatever the month; impossible days are refused or
                        // clamped when refresh is pressed.
                        fromDay.MinValue = 1;
                        fromDay.MaxValue = 31;
                        fromDay.Value = dayDefaultDate;

                        toYear.MinValue = yearFromMonth;
                        toYear.MaxValue = year;
                        toYear.Value = year;
                        toMonth.MinValue = (monthFromMonth <= month) ? monthFromMonth : 1;
                        toMonth.MaxValue = (monthFromMonth <= month) ? month : 12;
                        toMonth.Value = month;
                        toDay.MinValue = 1;
                        toDay.MaxValue = 31;
                        toDay.Value = day;

                        // Persian month names in calendar order, so month number m is shown as
                        // monthName[m - 1].
                        List<string> monthName = new List<string>() { "فروردین", "اردیبهشت", "خرداد", "تیر",
                        "مرداد" , "شهریور", "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند"};
                        List<string> monthsDisplay = new List<string>();
                        // One name per picker value from MinValue to MaxValue, so a range of 6 to
                        // 8 shows the sixth, seventh and eighth names.
                        for (int i = fromMonth.MinValue; i <= fromMonth.MaxValue; i++)
                        {
                            monthsDisplay.Add(monthName[i - 1]);
                        }
                        fromMonth.SetDisplayedValues(monthsDisplay.ToArray());


                        // Built separately because the to picker keeps its own range, even though
                        // that range is set the same way as the from picker's.
                        List<string> toMonthsDisplay = new List<string>();
                        for (int i = toMonth.MinValue; i <= toMonth.MaxValue; i++)
                        {
                            toMonthsDisplay.Add(monthName[i - 1]);
                        }
                        toMonth.SetDisplayedValues(toMonthsDisplay.ToArray());

                        break;
                    default:
                        break;
                }

                // Refresh reads the six pickers and rejects impossible or out-of-window ranges
                // with an alert and a return. Otherwise it fetches the range through the
                // by-duration call.
                btnRefreshReport.Click += async delegate
                {
                    int selectedfromYear, selectedfromMonth, selectedfromDay = 0;
                    int selectedtoYear, selectedtoMonth;
                    int selectedtoDay = 0;
                    NumberPicker fromYear = rootView.FindViewById<NumberPicker>(Resource.Id.FromYear);
                    NumberPicker fromMonth = rootView.FindViewById<NumberPicker>(Resource.Id.FromMonth);
                    NumberPicker fromDay = rootView.FindViewById<NumberPicker>(Resource.Id.FromDay);
                    NumberPicker toYear = rootView.FindViewById<NumberPicker>(Resource.Id.ToYear);
                    NumberPicker toMonth = rootView.FindViewById<NumberPicker>(Resource.Id.ToMonth);
                    NumberPicker toDay = rootView.FindViewById<NumberPicker>(Resource.Id.ToDay);
                    selectedfromYear = fromYear.Value;
                    selectedfromMonth = fromMonth.Value;
                    selectedfromDay = fromDay.Value;
                    selectedtoYear = toYear.Value;
                    selectedtoMonth = toMonth.Value;
                    selectedtoDay = toDay.Value;

                    PersianCalendar pCalendar = new PersianCalendar();
                    bool IsValidated = true;

                    // Persian months 7 to 12 have at most 30 days, so day 31 in any of them is
                    // refused before the date is converted.
                    if (selectedfromMonth > 6 && selectedfromDay > 30)
                    {
                        IsValidated = false;
                        if (Activity != null && !Activity.IsFinishing && View != null && View.Context != null && IsAdded)
                        {
                            AlertDialog.Builder messageAlert = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);
                            messageAlert.SetTitle("توجه");
                            messageAlert.SetMessage(Resources.GetString(Resource.String.msgDataUsageCheckDateMonth1));
                            messageAlert.SetPositiveButton("بستن", (senderAlert, args) =>
                            {
                            });
                            messageAlert.Create().Show();
                        }
                        return;
                    }
                    // Same rule for the end date, with its own message.
                    if (selectedtoMonth > 6 && selectedtoDay > 30)
                    {
                        IsValidated = false;
                        if (Activity != null && !Activity.IsFinishing && View != null && View.Context != null && IsAdded)
                        {
                            AlertDialog.Builder messageAlert = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);
                            messageAlert.SetTitle("توجه");
                            messageAlert.SetMessage(Resources.GetString(Resource.String.msgDataUsageCheckDateMonth2));
                            messageAlert.SetPositiveButton("بستن", (senderAlert, args) =>
                            {
                            });
                            messageAlert.Create().Show();
                        }
                        return;
                    }

                    // Esfand (month 12) is clamped to 29 days outside leap years. Any day above 30
                    // has already been rejected, so this only turns 30 into 29.
                    if (selectedfromMonth == 12 && selectedfromDay > pCalendar.GetDaysInMonth(selectedfromYear, 12))
                        selectedfromDay = 29;
                    if (selectedtoMonth == 12 && selectedtoDay > pCalendar.GetDaysInMonth(selectedtoYear, 12))
                        selectedtoDay = 29;

                    // After the checks and the Esfand clamp, every picker combination is a valid
                    // Persian date. Each conversion therefore gives midnight of the chosen day and
                    // writes it into the captured range.
                    fromDate = pCalendar.ToDateTime(selectedfromYear, selectedfromMonth, selectedfromDay, 0, 0, 0, 0);
                    toDate = pCalendar.ToDateTime(selectedtoYear, selectedtoMonth, selectedtoDay, 0, 0, 0, 0);

                    // Both ends are at midnight, so picking the same day for start and end is
                    // refused.
                    if (fromDate >= toDate)
                    {
                        IsValidated = false;
                        if (Activity != null && !Activity.IsFinishing && View != null && View.Context != null && IsAdded)
                        {
                            AlertDialog.Builder messageAlert = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);
                            messageAlert.SetTitle("توجه");
                            messageAlert.SetMessage(Resources.GetString(Resource.String.msgDataUsageCheck));
                            messageAlert.SetPositiveButton("بستن", (senderAlert, args) =>
                            {
                            });
                            messageAlert.Create().Show();
                        }
                        return;
                    }
                    // The start must lie within 60 days of the current moment, time of day
                    // included.
                    if (fromDate < DateTime.Now.AddDays(-60))
                    {
                        IsValidated = false;
                        if (Activity != null && !Activity.IsFinishing && View != null && View.Context != null && IsAdded)
                        {
                            AlertDialog.Builder messageAlert = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);
                            messageAlert.SetTitle("توجه");
                            messageAlert.SetMessage(Resources.GetString(Resource.String.msgDataUsage));
                            messageAlert.SetPositiveButton("بستن", (senderAlert, args) =>
                            {
                            });
                            messageAlert.Create().Show();
                        }
                        return;
                    }
                    // toDate is midnight, so today as the end day passes, while any later day is
                    // refused.
                    if (toDate > DateTime.Now)
                    {
                        IsValidated = false;
                        if (Activity != null && !Activity.IsFinishing && View != null && View.Context != null && IsAdded)
                        {
                            AlertDialog.Builder messageAlert = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);
                            messageAlert.SetTitle("توجه");
                            messageAlert.SetMessage(Resources.GetString(Resource.String.msgDataUsageDateToFuture));
                            messageAlert.SetPositiveButton("بستن", (senderAlert, args) =>
                            {
                            });
                            messageAlert.Create().Show();
                        }
                        return;
                    }
                    // Reached only when every check above passed, since each failed check returns.
                    if (IsValidated)
                    {
                        await getUsageDataFromServer(rootView, 2, fromDate, toDate);
                    }
                };

                // Hides the diagram and picker panels and shows the detail list, but only after a
                // fetch has filled listUsage; otherwise it shows an alert and leaves the panels as
                // they are.
                btnShowDiagram.Click += (a, b) =>
                {
                    if (listUsage == null || !listUsage.Any())
                    {
                        if (Activity != null && !Activity.IsFinishing && View != null && View.Context != null && IsAdded)
                        {
                            AlertDialog.Builder messageAlert = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);
                            messageAlert.SetTitle("توجه");
                            messageAlert.SetMessage(Resources.GetString(Resource.String.msgDataUsageEmptyList));
                            messageAlert.SetPositiveButton("بستن", (senderAlert, args) =>
                            {
                            });
                            messageAlert.Create().Show();
                        }
                        return;
                    }
                    layoutUsageDiagram.Visibility = ViewStates.Gone;
                    layoutDatePicker.Visibility = ViewStates.Gone;
                    layoutUsageDetail.Visibility = ViewStates.Visible;
                };

                ((Home)Activity).selectedMenu = (int)Enums.MenuItem.Report;
            }
            return rootView;
        }

        /// <summary>
        /// Fetches usage for the given range and fills the detail list and the diagram. Type 1 uses
        /// the recent-usage service key with no dates and a fixed range label. Any other type uses
        /// the by-duration key with fromDate and toDate and labels the range in Persian dates. A
        /// failed or null response shows a network alert.
        /// </summary>
        private async Task getUsageDataFromServer(View view, int type, DateTime fromDate, DateTime toDate)
        {
            // Nothing runs once the fragment is detached or its host is finishing.
            if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null) return;
            System.Json.JsonValue objUsageReport = null;
            Utility utility = new Utility();
            bool IsCurpleusIP = false;
            try
            {
                ((Home)Activity).ShowProgressDialog("");
                Services services = new Services();
                var lblUsageRange = view.FindViewById<TextView>(Resource.Id.lblUsageRange);
                var lblUsageDetailRange = view.FindViewById<TextView>(Resource.Id.lblUsageDetailRange);
                if (type == 1)
                {
                    objUsageReport = await services.GetUsageReportTick(Resources.GetString(Resource.String.kUserUsageReportFunctionKey), loginName, strEncryptedPassExt, 1, null, null, IsCurpleusIP);
                    // The fragment may have left the screen during the await. Returning here still
                    // runs the finally block, so the progress dialog is hidden and no view is
                    // touched.
                    if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null) return;
                    if (!IsResumed || IsRemoving) return;
                    lblUsageRange.Text = "گزارش مصرف در دو روز اخیر";
                    lblUsageDetailRange.Text = "گزارش مصرف در دو روز اخیر";
                }
                else
                {
                    // The by-duration call receives both ends of the range; this is the type 2
                    // path used by the seven-day view and by refresh.
                    objUsageReport = await services.GetUsageReportTick(Resources.GetString(Resource.String.kUserUsageReportByDurationFunctionKey), loginName, strEncryptedPassExt, 2, fromDate, toDate, IsCurpleusIP);
                    if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null) return;
                    if (!IsResumed || IsRemoving) return;
                    PersianCalendar pCalendar = new PersianCalendar();
                    // Parts are printed without zero padding in year/month/day order, and the same
                    // text labels both the diagram and the detail panels.
                    var strRange = $"گزارش مصرف از {pCalendar.GetYear(fromDate)}/{pCalendar.GetMonth(fromDate)}/{pCalendar.GetDayOfMonth(fromDate)} تا {pCalendar.GetYear(toDate)}/{pCalendar.GetMonth(toDate)}/{pCalendar.GetDayOfMonth(toDate)}";
                    lblUsageRange.Text = strRange;
                    lblUsageDetailRange.Text = strRange;
                }
            }
            catch
            {
                // Any exception from the call or the label updates is treated as no response,
                // which leads to the network alert below.
                objUsageReport = null;
            }
            finally
            {
                (Activity as Home)?.HideProgressDialog();
            }
            // On failure, the list and diagram from any earlier fetch stay as they were.
            if (objUsageReport == null)
            {
                if (Activity != null && !Activity.IsFinishing && View != null && View.Context != null && IsAdded)
                {
                    AlertDialog.Builder messageAlert = new AlertDialog.Builder(View.Context, Resource.Style.AlertDialogCustom);
                    messageAlert.SetTitle("توجه");
                    messageAlert.SetMessage(Resources.GetString(Resource.String.errNetwork));
                    messageAlert.SetPositiveButton("بستن", (senderAlert, args) =>
                    {
                    });

                    messageAlert.Create().Show();
                }
            }
            else
            {
                // The list is rebuilt when it is empty or when its first item's range differs from
                // the requested one. When they match, the existing list and adapter are kept and
                // only the diagram is redrawn from them.
                if (listUsage == null || !listUsage.Any() || (listUsage.Any() && (listUsage[0].FromDate != fromDate || listUsage[0].ToDate != toDate)))
                {
                    listUsage = new List<UsageReportViewModel>();
                    // objUsageReport is read as a JSON array, one element per usage record.
                    int arrayCount = objUsageReport.Count;

                    for (int i = 0; i < arrayCount; i++)
                    {
                        UsageReportViewModel itemUsage = new UsageReportViewModel();
                        if (objUsageReport[i] != null && objUsageReport[i].ContainsKey("LoginName"))
                        {
                            // A cast or date parse that fails on any field drops only that element
                            // through the empty catch, so one malformed record does not stop the
                            // rest from loading. Elements without LoginName are skipped outright.
                            try
                            {
                                itemUsage.LoginName = (string)objUsageReport[i]["LoginName"];
                                itemUsage.TypeUsageReportType = (int)objUsageReport[i]["TypeUsageReportType"];
                                // These fields may be JSON null, so they are parsed only when
                                // present. The others are read unconditionally, so a missing or
                                // null one drops the element.
                                if (objUsageReport[i]["FromDate"] != null)
                                    itemUsage.FromDate = DateTime.Parse((string)objUsageReport[i]["FromDate"]);
                                if (objUsageReport[i]["ToDate"] != null)
                                    itemUsage.ToDate = DateTime.Parse((string)objUsageReport[i]["ToDate"]);
                                itemUsage.DailyDownload = (decimal)objUsageReport[i]["DailyDownload"];
                                itemUsage.Download = (decimal)objUsageReport[i]["Download"];
                                itemUsage.FreeDownload = (decimal)objUsageReport[i]["FreeDownload"];
                                itemUsage.NightlyDownload = (decimal)objUsageReport[i]["NightlyDownload"];
                                itemUsage.Profile = (string)objUsageReport[i]["Profile"];
                                itemUsage.RemainTraffic = (decimal)objUsageReport[i]["RemainTraffic"];
                                itemUsage.SessionTime = (int)objUsageReport[i]["SessionTime"];
                                itemUsage.StartTime = (string)objUsageReport[i]["StartTime"];
                                itemUsage.StopTime = (string)objUsageReport[i]["StopTime"];
                                if (objUsageReport[i]["StartDate"] != null)
                                    itemUsage.StartDate = DateTime.Parse((string)objUsageReport[i]["StartDate"]);
                                itemUsage.Upload = (decimal)objUsageReport[i]["Upload"];
                                itemUsage.FreeUpload = (decimal)objUsageReport[i]["FreeUpload"];
                                if (objUsageReport[i]["IsgFreeTraffic"] != null)
                                    itemUsage.IsgFreeTraffic = (decimal)objUsageReport[i]["IsgFreeTraffic"];
                                if (objUsageReport[i]["IsgUpload"] != null)
                                    itemUsage.IsgUpload = (decimal)objUsageReport[i]["IsgUpload"];
                                if (objUsageReport[i]["DomesticMessengerTraffic"] != null)
                                    itemUsage.DomesticMessengerTraffic = (decimal)objUsageReport[i]["DomesticMessengerTraffic"];
                                if (objUsageReport[i]["DomesticFreeMessengerTraffic"] != null)
                                    itemUsage.DomesticFreeMessengerTraffic = (decimal)objUsageReport[i]["DomesticFreeMessengerTraffic"];
                                listUsage.Add(itemUsage);
                            }
                            catch { }
                        }
                    }//for
                    // Sorted by StartDate, newest first, before binding, so the detail list shows
                    // the most recent records at the top.
                    listUsage = listUsage.OrderByDescending(u => u.StartDate).ToList();
                    var ListViewUsageDetail = view.FindViewById<ListView>(Resource.Id.ListViewUsageDetail);
                    // The user state supplies a flag passed to the adapter. After this second
                    // await the fragment is checked again before views are touched, and a null
                    // state leaves the flag false.
                    var service_user_state_tmp = await ServiceList.getUserState(false);
                    if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null) return;
                    if (!IsResumed || IsRemoving) return;
                    bool IsSandvineEnable = false;
                    if (service_user_state_tmp != null)
                    {
                        IsSandvineEnable = service_user_state_tmp.SandvineEnable;
                    }
                    ListViewUsageDetail.Adapter = new DataUsageAdapter(Activity, listUsage, IsSandvineEnable);
                }
                // The diagram becomes visible and the picker hides; the detail panel keeps
                // whatever visibility it had.
                var layoutUsageDiagram = view.FindViewById<LinearLayout>(Resource.Id.layoutUsageDiagram);
                var layoutDatePicker = view.FindViewById<LinearLayout>(Resource.Id.layoutDatePicker);
                layoutUsageDiagram.Visibility = ViewStates.Visible;
                layoutDatePicker.Visibility = ViewStates.Gone;

                // Paid and free traffic are summed separately over every listed item, download
                // plus upload for each; with an empty list both stay 0.
                decimal IsgFreeUsage = 0;
                decimal TotalUsage = 0;
                if (listUsage.Any())
                {
                    IsgFreeUsage = listUsage.Sum((u) => u.FreeDownload.Value);
                    IsgFreeUsage += listUsage.Sum((u) => u.FreeUpload.Value);
                    TotalUsage = listUsage.Sum((u) => u.Download.Value);
                    TotalUsage += listUsage.Sum((u) => u.Upload.Value);
                }
                // Scale ceiling in GB, at least 1. Usage is in MB, and mbPerGb turns MB into GB.
                var TotalUsageMBGB = 1;
                var mbPerGb = 1024;
                
                ProgressBar UsageProgressBar = view.FindViewById<ProgressBar>(Resource.Id.UsageProgressBar);
                TextView txtProgress = view.FindViewById<TextView>(Resource.Id.txtProgress);
                TextView value25 = view.FindViewById<TextView>(Resource.Id.value25);
                TextView value50 = view.FindViewById<TextView>(Resource.Id.value50);
                TextView value75 = view.FindViewById<TextView>(Resource.Id.value75);
                TextView value100 = view.FindViewById<TextView>(Resource.Id.value100);
                txtProgress.Text = "0 GB";
                // The ceiling is the whole number of GB plus one, but only above 1 GB. For
                // example, 2500 MB gives 2.44, so 3 GB; 1024 MB gives exactly 1, which is not
                // above 1, so the ceiling stays 1; 2048 MB gives 3.
                if ((TotalUsage + IsgFreeUsage) / mbPerGb > 1)
                {
                    TotalUsageMBGB = (int)((TotalUsage + IsgFreeUsage) / mbPerGb) + 1;
                }
                // Tick labels are quarters of the ceiling with one decimal, so a ceiling of 3
                // gives 0.8, 1.5, 2.3 and 3 GB.
                value25.Text = ((decimal)TotalUsageMBGB / 4).ToString("0.0") + " GB";
                value50.Text = ((decimal)TotalUsageMBGB / 2).ToString("0.0") + " GB";
                value75.Text = ((decimal)TotalUsageMBGB * 3 / 4).ToString("0.0") + " GB";
                value100.Text = TotalUsageMBGB.ToString() + " GB";

                var IsgFreeTraffic_value = view.FindViewById<TextView>(Resource.Id.IsgFreeTraffic_value);
                var IsgFreeTraffic_Unit = view.FindViewById<TextView>(Resource.Id.IsgFreeTraffic_Unit);
                var Usage_value = view.FindViewById<TextView>(Resource.Id.Usage_value);
                var Usage_Unit = view.FindViewById<TextView>(Resource.Id.Usage_Unit);
                var Total_Usage_value = view.FindViewById<TextView>(Resource.Id.Total_Usage_value);
                var Total_Usage_Unit = view.FindViewById<TextView>(Resource.Id.Total_Usage_Unit);
                var Remain_Usage_value = view.FindViewById<TextView>(Resource.Id.Remain_Usage_value);
                var Remain_Usage_value_Unit = view.FindViewById<TextView>(Resource.Id.Remain_Usage_value_Unit);


                var Remain_Usage_layout = view.FindViewById<LinearLayout>(Resource.Id.Remain_Usage_layout);


                IsgFreeTraffic_value.Typeface = MyApp.IRANSans;
                IsgFreeTraffic_Unit.Typeface = MyApp.IRANSans;
                Usage_value.Typeface = MyApp.IRANSans;
                Usage_Unit.Typeface = MyApp.IRANSans;
                Total_Usage_value.Typeface = MyApp.IRANSans;
                Total_Usage_Unit.Typeface = MyApp.IRANSans;
                Remain_Usage_value.Typeface = MyApp.IRANSans;
                Remain_Usage_value_Unit.Typeface = MyApp.IRANSans;


                // These values are printed in MB with two decimals, while the scale above is in
                // GB.
                Usage_value.Text = TotalUsage.ToString("0.00") + " MB";
                IsgFreeTraffic_value.Text = IsgFreeUsage.ToString("0.00") + " MB";
                Total_Usage_value.Text = (TotalUsage + IsgFreeUsage).ToString("0.00") + " MB";

                // The remaining panel stays hidden unless one of the branches below fills it.
                Remain_Usage_layout.Visibility = ViewStates.Gone;
                // An unlimited profile shows the infinity sign; when the setting was never stored,
                // the default counts as limited.
                if (!utility.RetrieveFromSharedPrefBool("profileIsLimitedOnTraffic", true))
                {
                    Remain_Usage_layout.Visibility = ViewStates.Visible;
                    Remain_Usage_value.Text = "∞";
                }
                else
                {
                    // The stored remaining traffic is shown only for type 1, or for a type 2 range
                    // whose end lies after this moment minus one day. For older ranges the panel
                    // stays hidden.
                    if (type == 1 || (type == 2 && DateTime.Now.AddDays(-1) < toDate))
                    {
                        var RemainDataTraffic = utility.RetrieveFromSharedPrefString("profileRemainTraffic", string.Empty);
                        if (!string.IsNullOrWhiteSpace(RemainDataTraffic) && Double.TryParse(RemainDataTraffic, out double remainTraffic))
                        {
                            Remain_Usage_layout.Visibility = ViewStates.Visible;
                            // 1048576 is 1024 × 1024, so a stored 5242880 shows as 5.00 MB; a
                            // blank or unparsable value leaves the panel hidden.
                            remainTraffic /= 1048576;
                            Remain_Usage_value.Text = remainTraffic.ToString("0.00") + " MB";
                        }
                    }
                }
                // These are fractions of the full scale in MB. With 2000 MB paid, 500 MB free and
                // a 3 GB ceiling of 3072 MB, they are about 0.651 and 0.163.
                float per_usage = (float)(TotalUsage / (TotalUsageMBGB * mbPerGb));
                float per_IsgFree = (float)(IsgFreeUsage / (TotalUsageMBGB * mbPerGb));

                UsageProgressBar.Max = 100;
                // Primary progress is paid traffic and secondary is paid plus free, so the free
                // share appears as the band between them. The example above gives 65 and 81 out of
                // 100, truncated.
                UsageProgressBar.SecondaryProgress = (int)((per_usage + per_IsgFree) * 100);
                UsageProgressBar.Progress = (int)(per_usage * 100);
            }
        }
    }
}
