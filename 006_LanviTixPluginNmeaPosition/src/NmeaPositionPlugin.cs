using LanviTix.Extensibility;

namespace LanviTix.Plugin.NmeaPosition;

using System;
using System.Net.Http;
using System.Text.Json.Nodes;
using LanviTix.Extension.LocationBridge.PluginSupport;
using LanviTix.Extension.LocationBridge.Sources;

/// <summary>
/// Position feed: raw NMEA 0183 TCP gateway subscription, or the SHIP_DATA XML HTTP poll —
/// the operator's choice among the source modes in the config schema. The position surface
/// is the reusable <see cref="PositionPluginBase"/>; the NMEA gateway source and the SHIP_DATA
/// XML poll are providers from <c>LanviTix.Extension.LocationBridge.Sources</c>.
/// </summary>
public sealed class NmeaPositionPlugin : PositionPluginBase
{
	public const string PluginId = "com.acme.lanvitix.plugin.nmeaposition";

	public override PluginDescriptor Descriptor { get; } = new PluginDescriptor { Id = PluginId, DisplayName = "NMEA 0183 Position Feed", ContractApiVersion = 4 };

	/// <summary>The config-form schema — the source mode plus, per mode only, its fields.</summary>
	public static readonly JsonNode ConfigSchema = EmbeddedConfigSchema.Read(typeof(NmeaPositionPlugin).Assembly);

	protected override JsonNode FormSchema => ConfigSchema;

	protected override string ConfigurationRequiredMessage => "configuration was cancelled — a position source is required";

	// The two source modes require different connection properties: the default mode
	// ("TCP subscribe") is used when the configuration omits `mode`, so a pre-mode configuration
	// still connects with its TCP settings.
	public const string ModeTcpSubscribe = "TCP subscribe";
	public const string ModeHttpPoll = "HTTP poll";
	private const int DefaultPollSeconds = 10;
	private const int MaxPollSeconds = 3600;

	protected override ILocationSourceProvider CreateSource(JsonNode configuration, Action<string> log)
	{
		// An absent mode falls back to TCP subscribe, but a mode of the wrong JSON type throws
		// from GetValue rather than falling back.
		string mode = configuration["mode"]?.GetValue<string>() ?? ModeTcpSubscribe;
		switch (mode)
		{
			case ModeTcpSubscribe:
				{
					string host = configuration["host"]?.GetValue<string>();
					if (string.IsNullOrWhiteSpace(host))
					{
						throw new InvalidOperationException("configuration is missing the gateway host");
					}

					if (!JsonScalar.TryGetInt32(configuration["port"], out int port))
					{
						throw new InvalidOperationException("configuration is missing the gateway port");
					}

					// Port 0 and values above 65535 parse as integers, so the range needs its own
					// check.
					if (port is < 1 or > 65535)
					{
						throw new InvalidOperationException($"gateway port {port} is out of range (1-65535)");
					}

					// The host is trimmed here, after the whitespace check, so surrounding spaces
					// never reach the connection.
					return new NmeaTcpSourceProvider(host.Trim(), port, log);
				}

			case ModeHttpPoll:
				{
					string? urlText = configuration["url"]?.GetValue<string>();
					if (string.IsNullOrWhiteSpace(urlText) || !Uri.TryCreate(urlText.Trim(), UriKind.Absolute, out Uri? url))
					{
						throw new InvalidOperationException("configuration is missing the SHIP_DATA XML URL");
					}

					// Uri.TryCreate accepts any absolute scheme, such as ftp or file, so the
					// scheme is checked separately.
					if (url.Scheme is not ("http" or "https"))
					{
						throw new InvalidOperationException("the SHIP_DATA XML URL must use http or https (got \"" + url.Scheme + "\")");
					}

					JsonNode pollNode = configuration["pollSeconds"];
					// Only an absent pollSeconds takes the 10-second default; a present value that
					// is not an integer is rejected, not defaulted.
					int poll = pollNode is null
						? DefaultPollSeconds
						: JsonScalar.TryGetInt32(pollNode, out int p)
							? p
							: throw new InvalidOperationException("the poll interval is not a whole number of seconds");
					// Zero and negative intervals are rejected along with anything over an hour;
					// for example, 3600 is accepted and 3601 fails.
					if (poll is < 1 or > MaxPollSeconds)
					{
						throw new InvalidOperationException($"poll interval {poll} s is out of range (1-{MaxPollSeconds})");
					}

					return new ShipDataHttpPollSourceProvider(url, TimeSpan.FromSeconds(poll), log, handler: (HttpMessageHandler)null);
				}

			// The mode match is exact and case-sensitive; "tcp subscribe" lands here.
			default:
				throw new InvalidOperationException($"unknown source mode \"{mode}\"");
		}
	}
}
