// Stands in for Android.Views (View, ViewGroup, LayoutInflater, Window, menus) plus Android.Util.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
        string GetAttributeValue(string namespaceUri, string name);
        int AttributeCount { get; }
    }
    public class AndroidException : Java.Lang.Exception { public AndroidException(string message) : base(message) { } }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// These are fixed defaults, whereas on Android the values come from the device's display.
        /// </summary>
        public float Density { get; set; } = 2f;
        public float ScaledDensity { get; set; } = 2f;
        public int DensityDpi { get; set; } = 320;
        public int WidthPixels { get; set; } = 720;
        public int HeightPixels { get; set; } = 1280;
    }
    public static class TypedValue
    {
        /// <summary>
        /// Sp is scaled by Density rather than ScaledDensity, and any unit other than Px is scaled
        /// by Density. Android also handles points, inches and millimetres. With the defaults, 14
        /// sp gives 14 × 2 = 28.
        /// </summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit == ComplexUnitType.Px ? value : value * metrics.Density;
    }
    public static class Log
    {
        /// <summary>
        /// The logging calls discard the message and return 0, whereas Android writes to the log
        /// and returns the number of bytes written.
        /// </summary>
        public static int Debug(string tag, string msg) => 0;
        public static int Info(string tag, string msg) => 0;
        public static int Error(string tag, string msg) => 0;
        public static int Warn(string tag, string msg) => 0;
    }
}

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum LayerType { None = 0, Software = 1, Hardware = 2 }
    public enum WindowFeatures { NoTitle = 1 }
    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32 }
    [Flags]
    public enum GravityFlags { NoGravity = 0, Center = 17, CenterHorizontal = 1, CenterVertical = 16, Left = 3, Right = 5, Top = 48, Bottom = 80, Start = 8388611, End = 8388613 }
    [Flags]
    public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, Secure = 8192, DrawsSystemBarBackgrounds = unchecked((int)0x80000000), TranslucentStatus = 67108864 }
    public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2 }
    public enum Keycode { Back = 4, Enter = 66 }

    public interface IViewParent : IJavaObject { }

    public class View : Java.Lang.Object
    {
        internal View(Context context, bool unused) { Context = context; }
        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { if (attrs is XmlAttributes a) { Applied = true; Apply(a); } }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        internal bool Applied;
        internal string Source, LayoutGravity;
        internal List<View> ChildList = new List<View>();

        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        public class LongClickEventArgs : EventArgs { public bool Handled { get; set; } = true; }
        public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; } public bool HasFocus { get; } }
        public class TouchEventArgs : EventArgs { public bool Handled { get; set; } }

        public virtual Context Context { get; }
        public virtual int Id { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Selected { get; set; }
        public virtual bool Activated { get; set; }
        public virtual bool Clickable { get; set; } = true;
        public virtual bool Focusable { get; set; } = true;
        public virtual bool FocusableInTouchMode { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public virtual float Alpha { get; set; } = 1;
        public virtual float Rotation { get; set; }
        public virtual float TranslationX { get; set; }
        public virtual float TranslationY { get; set; }
        /// <summary>
        /// No measure or layout pass runs, so every size stays 0, unlike Android after layout.
        /// </summary>
        public virtual int Width => 0;
        public virtual int Height => 0;
        public virtual int MeasuredWidth => 0;
        public virtual int MeasuredHeight => 0;
        public virtual IViewParent Parent { get; internal set; }
        public virtual View RootView { get { var v = this; while (v.Parent is View p) v = p; return v; } }
        public virtual Resources Resources => Context.Resources;
        /// <summary>
        /// This returns a new Binder on each call and is never null. Android returns the window's
        /// token, or null when the view is not attached.
        /// </summary>
        public virtual IBinder WindowToken => new Binder();
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public virtual Drawable Background { get; set; }
        public bool IsShown { get { for (View v = this; v != null; v = v.Parent as View) if (v.Visibility != ViewStates.Visible) return false; return true; } }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<TouchEventArgs> Touch;
        IOnClickListener clickListener;

        public virtual bool PerformClick()
        {
            // A disabled view returns false without calling any listener. Android's PerformClick
            // calls the click listener regardless of the enabled state.
            if (!Enabled) return false;
            OnClickInternal();
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null || clickListener != null;
        }
        internal virtual void OnClickInternal() { }
        internal bool HasClick => Click != null || clickListener != null;
        public virtual bool PerformLongClick() { LongClick?.Invoke(this, new LongClickEventArgs()); return LongClick != null; }
        public virtual void SetOnClickListener(IOnClickListener l) { clickListener = l; if (l == null) Click = null; }
        /// <summary>
        /// This always succeeds and raises FocusChange, yet HasFocus stays false. Android refuses
        /// focus for a view that is not focusable or not visible.
        /// </summary>
        public virtual bool RequestFocus() { FocusChange?.Invoke(this, new FocusChangeEventArgs(true)); return true; }
        public virtual void ClearFocus() { }
        public virtual bool HasFocus => false;
        public virtual void Invalidate() { }
        public virtual void RequestLayout() { }
        public virtual void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
        public virtual void SetBackgroundResource(int resid) { Background = resid == 0 ? null : Context.Resources.GetDrawable(resid); }
        public virtual void SetBackgroundDrawable(Drawable d) { Background = d; }
        /// <summary>
        /// Padding is discarded.
        /// </summary>
        public virtual void SetPadding(int left, int top, int right, int bottom) { }
        public virtual void SetLayerType(LayerType layerType, Paint paint) { }
        public void SetWillNotDraw(bool willNotDraw) { }
        public virtual void SetMinimumHeight(int minHeight) { }
        public virtual void StartAnimation(Animations.Animation animation) { }
        public virtual void ClearAnimation() { }
        public bool Post(Action action) { MainLoop.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { MainLoop.Post(action, delayMillis); return true; }
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void DispatchDraw(Canvas canvas) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() => OnFinishInflate();

        public View FindViewById(int id) => id == 0 ? null : Find(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public T FindViewWithTag<T>(Java.Lang.Object tag) where T : View => (T)All().FirstOrDefault(v => Equals(v.Tag, tag));
        internal View Find(int id)
        {
            if (Id == id) return this;
            foreach (var c in ChildList.ToList()) { var r = c.Find(id); if (r != null) return r; }
            return null;
        }
        internal IEnumerable<View> All() { yield return this; foreach (var c in ChildList.ToList()) foreach (var d in c.All()) yield return d; }

        // Children the screen shows (a pager shows only its current page, a drawer layout hides a closed drawer).
        internal virtual IEnumerable<View> ShownChildren => ChildList.Where(c => c.Visibility == ViewStates.Visible);
        // State printed by the device: text, hint, checked, image...
        internal virtual string Describe() => null;
        internal virtual IEnumerable<(string Label, View Row)> Rows => null;

        internal virtual void Apply(XmlAttributes a)
        {
            var id = a["id"];
            if (id != null) Id = Inflater.IdFor(id);
            LayoutGravity = a["layout_gravity"];
            switch (a["visibility"]) { case "gone": Visibility = ViewStates.Gone; break; case "invisible": Visibility = ViewStates.Invisible; break; }
            if (a["enabled"] == "false") Enabled = false;
            var bg = a["background"];
            if (bg != null && bg.StartsWith("#")) Background = new ColorDrawable(Color.ParseColor(bg));
            else if (bg != null && bg.StartsWith("@drawable/")) Background = new Drawable(bg.Substring(10));
            var tag = a["tag"];
            if (tag != null) Tag = ResTable.ResolveText(tag);
        }
    }

    public class ViewGroup : View, IViewParent
    {
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin, TopMargin, RightMargin, BottomMargin;
            /// <summary>
            /// The arguments are ignored, so the margin fields keep their values, whereas Android
            /// stores them.
            /// </summary>
            public void SetMargins(int left, int top, int right, int bottom) { }
        }

        public virtual int ChildCount => ChildList.Count;
        public virtual View GetChildAt(int index) => index >= 0 && index < ChildList.Count ? ChildList[index] : null;
        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            // A child that already has a parent is moved silently, where Android throws
            // IllegalStateException until the child is removed from its old parent.
            if (child.Parent is ViewGroup old) old.ChildList.Remove(child);
            child.Parent = this;
            if (index < 0 || index > ChildList.Count) ChildList.Add(child); else ChildList.Insert(index, child);
        }
        public virtual void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; AddView(child); }
        public virtual void RemoveView(View view) { if (ChildList.Remove(view)) view.Parent = null; }
        public virtual void RemoveViewAt(int index) => RemoveView(ChildList[index]);
        public virtual void RemoveAllViews() { foreach (var c in ChildList) c.Parent = null; ChildList.Clear(); }
    }

    // Attributes of one layout element, read by local name.
    internal sealed class XmlAttributes : Java.Lang.Object, IAttributeSet
    {
        internal readonly System.Xml.Linq.XElement Element;
        internal XmlAttributes(System.Xml.Linq.XElement element) { Element = element; }
        internal string this[string name] => Element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
        public string GetAttributeValue(string namespaceUri, string name) => this[name];
        public int AttributeCount => Element.Attributes().Count();
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);
        public virtual Context Context => context;
        public virtual View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var v = Inflater.Inflate(context, resource);
            if (root != null && attachToRoot) { root.AddView(v); return root; }
            return v;
        }
    }

    // Builds views from layout XML (Resources/layout/NAME.xml).
    internal static class Inflater
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, int> synthetic = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        internal static string NameOfId(int id) => id == 0 ? null : ResTable.NameOf(id) ?? synthetic.FirstOrDefault(kv => kv.Value == id).Key;

        internal static int IdFor(string reference)
        {
            var name = reference.Substring(reference.IndexOf('/') + 1);
            int id = ResTable.IdOf("id", name);
            if (id != 0) return id;
            lock (synthetic) { if (!synthetic.TryGetValue(name, out id)) synthetic[name] = id = -1000 - synthetic.Count; }
            return id;
        }

        internal static View Inflate(Context context, int layoutId)
        {
            if (layoutId == Android.Resource.Layout.SimpleSpinnerItem || layoutId == Android.Resource.Layout.SimpleSpinnerDropDownItem || layoutId == Android.Resource.Layout.SimpleListItem1)
                return new Android.Widget.TextView(context) { Id = Android.Resource.Id.Text1 };
            return Inflate(context, ResTable.File(layoutId, "layout"));
        }

        internal static View Inflate(Context context, string file)
        {
            var root = System.Xml.Linq.XDocument.Load(file).Root;
            if (root.Name.LocalName == "merge")
            {
                var f = new Android.Widget.FrameLayout(context);
                foreach (var c in root.Elements()) AddChild(context, f, c);
                return f;
            }
            return Build(context, root);
        }

        static void AddChild(Context context, ViewGroup parent, System.Xml.Linq.XElement el)
        {
            if (el.Name.LocalName == "merge") { foreach (var c in el.Elements()) AddChild(context, parent, c); return; }
            if (el.Name.LocalName == "requestFocus") return;
            parent.AddView(Build(context, el));
        }

        static View Build(Context context, System.Xml.Linq.XElement el)
        {
            var attrs = new XmlAttributes(el);
            if (el.Name.LocalName == "include")
            {
                var name = attrs["layout"].Substring(attrs["layout"].IndexOf('/') + 1);
                var file = ResTable.FindFile("layout", name) ?? throw new Resources.NotFoundException("No layout file for " + name);
                var inc = Inflate(context, file);
                if (attrs["id"] != null) inc.Id = IdFor(attrs["id"]);
                if (attrs["visibility"] != null) inc.Apply(new XmlAttributes(new System.Xml.Linq.XElement("v", el.Attributes().Where(a => a.Name.LocalName == "visibility"))));
                return inc;
            }
            var type = TypeFor(el.Name.LocalName);
            View v;
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (withAttrs != null) v = (View)withAttrs.Invoke(new object[] { context, attrs });
            else v = (View)Activator.CreateInstance(type, context);
            if (!v.Applied) { v.Applied = true; v.Apply(attrs); }
            if (v is ViewGroup g) foreach (var c in el.Elements()) AddChild(context, g, c);
            v.FinishInflate();
            return v;
        }

        internal static Type TypeFor(string element)
        {
            lock (types)
            {
                if (types.TryGetValue(element, out var t)) return t;
                var candidates = element.Contains('.')
                    ? new[] { element, element.Replace("android.support.constraint.", "Android.Support.Constraints.", StringComparison.OrdinalIgnoreCase) }
                    : new[] { "Android.Widget." + element, "Android.Views." + element, "Android.Webkit." + element };
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (asm.IsDynamic) continue;
                    Type[] all;
                    try { all = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
                    t = all.FirstOrDefault(x => typeof(View).IsAssignableFrom(x) && !x.IsAbstract && candidates.Any(c => string.Equals(x.FullName, c, StringComparison.OrdinalIgnoreCase)));
                    if (t != null) break;
                }
                // An element with no matching view type becomes a FrameLayout and is cached as
                // one, where Android's LayoutInflater throws InflateException.
                return types[element] = t ?? typeof(Android.Widget.FrameLayout);
            }
        }
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsChecked { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool HasSubMenu { get; }
        ISubMenu SubMenu { get; }
        IMenuItem SetChecked(bool isChecked);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetTitle(string title);
        IMenuItem SetShowAsActionFlags(ShowAsAction actionEnum);
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        void Clear();
        void RemoveItem(int id);
        bool HasVisibleItems { get; }
    }
    public interface ISubMenu : IMenu { }

    internal sealed class Menu : Java.Lang.Object, ISubMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        /// <summary>
        /// The order argument is ignored, so items stay in insertion order, whereas Android sorts
        /// them by order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem { ItemId = itemId, GroupId = groupId, Title = title }; Items.Add(i); return i; }
        public IMenuItem FindItem(int id) => AllItems().FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => Items[index];
        public int Size() => Items.Count;
        public void Clear() => Items.Clear();
        public void RemoveItem(int id) => Items.RemoveAll(i => i.ItemId == id);
        public bool HasVisibleItems => Items.Any(i => i.IsVisible);
        internal IEnumerable<MenuItem> AllItems() => Items.SelectMany(i => new[] { i }.Concat(i.Sub?.AllItems() ?? Enumerable.Empty<MenuItem>()));

        internal void Load(int menuRes)
        {
            var file = ResTable.File(menuRes, "menu");
            Load(System.Xml.Linq.XDocument.Load(file).Root, 0);
        }
        void Load(System.Xml.Linq.XElement el, int group)
        {
            foreach (var c in el.Elements())
            {
                var a = new XmlAttributes(c);
                if (c.Name.LocalName == "group") { Load(c, a["id"] != null ? Inflater.IdFor(a["id"]) : 0); continue; }
                if (c.Name.LocalName != "item") continue;
                var item = (MenuItem)Add(group, a["id"] != null ? Inflater.IdFor(a["id"]) : 0, 0, ResTable.ResolveText(a["title"]));
                item.Checked = a["checked"] == "true";
                if (a["visible"] == "false") item.Visible = false;
                var sub = c.Elements().FirstOrDefault(x => x.Name.LocalName == "menu");
                if (sub != null) { item.Sub = new Menu(); item.Sub.Load(sub, 0); }
            }
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal string Title; internal bool Checked, Visible = true, Enabled = true; internal Menu Sub;
        public int ItemId { get; set; }
        public int GroupId { get; set; }
        public Java.Lang.ICharSequence TitleFormatted => Title == null ? null : new Java.Lang.String(Title);
        public bool IsChecked => Checked;
        public bool IsVisible => Visible;
        public bool IsEnabled => Enabled;
        public bool HasSubMenu => Sub != null;
        public ISubMenu SubMenu => Sub;
        public IMenuItem SetChecked(bool isChecked) { Checked = isChecked; return this; }
        public IMenuItem SetVisible(bool visible) { Visible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { Enabled = enabled; return this; }
        public IMenuItem SetIcon(int iconRes) => this;
        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public IMenuItem SetShowAsActionFlags(ShowAsAction actionEnum) => this;
        public override string ToString() => Title;
    }

    public class MenuInflater : Java.Lang.Object
    {
        public virtual void Inflate(int menuRes, IMenu menu) => ((Menu)menu).Load(menuRes);
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(-1, -1) { }
        public GravityFlags Gravity { get; set; }
        public float DimAmount { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { Context = context; }
        public Context Context { get; }
        internal Drawable BackgroundDrawable;
        public virtual WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public virtual View DecorView { get; internal set; }
        public virtual View CurrentFocus => null;
        public virtual bool RequestFeature(WindowFeatures featureId) => true;
        public virtual void SetBackgroundDrawable(Drawable drawable) { BackgroundDrawable = drawable; }
        public virtual void SetBackgroundDrawableResource(int resId) { }
        public virtual void SetSoftInputMode(SoftInput mode) { }
        public virtual void SetLayout(int width, int height) { }
        public virtual void SetGravity(GravityFlags gravity) { }
        public virtual void AddFlags(WindowManagerFlags flags) { }
        public virtual void ClearFlags(WindowManagerFlags flags) { }
        public virtual void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
        public virtual void SetStatusBarColor(Color color) { }
    }

    public class ContextThemeWrapper : ContextWrapper { }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    [Flags] public enum ShowFlags { None = 0, Implicit = 1, Forced = 2 }
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
        public bool ShowSoftInput(View view, ShowFlags flags) => true;
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator : Android.Animation.ITimeInterpolator { }
    /// <summary>
    /// Every interpolator here, decelerating ones included, returns its input unchanged, whereas
    /// Android's versions curve the value.
    /// </summary>
    public class BaseInterpolator : Java.Lang.Object, IInterpolator { public float GetInterpolation(float input) => input; }
    public class DecelerateInterpolator : BaseInterpolator { public DecelerateInterpolator() { } public DecelerateInterpolator(float factor) { } }
    public class AccelerateDecelerateInterpolator : BaseInterpolator { }
    public class LinearInterpolator : BaseInterpolator { }
    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool FillAfter { get; set; }
        public int RepeatCount { get; set; }
        public void SetInterpolator(IInterpolator i) { }
    }
    public class AlphaAnimation : Animation { public AlphaAnimation(float fromAlpha, float toAlpha) { } }
    public class RotateAnimation : Animation { public RotateAnimation(float fromDegrees, float toDegrees) { } }
    public static class AnimationUtils
    {
        /// <summary>
        /// The id is ignored and a blank Animation is returned. Android loads the resource and
        /// throws Resources.NotFoundException for an unknown id.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}
