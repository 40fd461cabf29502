/*
 * Reports the connectivity level and internet availability with change notification and an
 * observable stream, and declares Start and a call to refresh the level.
 */
using System.ComponentModel;
using Windows.Networking.Connectivity;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface INetworkMonitor : INotifyPropertyChanged
{
    NetworkConnectivityLevel NetworkConnectivity { get; }

    bool IsInternetAccessAvailable { get; }

    void Start();

    IObservable<NetworkConnectivityLevel> NetworkStatusObservable { get; }

    void UpdateNetworkConnectivityLevel();
}
