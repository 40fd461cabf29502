/*
 * Adds a view model of type T to the control. The view model is created lazily through the running
 * app on first access of ViewModel. On each Loaded event the base activation runs, and then the
 * view model's own activation runs.
 */
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces.UserControl;

namespace LanviTix.WinUI.Presentation.Framework
{
    public abstract class UserControlBase<T> : UserControlBase where T : class, IViewModelBase
    {
        private readonly Lazy<T> _lazyViewModel;

        protected UserControlBase(LazyThreadSafetyMode viewModelThreadMode = LazyThreadSafetyMode.ExecutionAndPublication)
        {
            // The factory runs only when ViewModel is first read, so an override of CreateVM takes
            // effect even though it is bound here; ExecutionAndPublication runs it at most once.
            _lazyViewModel = new Lazy<T>(new Func<T>(CreateVM), viewModelThreadMode);
        }

        protected virtual T CreateVM()
        {
            // Requires the running application to be a LanviTixApp; anything else throws a
            // NullReferenceException here.
            return (Application.Current as LanviTixApp)!.CreateInstance<T>();
        }

        protected override void OnControlLoaded(object sender, RoutedEventArgs e)
        {
            // The base method is async void and returns at its first await, so when IsLoaded is
            // still false the view model activates before the control's HandleActivation.
            base.OnControlLoaded(sender, e);

            ViewModel.HandleActivation();
        }

        public T ViewModel
        {
            get { return _lazyViewModel.Value; }
        }

    }



}
