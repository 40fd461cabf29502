/*
 * Base view model for a blade page, built on ReactiveUI. It holds the frame container, the app
 * object, the selection state and an optional title container, and pushes the page's abstract
 * Title into that container. Title reaches the container by three paths: a constructor
 * subscription that fires when IsSelected turns true, a combined subscription built in
 * HandleActivation, and direct writes in OnNavigatedTo and OnBladePageLoaded. Every setter goes
 * through RaiseAndSetIfChanged, so those subscriptions see changes to TitleContainer and
 * IsSelected as they happen. The subscriptions are tied to the inherited Disposables collection.
 */
using System.Reactive.Linq;
using LanviTix.WinUI.Presentation.Classes;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

public abstract class BladePageVMReactive : LanviTixUserControlVMReactive, IBladePageVM, IActivatableViewModel
{
    private IFrameContainer? _FrameContainer;
    private ILanviTixApp? _LanviTixApp;
    private bool _IsSelected;
    private IPinner? _Pinner;
    private ITitleContainer? _TitleContainer;
    private bool _IsMapCrossHairMode;
    private double _OnlyMapOpacity;
    private object? _Parameter;
    private bool _IsVerticalPortrait;
    private IDisposable? _TitleSubscription;

    public BladePageVMReactive(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings, ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer, ILanviTixApp lanviTixApp, IWinUISyncProvider winUISyncProvider)
        : base(logger, stringResourceObtainer, clientSettings, tectonicSettings, winUISyncProvider)
    {
        // Only the frame container is checked; lanviTixApp may be null.
        ArgumentNullException.ThrowIfNull(frameContainer);

        FrameContainer = frameContainer;
        LanviTixApp = lanviTixApp;

        // WhenAnyValue emits the current value when it subscribes, but TitleContainer is still
        // null at this point, so nothing is written until a later selection happens after a
        // container has been assigned. Deselection writes nothing.
        this.WhenAnyValue(x => x.IsSelected)
            .Subscribe(value =>
            {
                if (value && TitleContainer != null)
                {
                    TitleContainer.Title = Title;
                }
            })
            .DisposeWith(Disposables);

        Activator = new ViewModelActivator();
    }

    public ViewModelActivator Activator { get; }

    /// <summary>
    /// Re-subscribes on every activation, replacing the subscription from any earlier activation
    /// in the same Disposables.
    /// </summary>
    public override void HandleActivation()
    {
        base.HandleActivation();
        // The old subscription is taken out of Disposables before it is disposed, so the
        // collection does not keep a reference to a dead subscription.
        if (_TitleSubscription != null)
        {
            Disposables.Remove(_TitleSubscription);
            _TitleSubscription.Dispose();
        }
        // An unselected page maps to an empty string, and the filter drops it, so deselecting
        // never clears the container's title. For example, Title "Alerts" with IsSelected true
        // writes "Alerts"; then IsSelected false leaves "Alerts" in place. A blank Title or a null
        // TitleContainer is also skipped.
        _TitleSubscription = this.WhenAnyValue(bvm => bvm.Title, bvm => bvm.IsSelected, bvm => bvm.TitleContainer,
                (title, isSelected, container) => isSelected ? title : string.Empty)
            .Where(title => !string.IsNullOrWhiteSpace(title) && TitleContainer != null)
            .Subscribe(title =>
            {
                // Need to be assigned here because of async onScreenNavigation activation.
                TitleContainer!.Title = title;
            })
            .DisposeWith(Disposables);
    }

    virtual public void OnNavigatedTo()
    {
        if (TitleContainer != null)
        {
            TitleContainer.Title = Title;
        }

    }
    virtual public void OnNavigatingFrom()
    {

    }
    virtual public void OnBladePageLoaded()
    {
        if (TitleContainer != null)
        {
            TitleContainer.Title = Title;
        }
    }
    public abstract string Title { get; }
    public IFrameContainer? FrameContainer
    {
        get => _FrameContainer;
        set => this.RaiseAndSetIfChanged(ref _FrameContainer, value);
    }
    public ILanviTixApp? LanviTixApp
    {
        get => _LanviTixApp;
        set => this.RaiseAndSetIfChanged(ref _LanviTixApp, value);
    }
    public bool IsSelected
    {
        get => _IsSelected;
        set => this.RaiseAndSetIfChanged(ref _IsSelected, value);
    }
    private IPinner? Pinner
    {
        get => _Pinner;
        set => this.RaiseAndSetIfChanged(ref _Pinner, value);
    }
    public ITitleContainer? TitleContainer
    {
        get => _TitleContainer;
        set => this.RaiseAndSetIfChanged(ref _TitleContainer, value);
    }
    private bool IsMapCrossHairMode
    {
        get => _IsMapCrossHairMode;
        set => this.RaiseAndSetIfChanged(ref _IsMapCrossHairMode, value);
    }
    private double OnlyMapOpacity
    {
        get => _OnlyMapOpacity;
        set => this.RaiseAndSetIfChanged(ref _OnlyMapOpacity, value);
    }
    public object? Parameter
    {
        get => _Parameter;
        set => this.RaiseAndSetIfChanged(ref _Parameter, value);
    }
    public bool IsVerticalPortrait
    {
        get => _IsVerticalPortrait;
        set => this.RaiseAndSetIfChanged(ref _IsVerticalPortrait, value);
    }
    /// <summary>
    /// Compares this instance with the view model that FrameContainerHelper reports for
    /// FrameContainer. The null-forgiving operator relies on FrameContainer still being set.
    /// </summary>
    public bool IsCurrentNavigationPageVM => FrameContainerHelper.GetCurrentBladePageViewModel(FrameContainer!) == this;
}
