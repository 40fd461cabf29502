/*
 * Holds a splash page's view model, which waits a set delay and then asks the navigator to show
 * the main page's view model. The wait and the navigation both run inside one command, and any
 * failure is logged rather than passed to the caller.
 */
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;

namespace LanviTix.WinUI.Presentation.ViewModels
{
    public partial class SplashScreenPageVM
    {
        private readonly ILanviTixLogger logger; 
        private readonly TimeSpan splashScreenTime;
        private readonly IMVVMNavigator navigator;

        /// <summary>Ctor</summary>
        public SplashScreenPageVM(ILanviTixLogger logger, IMVVMNavigator navigator, TimeSpan? splashScreenTime = null)
        {
            ExceptionEmitterHelper.CheckForNullArguments(logger, navigator);
            this.logger = logger;
            this.navigator = navigator;
            // A null time falls back to 0.1 seconds, so the default pause is 100 ms.
            this.splashScreenTime = splashScreenTime == null ? TimeSpan.FromSeconds(0.1) : splashScreenTime.Value;
        }

        /// <summary>Wait for splah screen time</summary>
        [RelayCommand]
        public async Task AfterSplashScreenTimeNavigateToMainPageAsync()
        {
            // A failing delay or navigation is logged and swallowed, so the command's task still
            // completes normally.
            try
            {
                await Task.Delay(splashScreenTime); // Wait the desired splash screen time.
                navigator.NavigateByViewModel<MainPageVM>();
            }
            catch (Exception ex)
            {
                logger.Log(ex);
            }
        }

        /// <summary>
        /// Returns the resolved delay, never the nullable constructor argument.
        /// </summary>
        public TimeSpan SplashScreenTime { get => splashScreenTime; }
    }
}
