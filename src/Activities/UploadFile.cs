/*
 * Shows the document-upload screen and opens a picture-taking screen for whichever document the
 * user taps. When the view is built, the customer type read from shared preferences picks a panel:
 * blank or "P" shows the person panel with three tap targets, while "A" or "C" shows the legal
 * panel with four. Every tap handler passes its own UploadImageType to TakePicture, which places a
 * TakePicture fragment in the host's main frame and adds it to the back stack. The login name and
 * encrypted pass must be set through the two setters before a tap, since TakePicture hands the
 * stored values on unchanged. The host activity must be Home, because TakePicture casts Activity
 * to it.
 */
using System;
using Android.App;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Newtonsoft.Json;
using Android.Util;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Net;
using Android.Support.V4.View;
using Flurl.Http;
using Android.Support.V4.Content;
using Java.IO;
using Android.Provider;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Support.Constraint;
using Android.Support.V7.App;
using Android.Animation;
using System.Net.Http;
using Android.Support.V4.Graphics.Drawable;
using System.Net.Http.Headers;
using FFImageLoading;
using Alridor.Classes;

namespace Alridor.Activities
{
    public class UploadFile : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Set only through SetLoginName and read only when building a TakePicture fragment; it
        /// stays null if the setter is never called.
        /// </summary>
        string loginName;
        /// <summary>
        /// Same life cycle as loginName: stored by SetStrEncryptedPassExt and copied into each new
        /// TakePicture fragment.
        /// </summary>
        string strEncryptedPassExt;

        public void SetLoginName(string login)
        {
            loginName = login;
        }

        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            strEncryptedPassExt = EncryptedPass;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.activity_uploadfile, container, false);
            // With no live activity, the inflated layout is returned as is, with no fonts set, no
            // panel hidden and no click handlers attached.
            if (Activity != null && !Activity.IsFinishing)
            {
                var panelRegRequirements = v.FindViewById<LinearLayout>(Resource.Id.panelRegRequirementsPerson);
                var panelPrivacyRequirements = v.FindViewById<LinearLayout>(Resource.Id.panelPrivacyPolicyRequirementsLegal);
                Classes.Utility utils = new Classes.Utility();
                // A missing preference reads as an empty string, so the condition below sends that
                // case to the person branch.
                string profileCustomerType = utils.RetrieveFromSharedPrefString("profileCustomerType", string.Empty);

                //بارگذاری مدارک مشتریان حقیقی
                if (string.IsNullOrWhiteSpace(profileCustomerType) || (!string.IsNullOrWhiteSpace(profileCustomerType) && profileCustomerType.ToUpper() == "P"))
                {
                    // Exactly one panel is shown, so only that customer type's document targets
                    // can be tapped.
                    panelRegRequirements.Visibility = ViewStates.Visible;
                    panelPrivacyRequirements.Visibility = ViewStates.Gone;

#region initialize uploaded file types provided by person

                    var txtRequirementPerson = v.FindViewById<TextView>(Resource.Id.txtRequirementPerson);
                    var txtIDCopy = v.FindViewById<TextView>(Resource.Id.txtIDCopy);
                    var txtSignature = v.FindViewById<TextView>(Resource.Id.txtSignature);
                    var txtOther = v.FindViewById<TextView>(Resource.Id.txtOther);

                    txtRequirementPerson.Typeface = Classes.MyApp.IRANSansBold;
                    txtIDCopy.Typeface = Classes.MyApp.IRANSans;
                    txtSignature.Typeface = Classes.MyApp.IRANSans;
                    txtOther.Typeface = Classes.MyApp.IRANSans;

                    var panelPersonIdCard = v.FindViewById<LinearLayout>(Resource.Id.panelPersonIdCard);
                    var panelPersonSign = v.FindViewById<LinearLayout>(Resource.Id.panelPersonSign);
                    var panelPersonOther = v.FindViewById<LinearLayout>(Resource.Id.panelPersonOther);

                    panelPersonIdCard.Click += TakePersonIdCard;
                    panelPersonSign.Click += TakePersonSign;
                    panelPersonOther.Click += TakePersonOther;
#endregion
                }

                //بارگذاری مدارک مشتریان حقوقی
                else if (string.IsNullOrWhiteSpace(profileCustomerType) || (!string.IsNullOrWhiteSpace(profileCustomerType) && (profileCustomerType.ToUpper() == "A" || profileCustomerType.ToUpper() == "C")))
                {
                    panelRegRequirements.Visibility = ViewStates.Gone;
                    panelPrivacyRequirements.Visibility = ViewStates.Visible;
                    
#region initialize uploaded file types provided by legal

                    var txtPrivacyPolicyAlridor = v.FindViewById <TextView>(Resource.Id.txtPrivacyPolicyAlridor);
                    var txtOfficialNewspaperCopy = v.FindViewById<TextView>(Resource.Id.txtOfficialNewspaperCopy);
                    var txtNominalLetter = v.FindViewById<TextView>(Resource.Id.txtNominalLetter);
                    var txtNominalIDCopy = v.FindViewById<TextView>(Resource.Id.txtNominalIDCopy);
                    var txtOtherDocsOfAlridorActivation = v.FindViewById<TextView>(Resource.Id.txtOtherDocsOfAlridorActivation);

                    txtPrivacyPolicyAlridor.Typeface = Classes.MyApp.IRANSansBold;
                    txtOfficialNewspaperCopy.Typeface = Classes.MyApp.IRANSans;
                    txtNominalLetter.Typeface = Classes.MyApp.IRANSans;
                    txtNominalIDCopy.Typeface = Classes.MyApp.IRANSans;
                    txtOtherDocsOfAlridorActivation.Typeface = Classes.MyApp.IRANSans;

                    var panelLegalOfficialCopy = v.FindViewById<LinearLayout>(Resource.Id.panelLegalOfficialCopy);
                    var panelLegalAgentLetter = v.FindViewById<LinearLayout>(Resource.Id.panelLegalAgentLetter);
                    var panelLegalAgentIdCard = v.FindViewById<LinearLayout>(Resource.Id.panelLegalAgentIdCard);
                    var panelLegalOther = v.FindViewById<LinearLayout>(Resource.Id.panelLegalOther);

                    panelLegalOfficialCopy.Click += TakeLegalOfficialCopy;
                    panelLegalAgentLetter.Click += TakeLegalAgentLetter;
                    panelLegalAgentIdCard.Click += TakeLegalAgentIdCard;
                    panelLegalOther.Click += TakeLegalOther;

#endregion
                }

            }

            return v;
        }

#region person uploaded file type events

        void TakePersonIdCard(object sender, EventArgs eventArgs)
        {
            // Each handler only picks the document kind; TakePicture does the navigation.
            TakePicture(Classes.Enums.UploadImageType.PersonIdCard);
        }

        void TakePersonSign(object sender, EventArgs eventArgs)
        {
            TakePicture(Classes.Enums.UploadImageType.PersonSign);
        }

        void TakePersonOther(object sender, EventArgs eventArgs)
        {
            TakePicture(Classes.Enums.UploadImageType.PersonOther);
        }

#endregion

#region legal uploaded file type events

        void TakeLegalOfficialCopy(object sender, EventArgs eventArgs)
        {
            TakePicture(Classes.Enums.UploadImageType.LegalOfficialCopy);
        }

        void TakeLegalAgentLetter(object sender, EventArgs eventArgs)
        {
            TakePicture(Classes.Enums.UploadImageType.LegalAgentLetter);
        }

        void TakeLegalAgentIdCard(object sender, EventArgs eventArgs)
        {
            TakePicture(Classes.Enums.UploadImageType.LegalAgentIdCard);
        }

        void TakeLegalOther(object sender, EventArgs eventArgs)
        {
            TakePicture(Classes.Enums.UploadImageType.LegalOther);
        }

#endregion

        private void TakePicture(Classes.Enums.UploadImageType type)
        {
            // A fragment transaction committed after the state is saved throws, so taps while
            // paused or being removed are ignored.
            if (!IsResumed || IsRemoving)
            {
                return;
            }

            // PopBackStackImmediate with the name "TakePicture" and flag 0 pops down to an
            // existing entry of that name and keeps it. It returns true only if something was
            // popped. In that case the earlier TakePicture screen comes back with the type and
            // credentials it was created with, and no new fragment is built.
            if (!(((Home)Activity).SupportFragmentManager.PopBackStackImmediate("TakePicture", 0)))
            {                
                TakePicture takePicture = new TakePicture();
                takePicture.SetLoginName(loginName);
                takePicture.SetStrEncryptedPassExt(strEncryptedPassExt);
                // The document kind picked by the calling handler, for example PersonSign for the
                // signature panel.
                takePicture.SetImageType(type);

                // An empty bundle, so the new fragment's Arguments is not null.
                takePicture.Arguments = new Bundle();

                ((Home)Activity).SupportFragmentManager.BeginTransaction().Replace(Resource.Id.mainFrameLayout, takePicture)
                    .AddToBackStack("TakePicture")
                    .Commit();
            }
        }

        public override void OnResume()
        {
            // The support library requires base.OnResume on every resume, so it comes first.
            base.OnResume();
            // Beyond the base call, this override only checks that the fragment is still attached
            // and resumed; when either check fails it returns early.
            if (Activity == null || Activity.IsFinishing || !IsAdded || Context == null)
            {
                return;
            }
            if (!IsResumed || this.IsRemoving)
            {
                return;
            }
        }
    }
}
