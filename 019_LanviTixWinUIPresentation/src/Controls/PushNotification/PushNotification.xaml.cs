/*
 * Hosts a notification section in a popup card and fits the card's style and width to the page the
 * section frame shows and to the window size. ReactiveUI activation hands one disposable
 * collection to the view model and the view. On load the control hooks the frame's Navigated event
 * and the XamlRoot's Changed event, and each of them reruns the card layout; on unload both are
 * unhooked. Closing by the close button or by a tap on the outside area deselects the section's
 * view model.
 */
using LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;
using Microsoft.Extensions.Primitives;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using LanviTix.Languages;
using LanviTix.WinUI.Presentation.Classes.Controls.Video;
using LanviTix.WinUI.Presentation.Properties;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification
{
    public sealed partial class PushNotification : UserControl, IViewFor<PushNotificationPopupVM>
    {
        // Narrow card width, and the page width from which the mini map card goes wide.
        private const double NarrowCardWidth = 500;
        private const double WideBreakpoint = 700;

        /// <summary>
        /// Kept so OnUnloaded removes the handler from the same frame it was added to; null while
        /// the control is unloaded.
        /// </summary>
        private IFrameContainer _sectionFrame;
        /// <summary>
        /// Held so the Changed handler is removed from the root it was attached to, even if
        /// XamlRoot later returns a different value.
        /// </summary>
        private XamlRoot _hookedXamlRoot;
        private PushNotificationPopupVM _viewModel;


        public static readonly DependencyProperty VideoNavigatorProperty = DependencyProperty.Register(
      "VideoNavigator", typeof(IVideoNavigator), typeof(PushNotification), new PropertyMetadata(default(IVideoNavigator)));


        public IVideoNavigator VideoNavigator
        {
            get { return (IVideoNavigator)GetValue(VideoNavigatorProperty); }
            set { SetValue(VideoNavigatorProperty, value); }
        }



        public static readonly DependencyProperty SettingsFrameContainerProperty = DependencyProperty.Register(
    "SettingsFrameContainer", typeof(Classes.Blade.SectionFrameContainer), typeof(PushNotification), new PropertyMetadata(default(Classes.Blade.SectionFrameContainer)));



        public Classes.Blade.SectionFrameContainer SettingsFrameContainer
        {
            get { return (Classes.Blade.SectionFrameContainer)GetValue(SettingsFrameContainerProperty); }
            set { SetValue(SettingsFrameContainerProperty, value); }
        }



        public PushNotification()
        {
            // Registered before InitializeComponent so that every activation builds a fresh
            // collection that ReactiveUI disposes on deactivation.
            this.WhenActivated(disposable =>
            {
                CompositeDisposable disposables = [];


                // Handing the collection over first means anything the view model or the view adds
                // to it below is disposed along with the activation.
                disposable(disposables);

                // With no view model assigned yet, only the view's own activation step runs.
                ViewModel?.HandleActivation(disposables);

                HandleActivation(disposables);
            });
            // Must run before CardSurface is used on the next line, because the named elements are
            // created here.
            this.InitializeComponent();

            // Apply the initial (default) card width; re-evaluated on load / nav / resize.
            CardSurface.Width = NarrowCardWidth;

            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Repeated Loaded events do not subscribe twice; OnUnloaded clears the field so the
            // next load hooks again.
            if (_sectionFrame is null)
            {
                _sectionFrame = pushNotificationSection?.FrameContainer;

                if (_sectionFrame is not null)
                {
                    _sectionFrame.Navigated += OnSectionNavigated;
                }
            }

            // If XamlRoot is still null here, resizes are not tracked, and ApplyResponsiveCard
            // reads a width of 0, so the card stays narrow.
            if (_hookedXamlRoot is null && XamlRoot is not null)
            {
                _hookedXamlRoot = XamlRoot;
                _hookedXamlRoot.Changed += OnXamlRootChanged;
            }

            // Runs once now so the card matches the page already in the frame before any
            // navigation or resize fires.
            ApplyResponsiveCard();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (_sectionFrame is not null)
            {
                _sectionFrame.Navigated -= OnSectionNavigated;
                _sectionFrame = null;
            }

            if (_hookedXamlRoot is not null)
            {
                _hookedXamlRoot.Changed -= OnXamlRootChanged;
                _hookedXamlRoot = null;
            }
        }

        private void OnSectionNavigated(object sender, EventArgs e)
        {
            ApplyResponsiveCard();
        }

        private void OnXamlRootChanged(XamlRoot sender, XamlRootChangedEventArgs args)
        {
            ApplyResponsiveCard();
        }

        // The mini map is a landscape map that needs room to be comfortable: on phones
        // it keeps the narrow portrait card, but on wide (desktop) layouts it switches
        // to the wider card with the landscape layout applied to the map page.
        private void ApplyResponsiveCard()
        {
            // Example: a MiniMapPNPage at 900 epx gives wide, the prominent style and a stretched
            // card; at 600 epx it keeps the prominent style at 500 wide; any other page gets the
            // plain style at 500.
            var content = _sectionFrame?.Content;
            var isMiniMap = content is MiniMapPNPage;
            var pageWidth = XamlRoot?.Size.Width ?? 0; // epx
            var wide = isMiniMap && pageWidth >= WideBreakpoint;

            // The `as` cast yields null when the key is missing or is not a Style.
            CardSurface.Style = Application.Current.Resources[
                isMiniMap ? "FloatingSurfaceProminentStyle" : "FloatingSurfaceStyle"] as Style;
            CardSurface.Width = wide ? double.NaN : NarrowCardWidth; // NaN = stretch to the available width

            (content as MiniMapPNPage)?.ApplyLayout(wide);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OutsideArea_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Taps on the card bubble up with the card's child as OriginalSource, so they do not
            // close the popup.
            if (e.OriginalSource == sender) //only when tapped on right outside
            {
                Close();
            }
        }

        private void Close()
        {
            // Does nothing when the section or its view model is null.
            if (pushNotificationSection?.ViewModel != null)
            {
                pushNotificationSection.ViewModel.IsSelected = false;
            }
        }

        public PushNotificationPopupVM ViewModel
        {
            get { return this._viewModel; }
            set
            {
                // Besides DataContext, the section gets the view model's PageActivator and
                // WinUISyncProvider; assigning null clears both.
                _viewModel = value;

                this.DataContext = value;

                this.pushNotificationSection.PageActivator = value?.PageActivator;
                this.pushNotificationSection.WinUISyncProvider = value?.WinUISyncProvider;
            }
        }

        /// <summary>
        /// A non-null value of another type throws InvalidCastException; null passes through.
        /// </summary>
        object? IViewFor.ViewModel { get => this.ViewModel; set => this.ViewModel = (PushNotificationPopupVM)value; }

        /// <summary>
        /// Hook for activation-scoped subscriptions of the view, disposed together with those of
        /// the view model.
        /// </summary>
        private void HandleActivation(CompositeDisposable disposables)
        {

        }
    }
}
