using System;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using Microsoft.UI.Xaml.Navigation;

namespace LanviTix.WinUI.Core.Interfaces.Blade
{
    /// <summary>
    /// Represents an IoC-backed blade page: owns a typed ViewModel, owns its logger
    /// and string resources, and is notified of navigation lifecycle events.
    /// </summary>
    /// <typeparam name="T">Blade page view model.</typeparam>
    public interface IIocBladePage<T> : IDisposable where T : class, IBladePageVM
    {
        T ViewModel { get; set; }
        object Parameter { get; set; }

        ILanviTixLogger Logger { get; }
        IStringResourceObtainer StringResourceObtainer { get; }

        IClientSettings ClientSettings { get; }
        ITectonicSettings TectonicSettings { get; }

        IFrameContainer FrameContainer { get; }

        void BindAndActivate(T vm);

        /// <summary>
        /// Creates the view model, performs bindings/initialization etc.
        /// </summary>
        public void Initialize()
        {
            // All five dependencies are checked before the view model is created, so a missing one
            // fails here and not inside the factory.
            Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(Logger, nameof(Logger));
            Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(StringResourceObtainer, nameof(StringResourceObtainer));
            Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(ClientSettings, nameof(ClientSettings));
            Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(TectonicSettings, nameof(TectonicSettings));
            Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, nameof(FrameContainer));

            // The running Application must implement ILanviTixApp, or this cast throws
            // InvalidCastException.
            var vm = ((ILanviTixApp)Microsoft.UI.Xaml.Application.Current).CreateInstance<T>(
                Logger,
                StringResourceObtainer,
                ClientSettings,
                TectonicSettings,
                FrameContainer);

            Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(vm, nameof(vm));
            // ViewModel is assigned before BindAndActivate, so the bindings can read it through
            // the property.
            ViewModel = vm;
            BindAndActivate(vm);
        }

        /// <summary>
        /// Hook for navigation deep linking; stores the parameter and notifies the bound ViewModel.
        /// </summary>
        /// <param name="e">Navigation event arguments.</param>
        public void HandleNavigatedTo(NavigationEventArgs e)
        {
            // Parameter is stored before the view model is notified, so OnNavigatedTo can already
            // read it.
            Parameter = e.Parameter;
            (ViewModel as IBladePageVM)?.OnNavigatedTo();
        }

        public void HandleNavigatingFrom(NavigatingCancelEventArgs e)
        {
            (ViewModel as IBladePageVM)?.OnNavigatingFrom();
        }

        /// <summary>
        /// Explicit and empty: the page owns nothing extra to release here, and only a cast to
        /// IDisposable reaches it.
        /// </summary>
        void IDisposable.Dispose() { }
    }
}
