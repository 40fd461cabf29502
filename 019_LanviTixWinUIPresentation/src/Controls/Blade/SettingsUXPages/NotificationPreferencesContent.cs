/*
 * Code-behind for a notification preferences settings page that acts as blade content for a
 * NotificationPreferencesPageVM. The ViewModel property raises PropertyChanged so bindings refresh
 * when a view model is assigned. On load the page scrolls back to the top. Expanding a group looks
 * up its body element by name. The two radio-button groups turn the chosen button's integer Tag
 * into a setting stored on the view model's settings manager.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Acme.Core;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class NotificationPreferencesContent: UserControl, INotifyPropertyChanged, LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<NotificationPreferencesPageVM>
    {
        private NotificationPreferencesPageVM viewModel;
        public NotificationPreferencesContent()
        {
            this.InitializeComponent();

            this.Loaded += NotificationPreferencesContent_Loaded;
        }

        /// <summary>
        /// Reset vertical scroll position
        /// </summary>
        private void NotificationPreferencesContent_Loaded(object sender, RoutedEventArgs e)
        {
            // Jumps to vertical offset 0 with animation disabled on every load, so the page always
            // opens at the top.
            BodyScrollViewer.ChangeView(null, 0, null, true);
        }

        private void GroupExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
        {
            // Strips a trailing "Expander" from the sender's name, e.g. "WindExpander" looks up
            // "Wind". A name without that suffix is used as is.
            string bodyName = sender.Name.EndsWith("Expander", StringComparison.Ordinal)
                ? sender.Name[..^"Expander".Length]
                : sender.Name;

            // FindName also realizes elements deferred with x:Load, so the body loads on first
            // expansion. A missing body is only logged, and expansion goes ahead.
            var body = FindName(bodyName);
            if (body is null)
            {
                LoggingExtensions.Log($"[{nameof(NotificationPreferencesContent)}] Deferred group body '{bodyName}' was not found", LogLevel.Warning);
            }
        }

        public NotificationPreferencesPageVM ViewModel
        {
            get => viewModel;
            set
            {
                // Raises PropertyChanged only when a different reference is assigned.
                if (viewModel !=value)
                {
                    viewModel = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ViewModel)));
                }
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        private void AvalancheLevelRadioButtons_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item counts. A Tag that isn't an integer, or a null view model,
            // leaves the setting unchanged without notice.
            if (e.AddedItems.FirstOrDefault() is RadioButton rb)
            {
                if(int.TryParse(rb.Tag?.ToString(), out int tag))
                {
                     if(ViewModel is not null)
                     {
                        ViewModel.SettingsManager.PushAlerts.NotificationAlerts.AvalancheLevelSelection = tag;

                     }
                } 
            }
        }

        private void HailThresholdRadioButtons_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.FirstOrDefault() is RadioButton rb)
            {
                if (int.TryParse(rb.Tag?.ToString(), out int tag))
                {
                    if (ViewModel is not null)
                    {
                        // Same parse-and-store rules as the avalanche handler, applied to the hail
                        // threshold setting.
                        ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HailThresholdSelection = tag;

                    }
                }
            }
        }

    }
}
