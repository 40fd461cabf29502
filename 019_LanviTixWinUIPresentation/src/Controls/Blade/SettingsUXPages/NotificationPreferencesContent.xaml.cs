/*
 * A WinUI user control that hosts a NotificationPreferencesPageVM as blade content and logs when
 * one of its expander sections starts to expand. The first read of ViewModel creates the view
 * model and subscribes every listed expander's Expanding event to one shared handler. Assigning
 * ViewModel instead moves the property-changed subscription to the new instance and raises
 * PropertyChanged so that bindings update.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using System.ComponentModel;
using System.Diagnostics;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.System;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>
{
    /// <summary>
    /// Stays null until the getter creates a view model or the setter assigns one.
    /// </summary>
    private NotificationPreferencesPageVM? viewModel;

    public event PropertyChangedEventHandler? PropertyChanged;

    public NotificationPreferencesContent()
    {
        InitializeComponent();
    }

    public NotificationPreferencesPageVM ViewModel
    {
        get
        {
            // Only the first read enters this branch, so each handler is added once. If the setter
            // has already assigned a view model, this branch is skipped and the expanders are not
            // subscribed.
            if (this.viewModel == null)
            {
                this.viewModel = new NotificationPreferencesPageVM();
                this.viewModel.PropertyChanged += ViewModel_PropertyChanged;
                GroupBody01Expander.Expanding += Expander_Expanded;
                GroupBody02Expander.Expanding += Expander_Expanded;
                GroupBody03Expander.Expanding += Expander_Expanded;
                GroupBody04Expander.Expanding += Expander_Expanded;
                GroupBody05Expander.Expanding += Expander_Expanded;
                GroupBody06Expander.Expanding += Expander_Expanded;
                GroupBody07Expander.Expanding += Expander_Expanded;
                GroupBody08Expander.Expanding += Expander_Expanded;
                OzFireExpander.Expanding += Expander_Expanded;
                GroupBody09Expander.Expanding += Expander_Expanded;
                GroupBody10Expander.Expanding += Expander_Expanded;
                GroupBody18Expander.Expanding += Expander_Expanded;
                GroupBody11Expander.Expanding += Expander_Expanded;
                GroupBody15Expander.Expanding += Expander_Expanded;
                GroupBody13Expander.Expanding += Expander_Expanded;
                GroupBody12Expander.Expanding += Expander_Expanded;
                GroupBody16Expander.Expanding += Expander_Expanded;
                GroupBody20Expander.Expanding += Expander_Expanded;
                GroupBody21Expander.Expanding += Expander_Expanded;
                GroupBody22Expander.Expanding += Expander_Expanded;
                GroupBody23Expander.Expanding += Expander_Expanded;
                GroupBody14Expander.Expanding += Expander_Expanded;
                GroupBody17Expander.Expanding += Expander_Expanded;
                GroupBody19Expander.Expanding += Expander_Expanded;
            }

            return this.viewModel;
        }
        set
        {
            // Detaches from the outgoing instance so that it no longer calls back into this
            // control.
            if (this.viewModel != null)
                this.viewModel.PropertyChanged -= ViewModel_PropertyChanged;

            this.viewModel = value;
            this.viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Bindings on this control that go through ViewModel then read the newly assigned
            // instance.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ViewModel)));
        }
    }

    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
    }

    /// <summary>
    /// All of the subscribed expanders share this handler. Debug.WriteLine is conditional on DEBUG,
    /// so release builds write nothing.
    /// </summary>
    private void Expander_Expanded(Microsoft.UI.Xaml.Controls.Expander sender, Microsoft.UI.Xaml.Controls.ExpanderExpandingEventArgs args)
    {
        System.Diagnostics.Debug.WriteLine($"Expanded: {sender}");
    }
}
