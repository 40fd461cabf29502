/*
 * Ties the application's lifetime to the main window. The constructor subscribes to the
 * AppWindow's Destroying event, and when the window is destroyed the handler unsubscribes and asks
 * the app to close and exit. Dispose releases the composite of disposables the view model holds.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI.Binding;
using LanviTix.WinUI.Core.Interfaces;
using Microsoft.UI.Xaml.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Windowing;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.ViewModels
{
    /// <summary>
    /// The main window's view model.
    /// </summary>
    public class MainWindowVM : IDisposable
    {
        private const int kMinSpaceFromEdge = 300;
        private const int kMinWidth = 639;
        private const int kMinHeight = 479;
        private const string kHeight = "LastHeight";
        private const string kWidth = "LastWidth";
        private const string kPosX = "LastX";
        private const string kPosY = "LastY";
        private const string kWinState = "WindowState";

        private readonly ILanviTixLogger logger;
        private readonly ILanviTixApp _lanviTixApp;
        private readonly AppWindow _appWindow;

        readonly CompositeDisposable _disposables = new CompositeDisposable();

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindowVM"/> class.
        /// </summary>
        public MainWindowVM(ILanviTixApp lanviTixApp, ILanviTixLogger logger, AppWindow appWindow)
        {
            _lanviTixApp = lanviTixApp;
            this.logger = logger;
            _appWindow = appWindow;

            // Subscribing here means that closing the window also shuts down the application.
            appWindow.Destroying += AppDestroying;
        }

        /// <summary>
        /// Handler for AppWindow Destroying event.
        /// </summary>
        private void AppDestroying(Microsoft.UI.Windowing.AppWindow sender, object args)
        {
            // Unsubscribing first stops a repeated Destroying raise from calling CloseAndExit
            // again through this handler.
            _appWindow.Destroying -= AppDestroying;
            _lanviTixApp.CloseAndExit();

        }

        /// <summary>
        /// From IDisposable.
        /// </summary>
        public void Dispose()
        {
            // This does not detach the Destroying handler, which is removed only when the event
            // fires.
            _disposables.Dispose();
        }

    }
}
