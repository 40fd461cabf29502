/*
 * Holds app-wide observable streams. Network connectivity is forwarded unchanged from the injected
 * monitor. Spotlight overlay requests pass through one private subject: code pushes requests
 * through its observer side, and its observable side delivers them to current subscribers.
 */
using Microsoft.UI.Dispatching;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Observerables;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Windows.Foundation.Collections;
using Windows.Services.Store;
using Microsoft.Extensions.Logging;
using Windows.Networking.Connectivity;
using Windows.UI.Notifications;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Services;

public class ObservablesService : IObservablesService
{
    /// <summary>
    /// A plain Subject keeps no history, so subscribers see only requests pushed after they
    /// subscribe.
    /// </summary>
    private readonly Subject<SpotlightOverlayArgs> _spotlightOverlaySubject = new();

    public ObservablesService(INetworkMonitor networkMonitor)
    {
        NetworkStatusObservable = networkMonitor.NetworkStatusObservable;
    }
    public IObservable<NetworkConnectivityLevel> NetworkStatusObservable { get; init; }

    /// <summary>
    /// AsObservable and AsObserver hide the subject, so consumers cannot cast one side back to the
    /// other.
    /// </summary>
    public IObservable<SpotlightOverlayArgs> SpotlightOverlayRequestObservable => _spotlightOverlaySubject.AsObservable();

    public IObserver<SpotlightOverlayArgs> SpotlightOverlayRequestObserver => _spotlightOverlaySubject.AsObserver();
}
