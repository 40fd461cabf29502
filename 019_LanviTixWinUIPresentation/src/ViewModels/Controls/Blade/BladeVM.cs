/*
 * Drives the blade panel that hosts blade pages: it tracks which section is open, holds the title
 * that pages write through ITitleContainer, and mirrors the hosted frame's back-navigation state
 * into IsBackButtonShown. Section changes flow from the BladeSectionSelection's Changed event into
 * property notifications for SelectedSection, BladeVisibility and Title. Frame swaps and the
 * frame's Navigated and ClearBackStackEvent events all end in UpdateBackNavigationState. The pin
 * symbol follows the client setting IsBladePinned through a reactive subscription, which Dispose
 * ends together with the section handler.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Enums.Blade;
using ReactiveUI;
using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

public partial class BladeVM : ReactiveObject, IChangerFrameContainer, ITitleContainer, IPinner, IDisposable
{
    /// <summary>
    /// Holds the IsBladePinned subscription; disposed in Dispose.
    /// </summary>
    private readonly CompositeDisposable _disposables = new CompositeDisposable();
    private bool isBackButtonShown;
    /// <summary>
    /// Starts as a fresh selection so SelectedSection and BladeVisibility can be read before any
    /// selection is assigned.
    /// </summary>
    private BladeSectionSelection _sectionSelection = new();
    /// <summary>
    /// Инициализирует новый экземпляр <see cref="BladeVM"/>.
    /// </summary>
    /// <param name="logger">Логгер.</param>
    /// <param name="stringResourceObtainer">Ресурс строк интерфейса пользователя.</param>
    /// <param name="winUISyncProvider">Service for managing synchronization with the WinUI UI thread.</param>
    /// <param name="clientSettings">Настройки клиента.</param>
    /// <param name="tectonicSettings">Настройки плагина Tectonic.</param>
    /// <param name="lanviTixApp">Приложение LanviTix.</param>
    /// <param name="createMapObjectDetails">Delegate for creating the MapObjectDetails modal section.</param>
    /// <param name="createUploadOptions">Delegate for creating the Tectonic Upload section.</param>
    public BladeVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, ITectonicSettings tectonicSettings, ILanviTixApp lanviTixApp, IWinUISyncProvider winUISyncProvider, BladePageActivator pageActivator, MapObjectDetailsVM.Factory createMapObjectDetails, UploadOptionsVM.Factory createUploadOptions)
    {
        PageActivator = pageActivator;
        CreateMapObjectDetails = createMapObjectDetails;
        CreateUploadOptions = createUploadOptions;
        TectonicSettings = tectonicSettings;
        ClientSettings = clientSettings;

        // Wiring this class's own FrameContainerChanged event here means every FrameContainer
        // assignment refreshes the back button.
        FrameContainerChanged += OnFrameContainerChanged;
        _sectionSelection.Changed += OnSectionChanged;

        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        LanviTixApp = lanviTixApp;

        // Defaults: pin button visible and auto-pin on; both are plain properties the view can
        // change later.
        PinVisibility = Microsoft.UI.Xaml.Visibility.Visible;
        IsAutoPinned = true;
        WinUISyncProvider = winUISyncProvider;

        // PinToggleSymbol is computed from the setting, so it only notifies when this subscription
        // raises it; WhenAnyValue also emits the current value at once, raising it during
        // construction.
        ClientSettings.WhenAnyValue(cs => cs.IsBladePinned)
            .Subscribe(isPin => {
                this.RaisePropertyChanged(nameof(PinToggleSymbol));
            })
            .DisposeWith(_disposables);

    }
    public ITectonicSettings TectonicSettings { get; }
    public IClientSettings ClientSettings { get; }
    public bool IsBackButtonShown
    {
        get => isBackButtonShown;
        set => this.RaiseAndSetIfChanged(ref isBackButtonShown, value);
    }
    public ILanviTixApp LanviTixApp { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }

    public BladePageActivator PageActivator { get; }
    public MapObjectDetailsVM.Factory CreateMapObjectDetails { get; }
    public UploadOptionsVM.Factory CreateUploadOptions { get; }

    public BladeSectionSelection SectionSelection
    {
        get => _sectionSelection;
        set
        {
            // A null selection throws; assigning the same instance again does nothing and raises
            // nothing.
            ArgumentNullException.ThrowIfNull(value, nameof(value));

            if (ReferenceEquals(_sectionSelection, value))
            {
                return;
            }

            var oldSection = _sectionSelection.SelectedSection;
            // The handler moves to the new instance so the replaced selection can no longer raise
            // notifications here.
            _sectionSelection.Changed -= OnSectionChanged;
            _sectionSelection = value;
            _sectionSelection.Changed += OnSectionChanged;

            // A synthesized change from the old selected section to the new one refreshes bindings
            // even though the new instance raised no event of its own.
            OnSectionChanged(this, new BladeSectionChange(oldSection, value.SelectedSection));
        }
    }

    /// <summary>
    /// Read-through to the current selection; its change notification comes from OnSectionChanged,
    /// not from a setter.
    /// </summary>
    public BladeSectionType SelectedSection => SectionSelection.SelectedSection;

    /// <summary>
    /// Ignores sender and change contents; any section change re-notifies all three properties.
    /// </summary>
    private void OnSectionChanged(object sender, BladeSectionChange change)
    {
        this.RaisePropertyChanged(nameof(SelectedSection));
        this.RaisePropertyChanged(nameof(BladeVisibility));
        this.RaisePropertyChanged(nameof(Title));
    }

    private bool isTectonicLoaded;

    private IEnumerable<IMapObject> mapobjects;

    private bool _isMapCrossHairMode;

    private double _onlyMapOpacity;

    private Microsoft.UI.Xaml.Visibility _pinVisibility;

    private string title;

    private IStringResourceObtainer _stringResourceObtainer;

    private ILanviTixLogger _logger;

    public bool IsTectonicLoaded
    {
        get => isTectonicLoaded;
        set => this.RaiseAndSetIfChanged(ref isTectonicLoaded, value);
    }
    public IEnumerable<IMapObject> MapObjects
    {
        get => mapobjects;
        set => this.RaiseAndSetIfChanged(ref mapobjects, value);
    }

    public bool IsMapCrossHairMode
    {
        get => _isMapCrossHairMode;
        set => this.RaiseAndSetIfChanged(ref _isMapCrossHairMode, value);
    }

    public double OnlyMapOpacity
    {
        get => _onlyMapOpacity;
        set => this.RaiseAndSetIfChanged(ref _onlyMapOpacity, value);
    }

    public Microsoft.UI.Xaml.Visibility BladeVisibility
    {
        // Blade is visible if any section is selected.
        get => SectionSelection.IsAnyOpen ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    public Microsoft.UI.Xaml.Visibility PinVisibility
    {
        get => _pinVisibility;
        set => this.RaiseAndSetIfChanged(ref _pinVisibility, value);
    }

    public Microsoft.UI.Xaml.Controls.Symbol PinToggleSymbol
    {
        // For example, IsBladePinned true gives Symbol.Pin and false gives Symbol.UnPin.
        get => ClientSettings.IsBladePinned ? Microsoft.UI.Xaml.Controls.Symbol.Pin : Microsoft.UI.Xaml.Controls.Symbol.UnPin;
    }

    public string Title
    {
        get => title;
        set {
            if (Equals(title, value)) return;

            this.RaisePropertyChanging();
            title = value;
            // TitleChanged fires after the field is set and before PropertyChanged, so
            // ITitleContainer listeners read the new Title.
            OnTitleChanged(value);
            this.RaisePropertyChanged();
        }
    }
    private void OnTitleChanged(string value)
    {
        TitleChanged?.Invoke(this, EventArgs.Empty);
    }
        


    public IStringResourceObtainer StringResourceObtainer
    {
        get => _stringResourceObtainer;
        set => this.RaiseAndSetIfChanged(ref _stringResourceObtainer, value);
    }

    public ILanviTixLogger Logger
    {
        get => _logger;
        set => this.RaiseAndSetIfChanged(ref _logger, value);
    }

    /// <summary>
    /// Guards GoBack so the CanGoBack check and the GoBack call run as one step.
    /// </summary>
    private readonly object gobackLock = new object();

    private IFrameContainer frameContainer;

    private IAppWindowContainer appWindow;

    /// <inheritdoc />
    public IFrameContainer FrameContainer
    {
        get
        {
            return frameContainer;
        }
        set
        {
            // Null is allowed: the old container's handlers are removed and back navigation reads
            // as unavailable. No PropertyChanged is raised for FrameContainer; only
            // FrameContainerChanged reports the swap.
            if (frameContainer != value)
            {
                // Unsubscribing from the old container keeps its navigation events from updating
                // the back button after it has been replaced.
                if (frameContainer is object)
                {
                    frameContainer.Navigated -= OnFrameContainerNavigated;
                    frameContainer.ClearBackStackEvent -= OnFrameContainerClearBackStackEvent;
                }
                frameContainer = value;
                if (frameContainer is object)
                {
                    frameContainer.Navigated += OnFrameContainerNavigated;
                    frameContainer.ClearBackStackEvent += OnFrameContainerClearBackStackEvent;
                }
                FrameContainerChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public IAppWindowContainer AppWindow
    {
        get => appWindow;
        set => this.RaiseAndSetIfChanged(ref appWindow, value);
    }

    /// <summary>
    /// Обрабатывает событие сброса истории назад в контейнере фрейма.
    /// </summary>
    /// <param name="sender">Объект, передавший событие.</param>
    /// <param name="e">Аргументы события.</param>
    private void OnFrameContainerClearBackStackEvent(object sender, EventArgs e)
    {
        UpdateBackNavigationState();
    }

    /// <summary>
    /// Обрабатывает событие навигации в контейнере фрейма.
    /// </summary>
    /// <param name="sender">Объект, передавший событие.</param>
    /// <param name="e">Аргументы события.</param>
    private void OnFrameContainerNavigated(object sender, EventArgs e)
    {
        UpdateBackNavigationState();
    }

    /// <summary>
    /// Обрабатывает изменение фрейма.
    /// </summary>
    /// <param name="sender">Объект, передавший событие.</param>
    /// <param name="e">Аргументы события.</param>
    private void OnFrameContainerChanged(object sender, EventArgs e)
    {
        UpdateBackNavigationState();
    }

    /// <summary>
    /// Обновляет состояние кнопки "Назад".
    /// </summary>
    private void UpdateBackNavigationState()
    {
        // A missing container counts as unable to go back, hiding the button.
        var canGoBack = FrameContainer?.CanGoBack ?? false;
        IsBackButtonShown = canGoBack;
    }

    /// <summary>
    /// Возникает при изменении фрейма.
    /// </summary>
    public event EventHandler FrameContainerChanged;
    public event EventHandler TitleChanged;

    #region GoBack

    /// <summary>
    /// Метод нажатия кнопки "Назад".
    /// </summary>
    [RelayCommand]
    public void GoBack()
    {
        // [RelayCommand] generates a GoBackCommand for binding; CanGoBack is re-read inside the
        // lock rather than trusting IsBackButtonShown, which may lag the frame.
        lock (gobackLock)
        {
            if (FrameContainer?.CanGoBack ?? false)
            {
                FrameContainer.GoBack();
            }
        }
    }

    /// <summary>Closes any expanded blade section and returns to the collapsed state.</summary>
    [RelayCommand]
    public void CloseAllSections()
    {
        // Visibility and title bindings update through OnSectionChanged when the selection raises
        // Changed.
        SectionSelection.Close();
    }
    #endregion

    /// <summary>Unsubscribes the change listener and disposes tracked reactive subscriptions.</summary>
    public void Dispose()
    {
        // Detaches from the current selection only; a selection replaced earlier was already
        // detached by the SectionSelection setter.
        _sectionSelection.Changed -= OnSectionChanged;
        _disposables.Dispose();
    }

    private bool _isAutoPinned;

    private bool isVerticalPortrait;

    public bool IsAutoPinned { get => _isAutoPinned; set => this.RaiseAndSetIfChanged(ref _isAutoPinned, value); }

    public bool IsVerticalPortrait { get => isVerticalPortrait; set => this.RaiseAndSetIfChanged(ref isVerticalPortrait, value); }
}
