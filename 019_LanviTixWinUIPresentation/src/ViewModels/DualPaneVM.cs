/*
 * Coordinates a two-pane map layout driven by DualPaneState (Off, Linked, Unlinked). Setting the
 * state writes the coordinator service's multi and sync flags. A subscription then derives
 * secondary pane visibility, the settings' dual-pane flag, preset panel visibility and the toggle
 * icon from that state. CycleDualPaneState advances the state, or emits a teaser when the
 * Enterprise license is missing and the state is Off. AssignMap registers map image generators
 * with the share file generator. Both subscriptions live in _disposables and end on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using ReactiveUI;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using TectonicWinUI;
using TectonicWinUI.Interfaces;
using Microsoft.VisualStudio.Threading;
using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.WinUI.Presentation.ViewModels;

public sealed partial class DualPaneVM : ReactiveObject, IDisposable
{
    private readonly ITectonicSettings _tectonicSettings;
    private readonly IIdentityServices _identityServices;
    private readonly IMapShareFileGenerator _mapShareFileGenerator;
    /// <summary>
    /// Backing source for ShowDualPaneTeaser; CycleDualPaneState is the only place that pushes to
    /// it, always with true.
    /// </summary>
    private readonly Subject<bool> _showDualPaneTeaserSubject = new Subject<bool>();
    private readonly CompositeDisposable _disposables = new();

    private bool isSecondaryPaneVisible;
    private bool isSecondaryPaneEnabled;
    private DualPaneState dualPaneState;
    /// <summary>
    /// Matches what UpdateDualPaneButtonImage builds for a state other than Unlinked in landscape.
    /// </summary>
    private Uri dualPaneToggleButtonImage = new("ms-appx:///lanvitix.winui.resources/Assets/svg/MRwBar/toolbar_icon_dualpane_landscape.svg");

    // Property to track the visibility of the Preset Panel
    private Visibility presetVisiblity;
    private bool isPortrait;
    private bool isPrimaryTectonicLoaded;
    private bool isSecondaryTectonicLoaded;
    /// <summary>
    /// Keyed by the map generator, so assigning the same map again replaces its recorded info.
    /// </summary>
    private readonly Dictionary<IMapImageGenerator, MapImageGeneratorInfo> mapImageGeneratorInfoDict = new();

    public DualPaneVM(
        ITectonicSettings tectonicSettings,
        IMultiPaneCoordinatorService multiPaneCoordinatorService,
        IIdentityServices identityServices,
        IMapShareFileGenerator mapShareFileGenerator,
        ILanviTixApp lanviTixApp)
    {
        _tectonicSettings = tectonicSettings;
        MultiPaneCoordinatorService = multiPaneCoordinatorService;
        _identityServices = identityServices;
        _mapShareFileGenerator = mapShareFileGenerator;

        // The emitted AnimationType is ignored; each emission only re-checks the in-house flag and
        // the settings' IsDualPaneEnabled. WhenAnyValue also emits the current value on subscribe,
        // so the check runs once during construction. This path only ever sets
        // IsSecondaryPaneEnabled to true, never back to false.
        _tectonicSettings
            .WhenAnyValue(ts => ts.AnimationType)
            .Subscribe(_ =>
            {
                var shouldEnableSecondaryPane = lanviTixApp.AppConfiguration.IsInHouse || tectonicSettings.IsDualPaneEnabled;
                if (shouldEnableSecondaryPane)
                {
                    IsSecondaryPaneEnabled = true;
                }
            })
            .DisposeWith(_disposables);

        // Because WhenAnyValue emits the current state on subscribe, all derived values below are
        // set once during construction as well as on each later change.
        this
            // Subscribe to changes in DualPaneState and update button image accordingly
            .WhenAnyValue(t => t.DualPaneState)
            .Subscribe(state =>
            {
                // Update the visibility of the Secondary Pane based on the DualPaneState
                IsSecondaryPaneVisible = state != DualPaneState.Off;
                // Mirrors visibility into shared settings so that code outside this view model
                // sees the same flag.
                _tectonicSettings.IsDualPaneVisible = state != DualPaneState.Off;

                // Update the visibility of the Preset Panel based on the DualPaneState
                PresetVisiblity = state != DualPaneState.Off ? Visibility.Collapsed : Visibility.Visible;

                // Update the dual pane button image
                UpdateDualPaneButtonImage();
                // IsDualPaneChecked is computed and has no setter, so it has to be raised
                // explicitly.
                this.RaisePropertyChanged(nameof(IsDualPaneChecked));
            })
            .DisposeWith(_disposables);
    }

    public IMultiPaneCoordinatorService MultiPaneCoordinatorService { get; }
    public IObservable<bool> ShowDualPaneTeaser => _showDualPaneTeaserSubject.AsObservable();
    public bool IsSecondaryPaneVisible
    {
        get => isSecondaryPaneVisible;
        set => this.RaiseAndSetIfChanged(ref isSecondaryPaneVisible, value);
    }

    public bool IsSecondaryPaneEnabled
    {
        get => isSecondaryPaneEnabled;
        set => this.RaiseAndSetIfChanged(ref isSecondaryPaneEnabled, value);
    }

    public DualPaneState DualPaneState
    {
        get => dualPaneState;
        set
        {
            // The coordinator flags below are written on every assignment, even when the value is
            // unchanged: Linked sets both true, Unlinked sets multi true and sync false, and Off
            // sets both false.
            this.RaiseAndSetIfChanged(ref dualPaneState, value);
            MultiPaneCoordinatorService.IsMultiActive = value != DualPaneState.Off;
            MultiPaneCoordinatorService.IsSyncActive = value == DualPaneState.Linked;
        }
    }

    public bool IsDualPaneChecked => DualPaneState != DualPaneState.Off;
    public Uri DualPaneToggleButtonImage
    {
        get => dualPaneToggleButtonImage;
        set => this.RaiseAndSetIfChanged(ref dualPaneToggleButtonImage, value);
    }

    public Visibility PresetVisiblity
    {
        get => presetVisiblity;
        set => this.RaiseAndSetIfChanged(ref presetVisiblity, value);
    }

    public bool IsPortrait
    {
        get => isPortrait;
        set
        {
            // No change notification is raised for IsPortrait itself; a change only refreshes the
            // toggle icon.
            if (value != isPortrait)
            {
                isPortrait = value;
                UpdateDualPaneButtonImage();
            }
        }
    }

    public bool IsPrimaryTectonicLoaded
    {
        get => isPrimaryTectonicLoaded;
        set => this.RaiseAndSetIfChanged(ref isPrimaryTectonicLoaded, value);
    }

    public bool IsSecondaryTectonicLoaded
    {
        get => isSecondaryTectonicLoaded;
        set => this.RaiseAndSetIfChanged(ref isSecondaryTectonicLoaded, value);
    }

    [RelayCommand]
    public void CycleDualPaneState()
    {
        // The license gate applies only when starting from Off, so an unlicensed user already in
        // Linked or Unlinked can still cycle back to Off.
        if (!_identityServices.LicenseService.IsLicenseValid(LicenseLevelType.Enterprise) && DualPaneState == DualPaneState.Off)
        {
            _showDualPaneTeaserSubject.OnNext(true);
        }
        else
        {
            // Cycle through DualPaneState values
            var nextState = DualPaneState switch
            {
                DualPaneState.Off => DualPaneState.Linked,
                DualPaneState.Linked => DualPaneState.Unlinked,
                DualPaneState.Unlinked => DualPaneState.Off,
                _ => DualPaneState.Off
            };
            DualPaneState = nextState;
        }

        // Raised on both branches, including the teaser path where the state does not change.
        this.RaisePropertyChanged(nameof(IsDualPaneChecked));
    }

    // Method to update the dual pane button image
    private void UpdateDualPaneButtonImage()
    {
        // Determine orientation based on IsPortrait
        var orientationText = IsPortrait ? "portrait" : "landscape";
        // Unlinked in portrait gives toolbar_icon_unlinked_portrait.svg; Linked or Off in
        // landscape gives toolbar_icon_dualpane_landscape.svg.
        var isUnlinked = DualPaneState == DualPaneState.Unlinked ? "unlinked" : "dualpane";
        // Create the new Uri with the updated orientation
        DualPaneToggleButtonImage = new Uri($"ms-appx:///lanvitix.winui.resources/Assets/svg/MRwBar/toolbar_icon_{isUnlinked}_{orientationText}.svg");
    }

    public void AssignMap(MapImageGeneratorInfo mapImageGeneratorInfo)
    {
        // The map is registered with the share file generator and recorded before Execute runs on
        // its info.
        _mapShareFileGenerator.AddMapImageGenerator(mapImageGeneratorInfo.Map);
        mapImageGeneratorInfoDict[mapImageGeneratorInfo.Map] = mapImageGeneratorInfo;
        mapImageGeneratorInfo.Execute();
    }

    public void Dispose()
    {
        // Ends both subscriptions created in the constructor.
        _disposables.Dispose();
    }
}
