using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as stubs/Player does, through its scenes and frame loop, and keeps what it prints.
class Play
{
    public const string Product = "net.zaldetor.mcskinboys.unlock";
    public readonly List<string> Out = new List<string>();
    readonly Game game;

    public Play(string resourcesFolder = null)
    {
        Unibiller.onBillerReady = null;
        Unibiller.onTransactionsRestored = null;
        Unibiller.onPurchaseCancelled = Unibiller.onPurchaseFailed = Unibiller.onPurchaseDeferred = null;
        Unibiller.onPurchaseCompleteEvent = null;
        UniRate.Instance.marketType = UniRateMarketType.GooglePlay;
        Engine.Print = Out.Add;
        game = new Game(resourcesFolder);
    }

    public Play Do(params string[] commands)
    {
        foreach (var c in commands) game.Run(c);
        return this;
    }

    public string Gui => Out.Last(l => l.StartsWith("gui: "));

    public static T Find<T>(string name) where T : class => GameObject.Find(name)?.GetComponent<T>();

    // A new Resources folder holding only the given files of the game's own.
    public static string ResourcesWith(params string[] files)
    {
        var folder = System.IO.Directory.CreateTempSubdirectory().FullName;
        foreach (var file in files)
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.Combine(folder, file)));
            System.IO.File.Copy(System.IO.Path.Combine(Resources.Folder, file), System.IO.Path.Combine(folder, file));
        }
        return folder;
    }

    // Only a test may complete a purchase: the billing stand-in refuses them all.
    public static void CompletePurchase() => Unibiller.onPurchaseCompleteEvent(new PurchaseEvent(new PurchasableItem(Product, "Unlock All Skins")));
}

// A page on this machine that answers every request with the given status and body.
class Page : System.IDisposable
{
    readonly System.Net.HttpListener listener = new System.Net.HttpListener();
    public readonly string Url = $"http://127.0.0.1:{FreePort()}/";

    public Page(string body, int status = 200)
    {
        listener.Prefixes.Add(Url);
        listener.Start();
        System.Threading.Tasks.Task.Run(async () =>
        {
            while (true)
            {
                var context = await listener.GetContextAsync();
                context.Response.StatusCode = status;
                await context.Response.OutputStream.WriteAsync(System.Text.Encoding.UTF8.GetBytes(body));
                context.Response.Close();
            }
        });
    }

    // A port nothing listens on once this returns.
    public static int FreePort()
    {
        var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        var port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public void Dispose() => listener.Close();
}
