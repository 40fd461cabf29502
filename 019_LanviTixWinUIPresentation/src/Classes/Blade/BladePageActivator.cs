using Acme.Core;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.Framework;

namespace LanviTix.WinUI.Presentation.Classes.Blade;

// LanviTix blade page activator. Takes the blade page a frame container is about to navigate to, resolves its view model from the
// ViewModelFactory, and activates it.
public sealed class BladePageActivator {
    private readonly IViewModelFactory _viewModels;
    private readonly IBladeContentCache _contentCache;

    public BladePageActivator(IViewModelFactory viewModels, IBladeContentCache contentCache) {
        _viewModels = viewModels;
        _contentCache = contentCache;
    }

    // Resolve the page's view model and activates it. No-op when already activated.
    public void Activate(BladePage page, object? navigationParameter) {
        // A page that already has a view model is left as it is, so activating it again neither
        // recreates nor reattaches it.
        if (page.PageViewModel is not null) {
            return;
        }

        // Throws when the page has no frame container, since the context and the arguments both
        // need it.
        ExceptionEmitterHelper.ThrowWhenNull(page.FrameContainer, nameof(page.FrameContainer));

        var pageViewModelType = BladePage.ViewModelTypeOf(page.GetType());
        var bladePageContext = new BladePageContext(page.FrameContainer, page.Pinner, page.TitleContainer);

        // The call-time arguments follow the page context: the frame container, then anything the page declares itself.
        object[] arguments = BladeViewModelFactory.Arguments(
            pageViewModelType, bladePageContext,
            [page.FrameContainer, .. page.ViewModelArguments(navigationParameter)]);

        // The cast throws if the factory returns something that is not an IBladePageVM.
        var pageVM = (IBladePageVM)_viewModels.Create(pageViewModelType, arguments);
        page.Attach(pageVM, navigationParameter, this);
    }

    public IBladeContentCache ContentCache {
        get {
            return _contentCache;
        }
    }
}
