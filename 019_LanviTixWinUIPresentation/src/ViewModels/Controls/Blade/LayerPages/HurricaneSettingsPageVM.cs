/*
 * Drives the hurricane layer's settings page. It switches between current and historical display,
 * loads the historical storm list on demand, and stores the chosen historical storm's id, name and
 * discussion in TectonicSettings. The constructor subscribes to settings changes and starts
 * InitializeAsync without awaiting it, and that method restores the display mode and the
 * previously selected storm. Toggling IsShowingCurrent or changing SelectedHistoricalHurricane
 * starts an async handler, and each handler is serialized by its own one-slot semaphore and
 * reports failures through the error message properties. Opacity and module-version changes raised
 * by the settings object are relayed as changes to the derived text and visibility properties.
 */
using Microsoft.UI.Xaml;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.HistoricalHurricane;

using ReactiveUI;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using TectonicWinUI.Interfaces;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages
{
    public class HurricaneSettingsPageVM : BladePageVM
    {
        /// <summary>
        /// Each semaphore lets one handler run at a time, so rapid toggles or selections queue up
        /// instead of interleaving their settings writes.
        /// </summary>
        private readonly SemaphoreSlim isShowingCurrentLock = new(1, 1);
        private readonly SemaphoreSlim selectedHistoricalHurricaneLock = new(1, 1);

        private bool _isShowingCurrent;

        private HistoricalHurricaneListState _historicalListState;

        private Visibility _errorMessageTextBlockVisibility = Visibility.Collapsed;

        private Visibility _loadingIndicatorStackPanelVisibility;

        /// <summary>
        /// Holds the list loaded by this instance. It stays empty when
        /// HurricaneCollectionViewContainer already has a view, because loading is skipped in that
        /// case.
        /// </summary>
        private List<HistoricalHurricane> historicalHurricanes = new();

        private HistoricalHurricane _selectedHistoricalHurricane;

        /// <summary>
        /// Stays true until InitializeAsync has restored the display mode. Until then, a non-null
        /// selection neither writes to the settings nor fetches detail.
        /// </summary>
        private bool notInitialized = true;

        private string _errorMessageTextBlockMessage = string.Empty;

        public HurricaneSettingsPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, IHistoricalHurricaneService historicalHurricaneService, IHurricaneCollectionViewContainer hurricaneCollectionViewContainer)
            : base(frameContainer)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
            // Subscribing here lets the page mirror opacity and module-version changes made
            // elsewhere in the settings.
            tectonicSettings.PropertyChanged += TectonicSettings_PropertyChanged;
            HistoricalHurricaneService = historicalHurricaneService;
            HurricaneCollectionViewContainer = hurricaneCollectionViewContainer;
            // Runs without being awaited, so the constructor returns while the display mode and
            // list are still being restored.
            InitializeAsync().FireAndForget(nameof(HurricaneSettingsPageVM), Environment.StackTrace);
        }

        /// <summary>
        /// Falls back to "Not Set" when there is no string obtainer or it yields null.
        /// </summary>
        public override string Title => StringResourceObtainer?.GetStringLanguageValueOrDefault("HurricaneSettingsPage", "Title", "Hurricanes") ?? "Not Set";

        public bool IsShowingCurrent
        {
            get => _isShowingCurrent;
            set
            {
                if (Equals(_isShowingCurrent, value))
                {
                    return;
                }

                this.RaisePropertyChanging(nameof(IsShowingCurrent));
                _isShowingCurrent = value;
                OnIsShowingCurrentChanged(value);
                this.RaisePropertyChanged(nameof(IsShowingCurrent));
            }
        }

        /// <summary>
        /// The property setter is synchronous, so the async work is started here without awaiting
        /// it. The setter therefore raises PropertyChanged before this work finishes.
        /// </summary>
        private void OnIsShowingCurrentChanged(bool value) => OnIsShowingCurrentChangedAsync(value).FireAndForget(nameof(HurricaneSettingsPageVM), Environment.StackTrace);

        private async Task OnIsShowingCurrentChangedAsync(bool value)
        {
            await isShowingCurrentLock.WaitAsync();
            try
            {
                if (value)
                {
                    // Clearing the selection also clears the stored historical id, name and
                    // discussion, through the selection handler.
                    SelectedHistoricalHurricane = null;
                    HistoricalListState = HistoricalHurricaneListState.Hidden;
                    TectonicSettings.HurricaneDisplayType = HurricaneDisplayType.Current;
                }
                else
                {
                    // The loading state and indicator are shown before the possibly slow fetch
                    // below.
                    HistoricalListState = HistoricalHurricaneListState.Loading;
                    ErrorMessageTextBlockVisibility = Visibility.Collapsed;
                    LoadingIndicatorStackPanelVisibility = Visibility.Visible;

                    // The list is fetched and handed to the shared container only once. Later
                    // switches to historical reuse the existing view.
                    if (HurricaneCollectionViewContainer.CollectionView == null)
                    {
                        (historicalHurricanes) = await CreateHistoricalHurricanesViewAsync();

                        HurricaneCollectionViewContainer.Set(historicalHurricanes);
                    }

                    // The display type switches to Historical only after the list is available. If
                    // the fetch throws, the catch runs first and the previous display type stays
                    // in place.
                    TectonicSettings.HurricaneDisplayType = HurricaneDisplayType.Historical;
                    HistoricalListState = HistoricalHurricaneListState.Shown;
                    LoadingIndicatorStackPanelVisibility = Visibility.Collapsed;
                }

                // Reached from either branch after success, and it hides any earlier error.
                ErrorMessageTextBlockVisibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                // Shows the error text, hides the spinner and logs the exception without
                // rethrowing it, so the handler's task completes normally.
                ErrorMessageTextBlockMessage = "An unexpected error occurred loading the historical list, please try again.";
                ErrorMessageTextBlockVisibility = Visibility.Visible;
                LoadingIndicatorStackPanelVisibility = Visibility.Collapsed;
                Logger.Log(ex);
            }
            finally
            {
                // Released in finally, so a failed run doesn't block later toggles.
                isShowingCurrentLock.Release();
            }
        }

        public HistoricalHurricaneListState HistoricalListState
        {
            get => _historicalListState;
            set => this.RaiseAndSetIfChanged(ref _historicalListState, value, nameof(HistoricalListState));
        }

        public Visibility ErrorMessageTextBlockVisibility
        {
            get => _errorMessageTextBlockVisibility;
            set => this.RaiseAndSetIfChanged(ref _errorMessageTextBlockVisibility, value, nameof(ErrorMessageTextBlockVisibility));
        }

        public Visibility LoadingIndicatorStackPanelVisibility
        {
            get => _loadingIndicatorStackPanelVisibility;
            set => this.RaiseAndSetIfChanged(ref _loadingIndicatorStackPanelVisibility, value, nameof(LoadingIndicatorStackPanelVisibility));
        }

        public bool IsDisplayingSpeedForecast
        {
            // Derived from HurricaneConeChoice. Probability is the only other value the setter
            // below writes.
            get => TectonicSettings.HurricaneConeChoice == HurricaneConeChoiceType.SpeedForecast;
            set
            {
                // Comparing against the derived getter avoids writing or notifying when the cone
                // choice already matches.
                if (value != IsDisplayingSpeedForecast)
                {
                    TectonicSettings.HurricaneConeChoice = value ? HurricaneConeChoiceType.SpeedForecast : HurricaneConeChoiceType.Probability;
                    this.RaisePropertyChanged(nameof(IsDisplayingSpeedForecast));
                    // The warning's visibility is derived from the same setting, so it is
                    // refreshed together with this property.
                    this.RaisePropertyChanged(nameof(SpeedForecastSelectorWarningVisibility));
                }
            }
        }

        public Visibility SpeedForecastSelectorWarningVisibility
        {
            get
            {
                return TectonicSettings.HurricaneConeChoice != HurricaneConeChoiceType.SpeedForecast
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }

        public string HurricaneOpacityText
        {
            get
            {
                // Opacity is stored as a fraction: 0.4567 gives 45.67 and the text "45.67%".
                // Rounding to two places trims long fractional tails.
                double percentOpacity = Math.Round(TectonicSettings.HurricaneOpacity * 100, 2);
                return $"{percentOpacity}%";
            }
        }

        public ILanviTixLogger Logger { get; }

        public IStringResourceObtainer StringResourceObtainer { get; }

        public ITectonicSettings TectonicSettings { get; }

        public IHistoricalHurricaneService HistoricalHurricaneService { get; }

        public IHurricaneCollectionViewContainer HurricaneCollectionViewContainer { get; }

        private async Task<List<HistoricalHurricane>> CreateHistoricalHurricanesViewAsync()
        {
            // A null result from the service becomes an empty list, so the container is always
            // given a list.
            return await GetHistoricalHurricanesAsync() ?? new List<HistoricalHurricane>();
        }

        private async Task<List<HistoricalHurricane>> GetHistoricalHurricanesAsync()
        {
            return await HistoricalHurricaneService.GetHistoricalHurricanesAsync();
        }

        private void OnHurricaneOpacityChanged()
        {
            this.RaisePropertyChanged(nameof(HurricaneOpacityText));
        }

        /// <summary>
        /// Raises notifications for the derived properties that depend on the changed setting.
        /// Changes to any other setting are ignored.
        /// </summary>
        private void TectonicSettings_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TectonicSettings.HurricaneOpacity))
            {
                OnHurricaneOpacityChanged();
            }
            else if (e.PropertyName == nameof(TectonicSettings.HurricanesTectonicModuleVersion))
            {
                // Both notifications are raised, because a version change can hide one panel and
                // show the other.
                this.RaisePropertyChanged(nameof(HurricaneVersion2Visibility));
                this.RaisePropertyChanged(nameof(HurricaneVersion4Visibility));
            }
            else if (e.PropertyName == nameof(TectonicSettings.AreaOfInterestOpacity))
            {
                OnAreaOfInterestOpacityChanged();
            }
        }

        public HistoricalHurricane SelectedHistoricalHurricane
        {
            get => _selectedHistoricalHurricane;
            set
            {
                if (Equals(_selectedHistoricalHurricane, value))
                {
                    return;
                }

                this.RaisePropertyChanging(nameof(SelectedHistoricalHurricane));
                _selectedHistoricalHurricane = value;
                OnSelectedHistoricalHurricaneChanged(value);
                this.RaisePropertyChanged(nameof(SelectedHistoricalHurricane));
            }
        }

        public string ErrorMessageTextBlockMessage
        {
            get => _errorMessageTextBlockMessage;
            set
            {
                this.RaiseAndSetIfChanged(ref _errorMessageTextBlockMessage, value, nameof(ErrorMessageTextBlockMessage));
            }
        }

        private void OnSelectedHistoricalHurricaneChanged(HistoricalHurricane? value) => OnSelectedHistoricalHurricaneChangedAsync(value).FireAndForget(nameof(HurricaneSettingsPageVM), Environment.StackTrace);

        private async Task OnSelectedHistoricalHurricaneChangedAsync(HistoricalHurricane? value)
        {
            await selectedHistoricalHurricaneLock.WaitAsync();
            try
            {
                if (value != null)
                {
                    // During initialization, a non-null selection only updates the property and
                    // leaves the stored values and detail alone.
                    if (!notInitialized)
                    {
                        TectonicSettings.SelectedHistoricalHurricaneId = value.NWCID;
                        TectonicSettings.HistoricalHurricaneName = value.Name;
                        // The detail is fetched and attached to the storm before the discussion is
                        // read from it on the next line.
                        await FillDetailAsync(value);
                        // "Not Available" is stored when the fetched detail has no discussion
                        // text.
                        TectonicSettings.HistoricalHurricaneDiscussion = SelectedHistoricalHurricane.DisplayDetail.Discussion ?? "Not Available";
                    }
                }
                else
                {
                    // A null selection clears all three stored values to empty strings, and
                    // InitializeAsync treats an empty id as meaning no stored selection.
                    TectonicSettings.SelectedHistoricalHurricaneId = string.Empty;
                    TectonicSettings.HistoricalHurricaneName = string.Empty;
                    TectonicSettings.HistoricalHurricaneDiscussion = string.Empty;
                }

                ErrorMessageTextBlockVisibility = Visibility.Collapsed;
            }
            catch (System.Exception ex)
            {
                ErrorMessageTextBlockMessage = "An unexpected error occurred loading the historical Hurricane detail, please try again.";
                ErrorMessageTextBlockVisibility = Visibility.Visible;
                LoadingIndicatorStackPanelVisibility = Visibility.Collapsed;
                Logger.Log(ex);
            }
            finally
            {
                selectedHistoricalHurricaneLock.Release();
            }
        }

        private async Task FillDetailAsync(HistoricalHurricane value)
        {
            var txt = await HistoricalHurricaneService.GetHistoricalHurricaneDetailAsync(value);

            // The detail is stored on the passed object itself, so the same instance in the list
            // carries it afterwards.
            value.DisplayDetail = txt;
        }

        private async Task InitializeAsync()
        {
            ErrorMessageTextBlockVisibility = Visibility.Collapsed;

            LoadingIndicatorStackPanelVisibility = Visibility.Collapsed;

            // When the stored mode is Current, this setter changes the flag from false and already
            // starts the handler. The semaphore then runs that handler and the explicit call below
            // one after the other.
            IsShowingCurrent = TectonicSettings.HurricaneDisplayType == HurricaneDisplayType.Current;

            // This call is needed because when the stored mode is Historical, the flag stays false
            // and the setter sees no change. Without it, the historical list would never load.
            await OnIsShowingCurrentChangedAsync(IsShowingCurrent);

            // From this point on, selection changes write to the settings and fetch detail.
            notInitialized = false;

            // Restores the stored selection by matching NWCID. If nothing matches, the selection
            // stays null and the stored values are left untouched.
            if (historicalHurricanes != null && !string.IsNullOrEmpty(TectonicSettings.SelectedHistoricalHurricaneId))
            {
                SelectedHistoricalHurricane = historicalHurricanes.FirstOrDefault(hh => hh.NWCID == TectonicSettings.SelectedHistoricalHurricaneId);
            }
        }

        public Visibility HurricaneVersion2Visibility
        {
            get
            {
                // This panel is visible only for module version 2, and the next property does the
                // same for version 4, so any other version hides both.
                if (TectonicSettings.HurricanesTectonicModuleVersion != 2)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public Visibility HurricaneVersion4Visibility
        {
            get
            {
                if (TectonicSettings.HurricanesTectonicModuleVersion != 4)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public string AOIOpacityText
        {
            get
            {
                // Uses the same percentage formatting as HurricaneOpacityText, applied to
                // AreaOfInterestOpacity.
                double percentOpacity = Math.Round(TectonicSettings.AreaOfInterestOpacity * 100, 2);
                return $"{percentOpacity}%";
            }
        }

        private void OnAreaOfInterestOpacityChanged()
        {
            // Called from the settings change handler, so the text refreshes whenever
            // AreaOfInterestOpacity changes anywhere.
            this.RaisePropertyChanged(nameof(AOIOpacityText));
        }
    }
}
