/*
 * Keeps the user's list of named scene presets. It captures the current map and client settings
 * into a preset, applies a chosen preset back onto those settings, and writes the list to a file
 * store in the local cache folder. It also exports and imports the list as JSON, using WinRT
 * pickers when the app is packaged and Windows Forms dialogs when it is not. Favorites and
 * SelectedPreset are the shared state. Each method that changes the list ends by calling
 * SaveFavoriteInfoToDisk. The constructor registers the service with the tectonic settings and
 * then loads the stored presets, so Favorites is set before any other member runs.
 */
using DynamicData;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT.Interop;
using Acme.Core;
using Acme.Core.Geo;

namespace LanviTix.WinUI.Services.Classes
{
    /// <summary>
    /// Derives from ReactiveObject so SelectedPreset and HasPresets raise change notifications
    /// through RaiseAndSetIfChanged. Favorites is an ObservableCollection, so adds, removes and
    /// replaces notify bound views.
    /// </summary>
    public class ScenesService : ReactiveObject, Common.Settings.IScenesService, ISceneServiceCore
    {
        #region property fields

        ISceneSettings _selectedPreset;
        /// <summary>
        /// Becomes false only in LoadPresets, when the store returns null. Every save sets it to
        /// true, whatever the number of presets left.
        /// </summary>
        bool _hasPresets;
        #endregion

        #region Backing services
        private readonly ISceneSettingsMapper _sceneSettingsMapper;
        private readonly ILanviTixLogger _logger;
        private readonly ITectonicSettings _tectonicSettings;
        private readonly IClientSettings _clientSettings;
        private readonly IWinUISyncProvider _winUISyncProvider;
        private readonly PresetFileStore _store;
        #endregion

        #region UI components
        private readonly ICommandBarVM _commandBarVM;
        /// <summary>
        /// LoadPresets replaces this with a new collection instance, so anything holding the
        /// earlier instance keeps the old list.
        /// </summary>
        public ObservableCollection<ISceneSettings> Favorites { get; set; }
        public ISceneSettings SelectedPreset
        {
            get => _selectedPreset;
            set => this.RaiseAndSetIfChanged(ref _selectedPreset, value);
        }
        public bool HasPresets
        {
            get => _hasPresets;
            set => this.RaiseAndSetIfChanged(ref _hasPresets, value);
        }
        #endregion

        private readonly IStringResourceObtainer _stringResourceObtainer;


        public ScenesService(IClientSettings clientSettings, ITectonicSettings tectonicSettings, ISceneSettingsMapper sceneSettingsMapper,
            ILanviTixLogger logger, IWinUISyncProvider winUISyncProvider, ICommandBarVM commandBarVM, IStringResourceObtainer stringResourceObtainer)
        {
            // Created first because LoadPresets, at the end of the constructor, reads from it.
            _store = new PresetFileStore(SystemInformation.LocalCacheFolderPath);

            _clientSettings = clientSettings;

            _tectonicSettings = tectonicSettings;
            
            _sceneSettingsMapper = sceneSettingsMapper;
            _logger = logger;
            _winUISyncProvider = winUISyncProvider;
            _commandBarVM = commandBarVM;
            _stringResourceObtainer = stringResourceObtainer;
            // Passes this service to the tectonic settings before the presets are loaded.
            _tectonicSettings.SetSceneSettingsService(this);
            LoadPresets();
        }

        /// <summary>
        /// Looks up a preset by Id, makes it the selection and applies it. An unknown id changes
        /// nothing. Exceptions are logged and swallowed, and the debugger breaks only when one is
        /// attached.
        /// </summary>
        public void ApplySettings(string id)
        {
            
            try
            {
                // If several presets share an Id, the first in list order wins.
                var sceneSettings = Favorites.FirstOrDefault(s => s.Id == id);

                if (sceneSettings is not null)
                {
                    SelectedPreset = sceneSettings;
                    LoadSettings(sceneSettings);
                }
                
                return;

            }
            catch (Exception exception)
            {
                exception.Log();
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }    
        }

        /// <summary>
        /// The mapper copies the preset onto the client and tectonic settings first. Map center,
        /// zoom and the forecast toggle are then set separately, each behind its own guard.
        /// </summary>
        public void LoadSettings(ISceneSettings source)
        {
           
            
            try
            {
                _sceneSettingsMapper.Apply(source, _clientSettings, _tectonicSettings);

                // A null MapCenter throws here and lands in the catch below. The mapper has
                // already run by then, so only the center, zoom and forecast toggle are skipped.
                ExceptionEmitterHelper.ThrowWhenNull(source.MapCenter, nameof(source.MapCenter));

                // A center that Point reports as null island counts as unset, and the map keeps
                // its current center.
                if (!new Point(source.MapCenter).IsAtNullIsland)
                {
                    
                    _tectonicSettings.SetMapCenter(source.MapCenter);
                }
                
                // A zoom of 0 or less, such as an unset value, leaves the current zoom in place.
                if (source.MapZoom > 0f) _tectonicSettings.MapZoom = source.MapZoom;

                // Only the concrete SceneSettings type carries the forecast flag. Other
                // ISceneSettings implementations leave the toggle as it is.
                if (source is SceneSettings settings)
                {
                    _commandBarVM.IsForecastToggleButtonChecked = settings.IsDisplayingForecast;
                }
                
            }
            catch (Exception exception)
            {
                exception.Log();
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// When SelectedPreset is null or not in the list, Remove does nothing, but the list is
        /// still written and HasPresets is set to true. SelectedPreset is not cleared.
        /// </summary>
        public void DeleteCurrentPreset()
        {
            Favorites.Remove(SelectedPreset);
            SaveFavoriteInfoToDisk();
        }

        /// <summary>
        /// Snapshots the current settings and appends them with a new Id. The "N" format gives 32
        /// hex digits with no hyphens. Two presets may share a name, because their Ids always
        /// differ.
        /// </summary>
        public void SavePreset(string presetName)
        {
            ExceptionEmitterHelper.ThrowWhenNull(presetName, nameof(presetName));
            var currentSettings = CurrentUISettings();
            currentSettings.Id = Guid.NewGuid().ToString("N");
            currentSettings.Name = presetName;
            
            Favorites.Add(currentSettings);
            SaveFavoriteInfoToDisk();
            
          

        }

        /// <summary>
        /// Renames the selected object in place, then builds a fresh snapshot that keeps its Id and
        /// the new name. The snapshot takes the old preset's position in the list.
        /// </summary>
        public void UpdateSelectedPreset(string presetName)
        {
            ExceptionEmitterHelper.ThrowWhenNull(SelectedPreset, nameof(SelectedPreset));
            SelectedPreset.Name = presetName;
            var updated = CurrentUISettings();
            updated.Id = SelectedPreset.Id;
            updated.Name = SelectedPreset.Name;
            var index = Favorites.IndexOf(SelectedPreset);
            // DynamicData's Replace swaps the item at the same index. Afterwards SelectedPreset
            // still points at the old object, which is no longer in Favorites.
            Favorites.Replace(SelectedPreset, updated);
            SaveFavoriteInfoToDisk();
            
          
        }

        /// <summary>
        /// Returns a new SceneSettings filled by the mapper from the tectonic and client settings.
        /// Id and Name are left for the caller to set.
        /// </summary>
        public ISceneSettings CurrentUISettings()
        {
            var tectonicSettings = new SceneSettings();
            _sceneSettingsMapper.Capture(_tectonicSettings, _clientSettings, tectonicSettings);
            return tectonicSettings;
        }

        

        /// <summary>
        /// The list is serialized right away, so the saved text matches the list at call time. The
        /// write itself starts without being awaited, so returning does not mean the file is on
        /// disk.
        /// </summary>
        private void SaveFavoriteInfoToDisk()
        {
            var serialized = PresetFileStore.Serialize(Favorites);
            _logger.Log(serialized, LogLevel.Trace);
            _store.SaveAsync(serialized).FireAndForget(
                false,
                $"{nameof(ScenesService)}.{nameof(SaveFavoriteInfoToDisk)}",
                Environment.StackTrace,
                Array.Empty<Type>());
            
            HasPresets = true;
        }

        /// <summary>
        /// A null result from the store leaves an empty list and HasPresets false. A non-null
        /// result, even an empty one, sets HasPresets to true.
        /// </summary>
        public void LoadPresets()
        {
            Favorites = [];

            var loadFromStore = _store.Load();

            if (loadFromStore != null)
            {
                loadFromStore.ForEach(ui => { Favorites.Add(ui); });
                HasPresets = true;
                return;
            }

            HasPresets = false;
            
        }

        /// <summary>
        /// The dialog starts with the "no scenes are defined" message. When the store file does not
        /// exist, neither branch runs and that message is shown. The exported content is the
        /// in-memory Favorites, not the store file.
        /// </summary>
        public async Task<bool> ExportSettingsAsync()
        {
            var noOptionsExportedTitle = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ScenesService", "ExportViews", "Export Scenes");
            
            var noOptionsExportedMessage = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ScenesService", "OperationCancelledAndMore", "Operation cancelled, no scenes are defined");
            
            ContentDialog finishedDialog = new()
            {
                Title = noOptionsExportedTitle,
                Content = noOptionsExportedMessage,
                CloseButtonText = "Ok"
            };

            var exportSucceeded = false;

            // Unpackaged builds use the Windows Forms save dialog. Packaged builds use
            // FileSavePicker.
            if (_store.Exists && !DeploymentHelper.IsPackaged)
            {
                exportSucceeded = await ExportUnpackagedAsync(finishedDialog);
            }
            else if (_store.Exists)
            {
                var savePicker = new FileSavePicker
                {
                    SuggestedStartLocation = PickerLocationId.DocumentsLibrary
                };

                savePicker.FileTypeChoices.Add("LanviTix Scenes", [".mrv"]);
                savePicker.SuggestedFileName = "LanviTix Scenes";
                // A WinRT picker in a desktop app must be tied to an owner window handle before it
                // is shown.
                InitializeWithWindow.Initialize(savePicker, _winUISyncProvider.GetHwnd());

                var saveFile = await savePicker.PickSaveFileAsync();

                var exportCancelledReason = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                        "ScenesService", "ExportOperationCancelled", "Export operation cancelled");

                // Defaults to the cancelled message, which is overwritten only when a file was
                // chosen.
                finishedDialog.Content = exportCancelledReason;

                if (saveFile != null)
                {
                    // DeferUpdates holds back provider updates to the file until
                    // CompleteUpdatesAsync. Only a status of Complete counts as success.
                    CachedFileManager.DeferUpdates(saveFile);
                    var serializedJson = JsonConvert.SerializeObject(Favorites);
                    _logger.Log(serializedJson, LogLevel.Trace);
                    await FileIO.WriteTextAsync(saveFile, serializedJson);
                    Windows.Storage.Provider.FileUpdateStatus status =
                        await CachedFileManager.CompleteUpdatesAsync(saveFile);
                    if (status == Windows.Storage.Provider.FileUpdateStatus.Complete)
                    {
                        finishedDialog.Content = CreateFinishedDialogContentSavedMessage(saveFile.Name);

                        exportSucceeded = true;
                    }
                    else
                    {
                        finishedDialog.Content = CreateFinishedDialogContentNotSavedMessage(saveFile.Name);
                    }
                }
            }


            // The dialog is shown on every path, including cancel and failure.
            await _winUISyncProvider.ShowModalAsync(finishedDialog);

            return exportSucceeded;
        }

        /// <summary>
        /// Sets the cancelled message before asking for a path, so returning on cancel needs no
        /// further change. Only IO and access errors are caught; any other exception reaches the
        /// caller.
        /// </summary>
        private async Task<bool> ExportUnpackagedAsync(ContentDialog finishedDialog)
        {
            var path = PickExportPath();
            finishedDialog.Content = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ScenesService", "ExportOperationCancelled", "Export operation cancelled");

            if (path == null)
            {
                return false;
            }

            var savedFileName = Path.GetFileName(path);
            var serializedJson = JsonConvert.SerializeObject(Favorites);
            _logger.Log(serializedJson, LogLevel.Trace);

            try
            {
                await File.WriteAllTextAsync(path, serializedJson);
                finishedDialog.Content = CreateFinishedDialogContentSavedMessage(savedFileName);
                return true;
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                _logger.Log(e);
                finishedDialog.Content = CreateFinishedDialogContentNotSavedMessage(savedFileName);
                return false;
            }
        }

        /// <summary>
        /// Joins three parts with spaces. With the default strings and a file named "LanviTix
        /// Scenes.mrv", the result is "File LanviTix Scenes.mrv was saved.".
        /// </summary>
        private string CreateFinishedDialogContentSavedMessage(string fileName)
        {
            var fileWord = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("ScenesService",
                                "FinishedDialogContentFile", "File");

            var wasSavedSentenceFinalPart = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                                "ScenesService", "FinishedDialogContentWasSaved",
                                "was saved.");
            var contentDialogText = $"{fileWord} {fileName} {wasSavedSentenceFinalPart}";
            return contentDialogText;
        }

        /// <summary>
        /// Same layout as the saved message. With the defaults it gives "File LanviTix Scenes.mrv
        /// couldn't be saved.".
        /// </summary>
        private string CreateFinishedDialogContentNotSavedMessage(string fileName)
        {
            var fileWord = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("ScenesService",
                                "FinishedDialogContentFile", "File");

            var wasNotSavedSentenceFinalPart = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                                "ScenesService", "FinishedDialogContentWasNotSaved",
                                "couldn't be saved.");

            var contentDialogText = $"{fileWord} {fileName} {wasNotSavedSentenceFinalPart}";
            return contentDialogText;
        }

        /// <summary>
        /// Returns false and leaves Favorites untouched when no file is chosen or the JSON does not
        /// deserialize. The list is saved only after a successful import.
        /// </summary>
        public async Task<bool> ImportSettingsAsync(bool appendPresets)
        {
            var importSucceeded = false;

            var appendTitle = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ScenesService", "AppendViews", "Append Scenes");
            var replaceTitle = _stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ScenesService", "ReplaceViews", "Replace Scenes");

            // Stays null when the user cancels either kind of picker.
            string? json = null;

            if (DeploymentHelper.IsPackaged)
            {
                var openPicker = new FileOpenPicker
                {
                    SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
                    ViewMode = PickerViewMode.List,
                    CommitButtonText = appendPresets ? appendTitle : replaceTitle
                };
                InitializeWithWindow.Initialize(openPicker, _winUISyncProvider.GetHwnd());
                openPicker.FileTypeFilter.Add(".mrv");
                openPicker.FileTypeFilter.Add(".json");

                var selectedFile = await openPicker.PickSingleFileAsync();
                if (selectedFile != null)
                {
                    json = await FileIO.ReadTextAsync(selectedFile);
                }
            }
            else
            {
                var path = PickImportPath(appendPresets ? appendTitle : replaceTitle);
                if (path != null)
                {
                    json = await File.ReadAllTextAsync(path);
                }
            }

            if (json != null)
            {
                // Rewrites old AnimationType values before deserializing, so files with retired
                // values still load.
                json = AdjustJsonForTectonicUpdates(json);
                List<SceneSettings>? deserialized = null;
                try
                {
                    // Malformed JSON throws here, and JSON text of null yields null. Both end at
                    // the false return below.
                    deserialized = JsonConvert.DeserializeObject<List<SceneSettings>>(json);
                }
                catch(Exception)
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                }

                if (deserialized == null)
                {
                    return false;
                }

                // Append skips incoming presets whose Id already exists. For example, existing ids
                // {a, b} and file ids {b, c} add only c. Duplicates inside the file itself are
                // both added.
                if (appendPresets && deserialized != null)
                {
                    deserialized
                        .Where(ui => Favorites.All(f => f.Id != ui.Id))
                        .ToList()
                        .ForEach(ui => { Favorites.Add(ui); });
                }
                else
                {
                    // Replace mode clears the list and adds every imported preset in file order.
                    Favorites.Clear();
                    deserialized.ForEach(ui => { Favorites.Add(ui); });
                }

                SaveFavoriteInfoToDisk();
                importSucceeded = true;
            }

            return importSucceeded;
        }

        /// <summary>
        /// Returns the chosen path, or null on cancel. AddExtension appends .mrv when the user
        /// types a name without it.
        /// </summary>
        private string PickExportPath()
        {
            using var dialog = new System.Windows.Forms.SaveFileDialog
            {
                InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                Filter = "LanviTix Scenes (*.mrv)|*.mrv",
                DefaultExt = "mrv",
                AddExtension = true,
                FileName = "LanviTix Scenes"
            };
            var owner = new WindowHandle(_winUISyncProvider.GetHwnd());
            return dialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK
                ? dialog.FileName
                : null;
        }

        /// <summary>
        /// CheckFileExists makes the dialog refuse a name that does not exist, so a returned path
        /// names an existing file.
        /// </summary>
        private string PickImportPath(string title)
        {
            using var dialog = new System.Windows.Forms.OpenFileDialog
            {
                Title = title,
                InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                Filter = "LanviTix Scenes (*.mrv;*.json)|*.mrv;*.json",
                CheckFileExists = true
            };
            var owner = new WindowHandle(_winUISyncProvider.GetHwnd());
            return dialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK
                ? dialog.FileName
                : null;
        }

        /// <summary>
        /// Whitespace-only or null input comes back as-is, with null returned as an empty string.
        /// Input that is not a JSON array, or that fails to parse, is returned unchanged and left
        /// to the deserializer.
        /// </summary>
        private string AdjustJsonForTectonicUpdates(string rawJson)
        {
            if (string.IsNullOrWhiteSpace(rawJson))
            {
                return rawJson ?? string.Empty;
            }

            try
            {
                var rootArray = JArray.Parse(rawJson);

                // Elements that are not objects are skipped.
                foreach (var item in rootArray.OfType<JObject>())
                {
                    var animationTypeProperty = item.Property("AnimationType", StringComparison.OrdinalIgnoreCase);

                    // The property name and the value are both matched without regard to case. For
                    // example, {"animationType":"morphing"} becomes {"animationType":"HdRadar"},
                    // keeping the original property name.
                    if (animationTypeProperty?.Value?.Type == JTokenType.String &&
                        string.Equals((string)animationTypeProperty.Value, "Morphing", StringComparison.OrdinalIgnoreCase))
                    {
                        animationTypeProperty.Value = nameof(AnimationType.HdRadar);
                    }
                }

                // Re-serialized without indentation.
                return rootArray.ToString(Formatting.None);
            }
            catch (Exception)
            {
                return rawJson;
            }
        }

        /// <summary>
        /// Wraps the raw window handle as an IWin32Window, so the Windows Forms dialogs open modal
        /// to the app window.
        /// </summary>
        private sealed class WindowHandle : System.Windows.Forms.IWin32Window
        {
            public WindowHandle(nint handle)
            {
                Handle = handle;
            }

            public nint Handle { get; }
        }
    }
}
