/*
 * Navigates by view model type. The navigator looks up the view model type among the
 * VMViewContainer relationships, sends the frame to the matching view and passes that view to the
 * theme changer. Unless the view assigns its own view model, it then resolves one from the service
 * provider, hands it to the optional executer and sets it on the view. A lock makes concurrent
 * calls run these steps one at a time, so navigation and assignment never interleave.
 */
using System;
using System.Collections.Generic;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.Controls.Blade;
using Acme.Core;

namespace LanviTix.WinUI.Presentation.Classes.PageNavigation
{
    public class MVVMPageNavigator : IMVVMNavigator
    {
        /// <summary>
        /// Convenience constructor that wraps a bare Frame in a FrameContainer.
        /// </summary>
        public MVVMPageNavigator(Frame frame, VMViewContainer vMViewRelationships, IServiceProvider serviceProvider, IThemeChanger themeChanger, ILanviTixLogger logger)
            : this(new FrameContainer(frame), vMViewRelationships, serviceProvider, themeChanger, logger)
        {
        }

        private readonly IFrameContainer frameContainer;
        private readonly IReadOnlyDictionary<Type, MVVMRelationInfo> relationships;
        private readonly IServiceProvider serviceProvider;
        private readonly IThemeChanger themeChanger;
        private readonly ILanviTixLogger logger;

        public MVVMPageNavigator(IFrameContainer frameContainer, VMViewContainer vMViewRelationships, IServiceProvider serviceProvider, IThemeChanger themeChanger, ILanviTixLogger logger)
        {
            ExceptionEmitterHelper.CheckForNullArguments(frameContainer, vMViewRelationships, serviceProvider, themeChanger, logger);
            this.frameContainer = frameContainer;
            // Relationships are read through a read-only wrapper over the container's dictionary,
            // so view models registered later are still found.
            relationships = vMViewRelationships.GetRelationships();
            this.serviceProvider = serviceProvider;
            this.themeChanger = themeChanger;
            this.logger = logger;
        }

        public bool CanGoBack()
        {
            return frameContainer.CanGoBack;
        }

        public void GoBack()
        {
            frameContainer.GoBack();
        }

        private readonly object navigateLock = new object();

        public void NavigateByViewModel<TViewModel>()
        {
            // null! stands for no executer; the trace log then records the call as coming from the
            // framework.
            this.NavigateByViewModel<TViewModel>(null!);
        }

        public void NavigateByViewModel<TViewModel>(Action<TViewModel> executer)
        {
            // Logged before the lock is taken, so a call that is waiting still shows up in the
            // trace.
            this.LogNavigationOperation(executer);

            lock (navigateLock)
            {
                Type viewModelType = typeof(TViewModel);
                if (relationships.TryGetValue(viewModelType, out MVVMRelationInfo? relationshipInfo))
                {
                    // Navigate's result is not checked; the cast relies on the frame's content now
                    // being the registered view, which Add requires to implement
                    // IView<TViewModel>.
                    frameContainer.Navigate(relationshipInfo.ViewType);
                    IView<TViewModel> view = (IView<TViewModel>)frameContainer.Content;
                    themeChanger.ChangeTheme(view);

                    // With ExternalViewModelAssignment set, no view model is resolved and the
                    // executer is never invoked.
                    if (relationshipInfo.ExternalViewModelAssignment) return;

                    // GetService returns null when TViewModel is not registered with the provider.
                    TViewModel? viewModel = serviceProvider.GetService<TViewModel>();
                    ExceptionEmitterHelper.ThrowWhenNull(viewModel!);
                    // The executer runs before the view receives the view model, so its setup is
                    // finished by the time the view first sees it.
                    executer?.Invoke(viewModel);

                    view.ViewModel = viewModel;
                }
                else
                {
                    throw new ArgumentException("The TViewModel type has not been added.");
                }
            }
        }

        private void LogNavigationOperation<TViewModel>(Action<TViewModel>? executer)
        {
            // Builds a trace line such as MVVMPageNavigator.NavigateByViewModel<MainViewModel>,
            // executer=Type.Method, target=TargetType; the target reads "static" when the executer
            // has no target object.
            var viewModelTypeName = typeof(TViewModel).Name;
            var executerDescription = "null - no executer (it's being called from the .net underlying framework)";
            if (executer is not null)
            {
                var method = executer.Method;
                var methodName = method.Name;
                var declaringTypeName = method.DeclaringType?.Name ?? "<unknown>";
                var targetTypeName = executer.Target?.GetType().Name ?? "static";
                executerDescription = $"{declaringTypeName}.{methodName}, target={targetTypeName}";
            }

            var callingClass = nameof(MVVMPageNavigator);
            var callingMethod = nameof(this.NavigateByViewModel);
            var message = $"{callingClass}.{callingMethod}<{viewModelTypeName}>, executer={executerDescription}";
            this.logger.Log(message, LogLevel.Trace);
        }

        public bool Contains<TViewModel>()
        {
            return relationships.ContainsKey(typeof(TViewModel));
        }

        public object Content => frameContainer.Content;

        /// <summary>
        /// Suppose the default page takes a while to load, set the frame content to the splash screen for the time being, so it seems responsive.
        /// </summary>
        public void LoadSplash()
        {
            frameContainer.LoadSplash();
        }
    }
}
