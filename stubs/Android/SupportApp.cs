// Stands in for Android.Support.V4.App and Android.Support.V7.App: support fragments, their manager and transactions, AppCompat.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        internal int State; // 0 none, 1 created, 2 view, 3 started, 4 resumed
        internal bool CreatedOnce, InBackStack;
        internal FragmentManager Manager;
        internal FragmentManager Children;
        FragmentActivity activity;

        public Fragment() { }
        public Fragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public FragmentActivity Activity => activity;
        internal void SetActivity(FragmentActivity a) => activity = a;
        public virtual Context Context => activity;
        public Resources Resources => activity?.Resources ?? throw new Java.Lang.IllegalStateException("Fragment " + GetType().Name + " not attached to a context.");
        public virtual Bundle Arguments { get; set; }
        public Android.Views.View View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded => activity != null && Manager != null && Manager.Added.Contains(this);
        public bool IsRemoving { get; internal set; }
        public bool IsResumed => State == 4;
        public bool IsHidden { get; internal set; }
        public bool IsVisible => IsAdded && !IsHidden && View != null && View.Parent != null;
        /// <summary>
        /// Always false in this stub, which has no detach operation, unlike the support library,
        /// where a fragment reports true after a detach transaction.
        /// </summary>
        public bool IsDetached => false;
        public bool HasOptionsMenu { get; private set; }
        public virtual bool UserVisibleHint { get; set; } = true;
        public bool RetainInstance { get; set; }
        public FragmentManager FragmentManager => Manager;
        public FragmentManager ChildFragmentManager => Children ?? (Children = new FragmentManager(activity, this));
        public Fragment ParentFragment => Manager?.ParentFragment;
        public Fragment TargetFragment { get; private set; }
        public int TargetRequestCode { get; private set; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(activity);

        public virtual void SetTargetFragment(Fragment fragment, int requestCode) { TargetFragment = fragment; TargetRequestCode = requestCode; }
        public virtual void SetHasOptionsMenu(bool hasMenu) { HasOptionsMenu = hasMenu; }
        /// <summary>
        /// Does nothing in this stub; in the support library, hiding the menu keeps the fragment's
        /// options menu items out of the host's menu.
        /// </summary>
        public virtual void SetMenuVisibility(bool menuVisible) { }
        public string GetString(int resId) => Resources.GetString(resId);
        public virtual void StartActivity(Intent intent) => ActivityManager.Start(intent, activity, -1, null);
        public virtual void StartActivityForResult(Intent intent, int requestCode) => ActivityManager.Start(intent, activity, requestCode, this);
        /// <summary>
        /// This stub never shows a permission prompt: it posts a result that grants every requested
        /// permission, whereas Android asks the user and reports each choice.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            MainLoop.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        // Creates the view: into the container for a plain fragment, into its dialog for a shown dialog fragment.
        internal virtual void CreateView(ViewGroup container)
        {
            View = OnCreateView(LayoutInflater.From(activity), container, null);
            if (View != null && container != null) container.AddView(View);
            if (View != null) OnViewCreated(View, null);
            OnActivityCreated(null);
        }
        internal virtual void StartInternal() => OnStart();
        internal virtual void StopInternal() => OnStop();
        internal virtual void DestroyViewInternal()
        {
            OnDestroyView();
            (View?.Parent as ViewGroup)?.RemoveView(View);
            View = null;
        }
    }

    public class DialogFragment : Fragment, IDialogInterfaceOnDismissListener, IDialogInterfaceOnCancelListener
    {
        public const int StyleNormal = 0, StyleNoTitle = 1, StyleNoFrame = 2;
        internal bool ShowsDialogFlag = true;
        bool dismissing;
        int backStackId = -1;
        public DialogFragment() { }
        public Android.App.Dialog Dialog { get; private set; }
        public virtual bool Cancelable { get; set; } = true;
        public virtual bool ShowsDialog { get => ShowsDialogFlag; set => ShowsDialogFlag = value; }
        /// <summary>
        /// Both style and theme are ignored here, unlike the support library, where they set the
        /// frame, title and theme of the dialog created later.
        /// </summary>
        public virtual void SetStyle(int style, int theme) { }
        public virtual Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) => new Android.App.Dialog(Activity);
        public virtual void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();
        public virtual int Show(FragmentTransaction transaction, string tag) => backStackId = transaction.Add(this, tag).Commit();
        public virtual void Dismiss() => DismissInternal();
        public virtual void DismissAllowingStateLoss() => DismissInternal();
        void DismissInternal()
        {
            if (dismissing) return;
            dismissing = true;
            Dialog?.Dismiss();
            // As on Android, a dialog shown through a back-stack transaction pops that entry.
            if (backStackId >= 0) { Manager?.PopBackStack(backStackId, PopBackStackFlags.Inclusive); backStackId = -1; }
            else if (Manager != null && Manager.Added.Contains(this)) Manager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }
        public virtual void OnDismiss(IDialogInterface dialog) { if (!dismissing) DismissInternal(); }
        public virtual void OnCancel(IDialogInterface dialog) { }

        internal override void CreateView(ViewGroup container)
        {
            if (!ShowsDialogFlag) { base.CreateView(container); return; }
            dismissing = false;
            Dialog = OnCreateDialog(null);
            View = OnCreateView(LayoutInflater.From(Activity), null, null);
            if (View != null) { Dialog.SetContentView(View); OnViewCreated(View, null); }
            Dialog.SetCancelable(Cancelable);
            Dialog.SetOnDismissListener(this);
            Dialog.SetOnCancelListener(this);
            OnActivityCreated(null);
        }
        internal override void StartInternal() { base.StartInternal(); if (ShowsDialogFlag) Dialog?.Show(); }
        internal override void StopInternal() { base.StopInternal(); if (ShowsDialogFlag) Dialog?.Hide(); }
        internal override void DestroyViewInternal()
        {
            if (!ShowsDialogFlag) { base.DestroyViewInternal(); return; }
            OnDestroyView();
            if (Dialog != null && Dialog.IsShowing) { dismissing = true; Dialog.Dismiss(); }
            View = null;
        }
    }

    public interface IBackStackEntry : IJavaObject { string Name { get; } int Id { get; } }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal enum Kind { Add, Replace, Remove, Hide, Show }
        internal sealed class Op { public Kind Kind; public int Container; public Fragment Fragment; public string Tag; public List<Fragment> Removed = new List<Fragment>(); }
        internal readonly List<Op> Ops = new List<Op>();
        internal readonly FragmentManager Manager;
        internal string BackStackName; internal bool ToBackStack; internal int Id = -1; bool committed;
        internal FragmentTransaction(FragmentManager manager) { Manager = manager; }

        FragmentTransaction Do(Kind kind, int container, Fragment f, string tag) { Ops.Add(new Op { Kind = kind, Container = container, Fragment = f, Tag = tag }); return this; }
        public virtual FragmentTransaction Add(int containerViewId, Fragment fragment) => Do(Kind.Add, containerViewId, fragment, null);
        public virtual FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Do(Kind.Add, containerViewId, fragment, tag);
        public virtual FragmentTransaction Add(Fragment fragment, string tag) => Do(Kind.Add, 0, fragment, tag);
        public virtual FragmentTransaction Replace(int containerViewId, Fragment fragment) => Do(Kind.Replace, containerViewId, fragment, null);
        public virtual FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Do(Kind.Replace, containerViewId, fragment, tag);
        public virtual FragmentTransaction Remove(Fragment fragment) => Do(Kind.Remove, 0, fragment, null);
        public virtual FragmentTransaction Hide(Fragment fragment) => Do(Kind.Hide, 0, fragment, null);
        public virtual FragmentTransaction Show(Fragment fragment) => Do(Kind.Show, 0, fragment, null);
        public virtual FragmentTransaction AddToBackStack(string name) { ToBackStack = true; BackStackName = name; return this; }
        /// <summary>
        /// Transitions and custom animations are ignored by this stub, so fragments appear and
        /// disappear without the animations the support library would run.
        /// </summary>
        public virtual FragmentTransaction SetTransition(int transit) => this;
        public virtual FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public virtual FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        /// <summary>
        /// A no-op here; in the support library, a later AddToBackStack call on this transaction
        /// then throws IllegalStateException.
        /// </summary>
        public virtual FragmentTransaction DisallowAddToBackStack() => this;
        public virtual int Commit() => Enqueue();
        public virtual int CommitAllowingStateLoss() => Enqueue();
        /// <summary>
        /// Unlike the support library, this stub does not throw when the transaction was added to
        /// the back stack or was already committed; it runs the operations at once and may push a
        /// back stack record.
        /// </summary>
        public virtual void CommitNow() { committed = true; Manager.Execute(this); }
        public virtual void CommitNowAllowingStateLoss() => CommitNow();
        int Enqueue()
        {
            if (committed) throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            return Manager.Enqueue(this);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        sealed class Record : Java.Lang.Object, IBackStackEntry
        {
            public FragmentTransaction Tx; public int Id { get; set; }
            public string Name => Tx.BackStackName;
        }
        public const int PopBackStackInclusive = 1;
        internal readonly FragmentActivity Host;
        internal readonly Fragment ParentFragment;
        internal readonly List<Fragment> Added = new List<Fragment>();
        readonly List<Record> backStack = new List<Record>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();
        int nextId;
        public event EventHandler BackStackChanged;

        internal FragmentManager(FragmentActivity host, Fragment parent) { Host = host; ParentFragment = parent; }

        public virtual int BackStackEntryCount => backStack.Count;
        public virtual IBackStackEntry GetBackStackEntryAt(int index) => backStack[index];
        public virtual IList<Fragment> Fragments => Added.ToList();
        public virtual FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public virtual Fragment FindFragmentByTag(string tag) =>
            Added.LastOrDefault(f => f.Tag == tag) ?? backStack.SelectMany(r => r.Tx.Ops.Select(o => o.Fragment).Concat(r.Tx.Ops.SelectMany(o => o.Removed))).LastOrDefault(f => f.Tag == tag && f.State > 0);
        public virtual Fragment FindFragmentById(int id) => Added.LastOrDefault(f => f.Id == id);
        public virtual bool ExecutePendingTransactions()
        {
            bool any = false;
            while (pending.Count > 0) { var t = pending[0]; pending.RemoveAt(0); Execute(t); any = true; }
            return any;
        }
        public virtual void PopBackStack() => MainLoop.Post(() => PopBackStackImmediate());
        public virtual void PopBackStack(string name, int flags) => MainLoop.Post(() => PopBackStackImmediate(name, flags));
        public virtual void PopBackStack(string name, PopBackStackFlags flags) => PopBackStack(name, (int)flags);
        public virtual void PopBackStack(int id, PopBackStackFlags flags) => MainLoop.Post(() =>
        {
            ExecutePendingTransactions();
            int i = backStack.FindIndex(r => r.Id == id);
            if (i >= 0) Pop(((int)flags & 1) != 0 ? i : i + 1);
        });
        public virtual bool PopBackStackImmediate() { ExecutePendingTransactions(); return Pop(backStack.Count - 1); }
        public virtual bool PopBackStackImmediate(string name, int flags)
        {
            ExecutePendingTransactions();
            if (name == null) return (flags & 1) != 0 ? Pop(0) : Pop(backStack.Count - 1);
            int i = backStack.FindLastIndex(r => r.Name == name);
            if (i < 0) return false;
            return Pop((flags & 1) != 0 ? i : i + 1);
        }

        internal int Enqueue(FragmentTransaction t)
        {
            pending.Add(t);
            MainLoop.Post(() => ExecutePendingTransactions());
            if (t.ToBackStack) t.Id = nextId++;
            return t.Id;
        }

        internal int TargetState => ParentFragment != null ? Math.Min(ParentFragment.State, 4) : Host == null || Host.IsDestroyed ? 0 : Host.Resumed ? 4 : Host.Started ? 3 : 1;

        ViewGroup ContainerFor(int id)
        {
            if (id == 0) return null;
            var root = ParentFragment != null ? ParentFragment.View : Host.Content;
            return root?.FindViewById(id) as ViewGroup ?? throw new Java.Lang.IllegalStateException("No view found for id 0x" + id.ToString("x") + " (" + Inflater.NameOfId(id) + ") for fragment " + "");
        }

        internal void Execute(FragmentTransaction t)
        {
            foreach (var op in t.Ops)
                switch (op.Kind)
                {
                    case FragmentTransaction.Kind.Add:
                        AddFragment(op.Fragment, op.Container, op.Tag);
                        break;
                    case FragmentTransaction.Kind.Replace:
                        op.Removed.Clear();
                        foreach (var f in Added.Where(f => f.Id == op.Container && f != op.Fragment).ToList()) { op.Removed.Add(f); RemoveFragment(f, t.ToBackStack); }
                        AddFragment(op.Fragment, op.Container, op.Tag);
                        break;
                    case FragmentTransaction.Kind.Remove:
                        RemoveFragment(op.Fragment, t.ToBackStack);
                        break;
                    case FragmentTransaction.Kind.Hide: SetHidden(op.Fragment, true); break;
                    case FragmentTransaction.Kind.Show: SetHidden(op.Fragment, false); break;
                }
            if (t.ToBackStack) { backStack.Add(new Record { Tx = t, Id = t.Id >= 0 ? t.Id : nextId++ }); BackStackChanged?.Invoke(this, EventArgs.Empty); }
        }

        // Fragments re-added while several entries pop move up only at the end, as on Android: one popped on the way is never resumed.
        List<Fragment> readded;

        bool Pop(int downTo)
        {
            if (downTo < 0 || downTo >= backStack.Count) return false;
            readded = new List<Fragment>();
            while (backStack.Count > downTo)
            {
                var r = backStack[backStack.Count - 1];
                backStack.RemoveAt(backStack.Count - 1);
                foreach (var op in Enumerable.Reverse(r.Tx.Ops))
                    switch (op.Kind)
                    {
                        case FragmentTransaction.Kind.Add: RemoveFragment(op.Fragment, false); break;
                        case FragmentTransaction.Kind.Replace:
                            RemoveFragment(op.Fragment, false);
                            foreach (var f in op.Removed) AddFragment(f, op.Container, f.Tag);
                            break;
                        case FragmentTransaction.Kind.Remove: AddFragment(op.Fragment, op.Fragment.Id, op.Fragment.Tag); break;
                        case FragmentTransaction.Kind.Hide: SetHidden(op.Fragment, false); break;
                        case FragmentTransaction.Kind.Show: SetHidden(op.Fragment, true); break;
                    }
            }
            var moved = readded;
            readded = null;
            foreach (var f in moved.Where(Added.Contains)) MoveTo(f, TargetState, null);
            BackStackChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        void SetHidden(Fragment f, bool hidden)
        {
            if (f.IsHidden == hidden) return;
            f.IsHidden = hidden;
            if (f.View != null) f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            f.OnHiddenChanged(hidden);
        }

        internal void AddFragment(Fragment f, int container, string tag)
        {
            if (Added.Contains(f)) return;
            f.Id = container; if (tag != null) f.Tag = tag;
            if (f is DialogFragment d && f.State == 0) d.ShowsDialogFlag = container == 0;
            f.Manager = this; f.IsRemoving = false;
            Added.Add(f);
            if (readded != null) readded.Add(f);
            else MoveTo(f, TargetState, null);
        }

        // Used by the pager adapters: the page's view goes straight into the pager.
        internal void AddToContainer(Fragment f, ViewGroup container, string tag)
        {
            f.Id = container.Id; f.Tag = tag; f.Manager = this; f.IsRemoving = false;
            if (f is DialogFragment d) d.ShowsDialogFlag = false;
            if (!Added.Contains(f)) Added.Add(f);
            MoveTo(f, TargetState, container);
        }

        internal void RemoveFragment(Fragment f, bool keep)
        {
            if (!Added.Remove(f)) return;
            f.IsRemoving = true;
            MoveTo(f, keep ? 1 : 0, null);
        }

        internal void MoveTo(Fragment f, int target, ViewGroup container)
        {
            if (f.State < target)
            {
                if (f.State < 1)
                {
                    f.SetActivity(Host);
                    f.OnAttach(Host);
                    if (!f.CreatedOnce) { f.CreatedOnce = true; f.OnCreate(null); }
                    f.State = 1;
                }
                if (f.State < 2 && target >= 2) { f.CreateView(container ?? ContainerFor(f.Id)); f.State = 2; }
                if (f.State < 3 && target >= 3) { f.StartInternal(); f.State = 3; }
                if (f.State < 4 && target >= 4) { f.State = 4; f.OnResume(); }
                f.Children?.DispatchState();
            }
            else if (f.State > target)
            {
                if (f.State == 4) { f.State = 3; f.Children?.DispatchState(); f.OnPause(); }
                if (f.State == 3 && target < 3) { f.State = 2; f.Children?.DispatchState(); f.StopInternal(); }
                if (f.State == 2 && target < 2) { f.State = 1; f.Children?.DispatchState(); f.DestroyViewInternal(); }
                if (f.State == 1 && target < 1)
                {
                    f.State = 0; f.Children?.DispatchState();
                    f.OnDestroy(); f.OnDetach(); f.SetActivity(null); f.Manager = null;
                }
            }
        }

        // Brings every added fragment to the host's state (activity or parent fragment).
        internal void DispatchState()
        {
            int target = TargetState;
            if (target >= 2) ExecutePendingTransactions();
            foreach (var f in Added.ToList()) MoveTo(f, target, null);
        }

        internal bool DispatchOptionsItem(IMenuItem item) => Added.ToList().Any(f => f.HasOptionsMenu && !f.IsHidden && (f.OnOptionsItemSelected(item) || (f.Children?.DispatchOptionsItem(item) ?? false)));
        internal void DispatchCreateOptionsMenu(IMenu menu, MenuInflater inflater) { foreach (var f in Added.ToList()) if (f.HasOptionsMenu) f.OnCreateOptionsMenu(menu, inflater); }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;
        public virtual FragmentManager SupportFragmentManager => manager ?? (manager = new FragmentManager(this, null));
        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount > 0 && SupportFragmentManager.PopBackStackImmediate()) return;
            base.OnBackPressed();
        }
        internal override void PerformResume()
        {
            base.PerformResume();
            SupportFragmentManager.DispatchState();
        }
        internal override void PerformPause() { Resumed = false; manager?.DispatchState(); base.PerformPause(); }
        internal override void PerformDestroy() { IsDestroyed = true; manager?.DispatchState(); base.PerformDestroy(); }
        internal override bool DispatchOptionsItem(IMenuItem item) => base.DispatchOptionsItem(item) || SupportFragmentManager.DispatchOptionsItem(item);
    }

    public static class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        /// <summary>
        /// Always false in this stub; on Android the answer depends on whether the user has denied
        /// the permission before.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission) => false;
        public static void FinishAffinity(Android.App.Activity activity) => activity.FinishAffinity();
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager fm;
        protected FragmentPagerAdapter(FragmentManager fm) { this.fm = fm; }
        public abstract Fragment GetItem(int position);
        /// <summary>
        /// Unlike the support library, this stub never looks up an existing fragment under the
        /// "android:switcher" tag before calling GetItem, so every call builds a new page fragment.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var f = GetItem(position);
            fm.AddToContainer(f, container, "android:switcher:" + container.Id + ":" + position);
            return f;
        }
        /// <summary>
        /// Unlike the support library, which only detaches the page and keeps the instance in the
        /// manager, this stub removes the fragment fully, so it gets OnDestroy and OnDetach.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) { if (obj is Fragment f) fm.RemoveFragment(f, false); }
        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj) => obj is Fragment f && f.View == view;
    }

    /// <summary>
    /// Adds nothing to its base here, so pages are not saved and restored as in the support library
    /// version.
    /// </summary>
    public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm) : base(fm) { }
    }
}

namespace Android.Support.V7.App
{
    public abstract class ActionBar : Java.Lang.Object
    {
        public virtual string Title { get; set; }
        public virtual string Subtitle { get; set; }
        public virtual Android.Views.View CustomView { get; protected set; }
        public abstract void SetDisplayHomeAsUpEnabled(bool showHomeAsUp);
        public abstract void SetDisplayShowCustomEnabled(bool showCustom);
        public abstract void SetDisplayShowTitleEnabled(bool showTitle);
        public abstract void SetDisplayShowHomeEnabled(bool showHome);
        /// <summary>
        /// Home button, up indicator, icon, background, Hide and Show do nothing in this stub,
        /// while on Android they change the visible action bar.
        /// </summary>
        public virtual void SetHomeButtonEnabled(bool enabled) { }
        public virtual void SetHomeAsUpIndicator(int resId) { }
        public virtual void SetIcon(int resId) { }
        public virtual void SetCustomView(Android.Views.View view) { CustomView = view; }
        /// <summary>
        /// The layout id is ignored and CustomView stays unchanged, unlike the support library,
        /// which inflates the layout into the bar.
        /// </summary>
        public virtual void SetCustomView(int resId) { }
        public virtual void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public virtual float Elevation { get; set; }
        public virtual void Hide() { }
        public virtual void Show() { }
    }

    internal sealed class ToolbarActionBar : ActionBar
    {
        /// <summary>
        /// All display option flags are ignored by this action bar, unlike the support library,
        /// where they switch the up arrow, custom view, title and home icon on or off.
        /// </summary>
        public override void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public override void SetDisplayShowCustomEnabled(bool showCustom) { }
        public override void SetDisplayShowTitleEnabled(bool showTitle) { }
        public override void SetDisplayShowHomeEnabled(bool showHome) { }
        public override void SetCustomView(Android.Views.View view) { base.SetCustomView(view); }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar actionBar;
        public virtual ActionBar SupportActionBar => actionBar;
        public virtual void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            actionBar = toolbar == null ? null : new ToolbarActionBar();
            if (toolbar != null) toolbar.Owner = this;
        }
    }

    public class AppCompatDialog : Android.App.Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        /// <summary>
        /// The theme argument is dropped here; the support library applies it to the dialog.
        /// </summary>
        public AppCompatDialog(Context context, int theme) : base(context) { }
    }

    public class AlertDialog : AppCompatDialog
    {
        protected internal AlertDialog(Context context) : base(context) { }
        /// <summary>
        /// Positive (-1) maps to Button1 and negative (-2) to Button2; any other value, including
        /// neutral (-3), maps to Button3, whereas the support library gives null for an unknown
        /// value.
        /// </summary>
        public Button GetButton(int whichButton) => FindViewById(whichButton == -1 ? Android.Resource.Id.Button1 : whichButton == -2 ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3) as Button;
        public void SetMessage(string message) { if (FindViewById(Android.Resource.Id.Message) is TextView t) t.Text = message; }

        public class Builder : Android.App.AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context) { }
            /// <summary>
            /// The theme id is ignored by this stub's builder.
            /// </summary>
            public Builder(Context context, int themeResId) : base(context) { }
            protected override AlertDialog NewDialog() => new AlertDialog(Context);
        }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        readonly Android.Support.V4.Widget.DrawerLayout drawer;
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int openRes, int closeRes) { drawer = drawerLayout; }
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openRes, int closeRes) : this(activity, drawerLayout, openRes, closeRes)
        {
            if (toolbar != null) toolbar.NavigationClick += (s, e) => { if (drawer.IsDrawerOpen((int)GravityFlags.Start)) drawer.CloseDrawers(); else drawer.OpenDrawer((int)GravityFlags.Start); };
        }
        public virtual bool DrawerIndicatorEnabled { get; set; } = true;
        /// <summary>
        /// Empty here; the support library updates the drawer indicator to match whether the drawer
        /// is open.
        /// </summary>
        public virtual void SyncState() { }
        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item?.ItemId != Android.Resource.Id.Home || !DrawerIndicatorEnabled) return false;
            if (drawer.IsDrawerOpen((int)GravityFlags.Start)) drawer.CloseDrawers(); else drawer.OpenDrawer((int)GravityFlags.Start);
            return true;
        }
        public virtual void OnDrawerOpened(Android.Views.View drawerView) { }
        public virtual void OnDrawerClosed(Android.Views.View drawerView) { }
        public virtual void OnDrawerSlide(Android.Views.View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
    }
}
