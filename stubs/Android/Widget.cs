// Stands in for Android.Widget and Android.Text: widgets keep their state and fire their events when the host acts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Text
{
    [Flags]
    public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, TextVariationEmailAddress = 32, TextVariationPassword = 128, NumberVariationPassword = 16 }
    public enum TextUtilsTruncateAt { End = 3 }
    public interface ISpanned : Java.Lang.ICharSequence { }
    public interface IEditable : Java.Lang.ICharSequence { }
    internal sealed class Spanned : Java.Lang.Object, ISpanned
    {
        readonly string text;
        internal Spanned(string text) { this.text = text; }
        public override string ToString() => text;
    }
    public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }
    public static class Html
    {
        /// <summary>
        /// Tags are only stripped here and entities decoded, with br tags becoming line breaks, so
        /// the result carries no styling spans, unlike Android, which parses the markup into styled
        /// text.
        /// </summary>
        public static ISpanned FromHtml(string source) => new Spanned(System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(source.Replace("<br>", "\n").Replace("<br/>", "\n"), "<[^>]+>", "")));
        /// <summary>
        /// The flags are ignored in this stub, whereas Android uses them to choose how block
        /// elements are separated.
        /// </summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags) => FromHtml(source);
    }
    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
    internal sealed class Editable : Java.Lang.Object, IEditable
    {
        readonly string text;
        internal Editable(string text) { this.text = text; }
        public override string ToString() => text;
    }
}

namespace Android.Text.Format { public static class DateUtils { } }
namespace Android.Text.Style { public class CharacterStyle : Java.Lang.Object { } }
namespace Android.Text.Method { public class LinkMovementMethod : Java.Lang.Object { public static LinkMovementMethod Instance { get; } = new LinkMovementMethod(); } }

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId));
        public ToastLength Duration { get; set; }
        public virtual void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        /// <summary>
        /// Showing only records the text with the host; nothing is drawn, and the duration and
        /// gravity have no effect.
        /// </summary>
        public virtual void Show() => StandIn.Host.AddToast(text);
        public virtual void Cancel() { }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
        public TextView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public class EditorActionEventArgs : EventArgs { public bool Handled { get; set; } = true; }
        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        string text = "";
        public string Text
        {
            get => text;
            set
            {
                var old = text; text = value ?? "";
                // Setting the same text again fires no events in this stub, unlike Android, where
                // setText always notifies text watchers.
                if (old == text) return;
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(text)));
            }
        }
        /// <summary>
        /// Reading this gives a plain string built from Text, so any spans assigned earlier are
        /// lost, unlike Android, which returns the styled text.
        /// </summary>
        public Java.Lang.ICharSequence TextFormatted { get => new Java.Lang.String(Text); set => Text = value?.ToString(); }
        public string Hint { get; set; }
        public virtual Typeface Typeface { get; set; }
        public virtual PaintFlags PaintFlags { get; set; }
        public virtual InputTypes InputType { get; set; }
        public virtual GravityFlags Gravity { get; set; }
        public virtual float TextSize { get; set; } = 14;
        public string Error { get; set; }
        public virtual Java.Lang.Object MovementMethod { get; set; }
        public Color CurrentTextColor { get; private set; }
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;
        public virtual void SetTextColor(Color color) { CurrentTextColor = color; }
        public virtual void SetHintTextColor(Color color) { }
        /// <summary>
        /// The unit is ignored and the size is stored as given, unlike Android, which converts it
        /// to pixels; TextSize then reads back 20 for a 20sp request instead of a pixel value.
        /// </summary>
        public virtual void SetTextSize(ComplexUnitType unit, float size) { TextSize = size; }
        /// <summary>
        /// The style argument is ignored here, while Android applies it, synthesizing bold or
        /// italic where the typeface lacks it.
        /// </summary>
        public virtual void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = tf; }
        public void SetText(string text, BufferType type) { Text = text; }
        public void Append(string text) { Text += text; }
        /// <summary>
        /// Line limits, single-line mode, hint colour and compound drawables are accepted but have
        /// no effect in this stub.
        /// </summary>
        public virtual void SetLines(int lines) { }
        public virtual void SetMaxLines(int maxLines) { }
        public virtual void SetSingleLine(bool singleLine) { }
        public virtual void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        internal void FireEditorAction() => EditorAction?.Invoke(this, new EditorActionEventArgs());

        internal override string Describe()
        {
            var s = "\"" + Text.Replace("\n", "\\n") + "\"";
            if (Text.Length == 0 && !string.IsNullOrEmpty(Hint)) s += " hint=\"" + Hint + "\"";
            if (!Enabled) s += " disabled";
            if (!string.IsNullOrEmpty(Error)) s += " error=\"" + Error + "\"";
            return s;
        }
        internal override void Apply(XmlAttributes a)
        {
            base.Apply(a);
            if (a["text"] != null) text = ResTable.ResolveText(a["text"]);
            if (a["hint"] != null) Hint = ResTable.ResolveText(a["hint"]);
            if ((a["inputType"] ?? "").Contains("assword")) InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Selection is not tracked here, and an index past the text end does not throw, unlike
        /// Android, which raises an index-out-of-bounds error.
        /// </summary>
        public virtual void SetSelection(int index) { }
        public virtual void SelectAll() { }
    }
    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
        bool isChecked;
        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                (Parent as RadioGroup)?.ChildChecked(this);
            }
        }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public virtual void Toggle() => Checked = !Checked;
        internal override void OnClickInternal() => Toggle();
        internal override string Describe() => (Checked ? "[x] " : "[ ] ") + base.Describe();
        internal override void Apply(XmlAttributes a) { base.Apply(a); isChecked = a["checked"] == "true"; }
    }
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public new class LayoutParams : ViewGroup.MarginLayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
    }
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
        public LinearLayout(IntPtr handle, JniHandleOwnership transfer) : base(null) { }
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
        public virtual Orientation Orientation { get; set; }
        public virtual void SetGravity(GravityFlags gravity) { }
    }
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public void AddRule(LayoutRules verb) { }
        }
    }
    public enum LayoutRules { CenterInParent = 13, AlignParentBottom = 12, AlignParentTop = 10 }
    public class TableLayout : LinearLayout { public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs) { } }
    public class TableRow : LinearLayout { public TableRow(Context context, IAttributeSet attrs) : base(context, attrs) { } }
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual void ScrollTo(int x, int y) { }
        /// <summary>
        /// This always returns true without scrolling, unlike Android, which scrolls and reports
        /// whether the position changed.
        /// </summary>
        public virtual bool FullScroll(FocusSearchDirection direction) => true;
        public virtual void SmoothScrollTo(int x, int y) { }
    }
    public enum FocusSearchDirection { Up = 33, Down = 130 }
    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class ViewStub : View
    {
        public ViewStub(Context context, IAttributeSet attrs) : base(context, attrs) { Visibility = ViewStates.Gone; }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public sealed class ScaleType : Java.Lang.Object
        {
            public static ScaleType FitXy { get; } = new ScaleType();
            public static ScaleType CenterCrop { get; } = new ScaleType();
            public static ScaleType FitCenter { get; } = new ScaleType();
            public static ScaleType CenterInside { get; } = new ScaleType();
        }
        public virtual Drawable Drawable { get; private set; }
        public virtual void SetImageBitmap(Bitmap bm) { Source = bm == null ? null : "bitmap " + bm.Width + "x" + bm.Height; Drawable = bm == null ? null : new BitmapDrawable(null, bm); }
        public virtual void SetImageDrawable(Drawable drawable) { Source = drawable?.ToString(); Drawable = drawable; }
        public virtual void SetImageResource(int resId) { Drawable = resId == 0 ? null : Context.Resources.GetDrawable(resId); Source = Drawable?.ToString(); }
        /// <summary>
        /// Only the description is updated and Drawable keeps its old value, unlike Android, which
        /// loads the image from the URI.
        /// </summary>
        public virtual void SetImageURI(Android.Net.Uri uri) { Source = uri?.ToString(); }
        public virtual void SetScaleType(ScaleType scaleType) { }
        public virtual void SetColorFilter(Color color) { }
        internal override string Describe() => Source == null ? null : "src=" + Source;
        internal override void Apply(XmlAttributes a)
        {
            base.Apply(a);
            var src = a["src"] ?? a["srcCompat"];
            if (src != null) Source = src.Substring(src.IndexOf('/') + 1);
        }
    }
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual int Max { get; set; } = 100;
        /// <summary>
        /// Values outside 0 to Max are stored as given, unlike Android, which clamps progress into
        /// that range.
        /// </summary>
        public virtual int Progress { get; set; }
        public virtual int SecondaryProgress { get; set; }
        public virtual bool Indeterminate { get; set; }
        internal override string Describe() => Progress == 0 && SecondaryProgress == 0 ? null : "progress=" + Progress + "/" + Max;
    }
    public class SeekBar : ProgressBar
    {
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public class RatingBar : ProgressBar
    {
        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Rating is kept apart from Progress here, whereas Android derives one from the other
        /// through the star count.
        /// </summary>
        public virtual float Rating { get; set; }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public new class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public virtual int CheckedRadioButtonId => All().OfType<RadioButton>().FirstOrDefault(r => r.Checked)?.Id ?? -1;
        public virtual void Check(int id) { if (FindViewById(id) is RadioButton r) r.Checked = true; }
        public virtual void ClearCheck() { foreach (var r in All().OfType<RadioButton>()) r.Checked = false; }
        internal void ChildChecked(CompoundButton b)
        {
            if (!b.Checked) return;
            foreach (var r in ChildList.OfType<RadioButton>()) if (r != b) r.Checked = false;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(b.Id));
        }
    }

    public class NumberPicker : LinearLayout
    {
        public NumberPicker(Context context) : base(context) { }
        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public class ValueChangeEventArgs : EventArgs
        {
            public ValueChangeEventArgs(int oldVal, int newVal) { OldVal = oldVal; NewVal = newVal; }
            public int OldVal { get; }
            public int NewVal { get; }
        }
        string[] displayed;
        int value;
        /// <summary>
        /// Changing the bounds does not re-clamp the current value here, unlike Android, which
        /// pulls Value back into the new range.
        /// </summary>
        public virtual int MinValue { get; set; }
        public virtual int MaxValue { get; set; }
        public virtual bool WrapSelectorWheel { get; set; }
        public virtual int Value
        {
            get => value;
            // A programmatic set fires ValueChanged here, unlike Android, where setValue does not
            // notify the listener. Values out of range are always clamped, even with
            // WrapSelectorWheel on; with MinValue 0 and MaxValue 9, setting 12 gives 9, where
            // Android would wrap it to 2.
            set { var old = this.value; this.value = Math.Max(MinValue, Math.Min(MaxValue, value)); if (old != this.value) ValueChanged?.Invoke(this, new ValueChangeEventArgs(old, this.value)); }
        }
        public event EventHandler<ValueChangeEventArgs> ValueChanged;
        public virtual void SetDisplayedValues(string[] displayedValues) { displayed = displayedValues; }
        public virtual string[] GetDisplayedValues() => displayed;
        internal override string Describe()
        {
            int i = Value - MinValue;
            return "value=" + Value + (displayed != null && i >= 0 && i < displayed.Length ? " \"" + displayed[i] + "\"" : "");
        }
    }

    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }
    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { View GetDropDownView(int position, View convertView, ViewGroup parent); }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;
        protected BaseAdapter() { }
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
        public virtual void NotifyDataSetInvalidated() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] is object v ? v as Java.Lang.Object ?? (v is string s ? new Java.Lang.String(s) : new Android.Runtime.JavaObject(v)) : null;
    }

    public class ArrayAdapter : BaseAdapter
    {
        internal readonly List<object> Items = new List<object>();
        readonly Context context;
        readonly int resource, textViewId;
        int dropDownResource;
        public ArrayAdapter(Context context, int resource) : this(context, resource, 0) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId) { this.context = context; this.resource = resource; textViewId = textViewResourceId; dropDownResource = resource; }
        public ArrayAdapter(Context context, int resource, System.Collections.IList objects) : this(context, resource, 0) { foreach (var o in objects) Items.Add(o); }
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));
        public override int Count => Items.Count;
        public override Java.Lang.Object GetItem(int position) => Items[position] as Java.Lang.Object ?? new Java.Lang.String(Items[position]?.ToString());
        public override long GetItemId(int position) => position;
        /// <summary>
        /// Items are matched by their ToString text, unlike Android, which uses equals, so two
        /// distinct items that print the same give the first one's index.
        /// </summary>
        public virtual int GetPosition(Java.Lang.Object item) => Items.FindIndex(x => x?.ToString() == item?.ToString());
        public virtual void SetDropDownViewResource(int resource) { dropDownResource = resource; }
        public virtual void Clear() { Items.Clear(); NotifyDataSetChanged(); }
        public override View GetView(int position, View convertView, ViewGroup parent) => Make(resource, position);
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Make(dropDownResource, position);
        View Make(int layout, int position)
        {
            var v = Inflater.Inflate(context, layout);
            // With no TextView id and a row that is not itself a TextView, the first TextView
            // descendant is used, and if none exists the row is returned unfilled. Android instead
            // throws an illegal-state error in that case.
            var tv = v as TextView ?? (textViewId != 0 ? v.FindViewById(textViewId) as TextView : v.All().OfType<TextView>().FirstOrDefault());
            if (tv != null) tv.Text = Items[position]?.ToString();
            return v;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource) : base(context, resource) { }
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource) { foreach (var o in objects) Items.Add(o); }
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource) { foreach (var o in objects) Items.Add(o); }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId) { foreach (var o in objects) Items.Add(o); }
        public virtual void Add(T item) { Items.Add(item); NotifyDataSetChanged(); }
        public virtual void AddAll(ICollection<T> items) { foreach (var o in items) Items.Add(o); NotifyDataSetChanged(); }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
            public bool Handled { get; set; } = true;
        }
        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
        public class NothingSelectedEventArgs : EventArgs { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        internal IAdapter Current;
        internal List<View> RowViews = new List<View>();
        int selected = -1, firedSelection = -1;
        public View EmptyView { get; set; }

        public virtual int SelectedItemPosition => selected;
        public virtual Java.Lang.Object SelectedItem => Current != null && selected >= 0 && selected < Current.Count ? Current.GetItem(selected) : null;
        public virtual long SelectedItemId => Current != null && selected >= 0 ? Current.GetItemId(selected) : long.MinValue;
        public virtual int Count => Current?.Count ?? 0;
        public virtual Java.Lang.Object GetItemAtPosition(int position) => Current?.GetItem(position);

        public virtual void SetSelection(int position)
        {
            selected = position;
            if (this is AbsSpinner) { Rebuild(); PostSelected(); }
        }
        void PostSelected()
        {
            MainLoop.Post(() =>
            {
                if (selected == firedSelection || Current == null || selected < 0 || selected >= Current.Count) return;
                firedSelection = selected;
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, ChildList.FirstOrDefault(), selected, Current.GetItemId(selected)));
            });
        }

        internal void SetAdapterCore(IAdapter adapter)
        {
            if (Current is BaseAdapter old) old.Changed -= Rebuild;
            Current = adapter;
            if (adapter is BaseAdapter b) b.Changed += Rebuild;
            if (this is AbsSpinner) { selected = adapter != null && adapter.Count > 0 ? Math.Max(0, Math.Min(selected, adapter.Count - 1)) : -1; firedSelection = -1; }
            Rebuild();
            if (this is AbsSpinner) PostSelected();
        }

        // Asks the adapter for its row views (a spinner shows the selected row).
        internal void Rebuild()
        {
            RemoveAllViews();
            RowViews.Clear();
            if (Current == null) return;
            if (this is AbsSpinner)
            {
                if (selected >= Current.Count) selected = Current.Count - 1;
                if (selected >= 0) { var v = Current.GetView(selected, null, this); AddView(v); }
                for (int i = 0; i < Current.Count; i++) RowViews.Add(Current is ISpinnerAdapter sa ? sa.GetDropDownView(i, null, this) : Current.GetView(i, null, this));
                return;
            }
            for (int i = 0; i < Current.Count; i++) { var v = Current.GetView(i, null, this); AddView(v); RowViews.Add(v); }
        }

        internal void ClickItem(int position)
        {
            if (Current == null || position < 0 || position >= Current.Count) throw new ArgumentOutOfRangeException(nameof(position), "no row " + position);
            if (this is AbsSpinner) { SetSelection(position); return; }
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, RowViews.ElementAtOrDefault(position), position, Current.GetItemId(position)));
        }

        public virtual bool PerformItemClick(View view, int position, long id) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id)); return ItemClick != null; }

        internal override IEnumerable<(string Label, View Row)> Rows
        {
            get
            {
                // A spinner's drop-down asks the adapter for its rows each time it opens.
                if (this is AbsSpinner && Current != null)
                    RowViews = Enumerable.Range(0, Current.Count).Select(i => Current is ISpinnerAdapter sa ? sa.GetDropDownView(i, null, this) : Current.GetView(i, null, this)).ToList();
                return RowViews.Select((v, i) => (i == selected && this is AbsSpinner ? "[" + i + "]*" : "[" + i + "]", v)).ToList();
            }
        }
        internal override IEnumerable<View> ShownChildren => Enumerable.Empty<View>();
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual IListAdapter Adapter { get => Current as IListAdapter; set => SetAdapterCore(value); }
        public virtual ChoiceMode ChoiceMode { get; set; }
        public virtual void SmoothScrollToPosition(int position) { }
        /// <summary>
        /// Checked-item state is not tracked in this stub, unlike Android, which records it for the
        /// choice mode.
        /// </summary>
        public virtual void SetItemChecked(int position, bool value) { }
    }
    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual Drawable Divider { get; set; }
        public virtual int DividerHeight { get; set; }
    }
    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual void SetNumColumns(int numColumns) { }
    }
    public abstract class AbsSpinner : AdapterView
    {
        protected AbsSpinner(Context context) : base(context) { }
        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual ISpinnerAdapter Adapter { get => Current as ISpinnerAdapter; set => SetAdapterCore(value); }
    }
    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual string Prompt { get; set; }
        public override bool PerformClick() { base.PerformClick(); return true; }
        void onDetachedFromWindow() { } // Java's closes the drop-down; the app calls it by reflection
    }
}
