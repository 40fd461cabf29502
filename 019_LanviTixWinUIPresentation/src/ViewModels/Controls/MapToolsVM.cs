/*
 * Drives the map tool buttons Draw, Range, Inspector and Vertical Slice from one shared value,
 * TectonicSettings.MapToolsMode. Each toggle's getter reads that mode, and each setter writes it
 * through SetChecked and Select, so at most one toggle is on. A subscription on the mode re-raises
 * all four toggles and opens or closes the Vertical Slice tutorial on transitions. Two more
 * subscriptions watch the conditions that make Vertical Slice available and drop the tool when
 * they fail. Every activation resets the mode to None.
 */
using Microsoft.Extensions.Logging;
using System.Reactive.Disposables.Fluent;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;

using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls;

public partial class MapToolsVM : LanviTixViewModel
{
    /// <summary>
    /// Holds the previous mode so OnModeChangedForTutorial can tell entering Vertical Slice apart
    /// from staying in it.
    /// </summary>
    private MapToolsModeEnum _lastMode;

    public MapToolsVM(ITectonicSettings tectonicSettings, IClientSettings clientSettings, ILanviTixAppConfig appConfig, ILanviTixLogger logger)
    {
        TectonicSettings = tectonicSettings ?? throw new ArgumentNullException(nameof(tectonicSettings));
        ClientSettings = clientSettings ?? throw new ArgumentNullException(nameof(clientSettings));
        AppConfig = appConfig ?? throw new ArgumentNullException(nameof(appConfig));
        Logger = logger ?? throw new ArgumentNullException(nameof(logger));

        // Seeding from the current mode matters because WhenAnyValue emits the current value as
        // soon as it subscribes. If the mode is already VerticalSlice, the first emission sees no
        // transition and does not open the tutorial.
        _lastMode = TectonicSettings.MapToolsMode;

        // Unlike the two subscriptions below, this one has no ObserveOn, so it runs wherever the
        // mode change is raised.
        TectonicSettings.WhenAnyValue(ts => ts.MapToolsMode)
            .Subscribe(mode =>
            {
                RaiseToggles();
                OnModeChangedForTutorial(mode);
            })
            .DisposeWith(Disposables);

        // Vertical Slice deselects itself when the tool is switched off in settings or deactivated.
        ClientSettings.WhenAnyValue(cs => cs.IsVerticalSliceActivated)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(_ => OnVerticalSliceGateChanged())
            .DisposeWith(Disposables);

        // Vertical Slice deselects itself when per-station radar selection changes
        TectonicSettings.WhenAnyValue(ts => ts.IsPerStationSelected)
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(_ => OnVerticalSliceGateChanged())
            .DisposeWith(Disposables);
    }

    public ITectonicSettings TectonicSettings { get; }

    public IClientSettings ClientSettings { get; }

    public ILanviTixAppConfig AppConfig { get; }

    public ILanviTixLogger Logger { get; }

    /// <summary>
    /// The setter with false clears the mode only when Draw is the active tool. Unchecking while
    /// Range is active changes nothing.
    /// </summary>
    public bool IsDrawChecked
    {
        get => TectonicSettings.MapToolsMode == MapToolsModeEnum.Draw;
        set => SetChecked(MapToolsModeEnum.Draw, value);
    }

    public bool IsRangeChecked
    {
        get => TectonicSettings.MapToolsMode == MapToolsModeEnum.Range;
        set => SetChecked(MapToolsModeEnum.Range, value);
    }

    public bool IsInspectorChecked
    {
        get => TectonicSettings.MapToolsMode == MapToolsModeEnum.Inspector;
        set => SetChecked(MapToolsModeEnum.Inspector, value);
    }

    /// <summary>
    /// Example: not in-house, activated, but per-station not selected gives false. Per-station
    /// selection is always required.
    /// </summary>
    public bool IsVerticalSliceAvailable => (AppConfig.IsInHouse || ClientSettings.IsVerticalSliceActivated) && TectonicSettings.IsPerStationSelected;

    public bool IsVerticalSliceChecked
    {
        get => TectonicSettings.MapToolsMode == MapToolsModeEnum.VerticalSlice;
        set
        {
            if (value && !IsVerticalSliceAvailable)
            {
                // Refusing the change still raises a notification, so a toggle that already
                // flipped on in the view reads false back and turns off again.
                this.RaisePropertyChanged(nameof(IsVerticalSliceChecked));
                return;
            }
            SetChecked(MapToolsModeEnum.VerticalSlice, value);
        }
    }

    private bool _isVerticalSliceTutorialOpen;
    public bool IsVerticalSliceTutorialOpen
    {
        get => _isVerticalSliceTutorialOpen;
        set => this.RaiseAndSetIfChanged(ref _isVerticalSliceTutorialOpen, value);
    }

    private bool _dontShowVerticalSliceTutorialAgain;
    public bool DontShowVerticalSliceTutorialAgain
    {
        get => _dontShowVerticalSliceTutorialAgain;
        set => this.RaiseAndSetIfChanged(ref _dontShowVerticalSliceTutorialAgain, value);
    }

    [RelayCommand]
    private void ShowVerticalSliceTutorial() => OpenTutorial();

    [RelayCommand]
    private void DismissVerticalSliceTutorial()
    {
        // The "don't show again" choice is saved to client settings only here, when the tutorial
        // is dismissed.
        ClientSettings.DontShowVerticalSliceTutorialAgain = DontShowVerticalSliceTutorialAgain;
        IsVerticalSliceTutorialOpen = false;
        Logger.LogInformation("Vertical Slice tutorial dismissed, don't show again: {dontShowAgain}", DontShowVerticalSliceTutorialAgain);
    }

    public override void HandleActivation(CompositeDisposable disposables)
    {
        base.HandleActivation(disposables);

        // Startup always leaves the drag pan enabled.
        Select(MapToolsModeEnum.None);
    }

    /// <summary>
    /// True always selects the tool. False only falls back to None if this tool is the current one.
    /// </summary>
    private void SetChecked(MapToolsModeEnum tool, bool value)
    {
        if (value)
        {
            Select(tool);
        }
        else if (TectonicSettings.MapToolsMode == tool)
        {
            Select(MapToolsModeEnum.None);
        }
    }

    private void Select(MapToolsModeEnum mode)
    {
        // Skipping an unchanged mode avoids a redundant settings write and log entry.
        if (TectonicSettings.MapToolsMode == mode)
        {
            return;
        }

        TectonicSettings.MapToolsMode = mode;
        Logger.LogInformation("Map tools mode: {mode}, Tectonic kInputMode: {inputMode}", mode, TectonicSettings.MapToolsInputMode);
    }

    private void OnVerticalSliceGateChanged()
    {
        // Deselecting comes first, so the toggle state is already updated when availability is
        // announced.
        if (!IsVerticalSliceAvailable && TectonicSettings.MapToolsMode == MapToolsModeEnum.VerticalSlice)
        {
            Select(MapToolsModeEnum.None);
            Logger.LogInformation("Vertical Slice deselected: the tool is off, or per-station radar is no longer showing");
        }

        this.RaisePropertyChanged(nameof(IsVerticalSliceAvailable));

        // This also closes a tutorial opened through ShowVerticalSliceTutorial while the tool was
        // not selected, a case the mode-change handler does not cover.
        if (!IsVerticalSliceAvailable)
        {
            IsVerticalSliceTutorialOpen = false;
        }
    }

    private void OpenTutorial()
    {
        // Loads the saved preference into the checkbox so the popup shows the current choice.
        DontShowVerticalSliceTutorialAgain = ClientSettings.DontShowVerticalSliceTutorialAgain;
        IsVerticalSliceTutorialOpen = true;
    }

    // Sole source for every selection path: button clicks, tutorial Got it, IsActivated enable, shortcuts
    private void OnModeChangedForTutorial(MapToolsModeEnum mode)
    {
        bool wasVerticalSlice = _lastMode == MapToolsModeEnum.VerticalSlice;
        bool isVerticalSlice = mode == MapToolsModeEnum.VerticalSlice;
        _lastMode = mode;

        // Example: going from Draw to VerticalSlice with the saved flag false opens the tutorial.
        // Going from VerticalSlice to None closes it. Staying in VerticalSlice, or moving between
        // other tools, does nothing.
        if (isVerticalSlice && !wasVerticalSlice && !ClientSettings.DontShowVerticalSliceTutorialAgain)
        {
            OpenTutorial();
        }
        else if (wasVerticalSlice && !isVerticalSlice)
        {
            IsVerticalSliceTutorialOpen = false;
        }
    }

    // Raised on every selection path so the View switches the buttons in code, so it works for any input, not just clicks
    private void RaiseToggles()
    {
        this.RaisePropertyChanged(nameof(IsDrawChecked));
        this.RaisePropertyChanged(nameof(IsRangeChecked));
        this.RaisePropertyChanged(nameof(IsInspectorChecked));
        this.RaisePropertyChanged(nameof(IsVerticalSliceChecked));
    }
}
