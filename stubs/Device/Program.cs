// The console device: runs the app on the Android stand-in, prints the top window when it changes, reads commands.
using StandIn;

var data = ".device";
for (int i = 0; i < args.Length - 1; i++) if (args[i] == "--data") data = args[i + 1];

const string help = "commands: tap ID | type ID TEXT | item ID N | menu ID | back | push KEY=VALUE... | token | notification N | open URL | quit";
Console.OutputEncoding = System.Text.Encoding.UTF8;
Console.WriteLine(help);
Host.Start(data);

bool quit = false, eof = false;
string last = null;
long lastChange = Environment.TickCount64;

// Returns false when the view is not shown (yet).
bool Execute(string line)
{
    var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (parts.Length == 0) return true;
    string Arg(int i) => parts.Length > i ? parts[i] : throw new ArgumentException(help);
    try
    {
        switch (parts[0])
        {
            case "tap": Host.Tap(Arg(1)); break;
            case "type": Host.Type(Arg(1), parts.Length > 2 ? parts[2] : ""); break;
            case "item": Host.Item(Arg(1), int.Parse(Arg(2))); break;
            case "menu": Host.Menu(Arg(1)); break;
            case "back": Host.Back(); break;
            case "push":
                Host.Push(line.Trim().Split(' ').Skip(1).Select(kv => kv.Split('=', 2)).ToDictionary(kv => kv[0], kv => kv.Length > 1 ? kv[1] : ""));
                break;
            case "token": Host.RefreshToken(); break;
            case "notification": Host.TapNotification(int.Parse(Arg(1))); break;
            case "open": Host.OpenUrl(Arg(1)); break;
            case "quit": quit = true; break;
            default: Console.WriteLine(help); break;
        }
    }
    catch (KeyNotFoundException) { return false; }
    catch (Exception e) { Console.WriteLine("error: " + e.Message); }
    return true;
}

// Commands are read one at a time; each runs once the screen has been still for a moment.
new Thread(() =>
{
    string line;
    while ((line = Console.ReadLine()) != null)
    {
        var l = line;
        while (!quit && Environment.TickCount64 - Interlocked.Read(ref lastChange) < 1500) Thread.Sleep(50);
        Console.WriteLine("> " + l);
        for (long end = Environment.TickCount64 + 10000; ;)
        {
            int done = 0;
            Host.Post(() => { done = Execute(l) ? 1 : 2; lastChange = Environment.TickCount64; });
            while (done == 0) Thread.Sleep(20);
            if (done == 1) break;
            if (Environment.TickCount64 > end) { Console.WriteLine("error: no shown view for: " + l); break; }
            Thread.Sleep(200);
        }
    }
    eof = true;
}) { IsBackground = true }.Start();

while (!quit)
{
    Host.RunFor(100);
    var screen = Host.Screen();
    if (screen != last || Host.HasNewEvents)
    {
        Console.Write(Host.Render());
        last = screen;
        lastChange = Environment.TickCount64;
    }
    if (eof && Environment.TickCount64 - lastChange > 3000) quit = true;
}
