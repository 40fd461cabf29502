/*
 * Turns client settings, the set of open blade sections and command bar state into grid layout
 * values (map column and span, blade column, side column widths, blade width and margin, resize
 * handle visibility and alignment) that a view can bind to. Six watched settings, a section
 * opening or closing, the command bar's selection event, a new window width and each resize step
 * all lead to RaisePanelLayoutChanged, which re-announces every layout property so bindings read
 * them again. The arithmetic itself is delegated to PanelLayout. A resize runs as
 * BeginBladeResize, any number of UpdateBladeResize calls, then EndBladeResize, which writes the
 * final width back to settings.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Enums.Blade;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI;
using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.ViewModels
{
    public sealed class PanelLayoutVM : ReactiveObject, IDisposable
    {
        private readonly IClientSettings _clientSettings;
        private readonly ICommandBarVM _mainCommandBarVM;
        private readonly CompositeDisposable _disposables = new();
        private bool isBladeAutoPinned;
        private double windowWidthPixels;
        /// <summary>
        /// Width held during a drag. While it has a value, BladeWidth uses it instead of the stored
        /// user width, so moving steps never write settings. It is null outside a drag.
        /// </summary>
        private double? _bladeDragWidthPixels;

        public PanelLayoutVM(IClientSettings clientSettings, ICommandBarVM commandBarVM, BladeSectionSelection bladeSectionSelection)
        {
            _clientSettings = clientSettings;
            _mainCommandBarVM = commandBarVM;
            BladeSectionSelection = bladeSectionSelection;

            BladeSectionSelection.Changed += OnBladeSectionChanged;
            _mainCommandBarVM.IsSelectedEvent += MainCommandBarVM_IsSelectedEvent;

            _clientSettings.WhenAnyValue(
                cs => cs.IsBladePinned,
                cs => cs.IsBladeDockedLeft,
                cs => cs.IsPanelPlacementActivated,
                cs => cs.BladeUserWidthPixels,
                cs => cs.IsBladeFloating,
                cs => cs.IsPanelFloatingLookActivated)
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(_ =>
                {
                    RaisePanelLayoutChanged();
                })
                .DisposeWith(_disposables);
        }

        public BladeSectionSelection BladeSectionSelection { get; }

        public bool IsBladeAutoPinned
        {
            get => isBladeAutoPinned;
            set => this.RaiseAndSetIfChanged(ref isBladeAutoPinned, value);
        }

        public bool IsMapObjectDetailsSelected
        {
            get => BladeSectionSelection.IsOpen(BladeSectionType.MapObjectDetails);
            set => BladeSectionSelection.SetOpen(BladeSectionType.MapObjectDetails, value);
        }

        public bool IsStandaloneSelected
        {
            get => BladeSectionSelection.IsOpen(BladeSectionType.Standalone);
            set => BladeSectionSelection.SetOpen(BladeSectionType.Standalone, value);
        }

        /// <summary>
        /// Raises a selection property only when its section is the one opened or closed. For
        /// example, opening Standalone while MapObjectDetails closes raises both. The layout
        /// refresh always follows, because IsAnyOpen feeds the column span, map column and handle
        /// visibility.
        /// </summary>
        private void OnBladeSectionChanged(object? sender, BladeSectionChange change)
        {
            if (change.Closed == BladeSectionType.MapObjectDetails || change.Opened == BladeSectionType.MapObjectDetails)
            {
                this.RaisePropertyChanged(nameof(IsMapObjectDetailsSelected));
            }

            if (change.Closed == BladeSectionType.Standalone || change.Opened == BladeSectionType.Standalone)
            {
                this.RaisePropertyChanged(nameof(IsStandaloneSelected));
            }

            RaisePanelLayoutChanged();
        }

        private void MainCommandBarVM_IsSelectedEvent(object? sender, bool isSelected) => RaisePanelLayoutChanged();

        /// <summary>
        /// Does nothing while the blade is pinned in settings or auto-pinned. Otherwise it closes
        /// the MapObjectDetails section and unchecks the command bar's blade toggle group.
        /// </summary>
        public void TryToHideBlade()
        {
            if (!_clientSettings.IsBladePinned && !IsBladeAutoPinned)
            {
                IsMapObjectDetailsSelected = false;
                _mainCommandBarVM.UncheckBladeToggleGroup();
            }
        }

        public double WindowWidthPixels
        {
            get => windowWidthPixels;
            set
            {
                // Skips the eleven notifications when a size event repeats the same width.
                if (windowWidthPixels != value)
                {
                    windowWidthPixels = value;
                    RaisePanelLayoutChanged();
                }
            }
        }

        public void BeginBladeResize()
        {
            // Seeds the drag from the width currently shown, so a drag with no update steps ends
            // at the width it started from.
            _bladeDragWidthPixels = BladeWidth.Value;
        }

        public void UpdateBladeResize(double requestedWidthPixels)
        {
            _bladeDragWidthPixels = requestedWidthPixels;
            RaisePanelLayoutChanged();
        }

        public void EndBladeResize()
        {
            // Without a preceding BeginBladeResize or UpdateBladeResize there is no drag width,
            // and the call does nothing.
            if (_bladeDragWidthPixels is { } width)
            {
                _bladeDragWidthPixels = null;
                // Clamps with the same arguments BladeWidth used during the drag, so the stored
                // width matches what was last shown. The field is cleared first so that the
                // refresh below reads the stored setting.
                _clientSettings.BladeUserWidthPixels = PanelLayout.ClampWidth(width, PanelLayout.Width(_mainCommandBarVM.IsWeatherChatBotToggleButtonChecked), WindowWidthPixels);
                RaisePanelLayoutChanged();
            }
        }

        public int TectonicMapColumnSpan => PanelLayout.MapColumnSpan(_clientSettings.IsBladePinned, BladeSectionSelection.IsAnyOpen, IsBladeFloating);

        public Microsoft.UI.Xaml.GridLength BladeWidth
        {
            get
            {
                var weatherChatVisible = _mainCommandBarVM.IsWeatherChatBotToggleButtonChecked;
                // A drag width is clamped against the chat-dependent width and the window width.
                // Otherwise PanelLayout.Width derives the width from the stored user width and the
                // window width.
                var width = _bladeDragWidthPixels is { } dragWidth
                    ? PanelLayout.ClampWidth(dragWidth, PanelLayout.Width(weatherChatVisible), WindowWidthPixels)
                    : PanelLayout.Width(weatherChatVisible, _clientSettings.BladeUserWidthPixels, WindowWidthPixels);
                return new Microsoft.UI.Xaml.GridLength(width);
            }
        }

        public Microsoft.UI.Xaml.Visibility BladeResizeHandleVisibility => BladeSectionSelection.IsAnyOpen
            ? Microsoft.UI.Xaml.Visibility.Visible
            : Microsoft.UI.Xaml.Visibility.Collapsed;

        public Microsoft.UI.Xaml.HorizontalAlignment BladeResizeHandleAlignment => PanelLayout.ResizeHandleAlignment(IsBladeDockedLeft);

        public bool IsBladeDockedLeft => PanelLayout.IsDockedLeft(_clientSettings.IsPanelPlacementActivated, _clientSettings.IsBladeDockedLeft);

        public int BladeColumn => PanelLayout.PanelColumn(IsBladeDockedLeft);

        public int TectonicMapColumn => PanelLayout.MapColumn(IsBladeDockedLeft, _clientSettings.IsBladePinned, BladeSectionSelection.IsAnyOpen, IsBladeFloating);

        public Microsoft.UI.Xaml.GridLength LeftColumnWidth => PanelLayout.LeftColumnWidth(IsBladeDockedLeft, IsBladeFloating, BladeWidth.Value);

        public Microsoft.UI.Xaml.GridLength RightColumnWidth => PanelLayout.RightColumnWidth(IsBladeDockedLeft, IsBladeFloating, BladeWidth.Value);

        public bool IsBladeFloating => PanelLayout.IsFloating(_clientSettings.IsPanelFloatingLookActivated, _clientSettings.IsBladeFloating);

        public Microsoft.UI.Xaml.Thickness BladeMargin => PanelLayout.PanelMargin(IsBladeFloating);

        /// <summary>
        /// Every derived layout property must appear here. One that is left out would keep showing
        /// its old value in bindings after a layout change.
        /// </summary>
        private void RaisePanelLayoutChanged()
        {
            this.RaisePropertyChanged(nameof(TectonicMapColumnSpan));
            this.RaisePropertyChanged(nameof(BladeWidth));
            this.RaisePropertyChanged(nameof(IsBladeDockedLeft));
            this.RaisePropertyChanged(nameof(IsBladeFloating));
            this.RaisePropertyChanged(nameof(BladeMargin));
            this.RaisePropertyChanged(nameof(BladeColumn));
            this.RaisePropertyChanged(nameof(TectonicMapColumn));
            this.RaisePropertyChanged(nameof(LeftColumnWidth));
            this.RaisePropertyChanged(nameof(RightColumnWidth));
            this.RaisePropertyChanged(nameof(BladeResizeHandleVisibility));
            this.RaisePropertyChanged(nameof(BladeResizeHandleAlignment));
        }

        /// <summary>
        /// Detaches both event handlers so the injected selection and command bar no longer
        /// reference this instance. Disposing the composite ends the settings subscription.
        /// </summary>
        public void Dispose()
        {
            BladeSectionSelection.Changed -= OnBladeSectionChanged;
            _mainCommandBarVM.IsSelectedEvent -= MainCommandBarVM_IsSelectedEvent;
            _disposables.Dispose();
        }
    }
}
