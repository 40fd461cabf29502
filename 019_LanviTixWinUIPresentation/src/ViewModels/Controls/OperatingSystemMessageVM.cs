using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    /// <summary>
    /// Contains the ViewModel for the <see cref="IOperatingSystemNotifier"/> message.
    /// </summary>
    public partial class OperatingSystemMessageVM : ReactiveObject
    {
        /// <summary>
        /// Contains a link to the <see cref="IOperatingSystemNotifier"/> object that notifies the app
        /// about when changes in the Operating System occur.
        /// </summary>
        /// <value>Contains an instance to the <see cref="IOperatingSystemNotifier"/> object.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public IOperatingSystemNotifier OperatingSystemNotifier
        {
            // The setter raises changing before the field updates and changed after rewiring, so
            // listeners see both the old and the new value.
            get => field;
            set
            {
                // Setting the same notifier again returns early, so the handler is never
                // subscribed twice and no change events are raised.
                if (EqualityComparer<IOperatingSystemNotifier>.Default.Equals(field, value)) return;
                // The previous value is captured before the field is overwritten so its event
                // handler can be detached afterwards.
                IOperatingSystemNotifier oldValue = field;
                this.RaisePropertyChanging();
                field = value;
                // Rewiring happens after the field holds the new notifier, because
                // UpdateIsSelectedProp reads OperatingSystemNotifier when its queued action runs.
                OnOperatingSystemNotifierChanged(oldValue, value);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// This method handles wiring up and unwiring the <see cref="OperatingSystemNotifier"/> when there is a change
        /// to the OperatingSystemNotifier property.
        /// </summary>
        /// <param name="oldValue">Contains an instance to the previous value.</param>
        /// <param name="newValue">Contains an instance to the new value.</param>
        private void OnOperatingSystemNotifierChanged(IOperatingSystemNotifier oldValue, IOperatingSystemNotifier newValue)
        {
            // Detaching from the old notifier stops it from keeping this instance alive and from
            // updating IsSelected after being replaced.
            if (oldValue is not null) oldValue.ScrollInactiveWindowsWhenHoveringOverThemChanged -= ScrollInactiveWindowsWhenHoveringOverThemChanged;

            if (newValue is not null)
            {
                newValue.ScrollInactiveWindowsWhenHoveringOverThemChanged += ScrollInactiveWindowsWhenHoveringOverThemChanged;
                // IsSelected is synced right away so the message reflects the current setting
                // instead of waiting for the next change event.
                UpdateIsSelectedProp();
            }
        }

        /// <summary>
        /// This method handles the event handling for updating the UI when the <see cref="OperatingSystemNotifier"/>
        /// determines that the ScrollInactiveWindowsWhenHoveringOverThem property has changed.
        /// </summary>
        /// <param name="sender">Contains the instance of the object that raised this method.</param>
        /// <param name="args">Contains the event arguments that contains the status of the 
        /// ScrollInactiveWindowsWhenHoveringOverThem property.</param>
        private void ScrollInactiveWindowsWhenHoveringOverThemChanged(IOperatingSystemNotifier sender, bool args) => UpdateIsSelectedProp();

        /// <summary>
        /// This method updates the <see cref="IsSelected"/> property's value based off 
        /// <see cref="IOperatingSystemNotifier"/>'s ScrollInactiveWindowsWhenHoveringOverThem property.
        /// </summary>
        private void UpdateIsSelectedProp() =>
            WinUISyncProvider.Queue.TryEnqueue(() => IsSelected = !OperatingSystemNotifier.ScrollInactiveWindowsWhenHoveringOverThem);

        /// <summary>
        /// Contains a value determining whether this instance has been activated or not.
        /// </summary>
        /// <value>Contains a value determining whether this instance has been activated or not.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public bool IsSelected
        {
            // The value may be written from the dispatcher queue or by the Close command, both on
            // the UI thread.
            get;
            // IsSelected is true when the scroll option is off, which shows the message; Close
            // sets it back to false.
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// This method handles the closing of the message when the user has acknowledged the message.
        /// </summary>
        [RelayCommand]
        public void Close() => IsSelected = false;

        /// <summary>
        /// Contains an instance to the <see cref="IWinUISyncProvider"/> object.
        /// </summary>
        /// <value>Contains an instance to the <see cref="IWinUISyncProvider"/> object.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public IWinUISyncProvider WinUISyncProvider
        {
            // WinUISyncProvider must be set before OperatingSystemNotifier, because wiring the
            // notifier immediately queues work through Queue.
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Contains an instance to the <see cref="IStringResourceObtainer"/> object.
        /// </summary>
        /// <value>Contains an instance to the <see cref="IStringResourceObtainer"/> object.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public IStringResourceObtainer StringResourceObtainer
        {
            get;
            // Changing the resource obtainer also raises change notifications for the three
            // message parts, since their text is computed from it.
            set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(ScrollInactiveWindowsPart1Message), nameof(ScrollInactiveWindowsPart2Message),
                nameof(ScrollInactiveWindowsPart3Message)]);
        }

        /// <summary>
        /// Contains the first part of the message for <see cref="IOperatingSystemNotifier"/> message.
        /// </summary>
        /// <value>Contains the first part of the message for <see cref="IOperatingSystemNotifier"/> message.</value>
        public string ScrollInactiveWindowsPart1Message => StringResourceObtainer?
            .GetStringLanguageValueByCallingAssemblyOrDefault("OperatingSystemMessage", "ScrollInactiveWindowsPart1",
            "The ") ?? "The ";

        /// <summary>
        /// Contains the second part of the message for <see cref="IOperatingSystemNotifier"/> message.
        /// </summary>
        /// <value>Contains the second part of the message for <see cref="IOperatingSystemNotifier"/> message.</value>
        public string ScrollInactiveWindowsPart2Message => StringResourceObtainer?
            .GetStringLanguageValueByCallingAssemblyOrDefault("OperatingSystemMessage", "ScrollInactiveWindowsPart2",
            "Scroll Inactive Windows When Hovering over Them") ?? "Scroll Inactive Windows When Hovering over Them";

        /// <summary>
        /// Contains the third part of the message for <see cref="IOperatingSystemNotifier"/> message.
        /// </summary>
        /// <value>Contains the third part of the message for <see cref="IOperatingSystemNotifier"/> message.</value>
        public string ScrollInactiveWindowsPart3Message => StringResourceObtainer?
            .GetStringLanguageValueByCallingAssemblyOrDefault("OperatingSystemMessage", "ScrollInactiveWindowsPart3",
            "option has been disabled in the Operating System. This prevents you from being able to use the mouse wheel to scroll the application. Please enable this option again if you want to be able to scroll with the mouse again.")
            ?? "option has been disabled in the Operating System. This prevents you from being able to use the mouse wheel to scroll the application. Please enable this option again if you want to be able to scroll with the mouse again.";
    }
}
