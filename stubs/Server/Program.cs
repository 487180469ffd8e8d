// Stand-in for the provider's backend host: runs ServerApp until Ctrl+C (--urls URL, --seed FILE).
namespace Alridor.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string urls = "http://127.0.0.1:5080", seed = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--urls")
                    urls = args[i + 1];
                else if (args[i] == "--seed")
                    seed = args[i + 1];
            }
            using var server = ServerApp.Start(urls, seed);
            Console.WriteLine("Alridor server listening on " + urls);
            server.WaitForShutdown();
        }
    }
}
