/*
 * Wraps a ReactionPickerVM as an observable ViewModel property and passes ReactionSelectedEvent
 * subscriptions straight through to it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.Controls.ViewModels.Controls;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.Controls;

[INotifyPropertyChanged]
public sealed partial class ReactionPicker : UserControl
{
    public ReactionPicker()
    {
        ViewModel = new ReactionPickerVM();

        InitializeComponent();
    }
    [ObservableProperty]
    public partial ReactionPickerVM ViewModel { get; set; }

    public event EventHandler<string> ReactionSelectedEvent
    {
        // Handlers attach to whichever ViewModel instance is current, so if ViewModel is replaced
        // later they stay on the old instance.
        add => ViewModel.ReactionSelectedEvent += value;
        remove => ViewModel.ReactionSelectedEvent -= value;
    }
}
