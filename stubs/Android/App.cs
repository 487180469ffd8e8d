// Stands in for Android.App: application, activities with their lifecycle, dialogs, framework fragments, notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
        public string Name { get; set; }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
        public string Name { get; set; }
    }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public bool AutoVerify { get; set; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
        public string DataPath { get; set; }
    }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        /// <summary>
        /// The name argument is dropped in this stub, while the library attribute keeps it as its
        /// Name.
        /// </summary>
        public MetaDataAttribute(string name) { }
        public string Value { get; set; }
        public string Resource { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }
    public enum DialogFragmentStyle { Normal = 0, NoTitle = 1, NoFrame = 2, NoInput = 3 }
    public enum PopBackStackFlags { None = 0, Inclusive = 1 }
    [Flags] public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864 }
    [Flags] public enum NotificationFlags { ShowLights = 1, OngoingEvent = 2, Insistent = 4, OnlyAlertOnce = 8, AutoCancel = 16, NoClear = 32 }
    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }
    public enum NotificationVisibility { Secret = -1, Private = 0, Public = 1 }
    public enum NotificationPriority { Min = -2, Low = -1, Default = 0, High = 1, Max = 2 }
    [Flags] public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class Application : ContextWrapper
    {
        internal static Application Instance;
        public Application() { }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base() { }
        public static new Context Context => Instance ?? (Instance = new Application());
        public override Context ApplicationContext => this;
        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }
    }

    public class Service : ContextWrapper
    {
        public Service() { }
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    public class Activity : ContextThemeWrapper
    {
        internal readonly FrameLayout Content;
        internal bool Resumed, Started;
        internal int RequestCode = -1;
        internal object ResultTarget;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal Android.Views.Menu OptionsMenu;
        Window window;
        FragmentManager fragmentManager;

        public Activity()
        {
            Content = new FrameLayout(this) { Id = Android.Resource.Id.Content };
        }
        internal ActivityAttribute Attribute => GetType().GetCustomAttribute<ActivityAttribute>();

        public virtual Intent Intent { get; set; }
        public virtual bool IsFinishing { get; internal set; }
        public virtual bool IsDestroyed { get; internal set; }
        public string Title { get; set; }
        public virtual Window Window => window ?? (window = new Window(this) { DecorView = Content });
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater();
        public virtual FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));
        public Application Application => (Application)Application.Context;
        /// <summary>
        /// Always null in this stub; Android returns the view in the window that has focus.
        /// </summary>
        public virtual View CurrentFocus => null;
        /// <summary>
        /// Always null in this stub, even for an activity started for a result, where Android
        /// returns the caller's component.
        /// </summary>
        public virtual ComponentName CallingActivity => null;

        public virtual void SetContentView(int layoutResID) { Content.RemoveAllViews(); Content.AddView(Inflater.Inflate(this, layoutResID)); }
        public virtual void SetContentView(View view) { Content.RemoveAllViews(); Content.AddView(view); }
        public virtual View FindViewById(int id) => Content.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public void RunOnUiThread(Action action) { if (MainLoop.IsMainThread) action(); else MainLoop.Post(action); }
        public virtual void Finish() => ActivityManager.Finish(this);
        public virtual void FinishAffinity() { foreach (var a in ActivityManager.Stack.ToList()) a.Finish(); }
        /// <summary>
        /// Does nothing here; Android finishes the activity this one started for a result with that
        /// request code.
        /// </summary>
        public virtual void FinishActivity(int requestCode) { }
        public void SetResult(Result resultCode) { ResultCode = resultCode; }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public override void StartActivity(Intent intent) => ActivityManager.Start(intent, this, -1, null);
        public virtual void StartActivityForResult(Intent intent, int requestCode) => ActivityManager.Start(intent, this, requestCode, null);
        /// <summary>
        /// Does nothing here, so the menu stays as first built on resume; Android rebuilds it
        /// through OnCreateOptionsMenu and OnPrepareOptionsMenu.
        /// </summary>
        public virtual void InvalidateOptionsMenu() { }
        /// <summary>
        /// Every requested permission is reported as granted on a later loop turn; Android asks the
        /// user and may report some as denied.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            MainLoop.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));
        /// <summary>
        /// Always gives Granted here, whereas Android gives Denied for a dangerous permission the
        /// user has not granted.
        /// </summary>
        public virtual Permission CheckSelfPermission(string permission) => Permission.Granted;
        /// <summary>
        /// Returns true without moving anything, unlike Android, which moves the task to the back.
        /// </summary>
        public virtual bool MoveTaskToBack(bool nonRoot) => true;

        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnUserInteraction() { }
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        /// <summary>
        /// OnCreate and OnPostCreate always receive null here, where Android passes the saved state
        /// when an activity is recreated.
        /// </summary>
        internal void PerformCreate() { OnCreate(null); OnPostCreateInternal(); }
        internal virtual void OnPostCreateInternal() => OnPostCreate(null);
        internal void PerformStart(bool restart) { if (restart) OnRestart(); Started = true; OnStart(); }
        internal virtual void PerformResume()
        {
            Resumed = true;
            OnResume();
            OnPostResume();
            if (OptionsMenu == null && !IsFinishing)
            {
                OptionsMenu = new Android.Views.Menu();
                OnCreateOptionsMenu(OptionsMenu);
                OnPrepareOptionsMenu(OptionsMenu);
            }
        }
        internal virtual void PerformPause() { Resumed = false; OnPause(); }
        internal void PerformStop() { Started = false; OnStop(); }
        internal virtual void PerformDestroy() { IsDestroyed = true; OnDestroy(); }
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal virtual void PerformResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        internal virtual bool DispatchOptionsItem(IMenuItem item) => OnOptionsItemSelected(item);
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly FrameLayout Content;
        bool created;
        internal bool CancelableFlag = true;
        IDialogInterfaceOnDismissListener dismissListener;
        IDialogInterfaceOnCancelListener cancelListener;
        Window window;
        internal Action Dismissed, Cancelled;

        public Dialog(Context context) { Context = context; Content = new FrameLayout(context) { Id = Android.Resource.Id.Content }; }
        /// <summary>
        /// The theme is ignored in this stub; Android styles the dialog with it.
        /// </summary>
        public Dialog(Context context, int themeResId) : this(context) { }
        public Context Context { get; }
        public virtual Window Window => window ?? (window = new Window(Context) { DecorView = Content });
        public virtual View CurrentFocus => null;
        public virtual bool IsShowing { get; private set; }
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(Context);
        internal string TitleText;
        internal Activity Owner { get { for (var c = Context; c != null;) { if (c is Activity a) return a; c = c is ContextWrapper w && w.BaseContext != c ? w.BaseContext : null; } return null; } }

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;

        public virtual void SetContentView(int layoutResID) { Content.RemoveAllViews(); Content.AddView(Inflater.Inflate(Context, layoutResID)); }
        public virtual void SetContentView(View view) { Content.RemoveAllViews(); Content.AddView(view); }
        public virtual View FindViewById(int id) => Content.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        /// <summary>
        /// Returns true without applying the feature, whereas Android changes the window, for
        /// example by removing the title.
        /// </summary>
        public bool RequestWindowFeature(int featureId) => true;
        public virtual void SetCancelable(bool flag) { CancelableFlag = flag; }
        /// <summary>
        /// Ignored here, so touches outside never cancel; Android cancels the dialog on such a
        /// touch when this is true.
        /// </summary>
        public virtual void SetCanceledOnTouchOutside(bool cancel) { }
        public virtual void SetTitle(string title) { TitleText = title; }
        public virtual void SetTitle(int titleId) { TitleText = Context.Resources.GetString(titleId); }
        public virtual void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { dismissListener = listener; }
        public virtual void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) { cancelListener = listener; }
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }
        public virtual void OnBackPressed() { if (CancelableFlag) Cancel(); }

        public virtual void Show()
        {
            if (IsShowing) return;
            if (!created) { created = true; OnCreate(null); }
            IsShowing = true;
            OnStart();
            ActivityManager.Dialogs.Add(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Does nothing here; Android hides the window without dismissing the dialog.
        /// </summary>
        public virtual void Hide() { }
        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            ActivityManager.Dialogs.Remove(this);
            OnStop();
            DismissEvent?.Invoke(this, EventArgs.Empty);
            dismissListener?.OnDismiss(this);
            Dismissed?.Invoke();
        }
        public virtual void Cancel()
        {
            if (!IsShowing) return;
            CancelEvent?.Invoke(this, EventArgs.Empty);
            cancelListener?.OnCancel(this);
            Cancelled?.Invoke();
            Dismiss();
        }
        internal virtual string Kind => GetType().Name;
    }

    // The shared body of the framework and support AlertDialog builders.
    internal sealed class AlertParams
    {
        internal string Title, Message; internal View View; internal int ViewLayout;
        internal string[] Items; internal EventHandler<DialogClickEventArgs> ItemsHandler;
        internal readonly string[] ButtonText = new string[3];
        internal readonly EventHandler<DialogClickEventArgs>[] ButtonHandler = new EventHandler<DialogClickEventArgs>[3];
        internal bool Cancelable = true;
        internal IDialogInterfaceOnDismissListener OnDismiss;
        static readonly int[] ids = { Android.Resource.Id.Button1, Android.Resource.Id.Button2, Android.Resource.Id.Button3 };

        internal void Build(Dialog d)
        {
            var ctx = d.Context;
            var root = new LinearLayout(ctx) { Orientation = Orientation.Vertical };
            if (Title != null) root.AddView(new TextView(ctx) { Id = Android.Resource.Id.Title, Text = Title });
            if (Message != null) root.AddView(new TextView(ctx) { Id = Android.Resource.Id.Message, Text = Message });
            if (ViewLayout != 0) View = Inflater.Inflate(ctx, ViewLayout);
            if (View != null) root.AddView(View);
            if (Items != null)
            {
                var list = new ListView(ctx) { Adapter = new ArrayAdapter<string>(ctx, Android.Resource.Layout.SimpleListItem1, Items) };
                list.ItemClick += (s, e) => { ItemsHandler?.Invoke(d, new DialogClickEventArgs(e.Position)); d.Dismiss(); };
                root.AddView(list);
            }
            for (int i = 0; i < 3; i++)
            {
                if (ButtonText[i] == null) continue;
                int which = -1 - i; var handler = ButtonHandler[i];
                var b = new Button(ctx) { Id = ids[i], Text = ButtonText[i] };
                b.Click += (s, e) => { handler?.Invoke(d, new DialogClickEventArgs(which)); d.Dismiss(); };
                root.AddView(b);
            }
            d.SetContentView(root);
            d.SetCancelable(Cancelable);
            if (OnDismiss != null) d.SetOnDismissListener(OnDismiss);
        }
    }

    // The builder of both the framework and the support AlertDialog.
    public abstract class AlertBuilder<TBuilder, TDialog> : Java.Lang.Object where TBuilder : AlertBuilder<TBuilder, TDialog> where TDialog : Dialog
    {
        readonly Context context; readonly AlertParams p = new AlertParams();
        protected AlertBuilder(Context context) { this.context = context; }
        TBuilder Self => (TBuilder)this;
        public Context Context => context;
        public TBuilder SetTitle(string title) { p.Title = title; return Self; }
        public TBuilder SetTitle(int titleId) { p.Title = context.Resources.GetString(titleId); return Self; }
        public TBuilder SetMessage(string message) { p.Message = message; return Self; }
        public TBuilder SetMessage(int messageId) { p.Message = context.Resources.GetString(messageId); return Self; }
        public virtual TBuilder SetView(View view) { p.View = view; return Self; }
        public virtual TBuilder SetView(int layoutResId) { p.ViewLayout = layoutResId; return Self; }
        /// <summary>
        /// The icon is dropped in this stub; Android shows it in the dialog's title area.
        /// </summary>
        public virtual TBuilder SetIcon(int iconId) => Self;
        public virtual TBuilder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return Self; }
        public virtual TBuilder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { p.OnDismiss = listener; return Self; }
        public TBuilder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { p.Items = items; p.ItemsHandler = handler; return Self; }
        public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { p.ButtonText[0] = text; p.ButtonHandler[0] = handler; return Self; }
        public TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.ButtonText[1] = text; p.ButtonHandler[1] = handler; return Self; }
        public TBuilder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { p.ButtonText[2] = text; p.ButtonHandler[2] = handler; return Self; }
        public TBuilder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(context.Resources.GetString(textId), handler);
        public TBuilder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(context.Resources.GetString(textId), handler);
        protected abstract TDialog NewDialog();
        public virtual TDialog Create() { var d = NewDialog(); p.Build(d); return d; }
        public virtual TDialog Show() { var d = Create(); d.Show(); return d; }
    }

    public class AlertDialog : Dialog
    {
        protected internal AlertDialog(Context context) : base(context) { }
        public Button GetButton(int whichButton) => FindViewById(whichButton == -1 ? Android.Resource.Id.Button1 : whichButton == -2 ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3) as Button;
        public void SetMessage(string message) { if (FindViewById(Android.Resource.Id.Message) is TextView t) t.Text = message; }

        public class Builder : AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context) { }
            /// <summary>
            /// The theme is ignored in this stub; Android builds the dialog with it.
            /// </summary>
            public Builder(Context context, int themeResId) : base(context) { }
            protected override AlertDialog NewDialog() => new AlertDialog(Context);
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { SetContentView(new TextView(context) { Id = Android.Resource.Id.Message }); }
        public ProgressDialog(Context context, int theme) : this(context) { }
        public virtual bool Indeterminate { get; set; }
        /// <summary>
        /// Ignored here, and the dialog holds only a message text with no progress indicator,
        /// unlike Android, which shows a spinner or a horizontal bar.
        /// </summary>
        public virtual void SetProgressStyle(ProgressDialogStyle style) { }
        public new void SetMessage(string message) => base.SetMessage(message);
        public static ProgressDialog Show(Context context, string title, string message) { var d = new ProgressDialog(context); d.SetTitle(title); d.SetMessage(message); d.Show(); return d; }
    }
    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    // Framework fragments: only the dialog fragment shown through Activity.FragmentManager is used.
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public Context Context => Activity;
        public Resources Resources => Activity.Resources;
        public virtual Bundle Arguments { get; set; }
        public View View { get; internal set; }
        public bool IsAdded { get; internal set; }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnDestroy() { }
    }

    public class DialogFragment : Fragment, IDialogInterfaceOnDismissListener
    {
        public Dialog Dialog { get; private set; }
        public virtual bool Cancelable { get; set; } = true;
        /// <summary>
        /// Ignored in this stub; Android applies the style and theme to the dialog it creates.
        /// </summary>
        public virtual void SetStyle(DialogFragmentStyle style, int theme) { }
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public virtual void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity; IsAdded = true;
            OnCreate(null);
            Dialog = OnCreateDialog(null);
            View = OnCreateView(LayoutInflater.From(Activity), null, null);
            if (View != null) { Dialog.SetContentView(View); OnViewCreated(View, null); }
            Dialog.SetCancelable(Cancelable);
            Dialog.SetOnDismissListener(this);
            Dialog.Show();
            OnResume();
        }
        public virtual void OnDismiss(IDialogInterface dialog)
        {
            if (!IsAdded) return;
            IsAdded = false; OnPause(); OnDestroy();
        }
        public virtual void Dismiss() => Dialog?.Dismiss();
        public virtual void DismissAllowingStateLoss() => Dismiss();
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(Activity activity) { Activity = activity; }
        internal Activity Activity { get; }
    }

    public class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;
        /// <summary>
        /// The request code and flags are ignored and each call gives a new object, whereas Android
        /// uses the request code to tell pending intents apart and applies flags such as
        /// UpdateCurrent or CancelCurrent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent };
        public void Send() => ActivityManager.Start(Intent, null, -1, null);
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;
        public NotificationFlags Flags { get; set; }
        public PendingIntent ContentIntent { get; set; }

        public abstract class Style : Java.Lang.Object { }
        public class BigTextStyle : Style
        {
            internal string Text;
            public BigTextStyle BigText(string cs) { Text = cs; return this; }
            /// <summary>
            /// The title is dropped here; Android shows it when the notification is expanded.
            /// </summary>
            public BigTextStyle SetBigContentTitle(string title) => this;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            /// <summary>
            /// From here on the setters return the builder unchanged, so icons, sound, vibration,
            /// priority, channel, defaults and number are lost; a built notification carries only
            /// title, text, the auto-cancel flag and the content intent.
            /// </summary>
            public virtual Builder SetSmallIcon(int icon) => this;
            public virtual Builder SetLargeIcon(Android.Graphics.Bitmap icon) => this;
            public virtual Builder SetAutoCancel(bool autoCancel) { if (autoCancel) n.Flags |= NotificationFlags.AutoCancel; return this; }
            public virtual Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            /// <summary>
            /// Big text only fills the plain text when none was set, unlike Android, which shows it
            /// in the expanded view and keeps the content text.
            /// </summary>
            public virtual Builder SetStyle(Style style) { if (style is BigTextStyle b && b.Text != null) n.Text ??= b.Text; return this; }
            public virtual Builder SetSound(Android.Net.Uri sound) => this;
            public virtual Builder SetVibrate(long[] pattern) => this;
            public virtual Builder SetPriority(int pri) => this;
            public virtual Builder SetChannelId(string channelId) => this;
            public virtual Builder SetDefaults(NotificationDefaults defaults) => this;
            public virtual Builder SetNumber(int number) => this;
            public virtual Notification Build() => n;
        }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// The importance is not stored in this stub, while Android keeps it on the channel.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
        public string Description { get; set; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        /// <summary>
        /// This and the next three setters do nothing here; Android records lights, vibration,
        /// badge and sound on the channel.
        /// </summary>
        public void EnableLights(bool lights) { }
        public void EnableVibration(bool vibration) { }
        public void SetShowBadge(bool showBadge) { }
        public void SetSound(Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) { }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        public virtual void CreateNotificationChannel(NotificationChannel channel) { lock (channels) channels[channel.Id] = channel; }
        public virtual NotificationChannel GetNotificationChannel(string channelId) { lock (channels) return channels.TryGetValue(channelId, out var c) ? c : null; }
        public virtual void Notify(int id, Notification notification) => StandIn.Host.AddNotification(id, notification.Title, notification.Text, notification.ContentIntent?.Intent, notification.Flags.HasFlag(NotificationFlags.AutoCancel));
        public virtual void Cancel(int id) => StandIn.Host.RemoveNotification(id);
        public virtual void CancelAll() => StandIn.Host.RemoveNotification(null);
        public static NotificationManager FromContext(Context context) => Instance;
        protected override void Dispose(bool disposing) { }
    }

    internal static class SystemServices
    {
        internal static Java.Lang.Object Get(string name, Context context) => name switch
        {
            Context.InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
            Context.NotificationService => NotificationManager.Instance,
            Context.ConnectivityService => new Android.Net.ConnectivityManager(),
            Context.LayoutInflaterService => LayoutInflater.From(context),
            _ => null
        };
    }

    // The activity stack, the shown dialogs and the apps outside this one.
    internal static class ActivityManager
    {
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static Intent Outside;
        static Action returnFromOutside;

        internal static Activity Top => Stack.LastOrDefault(a => !a.IsDestroyed);

        internal static void Reset() { Stack.Clear(); Dialogs.Clear(); Outside = null; returnFromOutside = null; }

        internal static string ExternalPackage(Intent i)
        {
            if (i.Package != null) return i.Package;
            var scheme = i.Data?.Scheme;
            if (i.Action == Android.Provider.MediaStore.ActionImageCapture) return "com.android.camera";
            if (i.Action == Intent.ActionCall || i.Action == Intent.ActionDial) return "com.android.dialer";
            if (scheme == "market") return "com.android.vending";
            return "com.android.browser";
        }

        internal static bool Resolves(Intent i)
        {
            if (i.ComponentType != null) return true;
            if (i.Package != null && i.Package != Manifest.Package && !StandIn.Host.InstalledPackages.Contains(i.Package)) return false;
            return i.Action == Intent.ActionView || i.Action == Intent.ActionCall || i.Action == Intent.ActionDial || i.Action == Intent.ActionSend
                || i.Action == Android.Provider.MediaStore.ActionImageCapture || (i.Action == Intent.ActionMain && i.Package != null);
        }

        // Context.StartActivity: an app activity is created on the looper; another app's intent goes to the device.
        internal static void Start(Intent intent, Activity from, int requestCode, object fragment)
        {
            if (intent.ComponentType == null && !Resolves(intent)) throw new ActivityNotFoundException("No Activity found to handle " + intent);
            MainLoop.Post(() =>
            {
                if (intent.ComponentType == null) External(intent, from, requestCode, fragment);
                else Launch(intent, from, requestCode, fragment);
            });
        }

        static void Launch(Intent intent, Activity from, int requestCode, object fragment)
        {
            var type = intent.ComponentType;
            var attr = type.GetCustomAttribute<ActivityAttribute>();
            var mode = attr?.LaunchMode ?? LaunchMode.Multiple;
            var existing = Stack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
            if (intent.Flags.HasFlag(ActivityFlags.NewTask) && intent.Flags.HasFlag(ActivityFlags.ClearTask))
                foreach (var a in Stack.ToList()) Destroy(a, false);
            else if (existing != null && (intent.Flags.HasFlag(ActivityFlags.ClearTop) || mode == LaunchMode.SingleTask || mode == LaunchMode.SingleInstance
                || (existing == Top && (mode == LaunchMode.SingleTop || intent.Flags.HasFlag(ActivityFlags.SingleTop)))))
            {
                foreach (var a in Stack.Skip(Stack.IndexOf(existing) + 1).ToList()) Destroy(a, false);
                if (existing.Resumed) existing.PerformPause();
                existing.Intent = intent;
                existing.PerformNewIntent(intent);
                if (!existing.Started) existing.PerformStart(true);
                existing.PerformResume();
                return;
            }
            var prev = Top;
            if (prev != null && prev.Resumed) prev.PerformPause();
            var act = (Activity)Activator.CreateInstance(type);
            act.Intent = intent;
            act.RequestCode = requestCode;
            act.ResultTarget = requestCode >= 0 ? (fragment ?? from) : null;
            Stack.Add(act);
            act.PerformCreate();
            if (!act.IsFinishing)
            {
                act.PerformStart(false);
                act.PerformResume();
            }
            if (prev != null && !prev.IsDestroyed)
            {
                if (prev.Started) prev.PerformStop();
                if ((prev.Attribute?.NoHistory ?? false) || (prev.Intent?.Flags.HasFlag(ActivityFlags.NoHistory) ?? false)) Destroy(prev, false);
            }
        }

        internal static void Finish(Activity a)
        {
            if (a.IsFinishing) return;
            a.IsFinishing = true;
            MainLoop.Post(() => Destroy(a, true));
        }

        static void Destroy(Activity a, bool deliverResult)
        {
            if (a.IsDestroyed) return;
            a.IsFinishing = true;
            bool wasTop = a == Top;
            if (a.Resumed) a.PerformPause();
            Stack.Remove(a);
            foreach (var d in Dialogs.Where(d => d.Owner == a).ToList()) { Dialogs.Remove(d); }
            if (deliverResult && a.ResultTarget != null) DeliverResult(a.ResultTarget, a.RequestCode, a.ResultCode, a.ResultData);
            var top = Top;
            if (wasTop && top != null && !top.Resumed && Outside == null)
            {
                if (!top.Started) top.PerformStart(true);
                top.PerformResume();
            }
            if (a.Started) a.PerformStop();
            a.PerformDestroy();
        }

        static void DeliverResult(object target, int requestCode, Result result, Intent data)
        {
            if (target is Android.Support.V4.App.Fragment f) f.OnActivityResult(requestCode, (int)result, data);
            else if (target is Activity t) t.PerformResult(requestCode, result, data);
        }

        // Another app takes the screen: the top activity pauses until the device comes back (the camera comes back by itself).
        static void External(Intent intent, Activity from, int requestCode, object fragment)
        {
            StandIn.Host.AddExternalIntent(intent);
            var top = Top;
            if (top != null && top.Resumed) top.PerformPause();
            if (top != null && top.Started) top.PerformStop();
            var result = Result.Canceled;
            if (intent.Action == Android.Provider.MediaStore.ActionImageCapture)
            {
                if (intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) is Android.Net.Uri uri)
                {
                    var path = uri.LocalPath;
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                    // A phone held upright: a 4000x3000 sensor image tagged "rotate 90".
                    System.IO.File.WriteAllBytes(path, Android.Graphics.Jpeg.Encode(4000, 3000, 6));
                }
                result = Result.Ok;
            }
            Outside = intent;
            returnFromOutside = () =>
            {
                if (requestCode >= 0) DeliverResult(fragment ?? from, requestCode, result, null);
                var t = Top;
                if (t != null && !t.Resumed) { if (!t.Started) t.PerformStart(true); t.PerformResume(); }
            };
            if (result == Result.Ok) MainLoop.Post(ReturnFromOutside);
        }

        internal static void ReturnFromOutside()
        {
            if (Outside == null) return;
            Outside = null;
            var r = returnFromOutside; returnFromOutside = null;
            r?.Invoke();
        }
    }
}
