/*
 * Hosts one blade section: a frame whose first page is navigated to the first time the section is
 * selected, with the section's shared values carried onto whatever page the frame shows. Selection
 * drives the flow through IsSelectedPropertiesCallback, which points the changer at this section's
 * frame container, performs the one-time first navigation, and on deselect can reset the frame to
 * that first page. After each navigation, Frame_Navigated passes the section's marked properties
 * to a BladePageBase. For a BladePage, it also asks PageActivator to give the page a view model
 * and the navigation parameter. Subclasses choose the first page by overriding
 * GetFirstNavigationPageType.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
namespace LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.PageNavigation;

public partial class BladeSection : UserControl,IFrameContainerContainer
{
    #region IsSelected
    /// <summary>
    /// Every change runs IsSelectedPropertiesCallback, which starts the first navigation and the
    /// reset on deselect.
    /// </summary>
    public static readonly DependencyProperty IsSelectedProperty
        = DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(BladeSection), new PropertyMetadata(false,IsSelectedPropertiesCallback));
    [BindingProp()]
    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }
    #endregion // IsSelected

    #region DependencyProperty
    public BladeSection()
    {
        this.InitializeComponent();
    }
    #endregion // DependencyProperty
    private static void IsSelectedPropertiesCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is BladeSection bladeSection)
        {
            // This runs on every selection, not only the first, so the changer always holds the
            // frame container of the section selected last.
            if (bladeSection.ChangerFrameContainer != null && bladeSection.IsSelected)
            {
                bladeSection.ChangerFrameContainer.FrameContainer = bladeSection.FrameContainer;
            }
            // The flag is set before the page type is checked. If GetFirstNavigationPageType
            // returns null, the first navigation is skipped and never retried on a later
            // selection.
            if (bladeSection.IsSelected && !bladeSection.isSelectedFirstTime)
            {
                bladeSection.isSelectedFirstTime = true;
                var type = bladeSection.GetFirstNavigationPageType();
                if (type != null)
                {
                    // The two hooks bracket the first navigation and run only when a page type was
                    // found; by default both do nothing.
                    bladeSection.BeforeFirstNavigationPage_NavigationExecuted();
                    bladeSection.FrameContainer.Navigate(type);
                    bladeSection.AfterFirstNavigationPage_NavigationExecuted();
                }
            }
            else if (!bladeSection.IsSelected && bladeSection.isSelectedFirstTime)
            {
                // On deselect, a page implementing IResetSectionToDefaultOnClose sends the frame
                // back to the first page with its back stack cleared, so the next selection starts
                // over. Any other page is left where it is.
                if (bladeSection.frame?.Content is IResetSectionToDefaultOnClose)
                {
                    var type = bladeSection.GetFirstNavigationPageType();
                    if (type != null)
                    {
                        bladeSection.FrameContainer?.NavigateClearBackStack(type);
                    }
                }
            }
        }
    }
    #region FrameContainer

    /// <summary>
    /// Created lazily by the FrameContainer getter once frame exists.
    /// </summary>
    FrameContainer? frameContainer;
    /// <summary>
    /// Becomes true at the first selection and is never cleared, so the first-page navigation
    /// happens at most once per section.
    /// </summary>
    bool isSelectedFirstTime = false;

    #endregion // FrameContainer

    private void Frame_Navigated(object sender,Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Runs before activation, so the page already carries the section's values by the time the
        // activator attaches and binds its view model.
        SetNavigatedPageProperties();
        // Hand a BladePage its view model along with the navigation parameter.
        if (frame?.Content is BladePage bladePage)
            PageActivator?.Activate(bladePage, e.Parameter);
    }

    // The activator that builds a page's view model.
    BladePageActivator? pageActivator;
    public BladePageActivator? PageActivator
    {
        get => pageActivator;
        set
        {
            // Setting the activator while a BladePage is already shown covers a navigation that
            // happened while PageActivator was null. A page that already has a view model is not
            // activated again.
            pageActivator = value;
            // Activate the page already shown if it has no view model yet.
            if (value is not null
                && frame?.Content is BladePage bladePage
                && bladePage.PageViewModel is null)
            {
                // Uses the parameter the page stored from its own navigation, because that
                // navigation's event arguments are not available here.
                value.Activate(bladePage, bladePage.Parameter);
            }
        }
    }

    /// <summary>
    /// Null means the section has no first page, so selection navigates nowhere and deselection
    /// performs no reset.
    /// </summary>
    public virtual Type? GetFirstNavigationPageType()
    {
        return null;
    }
    public virtual void BeforeFirstNavigationPage_NavigationExecuted() { }
    public virtual void AfterFirstNavigationPage_NavigationExecuted() { }
    /// <summary>
    /// Only a BladePageBase receives the section's values; other frame content is left untouched.
    /// Overrides that skip the base call lose this step.
    /// </summary>
    protected virtual void SetNavigatedPageProperties()
    {
        if (frame?.Content is BladePageBase bladePage)
        {
            BindHelper.TryInitializeValueFromSamePropertiesList<BladeSection, BladePageBase, BladeSection, BladePageBase>(
                this, bladePage,BindHelperInitValueType.DepObjToVm);
            BindHelper.BindProperties(this, bladePage);
        }
    }

    #region ChangerFrameContainer
    /// <summary>
    /// Unlike the properties around it, this one is not marked [BindingProp]. The selection
    /// callback writes this section's frame container into it.
    /// </summary>
    public static readonly DependencyProperty ChangerFrameContainerProperty = DependencyProperty.Register(nameof(ChangerFrameContainer),typeof(IChangerFrameContainer),typeof(BladeSection),new PropertyMetadata(null));
    public IChangerFrameContainer ChangerFrameContainer
    {
        get { return (IChangerFrameContainer)GetValue(ChangerFrameContainerProperty); }
        set { SetValue(ChangerFrameContainerProperty, value); }
    }
    #endregion  ChangerFrameContainer

    public static readonly DependencyProperty IsMapCrossHairModeProperty = DependencyProperty.Register(nameof(IsMapCrossHairMode),typeof(bool),typeof(BladeSection),new PropertyMetadata(false));
    [BindingProp()]
    public bool IsMapCrossHairMode
    {
        get { return (bool)GetValue(IsMapCrossHairModeProperty); }
        set { SetValue(IsMapCrossHairModeProperty, value); }
    }

    #region IAppWindowContainer

    public static readonly DependencyProperty AppWindowProperty = DependencyProperty.Register(nameof(AppWindow), typeof(IAppWindowContainer), typeof(BladeSection), new PropertyMetadata(null));
    [BindingProp()]
    public IAppWindowContainer AppWindow
    {
        get => (IAppWindowContainer)GetValue(AppWindowProperty);
        set => SetValue(AppWindowProperty, value);
    }
    #endregion IAppWindowContainer

    #region OnlyMapOpacity
    public static readonly DependencyProperty OnlyMapOpacityProperty = DependencyProperty.Register(nameof(OnlyMapOpacity),typeof(double),typeof(BladeSection),new PropertyMetadata(1.0));
    [BindingProp()]
    public double OnlyMapOpacity
    {
        get { return (double)GetValue(OnlyMapOpacityProperty); }
        set { SetValue(OnlyMapOpacityProperty, value); }
    }
    #endregion OnlyMapOpacity

    #region TitleContainer
    public static readonly DependencyProperty TitleContainerProperty = DependencyProperty.Register(nameof(TitleContainer),typeof(ITitleContainer),typeof(BladeSection),new PropertyMetadata(null));
    [BindingProp()]
    public ITitleContainer TitleContainer
    {
        get { return (ITitleContainer)GetValue(TitleContainerProperty); }
        set { SetValue(TitleContainerProperty, value); }
    }
    #endregion TitleContainer
    #region IFrameContainer
    /// <summary>
    /// Returns null until frame exists; after that, every call returns the same FrameContainer
    /// wrapper.
    /// </summary>
    public IFrameContainer FrameContainer
    {
        get
        {
            if (frameContainer == null)
            {
                if (frame != null)
                {
                    frameContainer = new FrameContainer(frame);
                }
            }

            return frameContainer;
        }
    }
    #endregion  IFrameContainer
    
    #region Pinner
    public static readonly DependencyProperty PinnerProperty = DependencyProperty.Register(nameof(Pinner),typeof(IPinner),typeof(BladeSection),new PropertyMetadata(null));
    [BindingProp()]
    public IPinner Pinner
    {
        get { return (IPinner)GetValue(PinnerProperty); }
        set { SetValue(PinnerProperty, value); }
    }
    #endregion  Pinner

    #region IsVerticalPortrait
    /// <summary>
    /// Defaults to true here, while BladePageBase's IsVerticalPortrait defaults to false.
    /// </summary>
    public static readonly DependencyProperty IsVerticalPortraitProperty = DependencyProperty.Register(nameof(IsVerticalPortrait),typeof(bool),typeof(BladeSection),new PropertyMetadata(true));
    [BindingProp()]
    public bool IsVerticalPortrait
    {
        get { return (bool)GetValue(IsVerticalPortraitProperty); }
        set { SetValue(IsVerticalPortraitProperty, value); }
    }
    #endregion  IsVerticalPortrait
}
