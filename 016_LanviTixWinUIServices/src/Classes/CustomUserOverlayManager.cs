using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Acme.Core;

using GeoJSON.Net.Feature;

using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Enums;

using Newtonsoft.Json;

using Windows.Foundation;

namespace LanviTix.WinUI.Services.Classes
{
    /// <summary>
    /// Puts the user's chosen overlay (ClientSettings.CurrentUserOverlayModel: a local GeoJSON file
    /// or a URL) on the map: its GeoJSON goes to TectonicSettings.CustomGeoJsonContent and its source
    /// to OverlayDataSource. A URL overlay with a RefreshInterval is fetched again at that interval.
    /// A source that cannot be read or is no FeatureCollection raises TryGetGeojsonFromModelErrorEvent
    /// and leaves the map content as it was.
    /// </summary>
    public class CustomUserOverlayManager : ICustomUserOverlayManager, IDisposable
    {
        private readonly IClientSettings _clientSettings;
        private readonly ITectonicSettings _tectonicSettings;
        private readonly IHttpClientService _httpClientService;
        private readonly IWinUISyncProvider _syncProvider;
        private readonly ILanviTixLogger _logger;
        private OverlayModel? _model;
        private Timer? _refreshTimer;
        private bool _started;

        public CustomUserOverlayManager(IClientSettings clientSettings, ITectonicSettings tectonicSettings, IHttpClientService httpClientService,
            IWinUISyncProvider syncProvider, ILanviTixLogger logger)
        {
            _clientSettings = clientSettings;
            _tectonicSettings = tectonicSettings;
            _httpClientService = httpClientService;
            _syncProvider = syncProvider;
            _logger = logger;
        }

        public event TypedEventHandler<ICustomUserOverlayManager, ParseError>? TryGetGeojsonFromModelErrorEvent;

        public void Start()
        {
            if (_started)
                return;
            _started = true;
            _clientSettings.PropertyChanged += ClientSettings_PropertyChanged;
            Follow(_clientSettings.CurrentUserOverlayModel);
        }

        private void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IClientSettings.CurrentUserOverlayModel))
                Follow(_clientSettings.CurrentUserOverlayModel);
        }

        private void Follow(OverlayModel? model)
        {
            if (_model != null)
                _model.RefreshIntervalChanged -= Model_RefreshIntervalChanged;
            _model = model;
            if (_model != null)
                _model.RefreshIntervalChanged += Model_RefreshIntervalChanged;
            Reschedule();
        }

        private void Model_RefreshIntervalChanged(OverlayModel sender, TimeSpan args) => Reschedule();

        /// <summary>
        /// Loads the overlay now and, for a URL with a positive refresh interval, again at each interval.
        /// </summary>
        private void Reschedule()
        {
            _refreshTimer?.Dispose();
            _refreshTimer = null;
            var model = _model;
            LoadAsync(model).FireAndForget(nameof(CustomUserOverlayManager), Environment.StackTrace);
            if (model is { IsLocalFile: false } && model.RefreshInterval > TimeSpan.Zero)
                _refreshTimer = new Timer(_ => LoadAsync(model).FireAndForget(nameof(CustomUserOverlayManager), Environment.StackTrace),
                                          null, model.RefreshInterval, model.RefreshInterval);
        }

        internal async Task LoadAsync(OverlayModel? model)
        {
            // No model or no source (OverlayModel.Default) clears the overlay.
            if (model == null || string.IsNullOrWhiteSpace(model.Source))
            {
                Apply(string.Empty, string.Empty);
                return;
            }

            var (geojson, error) = await ReadGeojsonAsync(model);
            if (error == ParseError.None)
                Apply(geojson!, model.Source);
            else
                TryGetGeojsonFromModelErrorEvent?.Invoke(this, error);
        }

        private async Task<(string? Geojson, ParseError Error)> ReadGeojsonAsync(OverlayModel model)
        {
            string? text;
            if (model.IsLocalFile)
            {
                if (!File.Exists(model.Source))
                    return (null, ParseError.InvalidFilePath);
                text = await File.ReadAllTextAsync(model.Source);
            }
            else
            {
                if (!Uri.IsWellFormedUriString(model.Source, UriKind.Absolute))
                    return (null, ParseError.InvalidUrl);
                try
                {
                    text = await _httpClientService.GetDataAsync(model.Source);
                }
                catch (Exception ex)
                {
                    _logger.Log(ex);
                    return (null, ParseError.ConnectionFailed);
                }
            }

            if (string.IsNullOrWhiteSpace(text))
                return (null, ParseError.DataNotFound);
            try
            {
                return JsonConvert.DeserializeObject<FeatureCollection>(text) == null ? (null, ParseError.InvalidGeoJson) : (text, ParseError.None);
            }
            catch (JsonException)
            {
                return (null, ParseError.InvalidGeoJson);
            }
        }

        private void Apply(string geojson, string source)
            => _syncProvider.TryEnqueue(() =>
            {
                _tectonicSettings.CustomGeoJsonContent = geojson;
                _tectonicSettings.OverlayDataSource = source;
            });

        public void Dispose()
        {
            _refreshTimer?.Dispose();
            _clientSettings.PropertyChanged -= ClientSettings_PropertyChanged;
            if (_model != null)
                _model.RefreshIntervalChanged -= Model_RefreshIntervalChanged;
        }
    }
}
