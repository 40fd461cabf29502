/*
 * Backs the forecast blade page. While the page is loaded, navigated to or selected, it puts the
 * map into crosshair mode at half opacity, and it restores full opacity when the page is navigated
 * away from or deselected. It also watches client settings for forecast location changes. On each
 * change it writes the location and measurement system as JSON to a shared file in the Documents
 * library, with a semaphore-guarded flag keeping it to one write at a time. The constructor
 * bundles the injected services into a private initializer object exposed through
 * ForecastInitializer.
 */
using Acme.Core;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.Win32;
using LanviTix.WinUI.Common.Helpers.Forecast;
using LanviTix.WinUI.Common.Models.ForecastWidget;
using LanviTix.WinUI.Common.Services;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Forecast;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Resources;
using LanviTix.WinUI.Services;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Windows.Security.Cryptography;
using Windows.Storage;
using Windows.System;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.ForecastPages;


public class ForecastBladeViewModel : BladePageVM
{
    #region Constructors            

    public ForecastBladeViewModel(ILanviTixLogger logger,
                                  IStringResourceObtainer stringResourceObtainer,
                                  IClientSettings clientSettings,
                                  ITectonicSettings tectonicSettings,
                                  IFrameContainer FrameContainer,
                                  ILanviTixApp lanviTixApp,
                                  ForecastManager forecastManager,
                                  NowcastManager nowcastManager,
                                  IWinUISyncProvider winUISyncProvider,
                                  IForecastService forecastService,
                                  ICommandBarVM commandBarVM) : base(FrameContainer)


    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
        WinUISyncProvider = winUISyncProvider;
        // The initializer keeps its own references to these services; lanviTixApp is read only
        // once, for its theme.
        _forecastInitializer = new ForecastInitImp(forecastService, clientSettings, logger, winUISyncProvider, lanviTixApp, stringResourceObtainer, commandBarVM);
        

        // Listening to its own PropertyChanged lets IsSelected drive crosshair mode, and listening
        // to ClientSettings lets a location change trigger the widget file write.
        base.PropertyChanged += OnPropertyChanged;
        ClientSettings.PropertyChanged += ClientSettings_PropertyChanged;
    }
    #endregion

    #region Fields and hold Properties
    IForecastInitializer _forecastInitializer;
    #endregion

    #region Properties


    public IForecastInitializer ForecastInitializer
    {
        get => _forecastInitializer; set => _forecastInitializer = value;
    }

    public ILanviTixLogger Logger { get; set; }

    public IStringResourceObtainer StringResourceObtainer { get; set; }

    public IClientSettings ClientSettings { get; set; }

    public ITectonicSettings TectonicSettings { get; }

    public IWinUISyncProvider WinUISyncProvider { get; set; }    

    #endregion

    #region Private methods

    /// <summary>
    /// If a save is already running, the call returns without starting another, so a location
    /// change that arrives mid-save schedules no second write.
    /// </summary>
    private void SaveForecastLocationForWidget()
    {
        SaveForecastWidgetInfoLock.Wait();
        try
        {
            if (isSavingForecastWidgetInfo) return;

            isSavingForecastWidgetInfo = true;
            // The save runs on the thread pool and is not awaited, so the settings change handler
            // returns at once.
            Task.Run(SaveForecastWidgetInfoAsync).FireAndForget(nameof(ForecastBladeViewModel), Environment.StackTrace);
        }
        finally
        {
            SaveForecastWidgetInfoLock.Release();
        }
    }
    /// <summary>
    /// True from the moment a save is scheduled until it finishes, and read or written only while
    /// SaveForecastWidgetInfoLock is held.
    /// </summary>
    bool isSavingForecastWidgetInfo;
    SemaphoreSlim SaveForecastWidgetInfoLock = new SemaphoreSlim(1, 1);
    private async Task SaveForecastWidgetInfoAsync()
    {
        try
        {
            var fileName = ForecastHelper.SharedForecastLocationFileName;
            var documentsLibrary = KnownFolders.DocumentsLibrary;
            // ReplaceExisting makes every save overwrite the whole previous file rather than
            // append to it.
            var sampleFile = await documentsLibrary.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting);
            var stream = await sampleFile.OpenStreamForWriteAsync();

            // Disposing the StreamWriter also disposes the underlying file stream and flushes the
            // JSON.
            using (var outputStream = new StreamWriter(stream))
            {
                // Only latitude and longitude are copied; a null ForecastLocation throws here and
                // is handled by the catch below.
                var reqLoc = new SimpleLocation(ClientSettings.ForecastLocation.Lat, ClientSettings.ForecastLocation.Lon);
                var info = new ForecastWidgetInfo
                {
                    Location = reqLoc,
                    MeasurementSystemType = TectonicSettings.MeasurementSystem,
                };

                // Serialized with Newtonsoft's default settings, so property names appear as
                // declared on ForecastWidgetInfo.
                string json = JsonConvert.SerializeObject(info);
                await outputStream.WriteAsync(json);
            }
        }
        catch (Exception ex)
        {
            this.Logger.LogException(ex);
            // Logs the coordinates as "lat lon", or an empty string when no location is set, next
            // to the file name to help trace the failure.
            var forecastLocation = ClientSettings.ForecastLocation != null ? $"{ClientSettings.ForecastLocation.Lat} {ClientSettings.ForecastLocation.Lon}" : string.Empty;
            this.Logger.LogError($"ForecastBladeViewModel->SaveForecastWidgetInfoAsync SharedForecastLocationFileName:{ForecastHelper.SharedForecastLocationFileName} | ClientSettings.ForecastLocation: {forecastLocation}");
        }

        // Placed after the try/catch so the flag clears on both success and failure; without this,
        // no further save could ever start.
        await SaveForecastWidgetInfoLock.WaitAsync();
        isSavingForecastWidgetInfo = false;
        SaveForecastWidgetInfoLock.Release();
    }
    #region "ForecastInitializers"
    /// <summary>
    /// Holds the services the forecast initializer needs. Every argument except lanviTixApp is
    /// null-checked and throws ArgumentNullException; lanviTixApp is dereferenced directly.
    /// </summary>
    private class ForecastInitImp : IForecastInitializer
    {
        internal ForecastInitImp(IForecastService forecastService,
                                 IClientSettings clientSettings,
                                 ILanviTixLogger logger,
                                 IWinUISyncProvider syncProvider,
                                 ILanviTixApp lanviTixApp,
                                 IStringResourceObtainer stringResourceObtainer,
                                 ICommandBarVM commandBarVM)
        {
            ForecastService = forecastService ?? throw new ArgumentNullException(nameof(forecastService));
            ClientSettings = clientSettings ?? throw new ArgumentNullException(nameof(clientSettings));
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            WinUISyncProvider = syncProvider ?? throw new ArgumentNullException(nameof(syncProvider));
            // The theme is captured once, so later changes to lanviTixApp.RequestedTheme are not
            // seen through this property.
            RequestedTheme = lanviTixApp.RequestedTheme;
            StringResourceObtainer = stringResourceObtainer ?? throw new ArgumentNullException(nameof(stringResourceObtainer));
            CommandBarVM = commandBarVM ?? throw new ArgumentNullException(nameof(commandBarVM));
        }

        public IForecastService ForecastService { get; }

        public IClientSettings ClientSettings { get; }

        public ILanviTixLogger Logger { get; }

        public IWinUISyncProvider WinUISyncProvider { get; }

        public ApplicationTheme RequestedTheme { get; }

        public IStringResourceObtainer StringResourceObtainer { get; }

        public ICommandBarVM CommandBarVM { get; }
    }
    #endregion

    #endregion

    #region Public methods

    /// <summary>
    /// Only applies crosshair mode; awaiting a completed task means no asynchronous work happens
    /// here.
    /// </summary>
    public async override Task OnBladePageLoadedAsync()
    {
        ShowMapCrossHairModeAndRelatedProperties();

        await Task.CompletedTask;
    }
    #region navigation events
    /// <summary>
    /// Navigating to the page re-applies the same crosshair state as loading it.
    /// </summary>
    public override void OnNavigatedTo()
    {
        ShowMapCrossHairModeAndRelatedProperties();
    }
    /// <summary>
    /// Leaving the page restores the normal map before the next page shows.
    /// </summary>
    public override void OnNavigatingFrom()
    {
        ReleaseMapCrossHairModeAndRelatedProperties();
    }
    #endregion

    #endregion

    #region Overrides

    /// <summary>
    /// Crosshair mode dims the map to 0.5 opacity; the release method below undoes both settings
    /// together, so the pair must stay in sync.
    /// </summary>
    private void ShowMapCrossHairModeAndRelatedProperties()
    {
        IsMapCrossHairMode = true;
        OnlyMapOpacity = 0.5;
    }
    private void ReleaseMapCrossHairModeAndRelatedProperties()
    {
        IsMapCrossHairMode = false;
        OnlyMapOpacity = 1.0;
    }

    /// <summary>
    /// Falls back to "Forecast" when there is no resource obtainer or it returns null.
    /// </summary>
    public override string Title => StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("ForecastBlade", "Title", "Forecast") ?? "Forecast"; 
    #endregion

    #region event handlers
    private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(IsSelected):
                // Selecting or deselecting the blade toggles the same state as navigation, so
                // either path leaves the map consistent.
                if (IsSelected)
                    ShowMapCrossHairModeAndRelatedProperties();
                else
                    ReleaseMapCrossHairModeAndRelatedProperties();
                break;
            default:
                break;
        }
    }
    private void ClientSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // Only ForecastLocation changes rewrite the widget file; a measurement system change
            // in TectonicSettings is picked up only on the next location change.
            case nameof(ClientSettings.ForecastLocation):
                SaveForecastLocationForWidget();
                break;
            default:
                break;
        }
    }

    #endregion
}
