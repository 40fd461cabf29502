/*
 * Base view model for pages hosted in a blade frame; it keeps the blade's title container showing
 * the page's Title while the page is selected. The title is pushed from several points: when
 * TitleContainer or IsSelected change, from a reactive subscription set up on activation, on
 * navigation to the page, and when the page finishes loading. Pinner, FrameContainer and the
 * display flags are plain notifying properties for the host to set and bind.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes;
using ReactiveUI;
using TectonicWinUI;
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

public abstract class BladePageVM : LanviTixViewModel, IBladePageVM
{
    private IFrameContainer _frameContainer;
    private IPinner _pinner;
    private ITitleContainer _titleContainer;
    private bool _isSelected;
    private bool _isMapCrossHairMode;
    private double _onlyMapOpacity;
    private object _parameter;
    private bool _isVerticalPortrait;
    public abstract string Title { get; }
    /// <summary>
    /// A frame container is required; a null argument throws before any state is set.
    /// </summary>
    public BladePageVM(IFrameContainer frameContainer)
    {
        ArgumentNullException.ThrowIfNull(frameContainer);
        FrameContainer = frameContainer;
    }
    public IFrameContainer FrameContainer
    {
        get => _frameContainer;
        set => this.RaiseAndSetIfChanged(ref _frameContainer, value);
    }
    public IPinner Pinner
    {
        get => _pinner;
        set => this.RaiseAndSetIfChanged(ref _pinner, value);
    }
    public ITitleContainer TitleContainer
    {
        get => _titleContainer;
        set
        {
            // OnTitleContainerChanged runs after the field is updated but before PropertyChanged,
            // so PropertyChanged subscribers see the title already written.
            if (Equals(_titleContainer, value)) return;

            this.RaisePropertyChanging();
            _titleContainer = value;
            OnTitleContainerChanged(value);
            this.RaisePropertyChanged();
        }
    }
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (_isSelected == value) return;

            this.RaisePropertyChanging();
            _isSelected = value;
            OnIsSelectedChanged(value);
            this.RaisePropertyChanged();
        }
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
    public object Parameter
    {
        get => _parameter;
        set {
            // ParameterChanged fires before PropertyChanged for Parameter; both are skipped when
            // the new value equals the old one.
            if (Equals(_parameter, value)) return;

            this.RaisePropertyChanging();
            _parameter = value;
            ParameterChanged?.Invoke(this, EventArgs.Empty);
            this.RaisePropertyChanged();
        }
    }

    public event EventHandler ParameterChanged;
    public bool IsVerticalPortrait
    {
        get => _isVerticalPortrait;
        set => this.RaiseAndSetIfChanged(ref _isVerticalPortrait, value);
    }
    public override void HandleActivation(CompositeDisposable disposables)
    {
        base.HandleActivation(disposables);
        // Combines Title, IsSelected and TitleContainer; an unselected page yields an empty
        // string, which the filter drops, so deselecting never clears the container's title. For
        // example, with IsSelected true and Title "Routes" the container receives "Routes";
        // switching IsSelected to false emits "" and nothing is written. The subscription ends
        // when the activation disposables are disposed.
        this.WhenAnyValue(bvm => bvm.Title, bvm => bvm.IsSelected, bvm => bvm.TitleContainer,
                (title, isSelected, container) => isSelected ? title : string.Empty)
            .Where(title => !string.IsNullOrWhiteSpace(title) && TitleContainer is not null)
            .Subscribe(title => TitleContainer.Title = title)
            .DisposeWith(disposables);
    }
    public virtual void OnNavigatedTo()
    {
        // Writes the title regardless of IsSelected, unlike the setter hooks.
        if (TitleContainer is not null)
        {
            TitleContainer.Title = Title;
        }
    }
    public virtual void OnNavigatingFrom()
    {
    }
    public virtual Task OnBladePageLoadedAsync()
    {
        if (TitleContainer is not null)
        {
            TitleContainer.Title = Title;
        }
        return Task.CompletedTask;
    }
    public bool IsCurrentNavigationPageVM
    {
        // Reference comparison against the page view model that FrameContainerHelper reports as
        // current for this page's frame.
        get { return FrameContainerHelper.GetCurrentBladePageViewModel(FrameContainer) == this; }
    }
    private void OnTitleContainerChanged(ITitleContainer value)
    {
        if (IsSelected && value is not null)
        {
            value.Title = Title;
        }
    }
    private void OnIsSelectedChanged(bool value)
    {
        if (value && TitleContainer is not null)
        {
            TitleContainer.Title = Title;
        }
    }
}
