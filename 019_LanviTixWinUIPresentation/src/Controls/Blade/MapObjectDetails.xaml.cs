/*
 * Gives a blade section a view model and connects its dependency properties to it. When the
 * control loads, it calls the factory in CreateViewModel, passing FrameContainer, and stores the
 * result in ViewModel. The TwoWay-marked properties (map objects, photo viewer, zoom suggester and
 * full-screen viewer) are then passed to BindHelper with the view model. CreateViewModel must be
 * assigned before Loaded fires.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade;

using Common.Settings.Attributes;
using ViewModels.Controls.Blade;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

using Core.Interfaces;

using TectonicWinUI.Interfaces;

using Common.Helpers;

class MapObjectDetails : BladeSection
{
    /// <summary>
    /// Like the other dependency properties here, this defaults to null until it is set or bound.
    /// </summary>
    public static readonly DependencyProperty MapObjectsProperty = DependencyProperty.Register(
        nameof(MapObjects), typeof(IEnumerable<IMapObject>), typeof(MapObjectDetails), new PropertyMetadata(null));

    public static readonly DependencyProperty SinglePhotoViewerProperty =
        DependencyProperty.Register(nameof(SinglePhotoViewer), typeof(ISinglePhotoViewer), typeof(MapObjectDetails), new PropertyMetadata(null));

    public MapObjectDetailsVM ViewModel { get; protected set; }

    public MapObjectDetails()
    {
        // The view model is built on Loaded rather than in the constructor, so a factory assigned
        // after construction is already in place.
        Loaded += MapTypeSelector_Loaded;
    }

    private void MapTypeSelector_Loaded(object sender, RoutedEventArgs e)
    {
        // Each Loaded event builds and binds a new view model, replacing the previous one.
        ViewModel = BuildViewModel();
    }

    [BindingProp(BindingMode.TwoWay)]
    public IEnumerable<IMapObject> MapObjects
    {
        get => (IEnumerable<IMapObject>)GetValue(MapObjectsProperty);
        set => SetValue(MapObjectsProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public ISinglePhotoViewer SinglePhotoViewer
    {
        get => (ISinglePhotoViewer)GetValue(SinglePhotoViewerProperty);
        set => SetValue(SinglePhotoViewerProperty, value);
    }

    /// <summary>
    /// A null factory at load time makes BuildViewModel throw InvalidOperationException.
    /// </summary>
    public MapObjectDetailsVM.Factory CreateViewModel
    {
        get;
        set;
    }

    private MapObjectDetailsVM BuildViewModel()
    {
        MapObjectDetailsVM vm = (CreateViewModel ?? throw new InvalidOperationException(
            $"{nameof(MapObjectDetails)} must be handed {nameof(CreateViewModel)} ( WIN-1956 )"))(FrameContainer);

        // Binding uses the properties marked with BindingProp.
        BindHelper.BindProperties<MapObjectDetails, MapObjectDetailsVM, BladeSection, MapObjectDetailsVM, BindingPropAttribute>(this, vm);
        return vm;
    }

    public static readonly DependencyProperty MapZoomSuggesterProperty =
        DependencyProperty.Register(nameof(MapZoomSuggester), typeof(IMapZoomSuggester), typeof(MapObjectDetails), new PropertyMetadata(null));

    [BindingProp(BindingMode.TwoWay)]
    public IMapZoomSuggester MapZoomSuggester
    {
        get => (IMapZoomSuggester)GetValue(MapZoomSuggesterProperty);
        set => SetValue(MapZoomSuggesterProperty, value);
    }

    public static readonly DependencyProperty FullScreenImageViewerProperty =
        DependencyProperty.Register(nameof(FullScreenImageViewer), typeof(IFullScreenImageViewer), typeof(MapObjectDetails), new PropertyMetadata(null));

    [BindingProp(BindingMode.TwoWay)]
    public IFullScreenImageViewer FullScreenImageViewer
    {
        get => (IFullScreenImageViewer)GetValue(FullScreenImageViewerProperty);
        set => SetValue(FullScreenImageViewerProperty, value);
    }
}
