using System;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using LanviTix.Extension.LocationBridge.PluginSupport;
using LanviTix.Extension.LocationBridge.Sources;
using LanviTix.Extension.LocationBridge.Sources.ShipData;
using LanviTix.Extensibility;

namespace LanviTix.Plugin.ShipRoute;

/// <summary>
/// Ship Route & Position Report. Polls a SHIP_DATA XML feed over HTTP,
/// publishes a route model for each document received, and hands each
/// document to the background reporter, which reports the position to the
/// Notify portal at the report interval.
/// </summary>
/// <seealso cref="ShipRouteConfig"/>
/// <seealso cref="ShipRouteReporter"/>
public sealed class ShipRoutePlugin : FeedPluginBase
{
    public const string PluginId = "com.acme.lanvitix.plugin.shiproute";

    /// <summary>
    /// The embedded Settings-form description. Its keys are
    /// ShipRouteConfigurationFields'.
    /// </summary>
    public static readonly JsonNode ConfigSchema = EmbeddedConfigSchema.Read(typeof(ShipRoutePlugin).Assembly);

    /// <summary>The background reporter — created when a configuration is
    /// applied, torn down when the host stops the plug-in.</summary>
    private ShipRouteReporter? _reporter;

    /// <inheritdoc />
    public override PluginDescriptor Descriptor { get; } = new()
    {
        Id = PluginId,
        DisplayName = "Ship Route & Position Report",
        ContractApiVersion = 4,
    };

    protected override JsonNode FormSchema => ConfigSchema;

    protected override string ConfigurationRequiredMessage =>
        "configuration was cancelled — the SHIP_DATA XML URL is required";

    protected override string SourceStatusArea => "feed";

    protected override ILocationSourceProvider CreateSource(JsonNode configuration, Action<string> log)
    {
        var (url, pollInterval) = ShipRouteConfigurationFields.ReadSource(configuration);
        // A null handler lets the provider choose its own HTTP pipeline.
        return new ShipDataHttpPollSourceProvider(url, pollInterval, log, (HttpMessageHandler?)null);
    }

    protected override Action? ValidateConfiguration(JsonNode configuration, IPluginHostContext host)
    {
        // Read runs before the returned action, so a bad field throws and nothing is applied; the
        // action only commits the config that was already read.
        var config = ShipRouteConfigurationFields.Read(configuration, typeof(ShipRoutePlugin).Assembly);
        return () =>
        {
            // The whole record is swapped through a volatile field, so readers on other threads
            // see either the old config or the new one, never a mix.
            _config = config;
            host.Logger.Information(
                $"reporting to {config.ApiBaseUrl} with {config.ApiKey}, as {config.AssetId ?? "imo: + the ship's own IMO"}, every {config.ReportInterval.TotalSeconds:0} s");

            // The reporter is created on the first apply and reused after that; later applies only
            // prompt an immediate report with the new config.
            _reporter ??= CreateReporter(host);
            _reporter.ReportAtOnce();
        };
    }

    private ShipRouteReporter CreateReporter(IPluginHostContext host)
    {
        // The reporter reads the config through a delegate, so a later apply takes effect without
        // rebuilding it.
        var reporter = new ShipRouteReporter(() => _config, message => host.Logger.Information(message), null, null);
        reporter.StatusChanged += OnReportStatusChanged;
        return reporter;
    }

    /// <inheritdoc />
    protected override void OnSourceAttaching(ILocationSourceProvider source)
    {
        if (source is ShipDataHttpPollSourceProvider poller)
        {
            // Attach and detach must stay paired, or a replaced source would keep calling into
            // this plug-in.
            poller.DocumentReceived += OnDocumentReceived;
        }
    }

    /// <inheritdoc />
    protected override void OnSourceDetached(ILocationSourceProvider source)
    {
        if (source is ShipDataHttpPollSourceProvider poller)
        {
            poller.DocumentReceived -= OnDocumentReceived;
        }
    }

    /// <inheritdoc />
    protected override Task OnStartedAsync(IPluginHostContext host) =>
        _reporter?.StartAsync(Lifetime) ?? Task.CompletedTask;

    /// <inheritdoc />
    protected override async Task OnStoppingAsync()
    {
        // The field is cleared before awaiting disposal, so a document arriving meanwhile finds no
        // reporter and skips the offer.
        var reporter = _reporter;
        _reporter = null;
        if (reporter is null)
        {
            return;
        }

        reporter.StatusChanged -= OnReportStatusChanged;
        await reporter.DisposeAsync();
    }

    /// <summary>
    /// A polled document: publishes the route model built from it and offers
    /// it to the reporter.
    /// </summary>
    private void OnDocumentReceived(object? sender, ShipDataDocument document)
    {
        // The route is built from the config in place at that moment, and the current UTC time is
        // used for the build.
        PublishAsync("route", ShipRouteChannel.Build(_config, document, DateTimeOffset.UtcNow).ToJsonNode());
        _reporter?.Offer(document);
    }

    /// <summary>Relays the reporter's status changes into host status.</summary>
    private void OnReportStatusChanged(object? sender, ShipRouteReportStatus status) =>
        ReportStatusAsync("report", status.Level, status.IssueId, status.Text);

    /// <summary>The current configuration — an applied config replaces it
    /// wholesale.</summary>
    private volatile ShipRouteConfig _config = ShipRouteConfig.Default;
}
