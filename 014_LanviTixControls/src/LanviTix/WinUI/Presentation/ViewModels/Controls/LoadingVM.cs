/*
 * View model whose Visibility setter also raises a change notice for IsActive, which is true only
 * when Visibility is Visible.
 */
using CommunityToolkit.Mvvm.ComponentModel;

using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls;

public partial class LoadingVM : ObservableObject
{
    public bool IsActive => Visibility == Visibility.Visible;

    [ObservableProperty] 
    [NotifyPropertyChangedFor(nameof(IsActive))]
    public partial Visibility Visibility { get; set; }
}
