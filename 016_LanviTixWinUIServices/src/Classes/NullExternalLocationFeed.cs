/*
 * Implements IExternalLocationFeed with no source behind it. Every property keeps its default, so
 * the point, timestamp, staleness span and heading are null and State is the enum's default value,
 * while StartAsync and StopAsync complete immediately.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.WinUI.Services.Classes
{
	public sealed class NullExternalLocationFeed : IExternalLocationFeed
	{
		public IPoint? CurrentLocationPoint { get; }

		public DateTimeOffset? LastPositionReceivedUtc { get; }

		public TimeSpan? PositionStaleAfter { get; }

		public ExternalLocationFeedState State { get; }

		public double? CurrentHeading { get; }

		/// <summary>
		/// All three events have empty accessors, so handlers are dropped and nothing is ever
		/// raised.
		/// </summary>
		public event EventHandler<IPoint>? PositionReceived
		{
			add
			{
			}
			remove
			{
			}
		}

		public event EventHandler<ExternalLocationFeedState>? StateChanged
		{
			add
			{
			}
			remove
			{
			}
		}

		public event EventHandler<double>? HeadingReceived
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
