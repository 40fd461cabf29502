using System.Collections.ObjectModel;
using System.Reactive.Linq;
using LanviTix.WinUI.Common.Models.PerStation;
using LanviTix.WinUI.Core.Interfaces;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using ReactiveUI;

namespace TectonicWinUI.Controls;

/// <summary>
/// Product picker in the map's bottom panel. While a radar station is selected it lists that
/// station's products (headed by the station id, PerStationCollectionFactory.ModifyList) and picking
/// one sets the map settings' SelectedStationProduct; with no station it stays collapsed.
/// </summary>
public sealed partial class StationProductSelectionPanel : UserControl
{
    private readonly ObservableCollection<PerStationProductItem> _items = [];
    private readonly ComboBox _products = new() { DisplayMemberPath = nameof(PerStationProductItem.DisplayName) };
    private ITectonicSettings? _settings;
    private IDisposable? _subscription;

    public StationProductSelectionPanel()
    {
        _products.ItemsSource = _items;
        Content = _products;
        Visibility = Visibility.Collapsed;
        _products.SelectionChanged += (_, _) =>
        {
            // Header and separator rows carry no product and are not a choice.
            if (_settings is not null && _products.SelectedItem is PerStationProductItem { IsDataItem: true, PerStationProduct: { } product })
            {
                _settings.SelectedStationProduct = product;
            }
        };
        Loaded += (_, _) =>
        {
            DependencyObject? parent = this;
            while (parent is not null and not Map) parent = VisualTreeHelper.GetParent(parent);
            if (parent is not Map map) return;
            _settings = map.TectonicSettings;
            _subscription = _settings.WhenAnyValue(s => s.IsPerStationSelected, s => s.SelectedStation, (_, station) => station)
                .Subscribe(station => DispatcherQueue.TryEnqueue(() => ShowProducts(map, station)));
        };
        Unloaded += (_, _) => _subscription?.Dispose();
    }

    private void ShowProducts(Map map, LanviTix.WinUI.Core.Models.Tectonic.PerStationMapObject? station)
    {
        if (_settings is not { IsPerStationSelected: true } || station?.Products is null)
        {
            Visibility = Visibility.Collapsed;
            return;
        }
        _items.ModifyList(station.Products, station.Name ?? "", map.StringResourceObtainer);
        _products.SelectedItem = _items.FirstOrDefault(i => i.IsDataItem && i.PerStationProduct == _settings.SelectedStationProduct);
        Visibility = Visibility.Visible;
    }
}
