using System.Reflection;
using Alridor.Server;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alridor.Tests
{
    // Each test: the server started in-process with its seed data, a fresh device data folder, the app started as the device starts it.
    public abstract class AppTest : IDisposable
    {
        protected readonly ServerApp.Handle Server;
        protected readonly string Data = Path.Combine(Path.GetTempPath(), "alridor-test-" + Guid.NewGuid().ToString("N"));

        protected AppTest(bool server = true)
        {
            if (server)
                Server = ServerApp.Start();
        }

        protected static State State => ServerApp.State;

        protected void Launch() => Host.Start(Data, typeof(Alridor.Classes.MyApp).Assembly);

        protected static void Until(Func<bool> condition, string what, int timeoutMs = 15000)
        {
            if (!Host.RunUntil(condition, timeoutMs))
                Assert.Fail("timed out waiting for " + what + "\n" + Host.Screen() + string.Join("\n", Host.Crashes));
        }

        protected static void UntilScreen(string text, int timeoutMs = 15000) => Until(() => Host.Screen().Contains(text), "'" + text + "'", timeoutMs);

        protected static void UntilTop(string activity) => Until(() => Host.TopActivity?.GetType().Name == activity, activity);

        protected static void UntilShown(string id) => Until(() => Host.Find(id) != null, id);

        // A screen left before its answer: the view shows with no progress left over once the answer came, and nothing crashed.
        protected static void UntilShownWithNoProgressOrCrash(string id)
        {
            Until(() => Host.Find(id) != null && Host.Find("dialog_frame") == null, id + " with no progress shown");
            Host.RunFor(1000);
            Assert.Null(Host.Find("dialog_frame"));
            Assert.Empty(Host.Crashes);
        }

        protected static string Text(string id) => Host.Find<Android.Widget.TextView>(id).Text;

        // Logs in through the Login screen as a new user would and waits for the dashboard.
        protected void LoginAs(string user = "1001", string password = "pass1001")
        {
            Launch();
            UntilTop("Login");
            Host.Type("userid", user);
            Host.Type("pass", password);
            Host.Tap("btnlogin");
            UntilTop("Home");
            UntilShown("btnServiceExtendMenu");
        }

        public virtual void Dispose()
        {
            Host.RunFor(50);
            Server?.Stop();
            try { Directory.Delete(Data, true); } catch { }
        }
    }
}
