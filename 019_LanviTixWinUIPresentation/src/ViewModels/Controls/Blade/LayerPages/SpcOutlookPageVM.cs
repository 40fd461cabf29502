using Acme.Core;
using Acme.Core.Helpers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using ReactiveUI;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.SPCCatOutlooks;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.SpcOutlook;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using TectonicWinUI;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Classes.SPCCatOutlooks;
using TectonicWinUI.Enums.SPCCatOutlooks;
using Windows.UI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages
{
    /// <summary>
    /// Represents the view model for managing SPC Outlook settings and interactions in a blade layer page.
    /// </summary>
    /// <remarks>The SpcOutlookPageVM class coordinates the retrieval and display of SPC Outlook data, manages
    /// user selections for outlook day and type, and synchronizes the state between the main tectonizer settings and a
    /// mini-map preview. It also handles loading SPC discussions, updating outlook layers, and providing legend data for
    /// UI representation. This class is typically used within the application's MVVM architecture to facilitate data
    /// binding and command execution for SPC Outlook-related features.</remarks>
    public partial class SpcOutlookPageVM : BladePageVM
    {
        private static LanviTix.Languages.Localized.PresentationResources.SpcoutlooksettingspageResources Spcoutlooksettingspage => LanviTix.Languages.Localized.Presentation.Spcoutlooksettingspage;

        private bool initialized;
        private readonly ITectonicSettings miniMapTectonicSettings;
        private (HttpStatusCodeResponse<SpcDiscussions>? Result, bool Error)? discussionsResult;
        private bool isDiscussionLoading;
        private bool isDiscussionLoadFailed;
        private ObservableCollection<SpcOutlookPageVMOption<int>> dayOptionList;
        private SpcOutlookPageVMOption<int> selectedDayOption;
        private ObservableCollection<SpcOutlookPageVMOption<SpcType>> typeOptionList;
        private SpcOutlookPageVMOption<SpcType> selectedTypeOption;
        private ObservableCollection<SpcLegendItem> typeLegendList;

        /// <summary>
        /// Gets the tectonic settings used to configure the miniature map display.
        /// </summary>
        public TectonicSettings MiniMapTectonicSettings { get; }

        private static TectonicSettings CreateMiniMapTectonicSettings(
            ILanviTixApp lanviTixApp,
            IWinUISyncProvider winUISyncProvider,
            IClientSettings clientSettings,
            ILanviTixLogger logger)
        {
            // Minimap settings live only in memory, so the preview never writes to the persisted
            // settings of the main map.
            var miniMapSettingPersistence = new InMemorySettingPersistance();
            var persistenceSettingHelper = new SettingNameMapper([
                typeof(TectonicSettings).GetTypeInfo(),
                typeof(SettingsManager).GetTypeInfo(),
            ]);

            var settings = new TectonicSettings(
                app: lanviTixApp,
                winUISyncProvider: winUISyncProvider,
                settingPersistence: miniMapSettingPersistence,
                clientSettings: clientSettings,
                nameMapper: persistenceSettingHelper,
                logger: logger);

            // This must run before the caller turns specific flags back on. Everything boolean
            // starts off, so the minimap shows only what is enabled afterwards, such as the SPC
            // outlook layer.
            SetAllBoolToFalseDValue(settings);

            return settings;
        }

        /// <summary>
        /// Sets every public, settable bool property declared on the listed interfaces to false.
        /// Properties without a public setter are skipped.
        /// </summary>
        private static void SetAllBoolToFalseDValue(ITectonicSettings tectonicSettings)
        {
            // Both interfaces are listed because GetProperties on an interface type returns only
            // the properties declared on that interface, not those it inherits.
            Type[] types =
            [
                typeof(ISceneTectonicSettings),
                typeof(ITectonicSettings),
            ];

            foreach (Type type in types)
            {
                PropertyInfo[] properties = [.. type.GetProperties().Where(p => p.PropertyType == typeof(bool))];

                foreach (PropertyInfo propertyInfo in properties)
                {
                    MethodInfo? setter = propertyInfo.GetSetMethod();
                    // The setter is taken from the interface and invoked on the concrete settings
                    // object. A get-only property yields null here and is left unchanged.
                    setter?.Invoke(tectonicSettings, [false]);
                }
            }
        }

        private ISpcCategoricalOutlookService SpcCategoricalOutlookService { get; }

        private ISharingFileWindow SharingFileWindow { get; }

        /// <summary>
        /// Gets the logger used by this page view model.
        /// </summary>
        public ILanviTixLogger Logger { get; }

        /// <summary>
        /// Gets the tectonic settings of the main map.
        /// </summary>
        public ITectonicSettings TectonicSettings { get; }

        private SpcOutlookPageVMOption<int> day1Option = new() { Text = Spcoutlooksettingspage.Day1, Value = 1 };
        private SpcOutlookPageVMOption<int> day2Option = new() { Text = Spcoutlooksettingspage.Day2, Value = 2 };
        private SpcOutlookPageVMOption<int> day3Option = new() { Text = Spcoutlooksettingspage.Day3, Value = 3 };
        private SpcOutlookPageVMOption<int> day4Option = new() { Text = Spcoutlooksettingspage.Day4, Value = 4 };
        private SpcOutlookPageVMOption<int> day5Option = new() { Text = Spcoutlooksettingspage.Day5, Value = 5 };
        private SpcOutlookPageVMOption<int> day6Option = new() { Text = Spcoutlooksettingspage.Day6, Value = 6 };
        private SpcOutlookPageVMOption<int> day7Option = new() { Text = Spcoutlooksettingspage.Day7, Value = 7 };
        private SpcOutlookPageVMOption<int> day8Option = new() { Text = Spcoutlooksettingspage.Day8, Value = 8 };
        private SpcOutlookPageVMOption<SpcType> categoricalOption = new() { Text = Spcoutlooksettingspage.Categorical, Value = SpcType.Categorical };
        private SpcOutlookPageVMOption<SpcType> tornadoOption = new() { Text = Spcoutlooksettingspage.Tornado, Value = SpcType.Tornado };
        private SpcOutlookPageVMOption<SpcType> windOption = new() { Text = Spcoutlooksettingspage.Wind, Value = SpcType.Wind };
        private SpcOutlookPageVMOption<SpcType> hailOption = new() { Text = Spcoutlooksettingspage.Hail, Value = SpcType.Hail };
        private SpcOutlookPageVMOption<SpcType> probabilisticOption = new() { Text = Spcoutlooksettingspage.Probabilistic, Value = SpcType.Probabilistic };
        /// <summary>
        /// There is one legend per SpcType. GotoInitialStateAsync and OnSelectedTypeOptionChanged
        /// index this dictionary directly, so every type that can appear in TypeOptionList needs an
        /// entry. Colour strings may omit the leading '#', which CreateBrushFromHex accepts.
        /// </summary>
        private Dictionary<SpcType, SpcLegendItem[]> typeLegendDict = new()
        {
            { SpcType.Categorical, [
                new SpcLegendItem { Text = "TSTM", Brush = CreateBrushFromHex("#C1E9C1") },
                    new SpcLegendItem { Text = "MRGL", Brush = CreateBrushFromHex("#66A366") },
                    new SpcLegendItem { Text = "SLGT", Brush = CreateBrushFromHex("#FFE066") },
                    new SpcLegendItem { Text = "ENH", Brush = CreateBrushFromHex("#FFA366") },
                    new SpcLegendItem { Text = "MDT", Brush = CreateBrushFromHex("#E06666") },
                    new SpcLegendItem { Text = "HIGH", Brush = CreateBrushFromHex("#EE99EE") },
                ]
            },
            { SpcType.Tornado, [
                new SpcLegendItem { Text = "2%", Brush = CreateBrushFromHex("#79BA7A") },
                    new SpcLegendItem { Text = "5%", Brush = CreateBrushFromHex("#BD998A") },
                    new SpcLegendItem { Text = "10%", Brush = CreateBrushFromHex("#FFE481") },
                    new SpcLegendItem { Text = "15%", Brush = CreateBrushFromHex("#FF8080") },
                    new SpcLegendItem { Text = "30%", Brush = CreateBrushFromHex("#FF80FF") },
                    new SpcLegendItem { Text = "CIG1", Brush = CreateBrushFromHex("#888888") },
                    new SpcLegendItem { Text = "CIG2", Brush = CreateBrushFromHex("#888888") },
                    new SpcLegendItem { Text = "CIG3", Brush = CreateBrushFromHex("#888888") },
                ]
            },
            { SpcType.Hail, [
                new SpcLegendItem { Text = "5%", Brush = CreateBrushFromHex("C5A392") },
                    new SpcLegendItem { Text = "15%", Brush = CreateBrushFromHex("FFEB7F") },
                    new SpcLegendItem { Text = "30%", Brush = CreateBrushFromHex("FF7F7F") },
                    new SpcLegendItem { Text = "CIG1", Brush = CreateBrushFromHex("888888") },
                ]
            },
            { SpcType.Wind, [
                new SpcLegendItem { Text = "5%", Brush = CreateBrushFromHex("#C5A392") },
                    new SpcLegendItem { Text = "15%", Brush = CreateBrushFromHex("#FFEB7F") },
                    new SpcLegendItem { Text = "30%", Brush = CreateBrushFromHex("#FF7F7F") },
                    new SpcLegendItem { Text = "45%", Brush = CreateBrushFromHex("#FF7FFF") },
                    new SpcLegendItem { Text = "CIG1", Brush = CreateBrushFromHex("#888888") },
                ]
            },
            { SpcType.Probabilistic, [
                new SpcLegendItem { Text = "5%", Brush = CreateBrushFromHex($"#9d4e15") },
                    new SpcLegendItem { Text = "15%", Brush = CreateBrushFromHex($"#FFE066") },
                    new SpcLegendItem { Text = "30%", Brush = CreateBrushFromHex($"#E06666") },
                    new SpcLegendItem { Text = "45%", Brush = CreateBrushFromHex($"#EE99EE") },
                ]
            },
        };

        /// <summary>
        /// Initializes a new instance of the SpcOutlookPageVM class, which provides the view model for the SPC
        /// Outlook blade layer page.
        /// </summary>
        /// <remarks>This constructor sets up all required services and asynchronously initializes the
        /// blade's state. Call this constructor to create a view model for displaying and managing SPC categorical
        /// outlook information within a blade UI element.</remarks>
        /// <param name="logger">The logger used to record diagnostic and operational messages for the page view model. Cannot be null.</param>
        /// <param name="clientSettings">The client settings used to configure application behavior for the current user or session. Cannot be null.</param>
        /// <param name="tectonicSettings">The tectonic settings that control weather data display options and preferences. Cannot be null.</param>
        /// <param name="frameContainer">The frame container used for navigation and layout within the application. Cannot be null.</param>
        /// <param name="lanviTixApp">Access to core application functionality for internal operations. Cannot be null.</param>
        /// <param name="winUISyncProvider">The synchronization provider for working with the WinUI thread. Cannot be null.</param>
        /// <param name="spcCategoricalOutlookService">The service used to retrieve and manage SPC categorical outlook data. Cannot be null.</param>
        /// <param name="sharingFileWindow">The service used to share a link to the selected outlook. Cannot be null.</param>
        public SpcOutlookPageVM(
            ILanviTixLogger logger,
            IClientSettings clientSettings,
            ITectonicSettings tectonicSettings,
            IFrameContainer frameContainer,
            ILanviTixApp lanviTixApp,
            IWinUISyncProvider winUISyncProvider,
            ISpcCategoricalOutlookService spcCategoricalOutlookService,
            ISharingFileWindow sharingFileWindow)
            : base(frameContainer)
        {
            Logger = logger;
            TectonicSettings = tectonicSettings;
            MiniMapTectonicSettings = CreateMiniMapTectonicSettings(lanviTixApp, winUISyncProvider, clientSettings, logger);
            // This holds the same instance as MiniMapTectonicSettings, typed through the
            // interface, and is used for the property writes below.
            this.miniMapTectonicSettings = MiniMapTectonicSettings;
            SpcCategoricalOutlookService = spcCategoricalOutlookService;
            SharingFileWindow = sharingFileWindow;

            // Initial state is set before the parameter is processed. The method contains no
            // await, so it runs to completion before this call returns, and 'initialized' is
            // already true when TryProcessParameter runs.
            GotoInitialStateAsync().FireAndForget("SpcOutlookPageVM");
            // The discussion fetch is started without awaiting. Its outcome only flows into the
            // loading and failure flags and the Discussion property.
            GetDiscussionAsync();
            this.TectonicSettings.PropertyChanged += TectonicSettings_PropertyChanged;
            this.ParameterChanged += SpcOutlookPageVM_ParameterChanged;
            // A navigation parameter may already be present at construction. Later changes arrive
            // through ParameterChanged.
            this.TryProcessParameter();
        }

        private void SpcOutlookPageVM_ParameterChanged(object? sender, EventArgs e)
        {
            this.TryProcessParameter();
        }

        /// <summary>
        /// This expects a dictionary with "day" (for example "2") and "type" (a lower-case SpcType
        /// name such as "tornado"), matching the path built by CreateSelectedOutlookShareUri.
        /// Missing or unparsable keys leave the selection unchanged.
        /// </summary>
        private void TryProcessParameter()
        {
            try
            {
                if (this.Parameter is IReadOnlyDictionary<string, string> dict)
                {
                    if (dict.TryGetValue("day", out string? dayString)
                        && int.TryParse(dayString, out int newDay))
                    {
                        if (dict.TryGetValue("type", out string? typeString))
                        {
                            // The day is selected first. That regenerates TypeOptionList for the
                            // day, so the type lookup below only finds types valid for that day.
                            this.SelectedDayOption = DayOptionList.First(e => e.Value == newDay);
                            // First throws when the day or type is not offered, for example
                            // "tornado" with day 5. The catch below logs it, and the selection
                            // keeps whatever the day change already applied.
                            this.SelectedTypeOption = TypeOptionList.First(e => e.Value.ToString().ToLower() == typeString);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger?.LogException(ex);
            }
        }

        /// <summary>
        /// This mirrors display options from the main map into the minimap so that both render the
        /// outlook the same way.
        /// </summary>
        private void TectonicSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITectonicSettings.SpcOpacity))
            {
                this.miniMapTectonicSettings.SpcOpacity = TectonicSettings.SpcOpacity;
            }
            else if (e.PropertyName == nameof(ITectonicSettings.IsSpcFillShapesEnabled))
            {
                this.miniMapTectonicSettings.IsSpcFillShapesEnabled = this.TectonicSettings.IsSpcFillShapesEnabled;
            }
            else if (e.PropertyName == nameof(ITectonicSettings.LastSpcOutlookConfig))
            {
                // Changes to the main map's outlook config are reflected in the page selection.
                // Setting the same option instances hits the equality guards in the setters, which
                // keeps the handler from looping with OnSelectedDayOptionChanged and
                // OnSelectedTypeOptionChanged.
                var externalConfig = this.TectonicSettings.LastSpcOutlookConfig;
                this.SelectedDayOption = DayOptionList.First(dayOption => dayOption.Value == externalConfig.Day);
                this.SelectedTypeOption = TypeOptionList.First(typeOption => typeOption.Value == externalConfig.Type);
            }
        }

        /// <summary>
        /// Asynchronously restores the SPC Outlook settings page to its initial state based on the current Tectonic
        /// settings.
        /// </summary>
        /// <remarks>This method resets all relevant UI settings and selections to match the values stored
        /// in TectonicSettings.LastSpcOutlookConfig. It is useful for reverting to the last known valid configuration,
        /// such as after navigating away from the page or restoring defaults.</remarks>
        /// <returns>A task that represents the asynchronous operation. The task completes when the initial state has been
        /// fully restored.</returns>
        public async Task GotoInitialStateAsync()
        {
            // Selection order matters. The day is selected first because the type list depends on
            // it. 'initialized' is still false, so this selection does not overwrite
            // LastSpcOutlookConfig.
            this.DayOptionList = [day1Option, day2Option, day3Option, day4Option, day5Option, day6Option, day7Option, day8Option];
            SelectedDayOption = DayOptionList.First(e => e.Value == this.TectonicSettings.LastSpcOutlookConfig.Day);

            // This builds the types valid for the restored day before the restored type is looked
            // up.
            this.GenerateTypeOptionListBasedOnSelectedTypeOption();
            this.miniMapTectonicSettings.SetCurrentLocation(this.TectonicSettings.CurrentLocationPoint);
            this.miniMapTectonicSettings.LastSpcOutlookConfig = this.TectonicSettings.LastSpcOutlookConfig;
            // This is re-enabled after SetAllBoolToFalseDValue cleared it, so the preview always
            // shows the outlook layer.
            this.miniMapTectonicSettings.IsDisplayingSpcOutlookLayer = true;
            this.miniMapTectonicSettings.IsSpcFillShapesEnabled = this.TectonicSettings.IsSpcFillShapesEnabled;
            this.miniMapTectonicSettings.SpcOpacity = this.TectonicSettings.SpcOpacity;
            // This throws if the stored config holds a type not offered for its day.
            SelectedTypeOption = TypeOptionList.First(e => e.Value == this.TectonicSettings.LastSpcOutlookConfig.Type);
            // The legend is set here explicitly because OnSelectedTypeOptionChanged does nothing
            // while 'initialized' is false.
            this.TypeLegendList = new ObservableCollection<SpcLegendItem>(this.typeLegendDict[this.SelectedTypeOption.Value]);

            // From here on, selection changes write through to both the main and the minimap
            // settings.
            initialized = true;
        }

        /// <summary>
        /// Asynchronously retrieves the SPC discussion data and updates related UI properties based on the result.
        /// </summary>
        /// <remarks>This method updates the IsDiscussionLoading, IsDiscussionLoadFailed, and
        /// discussionsResult properties to reflect the current load state and outcome. It is typically called to refresh
        /// or populate the SPC discussion view in a UI context. If an error occurs during retrieval, the method logs the
        /// exception and sets the appropriate failure state.</remarks>
        /// <returns>A task that represents the asynchronous discussion retrieval operation. The task completes when the
        /// discussion data has been loaded or an error has occurred.</returns>
        [RelayCommand]
        public async Task GetDiscussionAsync()
        {
            IsDiscussionLoading = true;
            IsDiscussionLoadFailed = false;
            // Clearing the previous result makes Discussion return an empty string while the fetch
            // is in progress.
            discussionsResult = null;
            this.RaisePropertyChanged(nameof(Discussion));

            try
            {
                var result = await SpcCategoricalOutlookService.GetDiscussionsAsync();
                // A non-success status is stored as a result, not as an error, so Discussion
                // reports "no discussion available" rather than a fetch error.
                discussionsResult = (result, false);

                if (!result.HttpStatusCode.IsSuccessCode())
                {
                    IsDiscussionLoadFailed = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // Null with the error flag makes Discussion return FetchErrorTitle.
                discussionsResult = (null, true);
                IsDiscussionLoadFailed = true;
            }
            finally
            {
                IsDiscussionLoading = false;
                // Discussion is not backed by a field, so it and its alignment are raised by hand
                // once the load state settles.
                this.RaisePropertyChanged(nameof(Discussion));
                this.RaisePropertyChanged(nameof(DiscussionTextAlignment));
            }
        }

        /// <summary>
        /// Gets the visibility state of the discussion loading indicator based on whether a discussion is currently
        /// being loaded.
        /// </summary>
        public Visibility DiscussionLoadingVisibility => IsDiscussionLoading ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Gets the visibility state of the discussion load failure indicator based on the current loading and failure
        /// status.
        /// </summary>
        public Visibility DiscussionLoadFailedVisibility =>
            !IsDiscussionLoading && IsDiscussionLoadFailed ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Gets the visibility setting for the discussion content based on the current loading and failure state.
        /// </summary>
        public Visibility DiscussionContentVisibility =>
            IsDiscussionLoading || IsDiscussionLoadFailed ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Gets the text alignment to use when displaying the discussion, depending on whether a discussion is
        /// available.
        /// </summary>
        public TextAlignment DiscussionTextAlignment =>
            !string.Equals(Discussion, Spcoutlooksettingspage.NoDiscussionAvailable, StringComparison.Ordinal)
            && !string.Equals(Discussion, Spcoutlooksettingspage.FetchErrorTitle, StringComparison.Ordinal)
                ? TextAlignment.Left
                : TextAlignment.Center;

        /// <summary>
        /// Gets or sets a value indicating whether the discussion data is currently being loaded.
        /// </summary>
        public bool IsDiscussionLoading
        {
            get => this.isDiscussionLoading;
            // Besides its own change, this raises the derived visibility and alignment properties
            // so bindings refresh together.
            set => this.RaiseAndSetIfChangedAlso(
                ref isDiscussionLoading,
                value,
                [
                    nameof(DiscussionLoadingVisibility),
                    nameof(DiscussionLoadFailedVisibility),
                    nameof(DiscussionContentVisibility),
                    nameof(DiscussionTextAlignment),
                ]);
        }

        /// <summary>
        /// Gets or sets a value indicating whether loading the discussion has failed.
        /// </summary>
        public bool IsDiscussionLoadFailed
        {
            get => isDiscussionLoadFailed;
            set
                => this.RaiseAndSetIfChangedAlso(
                    ref isDiscussionLoadFailed,
                    value,
                    [
                        nameof(DiscussionLoadFailedVisibility),
                        nameof(DiscussionContentVisibility),
                        nameof(DiscussionTextAlignment),
                    ]);
        }

        /// <summary>
        /// Gets the discussion text for the selected outlook day.
        /// </summary>
        public string Discussion
        {
            get
            {
                // This returns empty before any result exists or while no day is selected.
                if (!(discussionsResult.HasValue && this.SelectedDayOption is { }))
                {
                    return string.Empty;
                }

                if (discussionsResult.Value.Result is { } result)
                {
                    if (result.HttpStatusCode.IsSuccessCode() && result.Model is { } discussions)
                    {
                        // Day values outside 1–8 yield an empty string, not the "no discussion"
                        // text.
                        var discussion = this.SelectedDayOption.Value switch
                        {
                            1 => discussions.Day1Discussion,
                            2 => discussions.Day2Discussion,
                            3 => discussions.Day3Discussion,
                            4 => discussions.Day4Discussion,
                            5 => discussions.Day5Discussion,
                            6 => discussions.Day6Discussion,
                            7 => discussions.Day7Discussion,
                            8 => discussions.Day8Discussion,
                            _ => string.Empty,
                        };

                        // A day with no discussion in the response shows the "not available"
                        // message.
                        return discussion ?? Spcoutlooksettingspage.NoDiscussionAvailable;
                    }

                    return Spcoutlooksettingspage.NoDiscussionAvailable;
                }

                return Spcoutlooksettingspage.FetchErrorTitle;
            }
        }

        /// <summary>
        /// Gets the title of the page for the SPC outlook settings.
        /// </summary>
        public override string Title => Spcoutlooksettingspage.Title;

        /// <summary>
        /// Gets or sets the list of available day options for the SPC outlook page.
        /// </summary>
        public ObservableCollection<SpcOutlookPageVMOption<int>> DayOptionList
        {
            get => this.dayOptionList;
            set => this.RaiseAndSetIfChanged(ref this.dayOptionList, value);
        }

        /// <summary>
        /// Gets or sets the currently selected day option for the SPC outlook page.
        /// </summary>
        public SpcOutlookPageVMOption<int> SelectedDayOption
        {
            get => this.selectedDayOption;
            set
            {
                // Setting the same instance again does nothing. This guard stops the feedback loop
                // through the TectonicSettings PropertyChanged handler.
                if (EqualityComparer<SpcOutlookPageVMOption<int>?>.Default.Equals(this.selectedDayOption, value))
                {
                    return;
                }

                this.RaisePropertyChanging();

                this.selectedDayOption = value;
                this.OnSelectedDayOptionChanged(value);

                this.RaisePropertyChanged();
                // The discussion text depends on the selected day, so it refreshes with the day.
                this.RaisePropertyChanged(nameof(Discussion));
                this.RaisePropertyChanged(nameof(DiscussionTextAlignment));
            }
        }

        private void OnSelectedDayOptionChanged(SpcOutlookPageVMOption<int> value)
        {
            // Changes made during GotoInitialStateAsync are ignored. Changes to null are ignored
            // too.
            if (initialized && value is { })
            {
                this.GenerateTypeOptionListBasedOnSelectedTypeOption();
                // A day change always resets the type to the first one offered: Categorical for
                // days 1–3 and Probabilistic for days 4–8.
                this.SelectedTypeOption = this.TypeOptionList.First();
                // Writing the main config raises its PropertyChanged, which re-selects these same
                // options and returns early on the equality guard.
                this.TectonicSettings.LastSpcOutlookConfig = new SPCOutlookConfig(this.SelectedTypeOption.Value, this.SelectedDayOption.Value);
                this.miniMapTectonicSettings.LastSpcOutlookConfig = this.TectonicSettings.LastSpcOutlookConfig;
            }
        }

        /// <summary>
        /// Gets or sets the list of available SPC outlook option types.
        /// </summary>
        public ObservableCollection<SpcOutlookPageVMOption<SpcType>> TypeOptionList
        {
            get => this.typeOptionList;
            set => this.RaiseAndSetIfChanged(ref this.typeOptionList, value);
        }

        /// <summary>
        /// Gets or sets the currently selected SPC outlook option type.
        /// </summary>
        public SpcOutlookPageVMOption<SpcType> SelectedTypeOption
        {
            get => this.selectedTypeOption;
            set
            {
                if (EqualityComparer<SpcOutlookPageVMOption<SpcType>?>.Default.Equals(this.selectedTypeOption, value))
                {
                    return;
                }

                this.RaisePropertyChanging();

                this.selectedTypeOption = value;
                this.OnSelectedTypeOptionChanged(value);

                this.RaisePropertyChanged();
                // Legend item width depends on the selected type.
                this.RaisePropertyChanged(nameof(TypeLegendItemWidth));
            }
        }

        private void OnSelectedTypeOptionChanged(SpcOutlookPageVMOption<SpcType> value)
        {
            if (initialized && value is { })
            {
                this.TectonicSettings.LastSpcOutlookConfig = new SPCOutlookConfig(this.SelectedTypeOption.Value, this.SelectedDayOption.Value);
                this.miniMapTectonicSettings.LastSpcOutlookConfig = this.TectonicSettings.LastSpcOutlookConfig;
                // The legend changes only with the type, because each type has one fixed legend
                // regardless of day.
                this.TypeLegendList = new ObservableCollection<SpcLegendItem>(this.typeLegendDict[value.Value]);
            }
        }

        /// <summary>
        /// Applies the selected SPC outlook configuration to the map and updates related map and location settings
        /// accordingly.
        /// </summary>
        /// <remarks>This method updates the map view to display the SPC outlook layer, synchronizes
        /// relevant tectonic settings, and shows a location hint to the user. Intended for use when changing the
        /// displayed SPC outlook type or configuration in the application.</remarks>
        /// <returns>A task that represents the asynchronous operation of applying the selected SPC outlook to the map.</returns>
        [RelayCommand]
        public async Task ApplySelectedOutlookAsync()
        {
            // The main map turns the outlook layer on and takes the minimap's centre, so the main
            // view matches the preview the user positioned.
            this.TectonicSettings.IsDisplayingSpcOutlookLayer = true;
            this.TectonicSettings.SetMapCenter(this.miniMapTectonicSettings.MapCenter);
            WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
            // The zoom is applied after the centre and the hint message, using a fixed value.
            this.TectonicSettings.MapZoom = 4.813f;
        }

        /// <summary>
        /// Shares the currently selected SPC outlook using the configured sharing service.
        /// </summary>
        /// <remarks>This method generates a deeplink for the selected SPC outlook day and type, then
        /// uses <see cref="ISharingFileWindow"/> to open the platform share experience. The share text includes the
        /// outlook day and type. If sharing cannot be completed, the current Logger will receive the exception.</remarks>
        [RelayCommand]
        public void ShareSelectedOutlook()
        {
            try
            {
                Uri shareUri = this.CreateSelectedOutlookShareUri();
                // Trim removes the stray space when either option is null.
                string shareText = $"{this.SelectedDayOption?.Text} {this.SelectedTypeOption?.Text}".Trim();
                this.SharingFileWindow.TryShareUri(shareUri, this.Title, shareText);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private Uri CreateSelectedOutlookShareUri()
        {
            // When nothing is selected, the share falls back to the stored config so a link can
            // still be built.
            int day = this.SelectedDayOption?.Value ?? this.TectonicSettings.LastSpcOutlookConfig.Day;
            SpcType type = this.SelectedTypeOption?.Value ?? this.TectonicSettings.LastSpcOutlookConfig.Type;
            // For example, day 2 with Tornado gives "layers/outlooks/spc/2/tornado". The
            // lower-case type name is what TryProcessParameter compares against.
            string path = $"layers/outlooks/spc/{day}/{type.ToString().ToLowerInvariant()}";
            string deeplink = DeeplinkHelper.GenerateDeeplink(path);

            // The Uri constructor throws if the generated deeplink is not absolute.
            // ShareSelectedOutlook catches and logs this.
            return new Uri(deeplink);
        }

        /// <summary>
        /// Gets the width, in pixels, to use for each item in the type legend.
        /// </summary>
        public double TypeLegendItemWidth =>
            this.SelectedTypeOption?.Value == SpcType.Tornado
                ? 60d
                : 65d;

        private void GenerateTypeOptionListBasedOnSelectedTypeOption()
        {
            // Days 1 and 2 offer categorical and the individual hazards, day 3 offers categorical
            // and probabilistic, and any other value, including null, offers probabilistic only.
            // The first entry is the default used on day change.
            this.TypeOptionList = this.SelectedDayOption?.Value switch
            {
                1 or 2 => [categoricalOption, tornadoOption, windOption, hailOption],
                3 => [categoricalOption, probabilisticOption],
                _ => [probabilisticOption],
            };
        }

        /// <summary>
        /// Gets or sets the collection of legend items used to represent different types in the visualization.
        /// </summary>
        public ObservableCollection<SpcLegendItem> TypeLegendList
        {
            get => this.typeLegendList;
            set => this.RaiseAndSetIfChanged(ref this.typeLegendList, value);
        }

        /// <summary>
        /// Creates a brush from a hex color string.
        /// Supports: #RRGGBB, RRGGBB, #AARRGGBB, AARRGGBB
        /// </summary>
        public static Brush CreateBrushFromHex(string hex)
        {
            if (string.IsNullOrWhiteSpace(hex))
            {
                throw new ArgumentException("Hex color cannot be empty.", nameof(hex));
            }

            var value = hex.Trim();
            if (value.StartsWith("#"))
            {
                value = value[1..];
            }

            // Six-digit colours are fully opaque. For example, "#FFE066" gives A=255, R=255, G=224
            // and B=102.
            byte a = 255;
            byte r, g, b;

            if (value.Length == 6)
            {
                r = Convert.ToByte(value[..2], 16);
                g = Convert.ToByte(value[2..4], 16);
                b = Convert.ToByte(value[4..], 16);
            }
            else if (value.Length == 8)
            {
                // Eight-digit input puts alpha first. For example, "80FF0000" gives A=128, R=255,
                // G=0 and B=0.
                a = Convert.ToByte(value[..2], 16);
                r = Convert.ToByte(value[2..4], 16);
                g = Convert.ToByte(value[4..6], 16);
                b = Convert.ToByte(value[6..], 16);
            }
            else
            {
                throw new ArgumentException("Invalid hex color: " + hex, nameof(hex));
            }

            var color = Color.FromArgb(a, r, g, b);

            return new SolidColorBrush(color);
        }
    }
}
