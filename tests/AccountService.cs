using System;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;

// Runs the account service stand-in (stubs/account_service.py) for the WelveTix tests.
public static class AccountService
{
    public static readonly string Storage = Path.Combine(Path.GetTempPath(), "account-service-" + Guid.NewGuid().ToString("N"));
    public const string Guid_Ann = "5f0c2a7e-ann";
    private static Process server;

    public static void Start()
    {
        if (server != null && !server.HasExited)
            return;
        string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs"));
        server = Process.Start(new ProcessStartInfo("python3", "\"" + stubs + "/account_service.py\" \"" + stubs + "/accounts.example.json\" \"" + Storage + "\"") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        AppDomain.CurrentDomain.ProcessExit += delegate { Stop(); };
        server.BeginErrorReadLine();
        // Up to 100 tries with 100 ms between them, about ten seconds; the first accepted
        // connection ends Start, and that client is closed at once.
        for (int i = 0; i < 100; i++, System.Threading.Thread.Sleep(100))
            try
            {
                using (new TcpClient("127.0.0.1", 443))
                    return;
            }
            catch (SocketException)
            {
            }
        throw new Exception("The account service did not start.");
    }

    public static void Stop()
    {
        if (server != null && !server.HasExited)
        {
            server.Kill();
            server.WaitForExit();
        }
    }
}
