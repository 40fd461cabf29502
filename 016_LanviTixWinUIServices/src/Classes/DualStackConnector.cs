using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Services.Classes
{
	/// <summary>
	/// Connects a TCP socket to a dual-stack host by racing the resolved addresses
	/// of both address families (RFC 8305 "Happy Eyeballs") instead of waiting for
	/// one full connect timeout before trying the other address family.
	/// </summary>
	/// <remarks>
	/// Only the *connect* step is replaced: the race returns a plain <see cref="Socket"/>
	/// and <see cref="NetworkStream"/> takes ownership of it.
	/// </remarks>
	public static class DualStackConnector
	{
		/// <summary>
		/// Head start given to each attempt before the next candidate starts
		/// racing. RFC 8305 recommends 250 ms.
		/// </summary>
		public static readonly TimeSpan ConnectionAttemptDelay = TimeSpan.FromMilliseconds(250);

		/// <summary>
		/// A drop-in <see cref="SocketsHttpHandler.ConnectCallback"/>: resolves the
		/// target and races the resolved addresses.
		/// </summary>
		public static async ValueTask<Stream> ConnectAsync(
			SocketsHttpConnectionContext context,
			CancellationToken cancellationToken,
			Action<FallbackInfo>? onFallback = null)
		{
			Socket socket = await ConnectSocketAsync(
				context.DnsEndPoint,
				cancellationToken,
				onFallback).ConfigureAwait(false);
			// ownsSocket: true means disposing the stream also closes the socket.
			return new NetworkStream(socket, ownsSocket: true);
		}

		/// <summary>
		/// Resolves <paramref name="endPoint"/> (literal addresses bypass DNS
		/// entirely), interleaves the address families and races a connect
		/// attempt per address. The winning <see cref="Socket"/> is returned; the
		/// losing attempts are cancelled and disposed. <paramref name="onFallback"/>
		/// is told when the winner's family differs from the first candidate's.
		/// </summary>
		/// <exception cref="SocketException">
		/// Every attempt failed – a <see cref="SocketException"/> is preferred over
		/// any other failure.
		/// </exception>
		public static async Task<Socket> ConnectSocketAsync(
			DnsEndPoint endPoint,
			CancellationToken cancellationToken,
			Action<FallbackInfo>? onFallback = null)
		{
			// An IP literal skips DNS and races as a single candidate.
			IPAddress[] addresses = IPAddress.TryParse(endPoint.Host, out IPAddress? literal)
				? new[] { literal }
				: await Dns.GetHostAddressesAsync(endPoint.Host, cancellationToken).ConfigureAwait(false);

			IReadOnlyList<IPAddress> ordered = InterleaveFamilies(addresses);

			var stopwatch = Stopwatch.StartNew();
			(Socket socket, IPAddress address) = await RaceAsync(
				ordered,
				(address, token) => ConnectOneAsync(address, endPoint.Port, token),
				ConnectionAttemptDelay,
				cancellationToken).ConfigureAwait(false);

			// The fallback callback fires only when the winner's family differs from the first
			// candidate's, not whenever a later address wins.
			if (onFallback is not null
				&& ordered.Count > 0
				&& address.AddressFamily != ordered[0].AddressFamily)
			{
				onFallback(new FallbackInfo(
					endPoint.Host,
					PreferredFamily: ordered[0].AddressFamily,
					UsedFamily: address.AddressFamily,
					UsedAddress: address,
					Elapsed: stopwatch.Elapsed));
			}

			return socket;
		}

		/// <summary>
		/// Removes duplicate addresses and alternates the address families,
		/// starting with the family of the first address.
		/// </summary>
		public static IReadOnlyList<IPAddress> InterleaveFamilies(IEnumerable<IPAddress> addresses)
		{
			// Duplicates are removed first so no address gets two attempts.
			var resolved = addresses.Distinct().ToList();
			if (resolved.Count < 2)
				return resolved;

			// interleave in the candidate's (OS) preference order
			AddressFamily firstFamily = resolved[0].AddressFamily;
			// Each family keeps its resolver order. Example: A1 A2 A3 B1 becomes A1 B1 A2 A3.
			var first = new Queue<IPAddress>(resolved.Where(a => a.AddressFamily == firstFamily));
			var second = new Queue<IPAddress>(resolved.Where(a => a.AddressFamily != firstFamily));
			var interleaved = new List<IPAddress>(resolved.Count);
			while (first.Count > 0 || second.Count > 0)
			{
				if (first.Count > 0)
					interleaved.Add(first.Dequeue());
				if (second.Count > 0)
					interleaved.Add(second.Dequeue());
			}
			return interleaved;
		}

		/// <summary>
		/// Staggered ("Happy Eyeballs") race: attempts are started in
		/// <paramref name="addresses"/> order, waiting <paramref name="attemptDelay"/>
		/// between starts unless an earlier attempt completes first. The first success
		/// wins and the losing attempts are cancelled and disposed. If every attempt
		/// fails, the first <see cref="SocketException"/> is rethrown, or else the
		/// first failure.
		/// </summary>
		public static async Task<(T Connected, IPAddress Address)> RaceAsync<T>(
			IReadOnlyList<IPAddress> addresses,
			Func<IPAddress, CancellationToken, Task<T>> connect,
			TimeSpan attemptDelay,
			CancellationToken cancellationToken)
			where T : class, IDisposable
		{
			// An empty candidate list fails with a host-not-found socket error instead of reaching
			// failures[0] on an empty list.
			if (addresses.Count == 0)
				throw new SocketException(11001); // WSAHOST_NOT_FOUND

			// The linked source cancels every loser once a winner returns, while caller
			// cancellation still reaches every attempt.
			using var raceCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
			var pending = new Dictionary<Task<T>, IPAddress>();
			var failures = new List<Exception>();
			int next = 0;

			try
			{
				while (true)
				{
					// Caller cancellation is checked before each new attempt starts.
					cancellationToken.ThrowIfCancellationRequested();

					if (next < addresses.Count)
					{
						IPAddress address = addresses[next++];
						pending[StartAttemptAsync(connect, address, raceCts.Token)] = address;
					}

					if (pending.Count == 0)
						break;

					// once every candidate has been started, only wait for the next completion
					Task completed;
					if (next < addresses.Count)
					{
						Task delay = Task.Delay(attemptDelay, raceCts.Token);
						// Any completion, success or failure, ends the wait early, so a fast
						// failure starts the next candidate without the full delay.
						completed = await Task.WhenAny(pending.Keys.Append(delay)).ConfigureAwait(false);
						if (completed == delay)
							continue; // no completion yet – start the next address
					}
					else
					{
						completed = await Task.WhenAny(pending.Keys).ConfigureAwait(false);
					}

					var attempt = (Task<T>)completed;
					IPAddress attemptAddress = pending[attempt];
					pending.Remove(attempt);

					if (attempt.Status == TaskStatus.RanToCompletion)
					{
						T connected = await attempt.ConfigureAwait(false);
						return (connected, attemptAddress);
					}

					// A cancelled attempt has no exception, so a cancellation exception is
					// recorded instead.
					failures.Add(attempt.Exception?.GetBaseException()
						?? new OperationCanceledException(raceCts.Token));
				}
			}
			finally
			{
				// The finally block also runs on success, cancelling every attempt still pending.
				await raceCts.CancelAsync().ConfigureAwait(false);
				foreach (Task<T> losing in pending.Keys)
				{
					// Losers that connect after cancellation are disposed here; their exceptions
					// are read so they never go unobserved.
					_ = losing.ContinueWith(
						static t =>
						{
							if (t.Status == TaskStatus.RanToCompletion)
								t.Result.Dispose();
							_ = t.Exception; // observe so a loser can never crash the process
						},
						CancellationToken.None,
						TaskContinuationOptions.ExecuteSynchronously,
						TaskScheduler.Default);
				}
			}

			// Caller cancellation outranks connect failures.
			cancellationToken.ThrowIfCancellationRequested();
			// A SocketException is preferred because connect errors are more useful to callers
			// than cancellation.
			Exception first = failures.FirstOrDefault(f => f is SocketException) ?? failures[0];
			// Capture keeps the original stack trace.
			ExceptionDispatchInfo.Capture(first).Throw();
			throw first; // unreachable – satisfies definite-return analysis
		}

		/// <summary>
		/// Invokes <paramref name="connect"/> and converts a synchronous throw into
		/// a faulted task, so one bad address can never abort the race.
		/// </summary>
		static Task<T> StartAttemptAsync<T>(
			Func<IPAddress, CancellationToken, Task<T>> connect,
			IPAddress address,
			CancellationToken token)
		{
			try
			{
				// A connect function that throws synchronously becomes a faulted task, so one bad
				// address does not abort the race.
				return connect(address, token);
			}
			catch (Exception ex)
			{
				return Task.FromException<T>(ex);
			}
		}

		static async Task<Socket> ConnectOneAsync(IPAddress address, int port, CancellationToken cancellationToken)
		{
			var socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp)
			{
				NoDelay = true,
			};
			try
			{
				await socket.ConnectAsync(new IPEndPoint(address, port), cancellationToken).ConfigureAwait(false);
				return socket;
			}
			catch
			{
				// A failed or cancelled attempt disposes its own socket, so only a winning socket
				// leaves this method.
				socket.Dispose();
				throw;
			}
		}

		/// <summary>
		/// Describes a connection won by an address family other than the first candidate's.
		/// </summary>
		public readonly record struct FallbackInfo(
			string Host,
			AddressFamily PreferredFamily,
			AddressFamily UsedFamily,
			IPAddress UsedAddress,
			TimeSpan Elapsed);
	}
}
