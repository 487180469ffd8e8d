// Stands in for Android.OS (Bundle, Handler, Looper, Build, Environment) and holds the main looper.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject { }
    public interface IBinder : IJavaObject { }
    internal sealed class Binder : Java.Lang.Object, IBinder { }

    public class Bundle : Java.Lang.Object, IParcelable
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public Bundle() { }
        public void PutString(string key, string value) => Values[key] = value;
        public void PutInt(string key, int value) => Values[key] = value;
        public void PutLong(string key, long value) => Values[key] = value;
        public void PutBoolean(string key, bool value) => Values[key] = value;
        public void PutParcelable(string key, IParcelable value) => Values[key] = value;
        public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;
        public string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public long GetLong(string key, long defaultValue = 0) => Values.TryGetValue(key, out var v) && v is long l ? l : defaultValue;
        public bool GetBoolean(string key, bool defaultValue = false) => Values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;
        public bool ContainsKey(string key) => Values.ContainsKey(key);
        public ICollection<string> KeySet() => Values.Keys;
    }

    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28 }

    public static class Build
    {
        /// <summary>
        /// Manufacturer, model and version are fixed values here, whereas Android reports the real
        /// device.
        /// </summary>
        public static string Manufacturer => "StandIn";
        public static string Model => "Console";
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static string Release => "9";
        }
    }

    public static class Environment
    {
        public static string DirectoryPictures => "Pictures";
        public static string DirectoryDownloads => "Download";
    }

    public sealed class Looper : Java.Lang.Object
    {
        Looper() { }
        public static Looper MainLooper { get; } = new Looper();
        /// <summary>
        /// Only the main looper exists, so any other thread gets null.
        /// </summary>
        public static Looper MyLooper() => MainLoop.IsMainThread ? MainLooper : null;
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        /// <summary>
        /// The looper is ignored, and every handler posts to the single main loop.
        /// </summary>
        public Handler(Looper looper) { }
        public bool Post(Action action) { MainLoop.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { MainLoop.Post(action, delayMillis); return true; }
        public void RemoveCallbacks(Action action) => MainLoop.Remove(action);
        /// <summary>
        /// Does nothing, whereas on Android a null token removes every pending callback and
        /// message.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { }
    }

    // The single main looper: a queue of timed actions run by whichever thread pumps it (Host.RunUntil).
    internal static class MainLoop
    {
        sealed class Item { public long Due; public long Seq; public Action Action; }
        static readonly object gate = new object();
        static readonly List<Item> queue = new List<Item>();
        static long seq;
        internal static int MainThreadId = -1;
        internal static readonly LooperContext Context = new LooperContext();
        internal static Action<System.Exception> OnCrash = e => Console.Error.WriteLine(e);

        internal static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == MainThreadId;
        static long Now => System.Environment.TickCount64;

        internal static void Post(Action action, long delayMillis = 0)
        {
            lock (gate)
            {
                var item = new Item { Due = Now + Math.Max(0, delayMillis), Seq = seq++, Action = action };
                int i = queue.Count;
                while (i > 0 && queue[i - 1].Due > item.Due) i--;
                queue.Insert(i, item);
                Monitor.PulseAll(gate);
            }
        }

        internal static void Remove(Action action) { lock (gate) queue.RemoveAll(x => x.Action == action); }
        internal static void Clear() { lock (gate) queue.Clear(); }

        // Runs an action as a message on the main thread: with the looper's SynchronizationContext, crashes recorded.
        internal static void Run(Action action)
        {
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(Context);
            try { action(); }
            catch (System.Exception e) { OnCrash(e); }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
        }

        // Runs due messages until the condition holds or the time-out passes; true if the condition held.
        internal static bool RunUntil(Func<bool> condition, int timeoutMillis)
        {
            long end = Now + timeoutMillis;
            while (true)
            {
                if (condition()) return true;
                Item next = null;
                lock (gate)
                {
                    if (queue.Count > 0 && queue[0].Due <= Now) { next = queue[0]; queue.RemoveAt(0); }
                    else
                    {
                        long wait = end - Now;
                        if (wait <= 0) return condition();
                        if (queue.Count > 0) wait = Math.Min(wait, queue[0].Due - Now);
                        Monitor.Wait(gate, (int)Math.Max(1, Math.Min(wait, 50)));
                    }
                }
                if (next != null) Run(next.Action);
            }
        }

        // Runs every message that is due now (and those they post with no delay); returns how many ran.
        internal static int RunPending()
        {
            int n = 0;
            while (true)
            {
                Item next = null;
                lock (gate) if (queue.Count > 0 && queue[0].Due <= Now) { next = queue[0]; queue.RemoveAt(0); }
                if (next == null) return n;
                Run(next.Action); n++;
            }
        }
    }

    internal sealed class LooperContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (MainLoop.IsMainThread) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                MainLoop.Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }
        public override SynchronizationContext CreateCopy() => this;
    }
}
