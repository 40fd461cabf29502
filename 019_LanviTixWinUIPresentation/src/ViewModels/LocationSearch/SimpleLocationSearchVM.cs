/*
 * Turns typed text into a list of found locations and records which one the user clicks. Setting
 * SearchText starts a background search that clears the selection and the list, then refills the
 * list from the in-house location service; a one-slot semaphore keeps searches from overlapping.
 * Each found location carries ResultElementClickCommand, whose handler stores the clicked item in
 * SelectedResultElement.
 */
using Acme.Core;
using Acme.Core.Geo;
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Models.InHouse.Geocode;
using LanviTix.WinUI.Common.Models.Search;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using ReactiveUI;
using System.Collections.ObjectModel;

namespace LanviTix.WinUI.Presentation.ViewModels.LocationSearch;

public partial class SimpleLocationSearchVM : LanviTixViewModel
{
    /// <summary>
    /// One slot, so a search started during another waits for its release instead of clearing and
    /// filling the list at the same time.
    /// </summary>
    private readonly SemaphoreSlim searchTextLock = new(1, 1);

    public SimpleLocationSearchVM(
        ILanviTixLogger logger,
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        ILocationService locationService,
        IInHouseLocationService inHouseLocationService)
    {
        Logger = logger;
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
        LocationService = locationService;
        InHouseLocationService = inHouseLocationService;
    }

    public ILanviTixLogger Logger { get; }
    public IClientSettings ClientSettings { get; }
    public ITectonicSettings TectonicSettings { get; }
    public ILocationService LocationService { get; }
    public IInHouseLocationService InHouseLocationService { get; }
    public ObservableCollection<Common.Models.Search.FoundLocation> SearchResults = [];

    public string SearchText
    {
        get => field;
        set
        {
            if (EqualityComparer<string>.Default.Equals(field, value))
            {
                return;
            }

            this.RaisePropertyChanging(nameof(SearchText));
            field = value;
            // The search starts before PropertyChanged is raised, and the setter returns without
            // waiting for it.
            OnSearchTextChanged(value);
            this.RaisePropertyChanged(nameof(SearchText));
        }
    }

    private void OnSearchTextChanged(string? value)
    {
        // Not awaited; errors inside the locked section are caught and logged by
        // OnSearchTextChangedAsync.
        TaskExtensions.FireAndForget(OnSearchTextChangedAsync(value), nameof(SimpleLocationSearchVM), Environment.StackTrace);
    }

    private async Task OnSearchTextChangedAsync(string? value)
    {
        await searchTextLock.WaitAsync();
        try
        {
            // The previous pick belonged to the old result list.
            SelectedResultElement = null;

            await GetSearchResultsInHouseAsync(value);
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
        finally
        {
            // Released in finally so a failed search does not block later ones.
            searchTextLock.Release();
        }
    }

    private async Task GetSearchResultsInHouseAsync(string? query)
    {
        SearchResults.Clear();
        // Null or "  ab " (trimmed to "ab", length 2) only clears the list; no service call
        // happens below three characters.
        var q = query?.Trim();
        if (q?.Length >= 3)
        {
            var language = GetLanguage();
            // A null response or a null Results list adds nothing.
            LocationResponse? locationResponse = await InHouseLocationService.GetLocationResultsAsync(q, language, TectonicSettings.MapCenter);
            var foundLocations = locationResponse?.Results?.Select(e => LocationItemResponseToFoundLocation(e, ResultElementClickCommand));
            if (foundLocations is not null)
            {
                SearchResults.AddRange(foundLocations);
            }
        }
    }

    private string GetLanguage()
    {
        if (string.IsNullOrEmpty(ClientSettings.CurrentLanguage))
        {
            return "en-US";
        }

        return ClientSettings.CurrentLanguage;
    }

    private async Task GetSearchResultsAzureVersionAsync(string? query)
    {
        // Unlike the in-house path, this passes the raw query and a fixed en-US, and clears the
        // list only after the service answers.
        var searchResults = await LocationService.GetSearchResultsAsync(query, ResultElementClickCommand, "en-US", TectonicSettings.MapCenterLatitude, TectonicSettings.MapCenterLongitude);

        SearchResults.Clear();
        SearchResults.AddRange(searchResults);
    }

    private Common.Models.Search.FoundLocation LocationItemResponseToFoundLocation(LocationItemResponse? locationItemResponse, IRelayCommand<Common.Models.Search.FoundLocation> command)
    {
        // Missing latitude or longitude maps to point (0, 0) and a missing label to an empty
        // string, so every response item yields a FoundLocation.
        IPoint point = locationItemResponse?.Position?.Latitude.HasValue == true && locationItemResponse?.Position?.Longitude.HasValue == true ?
            new Point(locationItemResponse.Position.Latitude.Value, locationItemResponse.Position.Longitude.Value) : new Point(0, 0);
        return new Common.Models.Search.FoundLocation(locationItemResponse?.Label ?? string.Empty, point, command);
    }

    /// <summary>
    /// The toolkit generates ResultElementClickCommand from this method; each found location holds
    /// that command, so clicking an item passes it here.
    /// </summary>
    [RelayCommand]
    public void ResultElementClick(Common.Models.Search.FoundLocation resultElement)
    {
        SelectedResultElement = resultElement;
    }

    public Common.Models.Search.FoundLocation? SelectedResultElement
    {
        get => field;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
}
