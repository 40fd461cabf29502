/*
 * Exposes a network status stream, and spotlight overlay requests as both an observable to
 * subscribe to and an observer to send to.
 */
using LanviTix.WinUI.Core.Observerables;
using Windows.Networking.Connectivity;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IObservablesService
{
    IObservable<NetworkConnectivityLevel> NetworkStatusObservable { get; }

    IObservable<SpotlightOverlayArgs> SpotlightOverlayRequestObservable { get; }

    IObserver<SpotlightOverlayArgs> SpotlightOverlayRequestObserver { get; }
}
