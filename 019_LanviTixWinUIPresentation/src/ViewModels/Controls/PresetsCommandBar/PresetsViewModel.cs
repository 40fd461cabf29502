/*
 * Keeps a presets command bar in step with a scenes service: it mirrors the service's favorites
 * into visible slots and an overflow menu, mirrors its selected preset, and runs apply, save,
 * update, delete, import and export through dialogs. The constructor calls Prime, which caches the
 * favorites collection that RefreshPresetLinks reads, builds the first Slots and MenuPresets, and
 * hooks CollectionChanged so later favorite changes rebuild them. Two subscriptions keep
 * IsShowingPreset and IsSearchVisible from staying true together, and IsShowingPreset also
 * switches the save menu text between save and clone wording. Keyboard shortcuts and the apply
 * command both apply a preset only when its id parses as a Guid; otherwise the apply command opens
 * the save dialog instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using LanviTix.WinUI.Presentation.Classes.Presets;
using LanviTix.WinUI.Presentation.Controls.Presets;
using ReactiveUI;
using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar
{
    public partial class PresetsViewModel : ReactiveUI.ReactiveObject, IDisposable, ILanviTixViewModel
    {
        private readonly CompositeDisposable _disposables = new();
        private IScenesService _scenesService;
        private string _searchText;
        private bool _isSearchVisible;
        /// <summary>
        /// Cached reference to the service's Favorites collection that RefreshPresetLinks iterates;
        /// save, update and delete re-read it from the service after changing presets.
        /// </summary>
        private ObservableCollection<ISceneSettings> _favs;
        private readonly ILanviTixApp _lanviTixApp;
        private bool disposedValue;
        private bool _areScenesAvailable = true;
        /// <summary>
        /// Slots and MenuPresets start as empty arrays so bindings see non-null lists until
        /// RefreshPresetLinks replaces both together.
        /// </summary>
        private IReadOnlyList<PresetSlot> _slots = Array.Empty<PresetSlot>();
        private IReadOnlyList<PresetMenuEntry> _menuPresets = Array.Empty<PresetMenuEntry>();
        /// <summary>
        /// Number of favorites shown as slots before the rest spill into the menu; changing it
        /// through VisibleSlotCount rearranges immediately.
        /// </summary>
        private int _visibleSlotCount = 4;
        private ISceneSettings _selectedPreset;
        private bool _isVisible;
        private bool _isShowingPreset;
        private string _saveCloneMenuText;

        public PresetsViewModel(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer
            , IScenesService scenesService, ILanviTixApp lanviTixApp, IWinUISyncProvider winUISyncProvider
            , IKeyboardInputService keyboardInputService)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            WinUISyncProvider = winUISyncProvider;
            _lanviTixApp = lanviTixApp;
            _scenesService = scenesService;

            // Starts with the save wording because IsShowingPreset starts false; the
            // IsShowingPreset subscription below sets the same text again when it first emits.
            SaveCloneMenuText = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "SaveScene", "Save Preset");

            // Runs before the subscriptions below, so Slots and MenuPresets already reflect the
            // current favorites when construction finishes.
            Prime(_scenesService);
         
            // Subscriptions created from here on are collected in this container and released when
            // Dispose runs.
            _disposables = new CompositeDisposable();
            // WhenAnyValue emits the current value on subscribe, so this handler runs once
            // immediately with false and again on every later change.
            this.WhenAnyValue(t => t.IsShowingPreset)
                .Subscribe(isTrue =>
                    {
                        if (isTrue)
                        {
                            var newsave = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "CloneScene", "Clone Preset");
                            SaveCloneMenuText = newsave;
                        }
                        else
                        {
                            var newsave = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "SaveScene", "Save Preset");
                            SaveCloneMenuText = newsave;
                        }
                        // Showing a preset hides the search box; the IsSearchVisible subscription
                        // below applies the mirror rule, so setting one true clears the other.
                        if (isTrue && IsSearchVisible)
                        {
                            IsSearchVisible = false;
                        }
                    })
                .DisposeWith(_disposables);

            this.WhenAnyValue(t => t.IsSearchVisible)
                .Subscribe(isSearchVisible =>
                    {
                        // Clearing IsShowingPreset here also re-triggers the subscription above,
                        // which resets the menu text to the save wording.
                        if (isSearchVisible && IsShowingPreset)
                        {
                            IsShowingPreset = false;
                        }
                    })
                .DisposeWith(_disposables);

            // Keeps SelectedPreset equal to the service's selection whenever the service changes
            // it.
            _scenesService.WhenAnyValue(ss => ss.SelectedPreset)
                .Subscribe(sSettings =>
                    {
                        SelectedPreset = sSettings;
                    })
                .DisposeWith(_disposables);

            // Every shortcut the keyboard service publishes is routed to HandleShortcutPress.
            keyboardInputService.ShortCutObservable.Subscribe(
                shortCut =>
                {
                    HandleShortcutPress(shortCut);
                }).DisposeWith(_disposables);
        }

        /// <summary>
        /// Maps Preset1 to Preset12 onto a 1-based position in Favorites, makes that favorite the
        /// service's selection and applies it. Example: Preset3 with five favorites selects
        /// Favorites[2] and applies it; Preset7 with five favorites does nothing.
        /// </summary>
        private void HandleShortcutPress(LanviTixShortCutTypes shortCut)
        {
            // With no presets or no favorites, every shortcut is ignored.
            if (!_scenesService.HasPresets || _scenesService.Favorites.Count <= 0)
            {
                return;
            }

            // Any shortcut that is not a preset key maps to 0, which the range check below
            // rejects.
            var slotIndex = shortCut switch
            {
                LanviTixShortCutTypes.Preset1 => 1,
                LanviTixShortCutTypes.Preset2 => 2,
                LanviTixShortCutTypes.Preset3 => 3,
                LanviTixShortCutTypes.Preset4 => 4,
                LanviTixShortCutTypes.Preset5 => 5,
                LanviTixShortCutTypes.Preset6 => 6,
                LanviTixShortCutTypes.Preset7 => 7,
                LanviTixShortCutTypes.Preset8 => 8,
                LanviTixShortCutTypes.Preset9 => 9,
                LanviTixShortCutTypes.Preset10 => 10,
                LanviTixShortCutTypes.Preset11 => 11,
                LanviTixShortCutTypes.Preset12 => 12,
                _ => 0
            };

            if (slotIndex <= 0 || _scenesService.Favorites.Count < slotIndex)
            {
                return;
            }

            // The selection changes on the service even when the Guid check below then returns
            // without applying.
            _scenesService.SelectedPreset = _scenesService.Favorites[slotIndex - 1];
            if (!Guid.TryParse(_scenesService.SelectedPreset.Id, out _))
            {
                return;
            }

            // Marking the preset as shown hides the search box and switches the menu text to the
            // clone wording through the constructor subscriptions.
            if (!IsShowingPreset)
            {
                IsShowingPreset = true;
            }

            _scenesService.ApplySettings(_scenesService.SelectedPreset.Id);
        }

        /// <summary>
        /// Hooks favorite changes, caches the collection, builds the slots now and binds
        /// SelectedPreset to the service. It must run before RefreshPresetLinks is used elsewhere,
        /// since that method reads the cached collection.
        /// </summary>
        internal void Prime(IScenesService scenesService)
        {
            scenesService.Favorites.CollectionChanged += Favorites_CollectionChanged;
            _favs = scenesService.Favorites;
            RefreshPresetLinks();

            scenesService.WhenAnyValue(pm => pm.SelectedPreset).BindTo(this, t => t.SelectedPreset).DisposeWith(_disposables);
        }

        /// <summary>
        /// AllowConcurrentExecutions lets the generated ApplyPresetCommand start again while an
        /// earlier call is still awaiting, for example while the save dialog is open.
        /// </summary>
        [RelayCommand(AllowConcurrentExecutions = true)]
        private async Task ApplyPresetAsync(string id)
        {
            try
            {
                // A null id becomes empty, which fails the Guid parse below and so leads to the
                // save dialog.
                id ??= string.Empty;
                Logger.Log($"Got an id of {id} for the apply-preset command", LogLevel.Information);
                // ClickCommand is optional and runs before either applying or saving.
                ClickCommand?.Execute(null);
                // A Guid id identifies an existing preset to apply; any other id opens the save
                // dialog.
                if (Guid.TryParse(id, out _))
                {
                    if (!IsShowingPreset)
                    {
                        IsShowingPreset = true;
                    }
                    _scenesService.ApplySettings(id);
                    return;
                }
                await ConfirmSaveAsync();
            }
            catch (Exception ex)
            {
                // Failures are logged and, when a debugger is attached, break into it rather than
                // reaching the command.
                Logger.Log(ex);
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// disposedValue makes repeated calls do nothing; subscriptions are released only on the
        /// disposing path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _disposables.Dispose();
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Clearing IsShowingPreset restores the save wording on the menu through the constructor
        /// subscription.
        /// </summary>
        internal void ShutOffPreset(object o, RoutedEventArgs e)
        {
            IsShowingPreset = false;
        }

        /// <summary>
        /// Being async void, nothing can await this handler, so export errors are caught and logged
        /// here. A sender that is not a FrameworkElement throws before the try block and is not
        /// logged by it.
        /// </summary>
        internal async void ExportPresets_Click(object sender, RoutedEventArgs e)
        {
            var fe = sender as FrameworkElement ?? throw new InvalidCastException("Couldn't cast the Sender to a FrameworkElement");
            try
            {
                await _scenesService.ExportSettingsAsync().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// When presets already exist, asks whether to export them first, then asks through
        /// ImportPresetsDialog how to import; without existing presets it imports straight away
        /// with replaceFirst true. Success refreshes the slots; cancel or failure shows the notice
        /// dialog.
        /// </summary>
        internal async void ImportPresets_Click(object sender, RoutedEventArgs e)
        {
            var fe = sender as FrameworkElement ?? throw new InvalidCastException("Couldn't cast the Sender to a FrameworkElement");
            var operationLocalized = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "ImportScenes") ?? "Import Scenes";
            var operationCancelledLocalized = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "ImportOperationCancelledAndMore", "Operation cancelled, no scenes are imported");

            // One notice dialog is built up front and reused for every cancel and failure branch
            // below.
            var dialog = new ContentDialog
            {
                Title = operationLocalized,
                Content = operationCancelledLocalized,
                CloseButtonText = "Ok",
                XamlRoot = fe.XamlRoot
            };
            try
            {
                // Falls back to the sync provider's root when the sender has no XamlRoot yet.
                if (dialog.XamlRoot == null)
                {
                    dialog.XamlRoot = WinUISyncProvider.GetXamlRoot();

                }
                // replace if they don't have presets
                bool replaceFirst = true;
                if (_scenesService.HasPresets)
                {
                    var scenesOperationText = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "ImportScenesOperation", "Import Scenes Operation");
                    var importWarning = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "WouldYouLikeToSave", "Would you like to save your existing scenes before importing?");
                    var yesText = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "YesMessage", "Yes");
                    var noText = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "NoMessage", "No");
                    var dialogSaveFirst = new ContentDialog
                    {
                        Title = scenesOperationText,
                        Content = importWarning,
                        DefaultButton = ContentDialogButton.Primary,
                        PrimaryButtonText = yesText,
                        CloseButtonText = noText,
                        XamlRoot = WinUISyncProvider.GetXamlRoot(),
                    };

                    var result = await dialogSaveFirst.ShowAsync();
                    if (result == ContentDialogResult.Primary) // the user wants to export first
                    {
                        // A failed export stops the import and shows the cancel notice, so nothing
                        // is imported without the requested backup.
                        if (!await _scenesService.ExportSettingsAsync())
                        {
                            await dialog.ShowAsync();
                            return;
                        }
                    }

                    var importDialog = new ImportPresetsDialog();
                    importDialog.XamlRoot = WinUISyncProvider.GetXamlRoot();
                    var importResult = await importDialog.ShowAsync();
                    // None means the import dialog was closed without choosing, which cancels the
                    // import.
                    if (importResult == ContentDialogResult.None)
                    {
                        // let's show you and let you cancel
                        await dialog.ShowAsync();
                        return;
                    }

                    // Primary sets replaceFirst true; any other chosen button sets it false.
                    replaceFirst = importResult == ContentDialogResult.Primary;
                }

                // ConfigureAwait(true) keeps the continuation on the UI thread, which
                // RefreshPresetLinks and the dialog need.
                if (await _scenesService.ImportSettingsAsync(replaceFirst).ConfigureAwait(true))
                {
                    // Refreshes explicitly on success rather than relying only on
                    // CollectionChanged from the service.
                    RefreshPresetLinks();
                }
                else
                {
                    // wasn't able to import
                    await dialog.ShowAsync();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged before the dialog is shown, and a failure to show the
                // dialog is logged as well.
                Logger.Log(ex);
                // Showing the notice can itself throw, for example when another ContentDialog is
                // already open, so it has its own catch to keep the async void handler from
                // faulting.
                try
                {
                    await dialog.ShowAsync();
                }
                catch (Exception showEx)
                {
                    Logger.Log(showEx);
                }
            }
        }

        /// <summary>
        /// Save, Delete and Update handlers wrap the matching confirm methods so any exception is
        /// logged instead of escaping the async void handler.
        /// </summary>
        internal async void Save_Click(object o, RoutedEventArgs e)
        {

            try
            {
                await ConfirmSaveAsync().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }

        }

        internal async void Delete_Click(object o, RoutedEventArgs e)
        {

            try
            {
                await ConfirmDeleteAsync().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        internal async void Update_Click(object o, RoutedEventArgs e)
        {
            try
            {
                await ConfirmUpdateAsync().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// Saves only when the dialog returns Primary and the entered name is not blank. Unlike
        /// update and delete it does not call RefreshPresetLinks itself, so the slots change only
        /// through the Favorites CollectionChanged handler.
        /// </summary>
        private async Task ConfirmSaveAsync()
        {
            var savePresetDialog = new SavePresetDialog()
            {
                XamlRoot = WinUISyncProvider.GetXamlRoot()
            };
            var result = await savePresetDialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                var name = savePresetDialog.PresetName;
                if (!string.IsNullOrWhiteSpace(name))
                {
                    _scenesService.SavePreset(name);
                    _favs = _scenesService.Favorites;
                }
            }
        }

        /// <summary>
        /// Generates ConfirmUpdateCommand; the catch logs every failure, including a null
        /// SelectedPreset, instead of faulting the command.
        /// </summary>
        [RelayCommand]
        private async Task ConfirmUpdateAsync()
        {
            try
            {
                SavePresetDialog savePresetDialog = new SavePresetDialog();
                // Pre-fills the dialog with the current name, or "New Preset" when that name is
                // blank.
                savePresetDialog.PresetName = string.IsNullOrWhiteSpace(_scenesService.SelectedPreset.Name) ? "New Preset" : _scenesService.SelectedPreset.Name;
                savePresetDialog.XamlRoot = WinUISyncProvider.GetXamlRoot();

                var result = await savePresetDialog.ShowAsync();
                if (result == ContentDialogResult.Primary)
                {
                    var name = savePresetDialog.PresetName;

                    // Unlike save, the name is passed on even when blank.
                    _scenesService.UpdateSelectedPreset(name);
                    _favs = _scenesService.Favorites;
                    RefreshPresetLinks();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// Generates ConfirmDeleteCommand; deletes the service's current preset only after the user
        /// confirms.
        /// </summary>
        [RelayCommand]
        private async Task ConfirmDeleteAsync()
        {
            try
            {
                var titleText = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "ConfirmDeleteMessage", "Confirm Delete");
                // A null SelectedPreset throws here and is logged by the catch below.
                var selectedName = _scenesService.SelectedPreset.Name;
                var nameText = CreateAreYourSureDeleteMessage(selectedName);
                var cancelMessage = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "CancelMessage", "Cancel");
                // DefaultButton is Close, so pressing Enter cancels rather than deletes.
                var deleteDialog = new ContentDialog()
                {
                    Title = titleText,
                    Content = nameText,
                    PrimaryButtonText = "Ok",
                    CloseButtonText = cancelMessage,
                    DefaultButton = ContentDialogButton.Close,
                    XamlRoot = WinUISyncProvider.GetXamlRoot(),
                };

                var result = await deleteDialog.ShowAsync();
                if (result == ContentDialogResult.Primary)
                {
                    _scenesService.DeleteCurrentPreset();
                    _favs = _scenesService.Favorites;
                    RefreshPresetLinks();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// Appends the quoted name to the localized prompt. Example: name Home gives: Are you sure
        /// you want to delete "Home".
        /// </summary>
        private string CreateAreYourSureDeleteMessage(string name)
        {
            var message = StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "SureYouWantToDelete", "Are you sure you want to delete");

            return message + " \"" + name + "\"";
        }

        /// <summary>
        /// Repairs favorites with a blank name or id in place, writing "Preset" or a new Guid
        /// string onto the service's scene objects, so every entry gets an id that passes the Guid
        /// checks used when applying. The (Id, Name) pairs keep favorites order and go to
        /// PresetSlots.Arrange with VisibleSlotCount and the localized save label; Slots and
        /// MenuPresets are assigned in one tuple assignment.
        /// </summary>
        private void RefreshPresetLinks()
        {
            var presetEntries = new List<(string Id, string Name)>(_favs.Count);
            foreach (var fav in _favs)
            {
                if (string.IsNullOrWhiteSpace(fav.Name) || string.IsNullOrWhiteSpace(fav.Id))
                {
                    Logger.LogInformation("Somehow the favorite scene is missing a name or ID. Name:{favname} ID:{favid}", fav.Name, fav.Id);
                    if (string.IsNullOrWhiteSpace(fav.Name))
                    {
                        fav.Name = "Preset";
                    }

                    if (string.IsNullOrWhiteSpace(fav.Id))
                    {
                        fav.Id = Guid.NewGuid().ToString();
                    }
                }

                presetEntries.Add((fav.Id, fav.Name));
            }

            (Slots, MenuPresets) = PresetSlots.Arrange(presetEntries, VisibleSlotCount, LanviTix.Languages.Localized.Presentation.Presetscommandbar.SaveScene);
        }

        public string SearchText { get => _searchText; set => this.RaiseAndSetIfChanged(ref _searchText, value); }

        public IStringResourceObtainer StringResourceObtainer { get; set; }

        public IWinUISyncProvider WinUISyncProvider { get; set; }

        public ILanviTixLogger Logger { get; set; }

        public bool IsSearchVisible { get => _isSearchVisible; set => this.RaiseAndSetIfChanged(ref _isSearchVisible, value); }

        /// <summary>
        /// Raises changing and changed on every set, even when the value is the same, unlike the
        /// RaiseAndSetIfChanged properties.
        /// </summary>
        public ISceneSettings SelectedPreset
        {
            get => _selectedPreset;
            set
            {
                this.RaisePropertyChanging();
                _selectedPreset = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Backed by _areScenesAvailable and starts true; nothing in this class changes it.
        /// </summary>
        public bool ArePresetsAvailable { get => _areScenesAvailable; set => this.RaiseAndSetIfChanged(ref _areScenesAvailable, value); }

        public IReadOnlyList<PresetSlot> Slots { get => _slots; private set => this.RaiseAndSetIfChanged(ref _slots, value); }

        public IReadOnlyList<PresetMenuEntry> MenuPresets { get => _menuPresets; private set => this.RaiseAndSetIfChanged(ref _menuPresets, value); }

        /// <summary>
        /// How many favorites to show before spilling into more.
        /// </summary>
        public int VisibleSlotCount
        {
            get => _visibleSlotCount;
            set
            {
                // The early return skips a rebuild for an unchanged value. Example: going from 4
                // to 6 raises the change and rearranges with six visible slots.
                if (_visibleSlotCount == value)
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _visibleSlotCount, value);
                RefreshPresetLinks();
            }
        }

        public bool IsVisible { get => _isVisible; set => this.RaiseAndSetIfChanged(ref _isVisible, value); }

        /// <summary>
        /// Setting this drives the constructor subscriptions that hide the search box and swap the
        /// save or clone text.
        /// </summary>
        public bool IsShowingPreset { get => _isShowingPreset; set => this.RaiseAndSetIfChanged(ref _isShowingPreset, value); }

        /// <summary>
        /// Set internally by the owning code; may stay null, which ApplyPresetAsync tolerates with
        /// a null-conditional call.
        /// </summary>
        public ICommand ClickCommand
        {
            get;
            internal set;
        }

        /// <summary>
        /// Empty hook for the view model interface; the subscriptions are set up in the constructor
        /// instead.
        /// </summary>
        public virtual void HandleActivation(CompositeDisposable disposables)
        {
        }

        public void OnControlUnloaded()
        {
        }
        public string SearchLocationName
        {
            get
            {
                return StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "SearchLocationName", "Search for a location by name");
            }
        }
        /// <summary>
        /// The fallback text depends on the app's IsEnterprise flag and is looked up again on every
        /// read.
        /// </summary>
        public string RouteCast
        {
            get
            {
                var isEnterprise = _lanviTixApp.AppConfiguration.IsEnterprise;
                return StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "RouteCast", isEnterprise ? "Fleet Dispatch" : "RouteCast");
            }
        }
        public string SaveViewMessage
        {
            get
            {
                return StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "SaveViewMessage", "Save Scene");
            }
        }
        /// <summary>
        /// Changed by the IsShowingPreset subscription, which switches it between the save and
        /// clone wording.
        /// </summary>
        public string SaveCloneMenuText { get => _saveCloneMenuText; set => this.RaiseAndSetIfChanged(ref _saveCloneMenuText, value); }

        public string ExportViewsMessage
        {
            get
            {
                return StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "ExportViewsMessage", "Export Scenes");
            }
        }
        public string ImportViewsMessage
        {
            get
            {
                return StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "ImportViewsMessage", "Import Scenes");
            }
        }

        /// <summary>
        /// Like the other text properties, looks up the localized string on every read, with an
        /// English fallback.
        /// </summary>
        public string PresetsToolTooltipString { get { return StringResourceObtainer.GetStringLanguageValueOrDefault("PresetsCommandbar", "PresetsToolTooltip", "Preset Menu"); } }
        private bool _isLocationSearchSelected;

        public bool IsLocationSearchSelected { get => _isLocationSearchSelected; set => this.RaiseAndSetIfChanged(ref _isLocationSearchSelected, value); }

        /// <summary>
        /// Any change to the favorites, including a reset, rebuilds both Slots and MenuPresets.
        /// </summary>
        private void Favorites_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => RefreshPresetLinks();

        /// <summary>
        /// Disposes managed resources and suppresses finalization, following the standard dispose
        /// pattern.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
