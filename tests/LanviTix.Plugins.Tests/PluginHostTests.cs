/*
 * Runs the plugin host as a child process through the dotnet launcher and checks it in two ways.
 * One test drives a discovered plugin through OutOfProcPluginProxy. The other launches the host
 * directly and checks its exit codes. HostStartInfo builds the command line, with the host dll
 * beside the test binaries first and the given arguments after it. RunHostAsync runs that command
 * to completion. xUnit creates a new class instance per test, so each test gets its own
 * HostingFixture, with plugin folders and a log directory, and Dispose releases it.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text.Json.Nodes;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Logging;
using LanviTix.Extensibility.Hosting.Transport;
using Xunit;

namespace LanviTix.Plugins.Tests;

/// <summary>The real LanviTix.PluginHost process (copied beside the tests by the project reference).</summary>
public sealed class PluginHostTests : IDisposable
{
    private readonly HostingFixture _fixture = new();

    public void Dispose() => _fixture.Dispose();

    private static ProcessStartInfo HostStartInfo(params string[] args)
    {
        // When DOTNET_HOST_PATH is set it names the launcher; otherwise "dotnet" is resolved from
        // PATH. Only stderr is redirected, and RunHostAsync drains it.
        var info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        // ArgumentList passes each argument as one item, so paths with spaces need no quoting. The
        // host dll comes first, then the caller's arguments in order.
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "LanviTix.PluginHost.dll"));
        foreach (string arg in args)
            info.ArgumentList.Add(arg);
        return info;
    }

    private static async Task<int> RunHostAsync(params string[] args)
    {
        using Process host = Process.Start(HostStartInfo(args))!;
        // Reading stderr to its end before waiting keeps the child from blocking on a full pipe.
        // The read returns once the host closes stderr.
        await host.StandardError.ReadToEndAsync();
        // The 30-second limit makes WaitAsync throw a TimeoutException instead of hanging the
        // test.
        await host.WaitForExitAsync().WaitAsync(TimeSpan.FromSeconds(30));
        return host.ExitCode;
    }

    [Fact]
    public async Task HostsOnePluginOverANamedPipe()
    {
        _fixture.AddPlugin(HostingFixture.Manifest());
        // One plugin folder with the default manifest must yield exactly one discovered plugin;
        // Single throws otherwise.
        DiscoveredPlugin plugin = (await _fixture.DiscoverAsync()).Single();
        var echoes = new BlockingCollection<JsonNode>();
        var faults = new ConcurrentQueue<string>();
        var proxy = new OutOfProcPluginProxy(plugin, new PluginHostLaunchOptions { LogDirectory = _fixture.LogDirectory, LogLevel = () => PluginLogLevel.Debug });
        // BlockingCollection lets the test wait, with a timeout, for each payload the plugin
        // publishes.
        proxy.PayloadPublished += (_, p) => echoes.Add(p.Payload);
        proxy.Faulted += (_, reason) => faults.Enqueue(reason);
        // Answers every input request with mode "run", and the first published payload is expected
        // to echo that configuration back.
        proxy.UserInputRequested += (_, request) => request.Complete(new JsonObject { ["mode"] = "run" });

        await proxy.StartAsync();
        Assert.True(echoes.TryTake(out JsonNode? first, TimeSpan.FromSeconds(30)));
        await proxy.PingAsync(CancellationToken.None);
        // A true result means the configuration was accepted, and the plugin then publishes a
        // second payload carrying the new mode.
        Assert.True(await proxy.ApplyConfigurationAsync(new JsonObject { ["mode"] = "again" }, CancellationToken.None));
        Assert.True(echoes.TryTake(out JsonNode? applied, TimeSpan.FromSeconds(30)));
        await proxy.StopAsync();

        Assert.Equal(HostingFixture.PluginId, proxy.Descriptor.Id);
        Assert.Equal("run", (string?)first!["config"]!["mode"]);
        Assert.Equal("again", (string?)applied!["config"]!["mode"]);
        // The first payload carried the plugin process id, and after StopAsync that process must
        // be gone.
        Assert.False(HostingFixture.IsRunning((int)first["pid"]!));
        Assert.Empty(faults);
        // The fixture's log directory must hold exactly one file, the host's log.
        string hostLog = File.ReadAllText(Directory.GetFiles(_fixture.LogDirectory).Single());
        Assert.Contains("host exiting normally (0)", hostLog);
    }

    [Fact]
    public async Task ExitsWith2OnABadCommandLineAnd3WhenTheFolderIsAlreadyHosted()
    {
        string folder = _fixture.AddPlugin(HostingFixture.Manifest());
        // Exit code 2 is expected when --pipe is given without a plugin folder.
        Assert.Equal(2, await RunHostAsync("--pipe", "lanvitix-test-only-pipe"));

        using Process first = Process.Start(HostStartInfo("--pipe", $"lanvitix-test-{Guid.NewGuid():N}", "--plugin-dir", folder, "--log-dir", _fixture.LogDirectory))!;
        try
        {
            // The first host holds the folder once it waits for its application.
            await HostingFixture.Until(() => Directory.Exists(_fixture.LogDirectory) && Directory.GetFiles(_fixture.LogDirectory).Any(f =>
            {
                // FileShare.ReadWrite is needed because the running host still has its log open
                // for writing.
                using var reader = new StreamReader(new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                return reader.ReadToEnd().Contains("waiting up to 30s");
            }));
            // A second host on a different pipe but the same folder must exit with 3 while the
            // first still holds it.
            Assert.Equal(3, await RunHostAsync("--pipe", $"lanvitix-test-{Guid.NewGuid():N}", "--plugin-dir", folder));
        }
        finally
        {
            // Kill ends the first host, which would otherwise keep waiting; disposing the Process
            // object does not stop the child.
            first.Kill();
        }
    }
}
