using System.ComponentModel;

using Microsoft.Extensions.Logging;

using Microsoft.UI.Dispatching;

using LanviTix.Extensibility;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;

namespace LanviTix.WinUI.Presentation.Services;

/// <summary>
/// Watches the route interchange and gets the planned route drawn on the map as GeoJSON
/// through the TectonicSettings GeoJSON slots.
/// </summary>
/// <remarks>
/// <para>
/// <see cref="UseOwnSlot"/> decides which single slot carries the route:
/// </para>
/// <para>
/// <c>true</c> — the route goes into the local GeoJSON slot (<c>LocalGeoJsonContents</c> /
/// <c>LocalGeoJsonStatus</c>).
/// </para>
/// <para>
/// <c>false</c> — the route goes into the user-loaded slot (<c>CustomGeoJsonContent</c> /
/// <c>IsCustomGeoJsonVisible</c>).
/// </para>
/// <para>
/// <see cref="Apply"/> is a single guarded entry funnelling the settings write and the log — it only
/// writes once TectonicControl is alive (<c>IsTectonicInitialized</c>); <c>_applyPending</c> latches the
/// initial route across the wait for it.
/// </para>
/// </remarks>
public sealed class ShipRouteMapOverlay
{
	/// <summary>
	/// The route goes into the local GeoJSON slot rather than the user-loaded custom slot.
	/// </summary>
	private static readonly bool UseOwnSlot = true;

	private readonly IShipRouteWatch _watch;
	private readonly ITectonicSettings _tectonicSettings;
	private readonly IWinUISyncProvider _winUISyncProvider;
	private readonly ILanviTixLogger _logger;

	private bool _started;
	private bool _applyPending;

	public ShipRouteMapOverlay(IShipRouteWatch watch, ITectonicSettings tectonicSettings, IWinUISyncProvider winUISyncProvider, ILanviTixLogger logger)
	{
		_watch = watch;
		_tectonicSettings = tectonicSettings;
		_winUISyncProvider = winUISyncProvider;
		_logger = logger;
	}

	public void Start()
	{
		if (_started) { return; }
		_started = true;

		// This subscription is made once; the _started guard prevents duplicate handlers when
		// Start is called again.
		_watch.RouteChanged += OnRouteChanged;

		_tectonicSettings.PropertyChanged += OnTectonicSettingsPropertyChanged;

		// The initial call draws any route that exists before the first change. If the map is not
		// ready yet, it sets the pending flag instead.
		Apply();
	}

	private void OnRouteChanged(object? sender, RouteChannelPayload? route)
	{
		// TectonicSettings is bound to the UI — writes happen on the UI queue.
		_winUISyncProvider.Queue.TryEnqueue(Apply);
	}

	private void OnTectonicSettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			// Initialization triggers Apply only when an earlier Apply was deferred, so later
			// toggles of the flag do not cause redundant writes.
			case nameof(ITectonicSettings.IsTectonicInitialized) when _applyPending && _tectonicSettings.IsTectonicInitialized:
			// If something else writes the local slot, Apply runs again and restores the route,
			// keeping the slot owned by this overlay.
			case nameof(ITectonicSettings.LocalGeoJsonContents) when UseOwnSlot:
			case nameof(ITectonicSettings.LocalGeoJsonStatus) when UseOwnSlot:
				_winUISyncProvider.Queue.TryEnqueue(Apply);
				break;
		}
	}

	private void Apply()
	{
		if (!_tectonicSettings.IsTectonicInitialized)
		{
			_applyPending = true;
			return;
		}
		_applyPending = false;

		var route = _watch.Current;

		var newContents = ShipRouteGeoJson.Build(route);
		var newStatus = route is not null;

		if (UseOwnSlot)
		{
			// Returning early when both values already match stops the loop in which writing these
			// properties raises PropertyChanged, which queues Apply again.
			if (_tectonicSettings.LocalGeoJsonContents == newContents && _tectonicSettings.LocalGeoJsonStatus == newStatus) { return; }
			// Contents are written before status, so a visible status never refers to the previous
			// contents.
			_tectonicSettings.LocalGeoJsonContents = newContents;
			_tectonicSettings.LocalGeoJsonStatus = newStatus;
		}
		else
		{
			if (_tectonicSettings.CustomGeoJsonContent == newContents && _tectonicSettings.IsCustomGeoJsonVisible == newStatus) { return; }
			_tectonicSettings.CustomGeoJsonContent = newContents;
			_tectonicSettings.IsCustomGeoJsonVisible = newStatus;
		}

		_logger.LogInformation(route is null
			? $"[ShipRoute] no route: taken off the map"
			: $"[ShipRoute] route of {route.Waypoints.Count} waypoints drawn on the map");
	}
}
