/*
 * Shows a dialog where the user picks a month and a speed from two spinners and types price and
 * traffic ranges, then turns those choices into a ServiceFilterParameters. A caller may pass the
 * current criteria through SetFilterCriteria before the view is created, and OnCreateView
 * pre-fills the controls from them. Apply and Cancel each build a new criteria object and hand it
 * to the target fragment, which must be a SelectService. They then hide the keyboard, dismiss the
 * dialog and raise Dismissed with that same object. Cancel's object only has Filter set to false.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Alridor.Classes;

namespace Alridor.Activities
{
    public class FilterServiceDialogFragment : DialogFragment
    {
        /// <summary>
        /// Used only to pre-fill the controls in OnCreateView, so SetFilterCriteria must run before
        /// the view is created to have any effect.
        /// </summary>
        private ServiceFilterParameters filterCriteria = new ServiceFilterParameters();

        public class DialogEventArgs : EventArgs
        {
            public ServiceFilterParameters filterParameters { get; set; }
        }

        public delegate void DialogEventHandler(object sender, DialogEventArgs args);

        /// <summary>
        /// Raised after Dismiss by both buttons; listeners receive the same object that was passed
        /// to the target fragment.
        /// </summary>
        public event DialogEventHandler Dismissed;

        public void SetFilterCriteria(ServiceFilterParameters criteria)
        {
            filterCriteria = criteria;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Android.App.Dialog dialog = base.OnCreateDialog(savedInstanceState);
            // A window feature has to be requested before the window's content is set, so it is
            // done here on the freshly built dialog rather than in OnCreateView.
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            return dialog;
        }
        public static FilterServiceDialogFragment NewInstance(Bundle bundle)
        {
            return new FilterServiceDialogFragment { Arguments = bundle };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_service_filter, container, false);
            Spinner spinnerSpeed = (Spinner)view.FindViewById(Resource.Id.spinnerSpeed);
            // Both spinners take their entries from string-array resources, and GetFilterSpeed and
            // GetFilterMonth map positions, not texts, to numbers, so the order of the array items
            // must match their switch cases.
            ArrayAdapter speedAdapter = ArrayAdapter.CreateFromResource(
                this.Context, Resource.Array.service_filter_speed, Android.Resource.Layout.SimpleSpinnerItem);
            speedAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinnerSpeed.Adapter = speedAdapter;

            Spinner spinnerMonth = (Spinner)view.FindViewById(Resource.Id.spinnerMonth);
            ArrayAdapter monthAdapter = ArrayAdapter.CreateFromResource(
                this.Context, Resource.Array.service_filter_month, Android.Resource.Layout.SimpleSpinnerItem);
            monthAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinnerMonth.Adapter = monthAdapter;

            EditText textPriceFrom = view.FindViewById<EditText>(Resource.Id.textPriceFrom);
            EditText textPriceTo = view.FindViewById<EditText>(Resource.Id.textPriceTo);

            TextView lblTitle = view.FindViewById<TextView>(Resource.Id.lblTitle);
            TextView lblSpeed = view.FindViewById<TextView>(Resource.Id.lblSpeed);
            TextView lblMonth = view.FindViewById<TextView>(Resource.Id.lblMonth);
            TextView lblPrize = view.FindViewById<TextView>(Resource.Id.lblPrize);
            TextView lblTo = view.FindViewById<TextView>(Resource.Id.lblTo);
            TextView lblToman = view.FindViewById<TextView>(Resource.Id.lblToman);

            EditText textTrafficFrom = view.FindViewById<EditText>(Resource.Id.textTrafficFrom);
            EditText textTrafficTo = view.FindViewById<EditText>(Resource.Id.textTrafficTo);

            TextView lblGigabyte = view.FindViewById<TextView>(Resource.Id.lblGigabyte);
            TextView lblTo2 = view.FindViewById<TextView>(Resource.Id.lblTo2);
            TextView lblCheck = view.FindViewById<TextView>(Resource.Id.lblCheck);
            TextView lblUnlimitedUsage = view.FindViewById<TextView>(Resource.Id.lblUnlimitedUsage);

            Button btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            Button btnApply = view.FindViewById<Button>(Resource.Id.btnApply);

            textPriceFrom.Typeface = MyApp.IRANSans;
            textPriceTo.Typeface = MyApp.IRANSans;
            lblTitle.Typeface = MyApp.IRANSans;
            lblSpeed.Typeface = MyApp.IRANSans;
            lblMonth.Typeface = MyApp.IRANSans;
            lblPrize.Typeface = MyApp.IRANSans;
            lblTo.Typeface = MyApp.IRANSans;
            lblToman.Typeface = MyApp.IRANSans;
            textTrafficFrom.Typeface = MyApp.IRANSans;
            textTrafficTo.Typeface = MyApp.IRANSans;
            lblGigabyte.Typeface = MyApp.IRANSans;
            lblTo2.Typeface = MyApp.IRANSans;
            lblCheck.Typeface = MyApp.IRANSans;
            lblUnlimitedUsage.Typeface = MyApp.IRANSans;
            btnCancel.Typeface = MyApp.IRANSans;
            btnApply.Typeface = MyApp.IRANSans;

            btnApply.Click += delegate
            {
                var criteria = new ServiceFilterParameters();
                // The selected text is stored next to the number so the restore block below can
                // reselect the same entry by text when the dialog is opened again.
                criteria.sMonth = spinnerMonth.SelectedItem.ToString();
                // An entry reading "---" means no month limit and becomes -1; any other entry is
                // mapped by position, so the entry at position 2 gives 3 months.
                if (spinnerMonth.SelectedItem.ToString() == "---")
                {
                    criteria.Month = -1;
                }
                else
                {
                    criteria.Month = GetFilterMonth(spinnerMonth.SelectedItemPosition);
                }
                criteria.sSpeed = spinnerSpeed.SelectedItem.ToString();
                if (spinnerSpeed.SelectedItem.ToString() == "---")
                {
                    criteria.Speed = -1;
                }
                else
                {
                    criteria.Speed = GetFilterSpeed(spinnerSpeed.SelectedItemPosition);
                }
                // This dialog has no control for unlimited usage, so the value it hands on is
                // always false.
                criteria.UnlimitedUsage = false;
                // Blank price and traffic fields become -1, the marker the restore block tests
                // with >= 0. Other text goes through long.TryParse, whose failure leaves val at 0,
                // so "12a" yields 0 rather than -1.
                if (string.IsNullOrWhiteSpace(textPriceFrom.Text))
                {
                    criteria.PriceFrom = -1;
                }
                else
                {
                    long val;
                    long.TryParse(textPriceFrom.Text, out val);
                    criteria.PriceFrom = val;
                }
                if (string.IsNullOrWhiteSpace(textPriceTo.Text))
                {
                    criteria.PriceTo = -1;
                }
                else
                {
                    long val;
                    long.TryParse(textPriceTo.Text, out val);
                    criteria.PriceTo = val;
                }
                if (string.IsNullOrWhiteSpace(textTrafficFrom.Text))
                {
                    criteria.TrafficFrom = -1;
                }
                else
                {
                    long val;
                    long.TryParse(textTrafficFrom.Text, out val);
                    criteria.TrafficFrom = val;
                }
                if (string.IsNullOrWhiteSpace(textTrafficTo.Text))
                {
                    criteria.TrafficTo = -1;
                }
                else
                {
                    long val;
                    long.TryParse(textTrafficTo.Text, out val);
                    criteria.TrafficTo = val;
                }
                // The cast that follows needs SetTargetFragment to have been called with a
                // SelectService before the dialog was shown.
                criteria.Filter = true;

                ((SelectService)TargetFragment).SetFilterCriteria(criteria);
                // The keyboard is hidden before Dismiss, while the dialog's views and window token
                // still exist for HideKeyboard to use.
                HideKeyboard(View);
                Dismiss();
                if (Dismissed != null)
                {
                    Dismissed(this, new DialogEventArgs { filterParameters = criteria });
                }
            };

            btnCancel.Click += delegate
            {
                var criteria = new ServiceFilterParameters();
                // The previous criteria are not kept: every field other than Filter keeps its
                // default from the ServiceFilterParameters constructor.
                criteria.Filter = false;
                ((SelectService)TargetFragment).SetFilterCriteria(criteria);
                HideKeyboard(View);
                Dismiss();
                if (Dismissed != null)
                {
                    Dismissed(this, new DialogEventArgs { filterParameters = criteria });
                }
            };

            #region adjust filterCriteria in Layout
            // Controls are pre-filled only when a filter is active; a null or inactive
            // filterCriteria leaves every control at its layout default.
            if (filterCriteria != null && filterCriteria.Filter)
            {
                if (!string.IsNullOrWhiteSpace(filterCriteria.sMonth))
                {
                    spinnerMonth.SetSelection(((ArrayAdapter)spinnerMonth.Adapter).GetPosition(filterCriteria.sMonth));
                }
                if (!string.IsNullOrWhiteSpace(filterCriteria.sSpeed))
                {
                    spinnerSpeed.SetSelection(((ArrayAdapter)spinnerSpeed.Adapter).GetPosition(filterCriteria.sSpeed));
                }
                // Only non-negative values are written back, so the -1 markers for blank fields
                // leave those text boxes empty.
                if (filterCriteria.PriceFrom >= 0)
                {
                    textPriceFrom.Text = filterCriteria.PriceFrom.ToString();
                }
                if (filterCriteria.PriceTo >= 0)
                {
                    textPriceTo.Text = filterCriteria.PriceTo.ToString();
                }
                // With unlimited usage, both traffic fields are emptied and then disabled;
                // otherwise they are filled from the stored range and left enabled.
                if (!filterCriteria.UnlimitedUsage)
                {
                    if (filterCriteria.TrafficFrom >= 0)
                    {
                        textTrafficFrom.Text = filterCriteria.TrafficFrom.ToString();
                    }
                    if (filterCriteria.TrafficTo >= 0)
                    {
                        textTrafficTo.Text = filterCriteria.TrafficTo.ToString();
                    }
                }
                else
                {
                    textTrafficFrom.Text = "";
                    textTrafficTo.Text = "";
                }
                textTrafficFrom.Enabled = !filterCriteria.UnlimitedUsage;
                textTrafficTo.Enabled = !filterCriteria.UnlimitedUsage;
            }
            #endregion

            return view;
        }

        /// <summary>
        /// Maps a month spinner position to a count of months: position 1 gives 1, 2 gives 3, 3
        /// gives 6, 4 gives 12 and 5 gives 24. Positions below 1 give 0, and positions above 5 fall
        /// back to 1.
        /// </summary>
        private int GetFilterMonth(int index)
        {
            if (index < 1)
            {
                return 0;
            }
            switch (index)
            {
                case 1:
                    return 1;
                case 2:
                    return 3;
                case 3:
                    return 6;
                case 4:
                    return 12;
                case 5:
                    return 24;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Maps a speed spinner position to a multiple of 1024: positions 1 to 6 give 16384, 8192,
        /// 4096, 3072, 2048 and 1024, and position 7 gives 512. Positions below 1 give 0, and
        /// positions above 7 fall back to 1024.
        /// </summary>
        private int GetFilterSpeed(int index)
        {
            if (index < 1)
            {
                return 0;
            }
            switch (index)
            {
                case 1:
                    return (16 * 1024);
                case 2:
                    return (8 * 1024);
                case 3:
                    return (4 * 1024);
                case 4:
                    return (3 * 1024);
                case 5:
                    return (2 * 1024);
                case 6:
                    return (1 * 1024);
                case 7:
                    return 512;
                default:
                    return (1 * 1024);
            }
        }

        /// <summary>
        /// Clears focus from the four numeric fields, then asks the input method manager to hide
        /// the soft keyboard for the window holding ltrlayout. Any exception, such as one from a
        /// missing view or a null Activity, is swallowed so that closing the dialog goes on.
        /// </summary>
        private void HideKeyboard(Android.Views.View view)
        {
            try
            {
                EditText txtPriceFrom = view.FindViewById<EditText>(Resource.Id.textPriceFrom);
                EditText txtPriceTo = view.FindViewById<EditText>(Resource.Id.textPriceTo);
                EditText txtTrafficFrom = view.FindViewById<EditText>(Resource.Id.textTrafficFrom);
                EditText txtTrafficTo = view.FindViewById<EditText>(Resource.Id.textTrafficTo);

                txtPriceFrom.ClearFocus();
                txtPriceTo.ClearFocus();
                txtTrafficFrom.ClearFocus();
                txtTrafficTo.ClearFocus();

                var ll = (Android.Widget.LinearLayout)view.FindViewById(Resource.Id.ltrlayout);
                InputMethodManager imm = (InputMethodManager)this.Activity.GetSystemService(Android.Content.Context.InputMethodService);
                imm.HideSoftInputFromWindow(ll.WindowToken, 0);
            }
            catch { }
        }
    }
}
