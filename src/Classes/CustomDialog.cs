/*
 * Shows a title-less dialog whose title, message, two button labels and click callbacks are copied
 * from a CustomDialogParameters in the constructor. OnCreate builds the view from that copied
 * state. It hides any button whose label is blank and attaches a callback only when one was given.
 * The fonts come from the static typefaces MyApp loads at startup, so the dialog must be shown
 * after the application's OnCreate has run.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using System;

namespace Alridor.Classes 
{
    public class CustomDialog : Dialog
    {
        String title;
        String message;
        String btnOkLabel;
        String btnCancelLabel;

        DialogActionMethod btnOkAction;
        DialogActionMethod btnCancelAction;

        object btnCancelActionParams;
        object btnOkActionParams;

        /// <summary>
        /// Leaves every field null, so OnCreate shows empty texts and hides both buttons.
        /// </summary>
        public CustomDialog(Activity activity) : base(activity) { }

        public CustomDialog(Activity activity, CustomDialogParameters parameters) : base(activity)
        {
            this.title = parameters.title;
            this.message = parameters.message;
            this.btnOkLabel = parameters.btnOkLabel;
            this.btnCancelLabel = parameters.btnCancelLabel;

            this.btnOkAction = parameters.btnOkAction;
            this.btnCancelAction = parameters.btnCancelAction;

            this.btnCancelActionParams = parameters.btnCancelActionParams;
            this.btnOkActionParams = parameters.btnOkActionParams;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must run before SetContentView, because Android rejects window feature requests once
            // content has been added.
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.dg_custom_dialog);

            TextView textViewTitle = (TextView)FindViewById(Resource.Id.textViewTitle);
            TextView textViewMessage = (TextView)FindViewById(Resource.Id.textViewMessage);
            Button btnCancel = (Button)FindViewById(Resource.Id.buttonCancel);

            // With a null action no handler is attached. The button still shows if its label is
            // set, and tapping it then does nothing. The handler only invokes the callback, so
            // closing the dialog is up to the callback.
            if (this.btnCancelAction != null)
            {
                btnCancel.Click += (object e, EventArgs a) =>
                {
                    this.btnCancelAction(btnCancelActionParams);
                };
            }

            Button btnOk = (Button)FindViewById(Resource.Id.buttonOk);

            if (this.btnOkAction != null)
            {
                btnOk.Click += (object e, EventArgs a) =>
                {
                    this.btnOkAction(btnOkActionParams);
                };
            }

            textViewTitle.Typeface = MyApp.IRANSans;
            textViewMessage.Typeface = MyApp.IRANSans;
            btnCancel.Typeface = MyApp.IRANSans;
            btnOk.Typeface = MyApp.IRANSans;

            textViewTitle.Text = this.title;
            textViewMessage.Text = this.message;

            if (string.IsNullOrWhiteSpace(this.btnCancelLabel))
                btnCancel.Visibility = ViewStates.Gone;
            else
            {
                btnCancel.Visibility = ViewStates.Visible;
                btnCancel.Text = this.btnCancelLabel;
            }

            if (string.IsNullOrWhiteSpace(this.btnOkLabel))
                btnOk.Visibility = ViewStates.Gone;
            else
            {
                btnOk.Visibility = ViewStates.Visible;
                btnOk.Text = this.btnOkLabel;
            }

            // The transparent window background lets the layout's own shape show. Taps outside the
            // dialog are set not to close it.
            this.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            SetCanceledOnTouchOutside(false);
        }
    }
}
