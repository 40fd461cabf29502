/*
 * Registers the bar's dependency properties and exposes its resources through IResourceContainer.
 * The view-model property's change callback hands the first MainPageVM assigned to
 * OnViewModelHanded. The route-visibility property starts Collapsed.
 */
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels;
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

public sealed partial class MRwBar : UserControl, IView<MainPageVM>, IResourceContainer, IDisposable
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(MainPageVM), typeof(MRwBar), new PropertyMetadata(null, (d, e) =>
        {
            // A non-null old value means a view model was already set, so a later replacement is
            // never handed on.
            if (e.OldValue != null) return;
            if (e.NewValue is MainPageVM mainPageViewModel)
            {
                ((MRwBar)d).OnViewModelHanded(mainPageViewModel);
            }
        }));

    #region RadarRoute Display
    #region Clear RadarRoute
    public static readonly DependencyProperty RouteCastVisibilityProperty = DependencyProperty.Register(
nameof(RouteCastVisibility), typeof(Visibility), typeof(MRwBar), new PropertyMetadata(Visibility.Collapsed));
    #endregion
    #endregion

    /// <summary>
    /// This explicit implementation reads and writes the base UserControl's Resources.
    /// </summary>
    ResourceDictionary IResourceContainer.Resources
    {
        get => base.Resources;
        set => base.Resources = value;
    }
}
