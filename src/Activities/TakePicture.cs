/*
 * Captures a photo of one document with the device camera app, shows a downscaled preview and
 * uploads it as a JPEG. Callers set the login name, password value and document type before
 * showing the fragment. Data travels through static fields on App. TakeAPicture creates the target
 * file. OnActivityResult decodes it into App.bitmap. SendImage compresses that bitmap and posts it
 * off the UI thread. OnPause deletes the file and recycles the bitmap unless the camera launch
 * caused the pause. BitmapHelpers does the sampled decode and EXIF rotation.
 */
using System;
using Android.Support.V4.App;
using Android.OS;
using Android.Views;
using Fragment = Android.Support.V4.App.Fragment;
using Android.Widget;
using Android.Runtime;
using Android.Graphics;
using Java.IO;
using Android.Content;
using Android.App;
using Android.Provider;
using Android.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections.Generic;
using static Android.Support.V4.Provider.DocumentFile;
using Java.Lang;
using Android.Util;
using Android.Content.PM;
using Alridor.Classes;
using System.Net.Http.Headers;
using Android.Media;
using Orientation = Android.Media.Orientation;

namespace Alridor.Activities
{
    public class TakePicture : Fragment
    {
        /// <summary>
        /// imageType is read in OnCreateView for the title, so it must be set before the view is
        /// created. loginName and imageType are also read when the upload file name is built.
        /// </summary>
        public void SetLoginName(string login)
        {
            loginName = login;
        }
        public void SetStrEncryptedPassExt(string EncryptedPass)
        {
            strEncryptedPassExt = EncryptedPass;
        }
        public void SetImageType(Alridor.Classes.Enums.UploadImageType type)
        {
            imageType = type;
        }

        private string loginName;
        private string strEncryptedPassExt;
        LinearLayout main_frame;
        ImageView imageCamera;

        /// <summary>
        /// Upper bounds passed to LoadAndResizeBitmap; the bitmap they produce is both the preview
        /// and what gets uploaded.
        /// </summary>
        int imageWidth = 1000;
        int imageHeight = 1000;
        /// <summary>
        /// True only after OnActivityResult decoded a bitmap; SendImage refuses to upload without
        /// it.
        /// </summary>
        bool imageviewHasImage;
        Enums.UploadImageType imageType;
        /// <summary>
        /// Set just before the camera is launched and cleared in OnResume. While it is true,
        /// OnPause keeps the file and bitmap, because the camera app's activity is what paused this
        /// fragment.
        /// </summary>
        bool CameraIntentRun;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.captureImage, container, false);
            if
               (Activity != null && !Activity.IsFinishing)
            {
                Button buttonTakePicture = view.FindViewById<Button>(Resource.Id.buttonTakePicture);
                Button buttonUpload = view.FindViewById<Button>(Resource.Id.buttonUpload);
                main_frame = view.FindViewById<LinearLayout>(Resource.Id.main_frame);
                imageCamera = view.FindViewById<ImageView>(Resource.Id.imageCamera);

                TextView textShowImageTitle = view.FindViewById<TextView>(Resource.Id.textShowImageTitle);

                buttonTakePicture.Typeface = MyApp.IRANSans;
                buttonUpload.Typeface = MyApp.IRANSans;
                textShowImageTitle.Typeface = MyApp.IRANSans;

                textShowImageTitle.Text = ShowImageTitle(imageType);

                // When no activity can handle the image-capture intent, both buttons stay without
                // handlers, so tapping them does nothing.
                if (IsThereAnAppToTakePictures())
                {
                    buttonTakePicture.Click += TakeAPicture;
                    buttonUpload.Click += SendImage;
                }
            }

            return view;
        }

        /// <summary>
        /// Maps the document type to its string resource; a type not listed yields an empty title.
        /// </summary>
        private string ShowImageTitle(Enums.UploadImageType type)
        {
            switch (type)
            {
                case Enums.UploadImageType.LegalAgentIdCard:
                    return Resources.GetString(Resource.String.imageLegalAgentIdCard);
                case Enums.UploadImageType.LegalAgentLetter:
                    return Resources.GetString(Resource.String.imageLegalAgentLetter);
                case Enums.UploadImageType.LegalOfficialCopy:
                    return Resources.GetString(Resource.String.imageLegalOfficialCopy);
                case Enums.UploadImageType.PersonIdCard:
                    return Resources.GetString(Resource.String.imagePersonIdCard);
                case Enums.UploadImageType.PersonSign:
                    return Resources.GetString(Resource.String.imagePersonSign);
                case Enums.UploadImageType.PersonOther:
                    return Resources.GetString(Resource.String.imagePersonOther);
                case Enums.UploadImageType.LegalOther:
                    return Resources.GetString(Resource.String.imageLegalOther);
                default:
                    return "";
            }
        }

        bool IsThereAnAppToTakePictures()
        {
            // MatchDefaultOnly limits the query to activities that accept an implicit intent,
            // which is how the capture intent is started.
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            IList<ResolveInfo> availableActivities =
                Application.Context.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            return availableActivities != null && availableActivities.Count > 0;
        }


        void TakeAPicture(object sender, EventArgs eventArgs)
        {
            // OnActivityResult does not compare against this request code.
            int REQUEST_TAKE_PHOTO = 0;

            Intent intent = new Intent(MediaStore.ActionImageCapture);

            if (intent.ResolveActivity(Application.Context.PackageManager) != null)
            {
                File _file = null;
                try
                {
                    // The empty file must exist before launch, since the camera app writes into
                    // the URI it is given. A null file and an exception both show the same error
                    // toast and abort.
                    _file = CreateImageFile();
                    if (_file == null)
                    {
                        Toast.MakeText(Context, Resources.GetString(Resource.String.erorr_in_createFileImage), ToastLength.Short).Show();
                        return;
                    }
                }
                catch (System.Exception e)
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.erorr_in_createFileImage), ToastLength.Short).Show();
                    return;
                }
                // Stored statically so OnActivityResult, SendImage and OnPause all reach the same
                // file.
                App._file = _file;
                Android.Net.Uri uri;
                // Above KitKat a content URI from the FileProvider authority is passed; KitKat and
                // older get a plain file URI.
                if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    uri = Android.Support.V4.Content.FileProvider.GetUriForFile(Application.Context, "com.alridor.myalridor.fileprovider", _file);
                }
                else
                {
                    uri = Android.Net.Uri.FromFile(_file);
                }
                intent.PutExtra(MediaStore.ExtraOutput, uri);
                // Set before StartActivityForResult so the pause it causes skips the cleanup in
                // OnPause.
                CameraIntentRun = true;
                try
                {
                    StartActivityForResult(intent, REQUEST_TAKE_PHOTO);
                }
                catch (System.Exception e)
                {

                }
            }
        }


        /// <summary>
        /// Runs for any request and result code. It broadcasts a media scan for App._file, then
        /// decodes a downscaled copy into App.bitmap.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            Intent intent = new Intent(Intent.ActionMediaScannerScanFile);
            Android.Net.Uri contentUri = Android.Net.Uri.FromFile(App._file);
            intent.SetData(contentUri);
            Application.Context.SendBroadcast(intent);

            // Display in ImageView. We will resize the bitmap to fit the display.
            // Loading the full sized image will consume to much memory 
            // and cause the application to crash.

            App.bitmap = null;
            // A null decode leaves imageviewHasImage false, which blocks the upload in SendImage.
            App.bitmap = BitmapHelpers.LoadAndResizeBitmap(App._file.Path, imageWidth, imageHeight);
            if (App.bitmap != null)
            {
                imageCamera.SetImageBitmap(App.bitmap);
                imageviewHasImage = true;
            }
            else
            {
                imageviewHasImage = false;
            }
            System.GC.Collect();
        }

        private File CreateImageFile()
        {
            try
            {
                // Files go in the app's own external pictures directory; when that is null, for
                // example with shared storage unavailable, the method returns null.
                File storageDir = Application.Context.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures);
                if (storageDir != null)
                {
                    // CreateTempFile inserts a unique part between the prefix and .jpg, so
                    // repeated captures do not overwrite each other.
                    File image = File.CreateTempFile("alridorApp_doc", ".jpg", storageDir);
                    App.fileName = image.AbsolutePath;
                    return image;
                }
                else
                {
                    return null;
                }

            }
            catch (System.Exception e)
            {
                return null;
            }
        }

        async void SendImage(object sender, EventArgs eventArgs)
        {
            // Uploads only when a preview was decoded and both static fields are set; otherwise it
            // skips to the select-image toast at the end.
            if (imageviewHasImage && App.bitmap != null && App._file != null)
            {
                bool successfulUpload = false;
                try
                {
                    (Context as Home).ShowProgressDialog(Resources.GetString(Resource.String.loaoding));
                    // Each return inside the try still runs the finally block. That block hides
                    // the dialog and, after a successful upload while the fragment is resumed,
                    // pops the fragment off the back stack. An exception returns silently, with no
                    // toast.
                    var isSuccessful = await UploadImageAsync();
                    if (isSuccessful)
                    {
                        Toast.MakeText(Context, Resources.GetString(Resource.String.image_send_successfully), ToastLength.Long).Show();
                        successfulUpload = true;
                        return;
                    }
                    Toast.MakeText(Context, Resources.GetString(Resource.String.erorr_image_send), ToastLength.Short).Show();
                    return;
                }
                catch (System.Exception e)
                {
                    return;
                }
                finally
                {
                    if (Context != null)
                    {
                        (Context as Home).HideProgressDialog();
                    }
                    if (successfulUpload && IsResumed && !IsRemoving)
                    {
                        (Context as Home).SupportFragmentManager.PopBackStack();
                    }
                }
            }
            // Reached only when the guard above fails, since every path through the try returns.
            Toast.MakeText(Context, Resources.GetString(Resource.String.select_image), ToastLength.Short).Show();
        }

        async Task<bool> UploadImageAsync()
        {
            // UploadImage blocks on PostAsync(...).Result, so it runs on a pool thread through
            // Task.Run to keep the UI thread free.
            return await Task.Run(() => { return UploadImage(); });
        }


        bool UploadImage()
        {
            var result = false;
            var address = Resources.GetString(Resource.String.baseAddress);

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    byte[] fileContent;
                    using (var stream = new System.IO.MemoryStream())
                    {
                        // The already downscaled and rotated preview bitmap is what gets sent,
                        // re-encoded as JPEG at quality 90.
                        App.bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
                        fileContent = stream.ToArray();
                    }
                    // Example: login name abc and a type whose enum value is 2 give abc-2.jpg.
                    var FileName = GetUploadFileName(loginName, imageType, ".jpg");

                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    using (var content = new MultipartFormDataContent())
                    {
                        var cont = new ByteArrayContent(fileContent);
                        // A single part with an attachment disposition carries the file name; the
                        // part is added without a form field name.
                        cont.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment")
                        {
                            FileName = FileName
                        };
                        content.Add(cont);
                        var response = client.PostAsync(address, content).Result;
                        // A non-success status, a null response or any exception leaves the result
                        // false.
                        if (response != null && response.IsSuccessStatusCode)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

            }
            return result;
        }

        private string GetUploadFileName(string loginName, Enums.UploadImageType type, string extention)
        {
            return loginName + "-" + ((int)type).ToString() + extention;
        }

        public override void OnDestroy()
        {
            System.GC.Collect();
            base.OnDestroy();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Skipped while the camera app is in front. Otherwise the view drops the bitmap, the
            // bitmap is recycled, the temp file is deleted and the shared fields are reset.
            // Leaving the screen therefore discards a picture that was not uploaded.
            if (!CameraIntentRun)
            {
                if (App.bitmap != null)
                {
                    // The view lets go of the bitmap first, so it never draws a recycled one.
                    imageCamera?.SetImageBitmap(null);
                    App.bitmap.Recycle();
                }
                if (App._file != null && App._file.Exists())
                {
                    App._file.Delete();
                }
                App._file = null;
                App.fileName = "";
                System.GC.Collect();
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Clearing the flag here lets the next pause, once back from the camera, do the
            // cleanup.
            CameraIntentRun = false;
        }
    }

    public static class BitmapHelpers
    {
        /// <summary>
        /// Decodes in two passes, bounds first and then a sampled decode, and afterwards applies
        /// the EXIF rotation.
        /// </summary>
        public static Android.Graphics.Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
        {
            // First we get the the dimensions of the file on disk
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(fileName, options);

            // Next we calculate the ratio that we need to resize the image by
            // in order to fit the requested dimensions.
            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            int inSampleSize = 1;

            // The divisor comes from the shorter side. Example: a 4000x3000 photo with bounds
            // 1000x1000 is wider than tall, so inSampleSize = 3000 / 1000 = 3.
            if (outHeight > height || outWidth > width)
            {
                inSampleSize = outWidth > outHeight
                                   ? outHeight / height
                                   : outWidth / width;
            }

            // Now we will load the image and have BitmapFactory resize it for us.
            options.InSampleSize = inSampleSize;
            options.InJustDecodeBounds = false;
            Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);

            Matrix mtx = new Matrix();

            // EXIF values Rotate90, Rotate180 and Rotate270 rotate by that many degrees.
            // Undefined, Normal, the flips and the transposes leave the bitmap as it is. Any other
            // value falls to the default branch, which rotates by 90.
            switch ((Orientation)new ExifInterface(fileName).GetAttributeInt(ExifInterface.TagOrientation, (int)Orientation.Undefined))
            {
                case Orientation.Rotate180:
                    {
                        mtx.PreRotate(180);
                        // CreateBitmap returns a rotated copy that replaces the reference, and the
                        // matrix is disposed right after use.
                        resizedBitmap = Bitmap.CreateBitmap(resizedBitmap, 0, 0, resizedBitmap.Width, resizedBitmap.Height, mtx, false);
                        mtx.Dispose();
                        mtx = null;
                        break;
                    }
                case Orientation.Rotate90:
                    {
                        mtx.PreRotate(90);
                        resizedBitmap = Bitmap.CreateBitmap(resizedBitmap, 0, 0, resizedBitmap.Width, resizedBitmap.Height, mtx, false);
                        mtx.Dispose();
                        mtx = null;
                        break;
                    }
                case Orientation.Rotate270:
                    {
                        mtx.PreRotate(270);
                        resizedBitmap = Bitmap.CreateBitmap(resizedBitmap, 0, 0, resizedBitmap.Width, resizedBitmap.Height, mtx, false);
                        mtx.Dispose();
                        mtx = null;
                        break;
                    }
                case Orientation.Undefined:
                    {
                        break;
                    }
                case Orientation.Normal:
                    {
                        break;
                    }
                case Orientation.FlipHorizontal:
                    {
                        break;
                    }
                case Orientation.FlipVertical:
                    {

                        break;
                    }
                case Orientation.Transpose:
                    {
                        break;
                    }
                case Orientation.Transverse:
                    {
                        break;
                    }
                default:
                    {
                        mtx.PreRotate(90);
                        resizedBitmap = Bitmap.CreateBitmap(resizedBitmap, 0, 0, resizedBitmap.Width, resizedBitmap.Height, mtx, false);
                        mtx.Dispose();
                        mtx = null;
                    }
                    break;
            }


            return resizedBitmap;
        }
    }

    public class CaptureImageModel
    {
        public int Id { get; set; }
        public byte[] Image { get; set; }
        public string ImageName { get; set; }
        public string ContentType { get; set; }
        public int ContentSize { get; set; }
        public string UserName { get; set; }
        public string Category { get; set; }
    }
}
