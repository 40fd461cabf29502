/*
 * Gives a page a lazily created view model of type T, resolved from the running app. Each Loaded
 * runs the page activation first and then calls the view model's HandleActivation.
 */
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces.UserControl;

namespace LanviTix.WinUI.Presentation.Framework
{
    public abstract class ViewBase<T> : ViewBase where T : class, IViewModelBase
    {
        private readonly Lazy<T> _lazyViewModel;

        protected ViewBase(LazyThreadSafetyMode viewModelThreadMode = LazyThreadSafetyMode.ExecutionAndPublication)
        {
            // Deferring creation to first ViewModel access lets a CreateVM override apply;
            // ExecutionAndPublication builds the instance once.
            _lazyViewModel = new Lazy<T>(new Func<T>(CreateVM), viewModelThreadMode);
        }

        protected virtual T CreateVM()
        {
            // Throws if Application.Current is not a LanviTixApp.
            return (Application.Current as LanviTixApp)!.CreateInstance<T>();
        }

        protected override void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            // As an async void call, this returns at its first await while IsLoaded is false, so
            // the view model may activate before the page's HandleActivation.
            base.OnPageLoaded(sender, e);

            ViewModel.HandleActivation();
        }

        public T ViewModel
        {
            get { return _lazyViewModel.Value; }
        }

    }
}
