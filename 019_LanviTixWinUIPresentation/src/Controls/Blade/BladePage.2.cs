/*
 * Ties a blade page to a typed view model. CreateVMBase asks CreateVM to build a T through the
 * running app, passing the page's logger, string resources, settings and frame container. It then
 * binds the new view model, copies the navigation parameter into it and publishes it as ViewModel.
 * The navigation callbacks store the parameter and forward navigated-to and navigating-from to the
 * current view model. Subclasses fix T and may replace the binding step.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using System.ComponentModel;
using LanviTix.WinUI.Common.Helpers;
using Acme.Core;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    public abstract class BladePage<T> : BladePageBase, INotifyPropertyChanged where T : class, IBladePageVM
    {
        /// <summary>
        /// Order matters here: OnBladePageLoaded runs inside BindProperties, so it runs before the
        /// view model receives Parameter and before it becomes ViewModel.
        /// </summary>
        protected sealed override IBladePageVM CreateVMBase()
        {
            var vmTarget = CreateVM();
            BindProperties(vmTarget);
            vmTarget.Parameter = Parameter;
            ViewModel = vmTarget;
            return vmTarget;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter is stored before the base call, so a view model built afterwards
            // copies this navigation's parameter.
            Parameter = e.Parameter;
            base.OnNavigatedTo(e);
            // The null-conditional call is needed because ViewModel stays null until CreateVMBase
            // has run.
            ViewModel?.OnNavigatedTo();
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            base.OnNavigatingFrom(e);
            ViewModel?.OnNavigatingFrom();
        }

        protected virtual void BindProperties(IBladePageVM vm)
        {
            if (vm is BladePageVM vmTarget1)
            {
                BindHelper.BindProperties(this, vmTarget1);
            }
            vm.OnBladePageLoaded();
        }

        public virtual T CreateVM()
        {
            ExceptionEmitterHelper.ThrowWhenNull(Logger);
            ExceptionEmitterHelper.ThrowWhenNull(StringResourceObtainer);
            ExceptionEmitterHelper.ThrowWhenNull(ClientSettings);
            ExceptionEmitterHelper.ThrowWhenNull(TectonicSettings);
            ExceptionEmitterHelper.ThrowWhenNull(FrameContainer);


            // The cast throws InvalidCastException if the running Application is not a
            // LanviTixApp.
            var vm = ((LanviTixApp)Application.Current).CreateInstance<T>(Logger,
                StringResourceObtainer, ClientSettings, TectonicSettings, FrameContainer);

            ExceptionEmitterHelper.ThrowWhenNull(vm, "");
            return vm;
        }


        private T viewModel;

        public T ViewModel
        {
            get => viewModel;
            private set
            {
                // T is only constrained to class, so this compares references, and PropertyChanged
                // is raised only when a different instance is assigned.
                if (viewModel != value)
                {
                    viewModel = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ViewModel)));
                }
            }
        }

        public object Parameter { get; private set; }

        public new event PropertyChangedEventHandler PropertyChanged;
    }
}
