/*
 * Gives one section of the blade a view onto the blade's single shared frame container. Nearly
 * every navigation, back-stack call, property read or event subscription first opens this
 * container's section through the blade view model's section selection, then forwards the call to
 * the blade's frame container. The two back events are the exception and subscribe without opening
 * anything. No frame or navigation state is held here; all of it stays in the blade view model.
 */
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using System;

namespace LanviTix.WinUI.Presentation.Classes.Blade
{
    /// <summary>
    /// The blade's shared frame container seen through one section: every navigation
    /// first opens that section in the blade, then goes through the blade's frame container.
    /// </summary>
    public sealed class SectionFrameContainer : IFrameContainer
    {
        /// <summary>
        /// Every member reaches the section selection and the frame container through this blade
        /// view model.
        /// </summary>
        private readonly BladeVM bladeVM;

        /// <summary>
        /// The section is fixed for the container's lifetime, so each instance always opens the
        /// same section.
        /// </summary>
        public SectionFrameContainer(BladeVM bladeVM, BladeSectionType section)
        {
            this.bladeVM = bladeVM;
            Section = section;
        }

        /// <summary>
        /// The section this container opens.
        /// </summary>
        public BladeSectionType Section { get; }

        // Opens the section, then hands back the blade's frame container.
        private IFrameContainer OpenFrame()
        {
            // The section is opened before FrameContainer is read, so anything done through this
            // container first shows its section in the blade.
            bladeVM.SectionSelection.Open(Section);
            return bladeVM.FrameContainer;
        }

        /// <summary>
        /// Back events subscribe directly on the blade's frame container, so adding or removing a
        /// handler never switches the open section.
        /// </summary>
        public event EventHandler GoingBackEvent
        {
            add => bladeVM.FrameContainer.GoingBackEvent += value;
            remove => bladeVM.FrameContainer.GoingBackEvent -= value;
        }

        public event EventHandler GoBackEvent
        {
            add => bladeVM.FrameContainer.GoBackEvent += value;
            remove => bladeVM.FrameContainer.GoBackEvent -= value;
        }

        /// <summary>
        /// Reading CanGoBack or Content also opens the section, so even a property read changes the
        /// blade's selected section.
        /// </summary>
        public bool CanGoBack => OpenFrame().CanGoBack;

        public object Content => OpenFrame().Content;

        /// <summary>
        /// Subscribing or unsubscribing Navigated, ClearBackStackEvent or PopBackStackEvent opens
        /// the section as well.
        /// </summary>
        public event EventHandler Navigated
        {
            add => OpenFrame().Navigated += value;
            remove => OpenFrame().Navigated -= value;
        }

        public event EventHandler ClearBackStackEvent
        {
            add => OpenFrame().ClearBackStackEvent += value;
            remove => OpenFrame().ClearBackStackEvent -= value;
        }

        public event EventHandler PopBackStackEvent
        {
            add => OpenFrame().PopBackStackEvent += value;
            remove => OpenFrame().PopBackStackEvent -= value;
        }

        public void ClearBackStack()
        {
            bladeVM.SectionSelection.Open(Section);
            // With no frame container the section still opens and the clear is skipped.
            bladeVM.FrameContainer?.ClearBackStack();
        }

        public Type PopBackStack()
        {
            bladeVM.SectionSelection.Open(Section);
            // Returns null when the blade has no frame container.
            return bladeVM.FrameContainer?.PopBackStack();
        }

        public void GoBack()
        {
            bladeVM.SectionSelection.Open(Section);
            bladeVM.FrameContainer?.GoBack();
        }

        public bool Navigate(Type sourcePageType) => Navigate(sourcePageType, null);

        public bool Navigate(Type sourcePageType, object parameter) =>
            OpenFrame().Navigate(sourcePageType, parameter);

        /// <summary>
        /// Without an explicit parameter the generic overload passes null, as the Type overload does.
        /// </summary>
        public bool Navigate<T>() => Navigate<T>(null);

        public bool Navigate<T>(object parameter) => OpenFrame().Navigate<T>(parameter);

        public bool NavigateWhenDifferent<T>() => NavigateWhenDifferent<T>(null);

        public bool NavigateWhenDifferent<T>(object parameter) => OpenFrame().NavigateWhenDifferent<T>(parameter);

        public bool NavigateWhenDifferent(Type sourcePageType) => NavigateWhenDifferent(sourcePageType, null);

        public bool NavigateWhenDifferent(Type sourcePageType, object parameter)
        {
            bladeVM.SectionSelection.Open(Section);
            // Returns false when the blade has no frame container, after the section has already
            // been opened.
            return bladeVM.FrameContainer != null && bladeVM.FrameContainer.NavigateWhenDifferent(sourcePageType, parameter);
        }

        public bool NavigateClearBackStack<T>()
        {
            // The back stack is cleared only after a successful navigation; a failed navigation
            // leaves the history as it was.
            var navigated = Navigate<T>();
            if (navigated)
                ClearBackStack();
            return navigated;
        }

        public bool NavigateClearBackStack<T>(object parameter)
        {
            var navigated = Navigate<T>(parameter);
            if (navigated)
                ClearBackStack();
            return navigated;
        }

        public bool NavigateClearBackStack(Type sourcePageType)
        {
            var navigated = Navigate(sourcePageType);
            if (navigated)
                ClearBackStack();
            return navigated;
        }

        public bool NavigateClearBackStack(Type sourcePageType, object parameter)
        {
            var navigated = Navigate(sourcePageType, parameter);
            if (navigated)
                ClearBackStack();
            return navigated;
        }

        public void LoadSplash()
        {
        }
    }
}
