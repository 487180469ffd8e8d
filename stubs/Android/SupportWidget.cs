// Stands in for the Android Support widgets (ViewPager, SwipeRefreshLayout, DrawerLayout, RecyclerView, Toolbar, CardView,
// Design, ConstraintLayout), Support content helpers and Custom Tabs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.View
{
    public static class GravityCompat { public const int Start = 8388611; public const int End = 8388613; }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1, PositionNone = -2;
        internal event Action Changed;
        public abstract int Count { get; }
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException("InstantiateItem");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj);
        public virtual int GetItemPosition(Java.Lang.Object obj) => PositionUnchanged;
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public class ViewPager : ViewGroup
    {
        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageScrollStateChanged(int state);
            void OnPageSelected(int position);
        }
        public class SimpleOnPageChangeListener : Java.Lang.Object, IOnPageChangeListener
        {
            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public virtual void OnPageScrollStateChanged(int state) { }
            public virtual void OnPageSelected(int position) { }
        }
        public class PageSelectedEventArgs : EventArgs { public PageSelectedEventArgs(int position) { Position = position; } public int Position { get; } }

        PagerAdapter adapter;
        readonly List<(Java.Lang.Object Obj, int Page)> pages = new List<(Java.Lang.Object, int)>();
        readonly Dictionary<Android.Views.View, int> pageOf = new Dictionary<Android.Views.View, int>();
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        int current;
        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public virtual PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) { adapter.Changed -= Populate; Clear(); }
                adapter = value; current = 0;
                if (adapter != null) { adapter.Changed += Populate; Populate(); }
            }
        }
        public virtual int OffscreenPageLimit { get; set; } = 1;
        public virtual int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, true);
        }
        /// <summary>
        /// The smoothScroll argument is ignored, and only OnPageSelected fires. Android's ViewPager
        /// also reports OnPageScrolled and OnPageScrollStateChanged while the page changes.
        /// </summary>
        public virtual void SetCurrentItem(int item, bool smoothScroll)
        {
            int n = adapter?.Count ?? 0;
            if (n == 0) return;
            item = Math.Max(0, Math.Min(n - 1, item));
            if (item == current) return;
            current = item;
            foreach (var l in listeners.ToList()) l.OnPageSelected(item);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }
        public virtual void SetOnPageChangeListener(IOnPageChangeListener listener) { listeners.Clear(); if (listener != null) listeners.Add(listener); }
        public virtual void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);
        public virtual void ClearOnPageChangeListeners() => listeners.Clear();

        void Clear()
        {
            foreach (var p in pages) adapter.DestroyItem(this, p.Page, p.Obj);
            pages.Clear(); pageOf.Clear(); RemoveAllViews();
        }

        // Instantiates every page; each view the adapter adds to the pager belongs to that page.
        void Populate()
        {
            // Every page is instantiated, whatever OffscreenPageLimit says. Android keeps only the
            // current page plus that many neighbours on each side. Each data change destroys and
            // re-creates every page without consulting GetItemPosition, which Android uses to
            // keep, move or drop existing pages.
            if (pages.Count > 0) Clear();
            adapter.StartUpdate(this);
            for (int i = 0; i < adapter.Count; i++)
            {
                var before = ChildList.ToList();
                var obj = adapter.InstantiateItem(this, i);
                pages.Add((obj, i));
                foreach (var v in ChildList.Except(before)) pageOf[v] = i;
            }
            adapter.FinishUpdate(this);
            if (current >= adapter.Count) current = Math.Max(0, adapter.Count - 1);
        }
        internal override IEnumerable<Android.Views.View> ShownChildren => ChildList.Where(c => c.Visibility == ViewStates.Visible && (pageOf.TryGetValue(c, out var p)
            ? p == current : pages.Any(x => x.Page == current && adapter.IsViewFromObject(c, x.Obj))));
        internal override string Describe() => adapter == null ? null : "page " + current + " of " + adapter.Count;
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler Refresh;
        public virtual bool Refreshing { get; set; }
        public virtual void SetColorSchemeResources(params int[] colorResIds) { }
        public virtual void SetColorSchemeColors(params int[] colors) { }
        internal override void OnClickInternal() { if (Enabled) { Refreshing = true; Refresh?.Invoke(this, EventArgs.Empty); } }
        internal override string Describe() => Refreshing ? "refreshing" : null;
    }

    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public interface IDrawerListener : IJavaObject
        {
            void OnDrawerOpened(Android.Views.View drawerView);
            void OnDrawerClosed(Android.Views.View drawerView);
            void OnDrawerSlide(Android.Views.View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
        public class DrawerOpenedEventArgs : EventArgs { public DrawerOpenedEventArgs(Android.Views.View v) { DrawerView = v; } public Android.Views.View DrawerView { get; } }
        public class DrawerClosedEventArgs : EventArgs { public DrawerClosedEventArgs(Android.Views.View v) { DrawerView = v; } public Android.Views.View DrawerView { get; } }
        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;
        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;
        readonly List<IDrawerListener> listeners = new List<IDrawerListener>();
        bool open;
        internal bool IsDrawer(Android.Views.View v) => v is Android.Support.Design.Widget.NavigationView || (v.LayoutGravity != null && v.LayoutGravity != "center");
        Android.Views.View Drawer => ChildList.FirstOrDefault(IsDrawer);
        public virtual void AddDrawerListener(IDrawerListener l) => listeners.Add(l);
        public virtual void RemoveDrawerListener(IDrawerListener l) => listeners.Remove(l);
        public virtual void SetDrawerListener(IDrawerListener l) { listeners.Clear(); if (l != null) listeners.Add(l); }
        /// <summary>
        /// Lock mode is ignored, so a locked drawer still opens here, unlike Android.
        /// </summary>
        public virtual void SetDrawerLockMode(int lockMode) { }
        /// <summary>
        /// One open flag serves every gravity and every view, whereas Android tracks each drawer
        /// separately.
        /// </summary>
        public virtual bool IsDrawerOpen(int gravity) => open;
        public virtual bool IsDrawerOpen(Android.Views.View drawer) => open;
        /// <summary>
        /// This opens even when no child matches the gravity, where Android throws
        /// IllegalArgumentException. Listeners get OnDrawerOpened at once, with no OnDrawerSlide or
        /// OnDrawerStateChanged calls.
        /// </summary>
        public virtual void OpenDrawer(int gravity) => Set(true);
        public virtual void OpenDrawer(Android.Views.View drawer) => Set(true);
        public virtual void CloseDrawer(int gravity) => Set(false);
        public virtual void CloseDrawer(Android.Views.View drawer) => Set(false);
        public virtual void CloseDrawers() => Set(false);
        void Set(bool value)
        {
            if (open == value) return;
            open = value;
            foreach (var l in listeners.ToList()) { if (value) l.OnDrawerOpened(Drawer); else l.OnDrawerClosed(Drawer); }
            if (value) DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(Drawer)); else DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(Drawer));
        }
        internal override IEnumerable<Android.Views.View> ShownChildren => base.ShownChildren.Where(c => open || !IsDrawer(c));
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
        /// <summary>
        /// This always reports Granted, whereas Android returns the permission's actual state,
        /// Denied included.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
    }
    public class FileProvider : Java.Lang.Object
    {
        /// <summary>
        /// The URI is built from the file name without checking the authority or the configured
        /// paths. Android's FileProvider throws IllegalArgumentException for a file outside them.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            new Android.Net.Uri("content://" + authority + "/files/" + file.Name, file.AbsolutePath);
    }
}
namespace Android.Support.V4.Content.Res
{
    public static class ResourcesCompat
    {
        public static Typeface GetFont(Context context, int id) { ResTable.File(id, "font"); return new Typeface(ResTable.NameOf(id)); }
    }
}
namespace Android.Support.V4.Provider { public abstract class DocumentFile : Java.Lang.Object { } }
namespace Android.Support.V4.Text { public static class TextUtilsCompat { } }
namespace Android.Support.V4.Util { public class Pair : Java.Lang.Object { } }
namespace Android.Support.V4.Graphics.Drawable { public static class DrawableCompat { } }
namespace Android.Support.Design { public sealed class BuildConfig { } }
namespace Android.Support.Constraint { public sealed class BuildConfig { } }

namespace Android.Support.Constraints
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Support.Design.Widget
{
    public class NavigationView : FrameLayout
    {
        public NavigationView(Context context) : base(context) { }
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public interface IOnNavigationItemSelectedListener : IJavaObject { bool OnNavigationItemSelected(IMenuItem menuItem); }
        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem) { Handled = handled; MenuItem = menuItem; }
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
        internal readonly Android.Views.Menu MenuImpl = new Android.Views.Menu();
        readonly List<Android.Views.View> headers = new List<Android.Views.View>();
        IOnNavigationItemSelectedListener listener;
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;
        public virtual IMenu Menu => MenuImpl;
        public virtual int HeaderCount => headers.Count;
        public virtual Android.Views.View GetHeaderView(int index) => headers[index];
        public virtual Android.Views.View InflateHeaderView(int res) { var v = Inflater.Inflate(Context, res); headers.Add(v); AddView(v, headers.Count - 1); return v; }
        public virtual void InflateMenu(int resId) => MenuImpl.Load(resId);
        public virtual IMenuItem CheckedItem => MenuImpl.AllItems().FirstOrDefault(i => i.IsChecked);
        public virtual void SetCheckedItem(int id) { foreach (var i in MenuImpl.AllItems()) i.Checked = i.ItemId == id; }
        public virtual void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener l) { listener = l; }
        internal void Select(IMenuItem item)
        {
            listener?.OnNavigationItemSelected(item);
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(true, item));
        }
        internal override void Apply(XmlAttributes a)
        {
            base.Apply(a);
            if (a["menu"] != null) MenuImpl.Load(ResTable.IdOf("menu", a["menu"].Substring(a["menu"].IndexOf('/') + 1)));
            if (a["headerLayout"] != null) InflateHeaderView(ResTable.IdOf("layout", a["headerLayout"].Substring(a["headerLayout"].IndexOf('/') + 1)));
        }
        internal override IEnumerable<(string Label, Android.Views.View Row)> Rows =>
            MenuImpl.AllItems().Where(i => i.IsVisible && i.Title != null).Select(i => ("menu " + (Inflater.NameOfId(i.ItemId) ?? "?") + (i.IsChecked ? " *" : ""), (Android.Views.View)new TextView(Context) { Text = i.Title })).ToList();
    }

    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual string Hint { get; set; }
        public virtual string Error { get; set; }
        public virtual bool ErrorEnabled { get; set; }
        public virtual bool HintEnabled { get; set; } = true;
        public virtual bool PasswordVisibilityToggleEnabled { get; set; }
        public virtual EditText EditText => All().OfType<EditText>().FirstOrDefault();
        public virtual Typeface Typeface { get; set; }
        internal override string Describe() => string.IsNullOrEmpty(Error) ? null : "error=\"" + Error + "\"";
        internal override void Apply(XmlAttributes a) { base.Apply(a); if (a["hint"] != null) Hint = ResTable.ResolveText(a["hint"]); }
    }
    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context) : base(context) { }
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual void Show() { Visibility = ViewStates.Visible; }
        public virtual void Hide() { Visibility = ViewStates.Gone; }
    }
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public class NavigationClickEventArgs : EventArgs { }
        internal Android.App.Activity Owner;
        public event EventHandler<NavigationClickEventArgs> NavigationClick;
        public virtual string Title { get; set; }
        public virtual string Subtitle { get; set; }
        public virtual void SetNavigationIcon(int resId) { }
        public virtual void SetTitleTextColor(Color color) { }
        /// <summary>
        /// The menu resource is ignored, whereas Android's Toolbar inflates it into its own menu.
        /// </summary>
        public virtual void InflateMenu(int resId) { }
        internal bool ClickNavigation()
        {
            if (NavigationClick != null) { NavigationClick(this, new NavigationClickEventArgs()); return true; }
            return false;
        }
    }

    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual void SetCardBackgroundColor(Color color) { }
        public virtual float Radius { get; set; }
    }

    public class AppCompatTextView : TextView
    {
        public AppCompatTextView(Context context) : base(context) { }
        public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context) { }
        public AppCompatButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class AppCompatEditText : EditText
    {
        public AppCompatEditText(Context context) : base(context) { }
        public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class AppCompatImageView : ImageView
    {
        public AppCompatImageView(Context context) : base(context) { }
        public AppCompatImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0, Vertical = 1;
        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; }
        public virtual int Orientation { get; set; } = Vertical;
        /// <summary>
        /// This always returns 0, even for an empty list. Android returns the first visible
        /// position, or NO_POSITION (-1) when there is none.
        /// </summary>
        public virtual int FindFirstVisibleItemPosition() => 0;
    }
    public class GridLayoutManager : LinearLayoutManager
    {
        /// <summary>
        /// The spanCount argument is discarded.
        /// </summary>
        public GridLayoutManager(Context context, int spanCount) : base(context) { }
    }

    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public abstract class LayoutManager : Java.Lang.Object
        {
            public virtual IParcelable OnSaveInstanceState() => new Bundle();
            public virtual void OnRestoreInstanceState(IParcelable state) { }
            public virtual void ScrollToPosition(int position) { }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(Android.Views.View itemView) { ItemView = itemView; }
            public Android.Views.View ItemView { get; }
            internal int Position = -1;
            public int AdapterPosition => Position;
            public int LayoutPosition => Position;
            public int ItemViewType { get; internal set; }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public virtual bool HasStableIds { get; set; }
            public void NotifyDataSetChanged() => Changed?.Invoke();
            /// <summary>
            /// Every item-level notification rebinds the whole list, unlike Android, which updates
            /// only the affected range.
            /// </summary>
            public void NotifyItemChanged(int position) => Changed?.Invoke();
            public void NotifyItemInserted(int position) => Changed?.Invoke();
            public void NotifyItemRemoved(int position) => Changed?.Invoke();
            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Changed?.Invoke();
            public void NotifyItemRangeInserted(int positionStart, int itemCount) => Changed?.Invoke();
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) => Changed?.Invoke();
        }

        public abstract class ItemDecoration : Java.Lang.Object { }

        Adapter adapter; LayoutManager layout;
        readonly List<ViewHolder> holders = new List<ViewHolder>();
        public virtual bool HasFixedSize { get; set; }
        public virtual bool NestedScrollingEnabled { get; set; }
        public virtual Adapter GetAdapter() => adapter;
        public virtual void SetAdapter(Adapter a)
        {
            if (adapter != null) adapter.Changed -= Bind;
            adapter = a;
            if (adapter != null) adapter.Changed += Bind;
            Bind();
        }
        public virtual LayoutManager GetLayoutManager() => layout;
        public virtual void SetLayoutManager(LayoutManager lm) { layout = lm; }
        /// <summary>
        /// Scrolling does nothing here.
        /// </summary>
        public virtual void ScrollToPosition(int position) { }
        public virtual void SmoothScrollToPosition(int position) { }
        public virtual void AddItemDecoration(ItemDecoration decor) { }
        /// <summary>
        /// Holders exist for every position, so off-screen items are found too. Android returns
        /// null for an item that is not laid out.
        /// </summary>
        public virtual ViewHolder FindViewHolderForAdapterPosition(int position) => holders.FirstOrDefault(h => h.Position == position);

        // Creates and binds a holder for every item, as a recycler view on a very tall screen would.
        void Bind()
        {
            RemoveAllViews(); holders.Clear();
            if (adapter == null) return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                int type = adapter.GetItemViewType(i);
                var h = adapter.OnCreateViewHolder(this, type);
                h.ItemViewType = type; h.Position = i;
                adapter.OnBindViewHolder(h, i);
                holders.Add(h);
                AddView(h.ItemView);
            }
        }
        internal override IEnumerable<(string Label, Android.Views.View Row)> Rows => holders.Where(h => h.ItemView.Visibility == ViewStates.Visible).Select(h => ("[" + h.Position + "]", h.ItemView)).ToList();
        internal override IEnumerable<Android.Views.View> ShownChildren => Enumerable.Empty<Android.Views.View>();
        internal Android.Views.View Row(int position) => holders.FirstOrDefault(h => h.Position == position)?.ItemView;
    }
}

namespace Android.Support.CustomTabs
{
    public sealed class CustomTabsClient : Java.Lang.Object { }
    public sealed class CustomTabsSession : Java.Lang.Object { }
    public delegate void CustomTabsServiceConnectedDelegate(ComponentName name, CustomTabsClient client);

    public class CustomTabsIntent : Java.Lang.Object
    {
        CustomTabsIntent() { }
        public Intent Intent { get; } = new Intent(Intent.ActionView);
        public void LaunchUrl(Context context, Android.Net.Uri url)
        {
            Intent.SetData(url);
            ActivityManager.Start(Intent, context as Android.App.Activity, -1, null);
        }
        public class Builder : Java.Lang.Object
        {
            public Builder() { }
            public Builder(CustomTabsSession session) { }
            /// <summary>
            /// The toolbar colour and title flag are not stored on the Intent, unlike Android's
            /// builder, which puts them in the Intent's extras.
            /// </summary>
            public Builder SetToolbarColor(int color) => this;
            public Builder SetShowTitle(bool showTitle) => this;
            public CustomTabsIntent Build() => new CustomTabsIntent();
        }
    }

    public class CustomTabsActivityManager : Java.Lang.Object
    {
        readonly Android.App.Activity activity;
        public CustomTabsActivityManager(Android.App.Activity activity) { this.activity = activity; }
        public event CustomTabsServiceConnectedDelegate CustomTabsServiceConnected;
        public CustomTabsSession Session { get; } = new CustomTabsSession();
        public bool BindService(string packageName = null)
        {
            if (!StandIn.Host.InstalledPackages.Contains(packageName ?? "com.android.chrome")) return false;
            MainLoop.Post(() => CustomTabsServiceConnected?.Invoke(new ComponentName("com.android.chrome", "CustomTabsService"), new CustomTabsClient()));
            return true;
        }
        public void LaunchUrl(string url, CustomTabsIntent customTabsIntent = null)
        {
            var intent = customTabsIntent?.Intent ?? new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse(url));
            ActivityManager.Start(intent, activity, -1, null);
        }
    }
}
