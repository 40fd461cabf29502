using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Framework;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using System.ComponentModel;
using static Acme.Core.LoggingExtensions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade;
/// <summary>
/// A XAML page backed by its own view model. Like
/// <see cref="BladePageBase"/> it is just the View: its section's
/// <see cref="BladePageActivator"/> hands it its view model together with the navigation
/// parameter, and the page's binds / <c>PageViewModel</c> surface are set onto it.
/// </summary>
public abstract class BladePage : BladePageBase,INotifyPropertyChanged
{
    /// <summary>
    /// Resolves the view model type a page class declares, looked up against IBladePageVM with
    /// BladePage as the base to stop at.
    /// </summary>
    public static Type? ViewModelTypeOf(Type pageType) =>
       ViewModelTypes.Of(pageType, typeof(IBladePageVM), typeof(BladePage));

    IBladePageVM? pageViewModel;

    public IBladePageVM? PageViewModel
    {
        get => pageViewModel;
        private set
        {
            // The equality check keeps XAML from being told to rebind when the same view model is
            // set again.
            if (pageViewModel != value)
            {
                pageViewModel = value;
                PropertyChanged?.Invoke(this, new(nameof(PageViewModel)));
                // "ViewModel" is raised too, so bindings that use that name refresh along with
                // PageViewModel.
                PropertyChanged?.Invoke(this, new("ViewModel"));
            }
        }
    }
    public event PropertyChangedEventHandler? PropertyChanged; 
    /// <summary>
    /// Sealed so no derived page can build its own view model; reaching this means Loading fired
    /// before any activator attached one.
    /// </summary>
    protected sealed override IBladePageVM CreateVMBase()
        => throw new InvalidOperationException($"{GetType().Name} was not handed its ViewModel: its section has no {nameof(BladePageActivator)} ( WIN-1956 )");

    /// <summary>
    /// Called by a <see cref="BladePageActivator"/> with the <paramref name="viewModel"/> it
    /// created: it stores the <paramref name="navigationParameter"/> and adopts the view model.
    /// </summary>
    internal void Attach(IBladePageVM viewModel, object? navigationParameter, BladePageActivator activator)
    {
        // Parameter is set before Adopt, because Adopt copies it onto the view model.
        Parameter = navigationParameter;
        pageActivator = activator;
        AttachViewModelBase(Adopt(viewModel));
    }

    BladePageActivator? pageActivator;

    /// <summary>
    /// The <see cref="BladePageActivator"/> this page was attached by.
    /// <see cref="HostKeepAliveContent{TContent,TViewModel}"/> uses it.
    /// </summary>
    protected BladePageActivator? PageActivator => pageActivator;

    /// <summary>
    /// Takes <paramref name="result"/> over as this page's view model: it runs the page's
    /// <see cref="BindProperties"/> onto it, hands it the page's <see cref="BladePageBase.Parameter"/>
    /// and publishes it as <see cref="PageViewModel"/> (which is what the XAML sees).
    /// </summary>
    private IBladePageVM Adopt(IBladePageVM result)
    {
        // Binding runs before PageViewModel is published, so the XAML never sees a view model
        // without the page's bound values.
        BindProperties(result);
        result.Parameter = Parameter;
        PageViewModel = result;
        OnViewModelCreated();
        return result;
    }

    /// <summary>
    /// Extra arguments for building the page's view model from its
    /// <paramref name="navigationParameter"/>; none by default.
    /// </summary>
    protected internal virtual object[] ViewModelArguments(object? navigationParameter) => [];
    
    /// <summary>Page-specific finishing work once <see cref="PageViewModel"/> has been set; does nothing by default.</summary>
    protected virtual void OnViewModelCreated() { }
    bool releasesKeepAliveContent;
    /// <summary>
    /// Shares one cached content instance per type through the activator's cache and points it at
    /// this page's view model.
    /// </summary>
    protected TContent HostKeepAliveContent<TContent, TViewModel>() where TContent : FrameworkElement, IBladeContent<TViewModel>, new() where TViewModel : class
    {
        // Throws when the page was never attached, since only an activator owns a content cache.
        var cache = (pageActivator
            ?? throw new InvalidOperationException($"{GetType().Name} has no {nameof(BladePageActivator)} ( WIN-1956 )")).ContentCache;
        var result = cache.Acquire<TContent>(this);
        // Assumes PageViewModel is set and is a TViewModel; a null or other type fails the cast
        // here.
        result.ViewModel = (TViewModel)((IBladePageVM)PageViewModel!);
        // The Unloaded handler is added once per page, however many times content is hosted, so
        // Release runs once per unload.
        if (!releasesKeepAliveContent)
        {
            releasesKeepAliveContent = true;
            // IsLoaded is checked because Unloaded can fire while the page is still loaded after a
            // cancelled transition.
            Unloaded += (_, _) => { if (!IsLoaded) { cache.Release(this); } };
        }
        return result;
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // The frame's parameter replaces the one from Attach, so a re-navigation hands the page
        // its newest value.
        Parameter = e.Parameter;
        base.OnNavigatedTo(e);
        // The view model is told after the base navigation work, and only when one exists yet.
        PageViewModel?.OnNavigatedTo();
    }

    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);
        // A throwing view model is logged and swallowed so it cannot block leaving the page.
        try { PageViewModel?.OnNavigatingFrom(); }
        catch (Exception ex) { _logger?.LogError(ex, "{Page}: its ViewModel's OnNavigatingFrom threw; the navigation goes ahead", GetType().Name); }
    }

    protected virtual void BindProperties(IBladePageVM vm)
    {
        if(vm is BladePageVM bladePageVM)
            BindHelper.BindProperties<BladePageBase, LanviTixViewModel, BladePageBase, LanviTixViewModel>(this, bladePageVM, true, BindHelperInitValueType.DepObjToVm);
        // Load work is started without awaiting; BindProperties returns before it finishes.
        vm.OnBladePageLoadedAsync().FireAndForget(nameof(BladePage));
    }
}
