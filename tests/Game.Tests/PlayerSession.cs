using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// The jobs played as a user would: the player (scene, frame loop, commands) and the server stand-in run as processes;
// the tests read what `show` prints and what the server was asked and answered.
public abstract class PlayerSession : IDisposable
{
    protected const string Accept = "frames 3\nclick UIManager/ui_privacy/ui_privacy0/btn_ok0\n";
    protected const string WeChat = Accept + "click UIManager/ui_login/btn_wx\nwait 2\n";
    protected readonly string data = Directory.CreateTempSubdirectory("player").FullName;
    protected readonly StringBuilder log = new StringBuilder();
    readonly int port;
    protected Process server;

    // The processes' output arrives on pool threads while the test thread blocks on a player: enough of them.
    static PlayerSession() { ThreadPool.SetMinThreads(32, 32); }

    protected PlayerSession()
    {
        port = FreePort();
        StartServer();
    }

    public void Dispose()
    {
        server.Kill();
        Directory.Delete(data, true);
    }

    // The server stand-in, once it says it listens: a connection made while its HttpListener starts can crash it.
    protected void StartServer(string tables = "")
    {
        server = Start("GameServer.dll", $"{port} {tables}");
        ManualResetEventSlim ready = new ManualResetEventSlim();
        server.OutputDataReceived += (s, e) =>
        {
            lock (log) log.AppendLine(e.Data);
            if (e.Data != null && e.Data.StartsWith("game server stand-in on")) ready.Set();
        };
        server.BeginOutputReadLine();
        if (!ready.Wait(30000)) throw new TimeoutException("the server stand-in did not start");
    }

    // The server again on its port, from a table copy changed by `edit` (file name, text).
    protected void RestartServer(Func<string, string, string> edit)
    {
        string tables = Directory.CreateDirectory(Path.Combine(data, "tables")).FullName;
        foreach (string f in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", "txt")))
            File.WriteAllText(Path.Combine(tables, Path.GetFileName(f)), edit(Path.GetFileName(f), File.ReadAllText(f)));
        server.Kill();
        server.WaitForExit();
        StartServer($"\"{tables}\"");
    }

    // Enough cat coin at sign-up for the first cash-out option.
    protected static string Rich(string file, string text) { return file == "game_config.txt" ? text + "\n99\tDEFAULT_CAT_COIN\t5000\t-\n" : text; }

    static int FreePort()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        return port;
    }

    // A dll of the build run by dotnet; what it writes to stderr is dropped.
    protected static Process Start(string dll, string args)
    {
        Process p = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, dll)}\" {args}")
        { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = Encoding.UTF8 });
        p.ErrorDataReceived += (s, e) => { };
        p.BeginErrorReadLine();
        return p;
    }

    // Runs the player on the test's data folder and returns what each `show` printed.
    protected string[] Play(string script)
    {
        Process p = Start("Player.dll", $"--server http://127.0.0.1:{port} --data \"{data}\"");
        p.StandardInput.Write(script);
        p.StandardInput.Close();
        string shown = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return shown.Split("\n\n", StringSplitOptions.RemoveEmptyEntries);
    }

    // The server's log: one line per request with its answer, once it has stopped growing.
    protected string Requests()
    {
        for (int seen = -1; ; Thread.Sleep(200))
            lock (log)
            {
                if (log.Length == seen) return log.ToString();
                seen = log.Length;
            }
    }

    protected static string Line(string shown, string start) { return shown.Split('\n').First(l => l.StartsWith(start)); }
}
