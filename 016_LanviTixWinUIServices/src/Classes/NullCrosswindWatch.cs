/*
 * Implements both crosswind interfaces with no behaviour. Status is always Disabled, the other
 * properties keep their default values because nothing assigns them, and the async methods finish
 * at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using LanviTix.Extensibility;
using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.WinUI.Services.Classes
{
	public sealed class NullCrosswindWatch : ICrosswindWatch, ICrosswindService
	{
		public CrosswindStatus Status => CrosswindStatus.Disabled;

		public CrosswindIssue Issue { get; }

		public bool IsEnabled { get; }

		public CrosswindChannelPayload Current { get; }

		public DateTimeOffset? LastSuccessUtc { get; }

		/// <summary>
		/// Empty accessors discard handlers, so subscribing keeps no reference and neither event is
		/// ever raised.
		/// </summary>
		public event EventHandler<CrosswindStatus>? StatusChanged
		{
			add
			{
			}
			remove
			{
			}
		}

		public event EventHandler<CrosswindChannelPayload>? ReportReceived
		{
			add
			{
			}
			remove
			{
			}
		}

		public Task SetEnabledAsync(bool enabled)
		{
			return Task.CompletedTask;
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
