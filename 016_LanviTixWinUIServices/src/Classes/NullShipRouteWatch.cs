/*
 * Implements IShipRouteWatch with no route source. Current and LastReceivedUtc are always null,
 * RouteChanged ignores subscribers, and starting or stopping completes at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using LanviTix.Extensibility;
using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.WinUI.Services.Classes
{
	public sealed class NullShipRouteWatch : IShipRouteWatch
	{
		public RouteChannelPayload? Current { get; }

		public DateTimeOffset? LastReceivedUtc { get; }

		public event EventHandler<RouteChannelPayload>? RouteChanged
		{
			add
			{
			}
			remove
			{
			}
		}

		public Task StartAsync(CancellationToken cancellationToken = default(CancellationToken))
		{
			return Task.CompletedTask;
		}

		public Task StopAsync()
		{
			return Task.CompletedTask;
		}
	}
}
