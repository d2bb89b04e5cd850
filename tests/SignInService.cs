/*
 * Starts the sign-in service as a separate dotnet process on a free loopback port. It captures
 * every line the process prints and, once the process reports listening, points the app at it
 * through an environment variable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

// The sign-in service stand-in, started on a free loopback port; the app is pointed at it by its setting.
public sealed class SignInService : IDisposable
{
    readonly Process process;
    readonly List<string> printed = new();
    public string Url { get; }

    public SignInService()
    {
        // Binding to port 0 lets the system pick a free port; the listener is then stopped so the
        // service can take that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Url = $"http://127.0.0.1:{port}/";
        var build = new DirectoryInfo(AppContext.BaseDirectory);
        // Looks for the service's build four folders above this test build, under the same
        // configuration and framework folder names.
        var dll = Path.Combine(build.Parent.Parent.Parent.Parent.FullName, "stubs", "AstroApi", "bin", build.Parent.Name, build.Name, "AstroApi.dll");
        process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls {Url}") { RedirectStandardOutput = true });
        process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (printed) printed.Add(e.Data); };
        process.BeginOutputReadLine();
        // Waits at most 30 seconds, checking every 100 ms.
        for (var i = 0; i < 300 && !Printed.Any(l => l.Contains("listening")); i++) Thread.Sleep(100);
        Environment.SetEnvironmentVariable("ASTRO_API_URL", Url);
    }

    public IReadOnlyList<string> Printed { get { lock (printed) return printed.ToList(); } }

    // The link in the last mail sent to this address.
    public string Link(string email) => Printed.Last(l => l.StartsWith("mail to " + email)).Split(' ').Last();

    public void Dispose() => process.Kill();
}
