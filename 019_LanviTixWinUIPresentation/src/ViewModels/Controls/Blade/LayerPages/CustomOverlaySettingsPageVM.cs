/*
 * Manages the user's list of custom GeoJSON overlays on a settings page. The list is loaded from
 * TectonicSettings.OverlayListJson, or a built-in starter list is used when that setting is blank,
 * and it is saved back after every add, remove or change. Picking the FILE source type opens a
 * file picker straight away, and a file that passes validation has its cleaned GeoJSON cached in
 * GeojsonPreObtained; any change to SourceInfoPath clears that cache. Adding a source validates
 * it, asks NameDialog for a name and puts the new overlay at the top of the list. Once the
 * constructor sets IsInitialized, selecting an overlay writes its model to ClientSettings and
 * turns GeoJSON display on, and validation failures are shown through Notifier.
 */
using Acme.Core.Helpers.JsonConversion;

using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.WinUI.Hack;

using DynamicData;

using GeoJSON.Net.Feature;

using Microsoft.Extensions.Logging;

using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Common.Services;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Enums;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.CustomOverlaySettings;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.CustomOverlaySettings;

using Newtonsoft.Json;

using ReactiveUI;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Windows.Foundation;
using Windows.Storage;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public partial class CustomOverlaySettingsPageVM : BladePageVM
{
    private readonly IWinUISyncProvider _syncProvider;
    /// <summary>
    /// Backing field for SourceInfoPath, which holds a file path or a URL depending on the selected
    /// source type.
    /// </summary>
    private string _sourceInfoPath;
    /// <summary>
    /// Backing field for SourceTypeSelected; it is compared with the localized URLItem and FILEItem
    /// strings, so the drop-down must offer exactly those strings.
    /// </summary>
    private string _sourceTypeSelected;
    private readonly ICustomUserOverlayManager customUserOverlayManager;
    /// <summary>
    /// Backing field for SelectedOverlay; set it only through the property so the settings update
    /// still runs.
    /// </summary>
    private OverlayViewModel _selectedOverlay;



    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }
    public ITectonicSettings TectonicSettings { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }
    /// <summary>
    /// These defaults are replaced in the constructor by localized text, and that localized text is
    /// the value the FILE comparisons in this class check against.
    /// </summary>
    public readonly string URLItem = "URL";
    public readonly string FILEItem = "FILE";
    /// <summary>
    /// Whitelist used by CleanJson: any feature property whose key is not listed is dropped.
    /// List.Contains compares strings case-sensitively, so "color" is kept while "Color" is
    /// removed.
    /// </summary>
    private readonly List<string> validKeys = new List<string>() { "object_type", "title", "hover_text", "display_label", "hover_title", "description", "details_url", "color", "strokeWidth", "details_title", "details_subtitle", "details_description", "hoverable", "tappable", "altitude", "arrivalIcao", "departIcao", "rotation", "flightRefId", "image_data", "display_heading", "display_text", "display_color", "icon_asset", "line-dasharray", "stroke-outline", "stroke-outline-width", "strokeColor", "strokeWidth" };
    public CustomOverlaySettingsPageVM(ILanviTixLogger logger,
                                       IStringResourceObtainer stringResourceObtainer,
                                       IClientSettings clientSettings,
                                       ITectonicSettings tectonicSettings,
                                       IFrameContainer FrameContainer,
                                       IWinUISyncProvider winUISyncProvider,
                                       IFilePicker filePicker,
                                       IHttpClientService downloadService,
                                       IOverlayNameDialogService nameDialog,
                                       ICustomUserOverlayManager customUserOverlayManager,
                                       INotifier notifier
                                       ) : base(FrameContainer)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
        WinUISyncProvider = winUISyncProvider;
        Notifier = notifier;

        // Because of the null-conditional call, both items become null if no string resource
        // obtainer was supplied.
        URLItem = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "URL", "URL" );
        FILEItem = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "FILE", "FILE" );
        SourceTypeList = new List<string>() { URLItem,
                                                    FILEItem };
        FilePicker = filePicker;
        DownloadService = downloadService;
        NameDialog = nameDialog;
        _syncProvider = winUISyncProvider;

        // The order matters: the list is built first, the current ClientSettings model is swapped
        // in, and only then is SelectedOverlay resolved against OverlayList. IsInitialized is
        // still false at this point, so the SelectedOverlay setter below does not write back to
        // settings.
        var overlayList = GetFirstOverlayList();
        // Keeps the ClientSettings instance of the current model in the list, so later edits and
        // selection refer to that same object.
        ReplaceCurrentUserOverlayModelOnOverlayList( overlayList );
        OverlayList = new ObservableCollection<OverlayViewModel>( overlayList );


        // Restores the selection from TectonicSettings.OverlayDataSource; while IsInitialized is
        // false this does not push the selection back into settings or change GeoJSON visibility.
        SelectedOverlay = GetSelectedOverylay();


        this.customUserOverlayManager = customUserOverlayManager;
        // Parse failures reported by the overlay manager are shown to the user through the same
        // error dialog that add-source validation uses.
        this.customUserOverlayManager.TryGetGeojsonFromModelErrorEvent += new TypedEventHandler<ICustomUserOverlayManager, ParseError>( CustomUserOverlayManager_TryGetGeojsonFromModelErrorEvent );
        // From this point, changing SelectedOverlay writes to ClientSettings and TectonicSettings.
        IsInitialized = true;
    }

    public bool IsInitialized { get; private set; }

    /// <summary>
    /// Compares each list entry's Model with == against ClientSettings.CurrentUserOverlayModel. On
    /// a match, the entry is replaced by a new view model that wraps the settings instance and
    /// reuses the old entry's commands and string resource obtainer. The list is unchanged when no
    /// model is current or no entry matches.
    /// </summary>
    private void ReplaceCurrentUserOverlayModelOnOverlayList(List<OverlayViewModel> overlayList)
    {
        if (ClientSettings.CurrentUserOverlayModel != default)
        {
            var current = overlayList.FirstOrDefault( ol => ol.Model == ClientSettings.CurrentUserOverlayModel );
            if (current != default)
            {
                overlayList.Replace( current, new OverlayViewModel( ClientSettings.CurrentUserOverlayModel, current.RemoveCommand, current.ModelChangedCommand, current.StringResourceObtainer ) );
            }
        }
    }

    /// <summary>
    /// Synchronous event handler that starts the async version without awaiting it.
    /// </summary>
    private void CustomUserOverlayManager_TryGetGeojsonFromModelErrorEvent(ICustomUserOverlayManager sender,
                                                                           ParseError error
                                                                           )
    {
        CustomUserOverlayManager_TryGetGeojsonFromModelErrorEventAsync( sender, error ).FireAndForget();
    }

    private async Task CustomUserOverlayManager_TryGetGeojsonFromModelErrorEventAsync(ICustomUserOverlayManager sender,
                                                                           ParseError error
                                                                           )
    {
        // The dialog is shown through the sync provider's queue rather than on the thread that
        // raised the event. The task from EnqueueAsync is discarded, so this method finishes
        // before the message appears.
        _ = WinUISyncProvider.Queue.EnqueueAsync( async () =>
          {
              await ShowValidityTestErrorAsync( error );
          } );
    }

    public override string Title
    {
        get
        {
            return StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "Title", "Custom User Overlay" );
        }
    }

    #region File

    /// <summary>
    /// Setting an equal value returns early, so the cached GeoJSON survives when the same path is
    /// assigned again. Otherwise the new path is stored and the cache is cleared before
    /// PropertyChanged is raised.
    /// </summary>
    public string SourceInfoPath
    {
        get => _sourceInfoPath;
        set
        {
            if (EqualityComparer<string>.Default.Equals( _sourceInfoPath, value )) return;

            this.RaisePropertyChanging( nameof( SourceInfoPath ) );
            _sourceInfoPath = value;
            OnSourceInfoPathChanged( value );
            this.RaisePropertyChanged( nameof( SourceInfoPath ) );
        }
    }

    /// <summary>
    /// Runs before the new source type is stored; clearing the path here also clears
    /// GeojsonPreObtained through the SourceInfoPath setter.
    /// </summary>
    private void OnSourceTypeSelectedChanging(string value)
    {
        SourceInfoPath = null;
    }

    private void OnSourceInfoPathChanged(string value)
    {
        GeojsonPreObtained = null;
    }

    /// <summary>
    /// Cleaned GeoJSON from a file already validated after a switch to FILE. When it is not null,
    /// AddFileSourceAsync skips re-reading the file; the text itself is not stored in the new
    /// overlay model.
    /// </summary>
    private string GeojsonPreObtained { get; set; }

    public ObservableCollection<OverlayViewModel> OverlayList { get; set; }

    public List<string> SourceTypeList { get; }

    public IFilePicker FilePicker { get; }
    public IHttpClientService DownloadService { get; }
    public IOverlayNameDialogService NameDialog { get; }
    public INotifier Notifier { get; set; }





    /// <summary>
    /// Order of the setter steps: the path is cleared, PropertyChanging is raised, the value is
    /// stored, the file-preload step starts, and PropertyChanged is raised.
    /// </summary>
    public string SourceTypeSelected
    {
        get => _sourceTypeSelected;
        set
        {
            if (EqualityComparer<string>.Default.Equals( _sourceTypeSelected, value )) return;
            OnSourceTypeSelectedChanging( value ); // Call this method before value has been updated
            this.RaisePropertyChanging( nameof( SourceTypeSelected ) );
            _sourceTypeSelected = value;
            OnSourceTypeSelectedChanged( value );
            this.RaisePropertyChanged( nameof( SourceTypeSelected ) );
        }
    }

    private void OnSourceTypeSelectedChanged(string value)
    {
        OnSourceTypeSelectedChangedAsync( value ).FireAndForget();
    }

    /// <summary>
    /// Only a switch to FILE does any work here; a switch to URL just leaves the path cleared by
    /// the changing hook. If the picker is cancelled, the path stays null. If the picked file is
    /// invalid, the path is cleared and the parse error is shown.
    /// </summary>
    private async Task OnSourceTypeSelectedChangedAsync(string value)
    {
        /*  Perform select file picker for local file and parse it
         *  This is for when the user switches the drop-down... purpose is to preload so the user is not surprised later
         */
        if (value == FILEItem)
        {
            // Set explicitly because, when SourceInfoPath is already null, the setter below
            // returns early and would not clear the cache.
            GeojsonPreObtained = null;
            SourceInfoPath = null;
            var selected = await SelectSourceInfoPathByFileDialogAsync();
            if (selected == true && SourceInfoPath != null)
            {
                if (TryGetGeojsonFromFile( SourceInfoPath, out var result ) == true)
                {
                    GeojsonPreObtained = result.Geojson;
                }
                else
                {
                    SourceInfoPath = null;
                    await ShowValidityTestErrorAsync( result.ParseError ); // Show the user the error that made the chosen Source invaid
                }
            }
        }
    }

    /// <summary>
    /// Any value other than FILEItem, including null before the user picks a type, takes the URL
    /// route.
    /// </summary>
    [RelayCommand]
    public async Task AddSourceAsync()
    {
        if (SourceTypeSelected == FILEItem )
        {
            await AddFileSourceAsync();
        }
        else
        {
            await AddUrlSourceAsync();
        }
    }


    /// <summary>
    /// There are two routes. If the cache is filled, the file was already validated, so the name
    /// dialog opens directly. Otherwise the picker opens when the path is empty, and the file is
    /// read and validated before the name dialog. Any exception along the way is logged and shown
    /// as a file-not-found message.
    /// </summary>
    private async Task AddFileSourceAsync()
    {
        if (GeojsonPreObtained != null)  // This means that the user previously used the file picker, so the geojson has been validated.
        {
            await TryGetNameAddOverlayModelAsync(true);
        }
        else // This means the user picked AddFile withOUT using the file picker, so picker will open if Source is empty
             // and then will go through validity test
        {
            try
            {
                if (string.IsNullOrEmpty( SourceInfoPath ))
                {
                    await SelectSourceInfoPathByFileDialogAsync();
                }
                if (SourceInfoPath != null)
                {
                    if (TryGetGeojsonFromFile( SourceInfoPath, out var result ) == true)
                    {
                        await TryGetNameAddOverlayModelAsync( true );
                    }
                    else
                    {
                        await ShowValidityTestErrorAsync( result.ParseError ); // Show the user the error that made the chosen Source invaid
                    }
                }
            }
            catch
            (Exception ex)
            {
                Logger.LogError( "AddUrlSourceAsync->AddFileSourceAsync SourceInfoPath:" + SourceInfoPath + " Exception: " + ex.Message );
                await ShowValidityTestErrorAsync( ParseError.InvalidFilePath ); // Show the user the error that made the chosen Source invaid
            }
        }
    }

    /// <summary>
    /// A dialog cancel (null answer) does nothing. The dialog is pre-filled with the path and the
    /// file name without its extension; for example, a file named routes.geojson suggests the name
    /// "routes". The model stores answer.Path rather than the validated text, so the content is
    /// read again from the source later.
    /// </summary>
    private async Task TryGetNameAddOverlayModelAsync(bool isLocalFile = true)
    {
        if ( await NameDialog.AskAsync(SourceInfoPath, Path.GetFileNameWithoutExtension(SourceInfoPath), true) is { } answer)
        {
            if (!string.IsNullOrWhiteSpace(answer.Name))
            {
                var model = new OverlayModel() { Id = Guid.NewGuid().ToString(), Name = answer.Name, Source = answer.Path, RefreshInterval = answer.RefreshInterval,
                                                    IsLocalFile = isLocalFile
                };
                OverlayList.Insert( 0, new OverlayViewModel( model, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer ) );
                // Resetting the path to empty also clears GeojsonPreObtained, so the next file add
                // starts a fresh validation.
                SourceInfoPath = string.Empty;
                SaveOverlayList();
            }
            else
            {
                var title = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "WrongName", "Wrong Name" );
                var content = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "NameCannotBeEmpty", "Name cannot be empty" );
                await Notifier.ShowMessageAsync(title, content, "OK", null, null, Microsoft.UI.Xaml.Controls.ContentDialogButton.None);
            }
        }
    }



    /// <summary>
    /// A null path returns silently. A malformed or relative URL reports InvalidUrl without
    /// downloading. A download exception is logged and also reported as InvalidUrl.
    /// </summary>
    private async Task AddUrlSourceAsync()
    {
        try
        {

            if (SourceInfoPath != null)
            {
                var tryResult = await TryGetGeojsonFromUrlAsync(SourceInfoPath, true);
                if (tryResult.Success == true)
                {
                    await TryGetNameAddOverlayModelAsync(false);
                }
                else
                {
                    await ShowValidityTestErrorAsync( tryResult.ParseError );
                }
            }
        }
        catch
        (Exception ex)
        {
            Logger.LogError( "AddUrlSourceAsync->TryGetGeojsonFromUrlAsync SourceInfoPath:" + SourceInfoPath + " Exception: " + ex.Message );
            await ShowValidityTestErrorAsync( ParseError.InvalidUrl ); // Show the user the error that made the chosen Source invaid
        }
    }

    /// <summary>
    /// Launches UWP/WinUI file picker and modifies SourceInfoPath property
    /// </summary>
    /// <returns>True if file was selected, false if file picker was cancelled.</returns>
    private async Task<bool> SelectSourceInfoPathByFileDialogAsync()
    {
        // The filter is rebuilt on every call because the same FilePicker instance is kept for the
        // lifetime of this view model.
        FilePicker.FileTypeFilter.Clear();
        FilePicker.FileTypeFilter.Add( ".json" );
        FilePicker.FileTypeFilter.Add( ".geojson" );

        StorageFile picked = await FilePicker.PickSingleFileAsync();
        if (picked != null)
        {
            SourceInfoPath = picked.Path;
            // Assigning the path clears GeojsonPreObtained through the SourceInfoPath setter.
            return !string.IsNullOrEmpty( SourceInfoPath );
        }
        else return false;
    }



    #endregion


    #region Geojson Validity

    /// <summary>
    /// Only absolute, well-formed URIs are downloaded; for example, "example.com/a.geojson" has no
    /// scheme and fails the check, giving InvalidUrl. Downloaded text goes through the same
    /// validation as file text.
    /// </summary>
    private async Task<(bool Success, string Geojson, ParseError ParseError)> TryGetGeojsonFromUrlAsync(string url, bool cleanJson = true)
    {
        if (Uri.IsWellFormedUriString( url, UriKind.Absolute ))
        {
            string fileText = await DownloadService.GetDataAsync( url );
            bool tryValidate = TryValidateGeojson( fileText, out var result );
            return (tryValidate, result.Geojson, result.ParseError);
        }
        else return (false, null, ParseError.InvalidUrl);
    }

    /// <summary>
    /// File.Exists is false for null, empty or missing paths, and each of these gives
    /// InvalidFilePath without reading anything.
    /// </summary>
    private bool TryGetGeojsonFromFile(string filePath, out (string Geojson, ParseError ParseError) result, bool cleanJson = true)
    {
        if (File.Exists( filePath )) // this is just in case, because as all checks happen in the dialog box it is unlikely   
        {
            string fileString = File.ReadAllText( filePath );
            return TryValidateGeojson( fileString, out result );
        }
        else
        {
            result = (null, ParseError.InvalidFilePath);
            return false;
        }
    }

    /// <summary>
    /// Validation means the text deserializes as a GeoJSON FeatureCollection. A null result, as
    /// from the text "null", or any deserialization exception gives InvalidGeoJson. On success, the
    /// returned text is the cleaned re-serialization when cleanJson is true, and the untouched text
    /// otherwise.
    /// </summary>
    private bool TryValidateGeojson(string fileText, out (string Geojson, ParseError ParseError) result, bool cleanJson = true)
    {
        if (fileText.Contains( "\"tectonic_" ))
        {
            // Strips the prefix wherever it follows a quote, so "tectonic_color" becomes "color"
            // and passes CleanJson's whitelist. Quoted values that begin with that prefix are
            // rewritten too.
            fileText = fileText.Replace( "\"tectonic_", "\"" );
        }

        FeatureCollection testCollection;
        try
        {
            testCollection = JsonConvert.DeserializeObject<FeatureCollection>( fileText );
            if (testCollection == null)
            {
                result = (null, ParseError.InvalidGeoJson);
                return false;
            }
        }
        catch (Exception)
        {
            result = (null, ParseError.InvalidGeoJson);
            return false;
        }
        if (cleanJson) fileText = CleanJson( testCollection );
        result = (fileText, ParseError.None);
        return true;
    }

    /// <summary>
    /// Builds a new collection with each feature's geometry and only its whitelisted properties. No
    /// id is passed to the new features, and members other than Features are not copied from the
    /// source collection.
    /// </summary>
    private string CleanJson(FeatureCollection testCollection)
    {
        FeatureCollection newCollection = new FeatureCollection();

        foreach (var feature in testCollection.Features)
        {
            Feature newFeature = new Feature( feature.Geometry, null );
            foreach (var property in feature.Properties)
            {
                if (validKeys.Contains( property.Key ))
                {
                    newFeature.Properties.Add( property );
                }
            }
            newCollection.Add( newFeature );
        }

        string serialized = JsonConvert.SerializeObject( newCollection );

        return serialized;
    }
    #endregion

    /// <summary>
    /// All seven messages are resolved first, then the one for the given error is chosen. Values
    /// not listed, including ParseError.None, fall through to the generic "unable to process" text.
    /// Nothing is shown when Notifier is null.
    /// </summary>
    internal async Task ShowValidityTestErrorAsync(ParseError error)
    {
        var noData = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "NoGeoJSONDataWasFound", "No GeoJSON data was found at source." );
        var urlInvalid = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "URLSpecifiedIsInvalid", "URL specified is invalid." );
        var fileNotFound = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "FileNotFoundAtPath", "File not found at path." );
        var connectFail = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "UnableToConnectToURL", "Unable to connect to URL." );
        var invalidJson = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "SourceIsNotValidJSON", "Source is not valid JSON." );
        var geoInvalid = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "SourceGeoJSONIsInvalid", "Source GeoJSON is invalid." );
        var unableProcess = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "UnableToProcessSource", "Unable to process source." );



        var msg = error switch
        {
            ParseError.DataNotFound => noData,
            ParseError.InvalidUrl => urlInvalid,
            ParseError.InvalidFilePath => fileNotFound,
            ParseError.ConnectionFailed => connectFail,
            ParseError.InvalidJson => invalidJson,
            ParseError.InvalidGeoJson => geoInvalid,
            _ => unableProcess,
        };

        var itemInvalidTitle = StringResourceObtainer?.GetStringLanguageValueOrDefault( "CustomOverlaySettingsPage", "InvalidSource", "Invalid Source" );
        if (Notifier != null) await Notifier.ShowMessageAsync(itemInvalidTitle, msg, "OK", null, null, Microsoft.UI.Xaml.Controls.ContentDialogButton.None);
    }

    /// <summary>
    /// Serializes the models in display order and overwrites OverlayListJson; called after every
    /// add, remove and overlay change.
    /// </summary>
    private void SaveOverlayList()
    {
        var list = OverlayList.Select( e => e.Model ).ToList();
        string jsonText = JsonConvert.SerializeObject( list );
        TectonicSettings.OverlayListJson = jsonText;
    }

    /// <summary>
    /// Whitespace or empty JSON yields the built-in list with fresh Guids on every call; that list
    /// is persisted only when a later save runs. The JSON text "null" deserializes to null and
    /// becomes an empty list, while malformed JSON throws from here into the constructor.
    /// </summary>
    private List<OverlayViewModel> GetFirstOverlayList()
    {
        string oldJson = TectonicSettings.OverlayListJson;
        if (string.IsNullOrWhiteSpace( oldJson ) == false)
        {
            var models = (JsonConvert.DeserializeObject<List<OverlayModel>>( oldJson ) ?? new List<OverlayModel>());

            return models.Select( ( model ) => new OverlayViewModel( model, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer ) ).ToList();

        }
        else
        {
             return [
            new OverlayViewModel(new OverlayModel()
            {
                Id                  = Guid.NewGuid().ToString("D"),
                Name                = "Current CONUS Flights",
                Source              = "http://shapes.overlayfeeds.example/AllConusFlights.geojson",
                RefreshInterval     = TimeSpan.FromMinutes(1)
            }, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer),
    
            new OverlayViewModel(new OverlayModel()
            {
                Id                  = Guid.NewGuid().ToString("D"),
                Name                = "Atlanta In / Out",
                Source              = "https://shapes.overlayfeeds.example/AtlantaInOutFlights.geojson",
                RefreshInterval     = TimeSpan.FromMinutes(5)
            }, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer),

            new OverlayViewModel(new OverlayModel()
            {
                Id                  = Guid.NewGuid().ToString("D"),
                Name                = "New York Outbound",
                Source              = "https://shapes.overlayfeeds.example/NewYorkOutboundFlights.geojson",
                RefreshInterval     = TimeSpan.FromMinutes(5)
            }, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer),

            new OverlayViewModel(new OverlayModel()
            {
                Id                  = Guid.NewGuid().ToString("D"),
                Name                = "Orlando Inbound",
                Source              = "https://shapes.overlayfeeds.example/OrlandoInboundFlights.geojson",
                RefreshInterval     = TimeSpan.FromMinutes(5)
            }, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer),
        
            new OverlayViewModel(new OverlayModel()
            {
                Id                  = Guid.NewGuid().ToString("D"),
                Name                = "Delta Flights",
                Source              = "https://shapes.overlayfeeds.example/DeltaFlights.geojson",
                RefreshInterval     = TimeSpan.FromMinutes(1)
            }, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer),

            new OverlayViewModel(new OverlayModel()
            {
                Id                  = Guid.NewGuid().ToString("D"),
                Name                = "Southwest Flights",
                Source              = "https://shapes.overlayfeeds.example/SouthWesternFlights.geojson",
                RefreshInterval     = TimeSpan.FromMinutes(1)
            }, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer),

            new OverlayViewModel(new OverlayModel()
            {
                Id                  = Guid.NewGuid().ToString("D"),
                Name                = "Starship Debris",
                Source              = "https://shapes.overlayfeeds.example/Starship.geojson",
            }, RemoveCommand, AnOverlayChangedCommand, StringResourceObtainer),

            ];
        }
    }

    /// <summary>
    /// If the removed overlay is the selected one, the current model in ClientSettings is reset to
    /// OverlayModel.Default before the entry is removed and the list is saved.
    /// </summary>
    [RelayCommand]
    public void Remove(OverlayViewModel viewModel)
    {
        if (viewModel == SelectedOverlay)
            SetTectonicCustomGeoJsonContentToDefaultValue();
        OverlayList.Remove( viewModel );
        SaveOverlayList();
    }

    private void SetTectonicCustomGeoJsonContentToDefaultValue()
    {
        ClientSettings.CurrentUserOverlayModel = OverlayModel.Default;
    }


    /// <summary>
    /// The view model argument is not used; any change saves the whole list again.
    /// </summary>
    [RelayCommand]
    private async Task AnOverlayChangedAsync(OverlayViewModel viewModel)
    {
        SaveOverlayList();
    }

    /// <summary>
    /// Equal values return early; otherwise the value is stored and the settings update starts
    /// before PropertyChanged is raised.
    /// </summary>
    public OverlayViewModel SelectedOverlay
    {
        get => _selectedOverlay;
        set
        {
            if (EqualityComparer<OverlayViewModel>.Default.Equals( _selectedOverlay, value )) return;
            this.RaisePropertyChanging( nameof( SelectedOverlay ) );
            _selectedOverlay = value;
            OnSelectedOverlayChanged( value );
            this.RaisePropertyChanged( nameof( SelectedOverlay ) );
        }
    }
    private void OnSelectedOverlayChanged(OverlayViewModel value)
    {
        OnSelectedOverlayChangedAsync( value ).FireAndForget();
    }

    /// <summary>
    /// Does nothing until the constructor finishes. A non-null selection becomes the current model
    /// and turns GeoJSON display on, while a null selection resets the current model to its
    /// default.
    /// </summary>
    private async Task OnSelectedOverlayChangedAsync(OverlayViewModel value)
    {
        if (IsInitialized)
        {
            if (value != null)
            {
                ClientSettings.CurrentUserOverlayModel = value.Model;
                TectonicSettings.IsCustomGeoJsonVisible = true; // Start GeoJson showing
            }
            else
            {
                SetTectonicCustomGeoJsonContentToDefaultValue();
            }
        }
    }

    //not used
    private async Task<(bool Success, string Geojson, ParseError ParseError)> TryGetGeojsonFromViewModelAsync(OverlayViewModel viewModel)
    {
        // Local files are read and validated synchronously, and URLs are downloaded; both give the
        // same result tuple.
        if (viewModel.Model.IsLocalFile == true)
        {
            if (TryGetGeojsonFromFile( viewModel.Model.Source, out var resultFile ) == true)
            {
                return (true, resultFile.Geojson, ParseError.None);
            }
            else
            {
                return (false, null, resultFile.ParseError);
            }
        }
        else
        {
            var tryResult = await TryGetGeojsonFromUrlAsync( viewModel.Model.Source );
            return tryResult;
        }
 
    }

    /// <summary>
    /// Returns the first overlay whose Source equals TectonicSettings.OverlayDataSource, or null
    /// when none matches, as with the starter list and an unset setting.
    /// </summary>
    private OverlayViewModel GetSelectedOverylay()
    {
        var selectedOverlay = OverlayList.FirstOrDefault( vm => vm.Model.Source == TectonicSettings.OverlayDataSource);
        return selectedOverlay;
    }
}
