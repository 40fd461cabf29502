using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Acme.Core.Geo;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Models.MapObjects;
using TectonicWinUI;
using Acme.Core;

namespace LanviTix.WinUI.Presentation.Controls.Dialogs;

/// <summary>
/// Hurricane Dialog.
/// </summary>
[INotifyPropertyChanged]
public sealed partial class HurricaneDialog
{
    private IClientSettings clientSettings;
    private readonly ITectonicSettings tectonicSettings;
    private readonly ILanviTixLogger logger;
    private readonly string urlLink;
    private readonly IHttpClientService httpClientService;
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(LoadingVisibility))]
    [NotifyPropertyChangedFor(nameof(MainGridVisibility))]
    [NotifyPropertyChangedFor(nameof(SubTitle))]
    [NotifyPropertyChangedFor(nameof(HurricaneV3Name))]
    private HurricaneV3? hurricaneV3;
    /// <summary>
    /// Gets the name of the hurricanev3.
    /// </summary>
    public string? HurricaneV3Name => this.HurricaneV3?.Name;

    /// <summary>
    /// Initializes a new instance of the <see cref="HurricaneDialog"/> class.
    /// </summary>
    /// <param name="httpClientService">Http Client Service.</param>
    /// <param name="urlLink">Url Link.</param>
    /// <param name="clientSettings">Client Settings.</param>
    /// <param name="tectonicSettings">Tectonic Settings.</param>
    /// <param name="logger">Logger.</param>
    public HurricaneDialog(
        IHttpClientService httpClientService,
        string urlLink,
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        ILanviTixLogger logger)
    {
        // The link is kept and fetched on Loaded, not in the constructor, so construction does no
        // network work.
        this.httpClientService = httpClientService;
        this.clientSettings = clientSettings;
        this.tectonicSettings = tectonicSettings;
        this.logger = logger;
        this.urlLink = urlLink;
        // Hooked before InitializeComponent so the Loaded event cannot be missed. The download
        // starts only once the dialog is on screen.
        this.Loaded += this.HurricaneDialog_Loaded;
        this.InitializeComponent();
    }

    /// <summary>
    /// Gets the sub title.
    /// </summary>
    public string? SubTitle => this.HurricaneV3?.HurricaneDetails?.Titles?.FirstOrDefault(t => this.IsCurrentLanguage(t.Id))?.Title ?? this.HurricaneV3?.HurricaneDetails?.Titles?.FirstOrDefault()?.Title ?? "---";

    /// <summary>
    /// Is Current Language.
    /// </summary>
    /// <param name="language">Language.</param>
    /// <returns>True or False.</returns>
    private bool IsCurrentLanguage(string language)
    {
        try
        {
            string? currentLanguage = this.clientSettings.CurrentLanguage?.ToLower();
            if (string.IsNullOrEmpty(currentLanguage))
            {
                // With no language set, titles are matched as English. If none matches, SubTitle
                // takes the first title, then "---".
                currentLanguage = "en";
            }

            // Prefix match, so a title id of "en" matches a setting such as "en-us". An empty id
            // matches every language, so the first such title wins. An exception is logged and
            // treated as no match.
            return currentLanguage.StartsWith(language.ToLower());
        }
        catch (Exception ex)
        {
            this.logger.LogException(ex);
            return false;
        }
    }

    /// <summary>
    /// Dismiss Button Click.
    /// </summary>
    /// <param name="sender">Button.</param>
    /// <param name="e">Event.</param>
    private void DismissButton_Click(object sender, RoutedEventArgs e) => this.Hide();

    /// <summary>
    /// Fires when the show on map button is clicked.
    /// </summary>
    /// <param name="sender">Button.</param>
    /// <param name="e">Event Args.</param>
    private void ShowOnMapButton_Click(
        object sender,
        RoutedEventArgs e)
    {
        try
        {
            // Both coordinates are checked together before the nullable values are unwrapped
            // below.
            if (BoundingBoxHelper.IsValidPosition(this.HurricaneV3?.HurricaneDetails?.Position?.Latitude, this.HurricaneV3?.HurricaneDetails?.Position?.Longitude))
            {
                this.tectonicSettings.SetMapCenter(new Point(this.HurricaneV3.HurricaneDetails.Position.Latitude.Value, this.HurricaneV3.HurricaneDetails.Position.Longitude.Value));
                // Sent only after the centre is stored, so the hint follows the new map position.
                WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
            }
        }
        catch (Exception ex)
        {
            this.logger.LogException(ex);
        }
        finally
        {
            // The dialog always closes, whether or not the map moved or the update threw.
            this.Hide();
        }
    }

    /// <summary>
    /// Fires when the hurricane dialog is loaded.
    /// </summary>
    /// <param name="sender">Content Dialog.</param>
    /// <param name="e">Event Args.</param>
    private void HurricaneDialog_Loaded(
        object sender,
        RoutedEventArgs e) =>
        this.HurricaneDialog_LoadedAsync(sender, e).FireAndForget(nameof(HurricaneDialog), Environment.StackTrace);

    /// <summary>
    /// Fires when the hurricane dialog is loaded.
    /// </summary>
    /// <param name="sender">Content Dialog.</param>
    /// <param name="e">Event Args.</param>
    private async Task HurricaneDialog_LoadedAsync(
        object sender,
        RoutedEventArgs e)
    {
        try
        {
            // Setting HurricaneV3 raises change notices for the visibilities, SubTitle and name,
            // which swaps the loading indicator for the main grid.
            this.HurricaneV3 = await this.CreateTropicalCycloneAsync(this.urlLink);
        }
        catch (Exception ex)
        {
            this.logger.LogException(ex);
        }
        // Checked after the catch, so a failed or empty download both close the dialog instead of
        // leaving the indicator spinning.
        if (this.HurricaneV3 == null)
        {
            this.Hide();
        }
    }

    /// <summary>
    /// Creates Tropical Cyclone Async.
    /// </summary>
    /// <param name="urlLink">URL Link.</param>
    /// <returns>Hurricane V3.</returns>
    private async Task<HurricaneV3?> CreateTropicalCycloneAsync(
        string urlLink)
    {
        // A null download makes the dialog hide itself from the Loaded handler, so null input is
        // never shown as an empty storm.
        HurricaneDetailsV3? tropicalCyclone = await this.httpClientService.GetDataAsync<HurricaneDetailsV3?>(urlLink);
        if (tropicalCyclone == null)
        {
            return null;
        }
        // Built as an already-downloaded map object (IsHurricaneDetailsDownloaded is true), with
        // Details holding the source link. Name falls back to the id, then to an empty string, so
        // the title is never null once loaded.
        HurricaneV3 hurricaneV3 = new HurricaneV3()
        {
            Details = urlLink,
            FeatureType = "Current",
            Fill = "#1a1a1a1a",
            MswKph = tropicalCyclone.MswKph?.ToString(CultureInfo.InvariantCulture) ?? string.Empty,
            Name = tropicalCyclone.Name ?? tropicalCyclone.Id ?? string.Empty,
            Stroke = "#ffb3b3b3",
            TectonicDedupId = tropicalCyclone.Id ?? string.Empty,
            TectonicGeojsonFeatureId = tropicalCyclone.Id ?? string.Empty,
            TectonicHoverable = "false",
            TectonicObjectType = "hurricane3",
            TectonicParsedFillColor = "437918234",
            TectonicParsedStrokeColor = "4289967027",
            TectonicTappable = "true",
            TS = tropicalCyclone.TS ?? string.Empty,
            UtcOffset = tropicalCyclone.UtcOffset ?? string.Empty,
            IsHurricaneDetailsDownloaded = true,
            HurricaneDetails = tropicalCyclone,
        };
        return hurricaneV3;
    }

    /// <summary>
    /// Gets the loading visibility.
    /// </summary>
    public Visibility LoadingVisibility => this.HurricaneV3 == null ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Gets the main grid visibility.
    /// </summary>
    public Visibility MainGridVisibility => this.HurricaneV3 == null ? Visibility.Collapsed : Visibility.Visible;
}
