using System.ComponentModel;
using GeoJSON.Net.Feature;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Enums;
using Acme.Core;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Windows.Foundation;

namespace LanviTix.WinUI.Common.Services;

/// <summary>
/// Shows the user's chosen overlay (ClientSettings.CurrentUserOverlayModel) on the map: reads its
/// source, a URL or a local file, into the map's custom GeoJSON, again after every refresh interval,
/// and reports a source that cannot be read as GeoJSON through TryGetGeojsonFromModelErrorEvent.
/// </summary>
public sealed class CustomUserOverlayManager(
    IClientSettings clientSettings,
    ITectonicSettings tectonicSettings,
    IHttpClientService httpClientService,
    IWinUISyncProvider winUISyncProvider,
    ILanviTixLogger logger) : ICustomUserOverlayManager
{
    private OverlayModel? _model;
    private DispatcherQueueTimer? _refreshTimer;

    public event TypedEventHandler<ICustomUserOverlayManager, ParseError>? TryGetGeojsonFromModelErrorEvent;

    public void Start()
    {
        clientSettings.PropertyChanged += ClientSettings_PropertyChanged;
        OnModelChanged(clearWhenNone: false);
    }

    private void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IClientSettings.CurrentUserOverlayModel))
        {
            OnModelChanged(clearWhenNone: true);
        }
    }

    /// <summary>
    /// The map's custom GeoJSON is cleared only when the user unselects the overlay, not at start,
    /// since other features (route cast) also show their GeoJSON there.
    /// </summary>
    private void OnModelChanged(bool clearWhenNone)
    {
        if (_model is not null)
        {
            _model.RefreshIntervalChanged -= Model_RefreshIntervalChanged;
        }
        _model = clientSettings.CurrentUserOverlayModel;
        if (_model is not null)
        {
            _model.RefreshIntervalChanged += Model_RefreshIntervalChanged;
        }
        ArmRefresh();
        LoadAsync(clearWhenNone).FireAndForget(nameof(CustomUserOverlayManager), Environment.StackTrace);
    }

    private void Model_RefreshIntervalChanged(OverlayModel sender, TimeSpan args) => ArmRefresh();

    /// <summary>
    /// A zero interval means the overlay is read once, when it is chosen.
    /// </summary>
    private void ArmRefresh()
    {
        _refreshTimer?.Stop();
        _refreshTimer = null;
        if (_model?.RefreshInterval is { } interval && interval > TimeSpan.Zero)
        {
            _refreshTimer = winUISyncProvider.CreateTimer(interval, () => LoadAsync(false).FireAndForget(nameof(CustomUserOverlayManager), Environment.StackTrace));
            _refreshTimer.Start();
        }
    }

    private async Task LoadAsync(bool clearWhenNone)
    {
        var model = _model;
        if (string.IsNullOrWhiteSpace(model?.Source))
        {
            if (!clearWhenNone)
            {
                return;
            }
            // No overlay chosen (OverlayModel.Default): the map's custom GeoJSON goes back to its
            // default, an empty collection.
            await winUISyncProvider.EnqueueAsync(() =>
            {
                tectonicSettings.CustomGeoJsonContent = string.Empty;
                tectonicSettings.OverlayDataSource = string.Empty;
            });
            return;
        }

        var (geojson, error) = await ReadGeojsonAsync(model);
        if (error != ParseError.None)
        {
            logger.LogWarning($"The custom overlay {model.Source} could not be shown: {error}");
            TryGetGeojsonFromModelErrorEvent?.Invoke(this, error);
            return;
        }

        await winUISyncProvider.EnqueueAsync(() =>
        {
            tectonicSettings.CustomGeoJsonContent = geojson!;
            tectonicSettings.OverlayDataSource = model.Source;
        });
    }

    private async Task<(string? Geojson, ParseError Error)> ReadGeojsonAsync(OverlayModel model)
    {
        string? text;
        if (model.IsLocalFile)
        {
            if (!File.Exists(model.Source))
            {
                return (null, ParseError.InvalidFilePath);
            }
            text = await File.ReadAllTextAsync(model.Source);
        }
        else
        {
            if (!Uri.IsWellFormedUriString(model.Source, UriKind.Absolute))
            {
                return (null, ParseError.InvalidUrl);
            }
            try
            {
                var (content, statusCode) = await httpClientService.GetDataCodeAsync(model.Source);
                if (!statusCode.IsSuccessCode())
                {
                    return (null, ParseError.ConnectionFailed);
                }
                text = content;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                return (null, ParseError.ConnectionFailed);
            }
        }

        if (string.IsNullOrWhiteSpace(text))
        {
            return (null, ParseError.DataNotFound);
        }

        JToken token;
        try
        {
            token = JToken.Parse(text);
        }
        catch (JsonReaderException)
        {
            return (null, ParseError.InvalidJson);
        }

        try
        {
            return token.ToObject<FeatureCollection>() is null ? (null, ParseError.InvalidGeoJson) : (text, ParseError.None);
        }
        catch (Exception)
        {
            return (null, ParseError.InvalidGeoJson);
        }
    }
}
