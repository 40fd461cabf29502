/*
 * A user control that owns one PhotoGalleryVM for its whole life and forwards every dependency
 * property onto it. The generic Register helper gives each property a null default and a change
 * callback that copies the new value into the matching view model member. Bindings in markup
 * therefore reach the view model without further code here. Unloading the control calls the view
 * model's Unload.
 */
using Acme.Core.Interfaces;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>
/// The grid of photo-share thumbnails the photo pages show (my / top / nearby / a map zone's
/// photos): each property set on it is handed to its <see cref="PhotoGalleryVM"/>, which loads the
/// pictures of its <see cref="PhotoProvider"/>.
/// </summary>
public sealed partial class PhotoGallery : UserControl
{
    public PhotoGallery()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Initialised before the constructor body runs, so property callbacks raised while the markup
    /// loads already find it.
    /// </summary>
    public PhotoGalleryVM ViewModel { get; } = new();

    /// <summary>
    /// The same view model stays in place afterwards, so if the control is loaded again it keeps
    /// the values already set on it.
    /// </summary>
    private void PhotoGallery_Unloaded(object sender, RoutedEventArgs e) => ViewModel.Unload();

    /// <summary>
    /// The callback fires only on a change, so setting a property to the value it already holds
    /// leaves the view model untouched. The cast to T? lets null through. For example, setting
    /// PhotoProvider to a provider runs vm.PhotoProvider = provider, and setting it back to null
    /// clears it.
    /// </summary>
    static DependencyProperty Register<T>(string name, Action<PhotoGalleryVM, T?> set) =>
        DependencyProperty.Register(name, typeof(T), typeof(PhotoGallery), new PropertyMetadata(null, (d, e) => set(((PhotoGallery)d).ViewModel, (T?)e.NewValue)));

    /// <summary>
    /// Each property maps to the view model member of the same name.
    /// </summary>
    public static readonly DependencyProperty PhotoProviderProperty = Register<IPhotoProvider>(nameof(PhotoProvider), (vm, v) => vm.PhotoProvider = v);
    public static readonly DependencyProperty PhotoShareServiceProperty = Register<IPhotoShareService>(nameof(PhotoShareService), (vm, v) => vm.PhotoShareService = v);
    public static readonly DependencyProperty PhotoShareManagerProperty = Register<IPhotoShareManager>(nameof(PhotoShareManager), (vm, v) => vm.PhotoShareManager = v);
    public static readonly DependencyProperty SinglePhotoViewerProperty = Register<ISinglePhotoViewer>(nameof(SinglePhotoViewer), (vm, v) => vm.SinglePhotoViewer = v);
    public static readonly DependencyProperty StringResourceObtainerProperty = Register<IStringResourceObtainer>(nameof(StringResourceObtainer), (vm, v) => vm.StringResourceObtainer = v);
    public static readonly DependencyProperty LikeCacheProperty = Register<ICache<string, PhotoShareVoteResponse>>(nameof(LikeCache), (vm, v) => vm.LikeCache = v);

    public IPhotoProvider? PhotoProvider { get => (IPhotoProvider?)GetValue(PhotoProviderProperty); set => SetValue(PhotoProviderProperty, value); }
    public IPhotoShareService? PhotoShareService { get => (IPhotoShareService?)GetValue(PhotoShareServiceProperty); set => SetValue(PhotoShareServiceProperty, value); }
    public IPhotoShareManager? PhotoShareManager { get => (IPhotoShareManager?)GetValue(PhotoShareManagerProperty); set => SetValue(PhotoShareManagerProperty, value); }
    public ISinglePhotoViewer? SinglePhotoViewer { get => (ISinglePhotoViewer?)GetValue(SinglePhotoViewerProperty); set => SetValue(SinglePhotoViewerProperty, value); }
    public IStringResourceObtainer? StringResourceObtainer { get => (IStringResourceObtainer?)GetValue(StringResourceObtainerProperty); set => SetValue(StringResourceObtainerProperty, value); }
    public ICache<string, PhotoShareVoteResponse>? LikeCache { get => (ICache<string, PhotoShareVoteResponse>?)GetValue(LikeCacheProperty); set => SetValue(LikeCacheProperty, value); }
}
