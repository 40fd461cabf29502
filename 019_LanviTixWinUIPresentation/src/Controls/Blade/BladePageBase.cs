/*
 * Provides the common XAML page used inside blade sections. It holds, as dependency properties,
 * the values a section pushes onto its page, and it ties the page's view model to the page's
 * loaded lifetime. The view model is either attached from outside through AttachViewModelBase or,
 * if none was attached, built by the subclass's CreateVMBase when Loading fires. Each Loaded that
 * finds the page loaded with a view model opens a fresh activation scope and hands it to
 * HandleActivation. The matching Unloaded disposes that scope, so what is registered there lives
 * only while the page is on screen.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using LanviTix.WinUI.Core.StaticHelpers;
using System.Reactive.Disposables;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace LanviTix.WinUI.Presentation.Controls.Blade;

public abstract class BladePageBase : Page, IBladePage
{
    /// <summary>
    /// Disposables for the current activation. It is null while the page is not activated, and it
    /// is replaced on every real Loaded.
    /// </summary>
    private CompositeDisposable? _activationDisposables;
    protected abstract IBladePageVM CreateVMBase();
    public BladePageBase()
    {
        // If the lookup returns null, the page keeps its default Background.
        var brush = TokenBrushes.Find("BladePageBackgroundBrush");
        if (brush != null)
            Background = brush;
        Loading += BladePageBase_Loading;
        Loaded += BladePageBase_Loaded;
        Unloaded += BladePageBase_Unloaded;
    }
    private void BladePageBase_Loaded(object sender, RoutedEventArgs e)
    {
        IsInitialized = true;
        if (!IsLoaded)
            return;  // Guard against firing OnViewLoaded when the transition cancelled by some reason and never came to anywhere (as Loaded still could happen)
        else if (viewModelBase != null)
        {
            // Disposes any scope left from an earlier Loaded, so repeated Loaded events without an
            // Unloaded in between never leave two live activations.
            EndActivation();
            _activationDisposables = new();
            viewModelBase.HandleActivation(_activationDisposables);
        }
    }

    private void BladePageBase_Unloaded(object sender, RoutedEventArgs e)
    {
        if (IsLoaded)  // Guard against firing OnViewUnloaded when the transition cancelled by some reason and never came to anywhere (as Unloaded still could happen)
            return;
        EndActivation();
    }

    /// <summary>
    /// Clears the field after disposing, so a second call finds nothing and does nothing.
    /// </summary>
    private void EndActivation()
    {
        _activationDisposables?.Dispose();
        _activationDisposables = null;
    }

    protected bool IsInitialized { get; private set; }

    private void BladePageBase_Loading(FrameworkElement sender, object args)
    {
        // Builds a view model only if none was attached yet. A view model set through
        // AttachViewModelBase before Loading is kept, and CreateVMBase is not called.
        if (viewModelBase == null)
            viewModelBase = CreateVMBase();
    }

    /// <summary>
    /// This is the view model that BladePageBase_Loaded activates. Loaded skips activation while it
    /// is null, which happens until AttachViewModelBase or Loading sets it.
    /// </summary>
    protected IBladePageVM? viewModelBase { get; private set; }

    /// <summary>
    /// Sets this page's view model when it is created outside this page instead of by
    /// <see cref="CreateVMBase"/> on <see cref="FrameworkElement.Loading"/>.
    /// </summary>
    protected void AttachViewModelBase(IBladePageVM viewModel) => viewModelBase = viewModel;

    /// <summary>
    /// The [BindingProp] properties below carry the same names as those on BladeSection, which
    /// hands this page to BindHelper after each navigation.
    /// </summary>
    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(nameof(IsSelected),typeof(bool),typeof(BladePageBase),new PropertyMetadata(false));
    [BindingProp()]
    public bool IsSelected
    {
        get { return (bool)GetValue(IsSelectedProperty); }
        set { SetValue(IsSelectedProperty, value); }
    }


    /// <summary>
    /// Defaults to false here, while BladeSection's IsVerticalPortrait defaults to true, so a page
    /// reads false until a value is set on it.
    /// </summary>
    public static readonly DependencyProperty IsVerticalPortraitProperty = DependencyProperty.Register(nameof(IsVerticalPortrait),typeof(bool),typeof(BladePageBase),new PropertyMetadata(false));
    [BindingProp()]
    public bool IsVerticalPortrait
    {
        get { return (bool)GetValue(IsVerticalPortraitProperty); }
        set { SetValue(IsVerticalPortraitProperty, value); }
    }


    public static readonly DependencyProperty IsMapCrossHairModeProperty = DependencyProperty.Register(nameof(IsMapCrossHairMode),typeof(bool),typeof(BladePageBase),new PropertyMetadata(false));
    [BindingProp()]
    public bool IsMapCrossHairMode
    {
        get { return (bool)GetValue(IsMapCrossHairModeProperty); }
        set { SetValue(IsMapCrossHairModeProperty, value); }
    }


    public static readonly DependencyProperty OnlyMapOpacityProperty = DependencyProperty.Register(nameof(OnlyMapOpacity),typeof(double),typeof(BladePageBase),new PropertyMetadata(1.0));
    [BindingProp()]
    public double OnlyMapOpacity
    {
        get { return (double)GetValue(OnlyMapOpacityProperty); }
        set { SetValue(OnlyMapOpacityProperty, value); }
    }

    public static readonly DependencyProperty TitleContainerProperty = DependencyProperty.Register(nameof(TitleContainer),typeof(ITitleContainer),typeof(BladePageBase),new PropertyMetadata(null));
    [BindingProp()]
    public ITitleContainer TitleContainer
    {
        get { return (ITitleContainer)GetValue(TitleContainerProperty); }
        set { SetValue(TitleContainerProperty, value); }
    }

    #region IAppWindowContainer
    public static readonly DependencyProperty AppWindowProperty = DependencyProperty.Register(nameof(AppWindow),typeof(IAppWindowContainer),typeof(BladePageBase),new PropertyMetadata(null));
    [BindingProp()]
    public IAppWindowContainer AppWindow
    {
        get { return (IAppWindowContainer)GetValue(AppWindowProperty); }
        set { SetValue(AppWindowProperty, value); }
    }
    #endregion  IAppWindowContainer

    #region IFrameContainer
    public static readonly DependencyProperty FrameContainerProperty = DependencyProperty.Register(nameof(FrameContainer),typeof(IFrameContainer),typeof(BladePageBase),new PropertyMetadata(null));
    [BindingProp()]
    public IFrameContainer FrameContainer
    {
        get { return (IFrameContainer)GetValue(FrameContainerProperty); }
        set { SetValue(FrameContainerProperty, value); }
    }
    #endregion  IFrameContainer

    #region Pinner
    public static readonly DependencyProperty PinnerProperty = DependencyProperty.Register(nameof(Pinner),typeof(IPinner),typeof(BladePageBase),new PropertyMetadata(null));
    [BindingProp()]
    public IPinner Pinner
    {
        get { return (IPinner)GetValue(PinnerProperty); }
        set { SetValue(PinnerProperty, value); }
    }
    #endregion  Pinner

    #region IPageNavigationParameter

    /// <summary>
    /// A dependency property like the others, so it can be bound. BladePage writes it from
    /// OnNavigatedTo and from Attach.
    /// </summary>
    public static readonly DependencyProperty ParameterProperty = DependencyProperty.Register(nameof(Parameter), typeof(object), typeof(BladePageBase), new PropertyMetadata(null));
    [BindingProp()]
    public object? Parameter { get => GetValue(ParameterProperty); set => SetValue(ParameterProperty, value); }
    #endregion  IPageNavigationParameter
}
