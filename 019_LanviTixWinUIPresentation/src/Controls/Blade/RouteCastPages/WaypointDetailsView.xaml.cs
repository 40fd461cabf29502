/*
 * Turns search text into route waypoints. Each user edit of the AutoSuggestBox queries the
 * in-house location service near the map centre and lists the results, with a My Location entry in
 * front while that point is free. Choosing an entry writes a new Waypoint, which two-way binding
 * carries back to the route. Both handlers do nothing until a ViewModel is set.
 */
using Acme.Core;
using Acme.Core.Geo;
using LanviTix.WinUI.Core.Models.RoadWeather;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.RouteCastPages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages;

/// <summary>
/// One end of the route: what the user types is looked up around the map centre, and the place chosen
/// becomes the <see cref="Waypoint"/> (bound two-way to the vehicle's start or end). "My Location" is offered
/// while neither end of the route uses it.
/// </summary>
public sealed partial class WaypointDetailsView : UserControl
{
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(RouteCastViewModel), typeof(WaypointDetailsView), new PropertyMetadata(null));

    public static readonly DependencyProperty WaypointProperty =
        DependencyProperty.Register(nameof(Waypoint), typeof(Waypoint), typeof(WaypointDetailsView), new PropertyMetadata(null));

    public static readonly DependencyProperty PlaceholderTextProperty =
        DependencyProperty.Register(nameof(PlaceholderText), typeof(string), typeof(WaypointDetailsView), new PropertyMetadata(string.Empty));

    public WaypointDetailsView() => InitializeComponent();

    public RouteCastViewModel ViewModel
    {
        get => (RouteCastViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public Waypoint Waypoint
    {
        get => (Waypoint)GetValue(WaypointProperty);
        set => SetValue(WaypointProperty, value);
    }

    public string PlaceholderText
    {
        get => (string)GetValue(PlaceholderTextProperty);
        set => SetValue(PlaceholderTextProperty, value);
    }

    private async void OnTextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Text set by code, such as the text filled in when a suggestion is chosen, is ignored, so
        // only typing starts a search.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput || ViewModel is not { } vm) return;
        try
        {
            var results = new List<LocationSearchResult>();
            // The My Location entry is recognised by its reserved id and carries no Point.
            // OnSuggestionChosen rebuilds the real waypoint from settings instead.
            if (!vm.IsMyLocationInUse)
            {
                results.Add(new() { Id = RouteCastViewModel.kMyLocationPointId, FreeformAddress = Waypoint.MyLocation(vm.TectonicSettings, vm.StringResourceObtainer).Address });
            }
            // Falls back to en-US when no current language is set. Each keystroke starts its own
            // search, and whichever finishes last sets the list.
            var found = await vm.InHouseLocationService.GetLocationResultsAsync(sender.Text, vm.ClientSettings.CurrentLanguage ?? "en-US", vm.TectonicSettings.MapCenter);
            // Results lacking a latitude or longitude are dropped. A null response or result list
            // adds nothing, so the list may hold only the My Location entry.
            results.AddRange(found?.Results?.Where(r => r.Position?.Latitude is not null && r.Position.Longitude is not null)
                .Select(r => new LocationSearchResult { Id = r.Id, FreeformAddress = r.Label, Point = new Point(r.Position.Latitude!.Value, r.Position.Longitude!.Value) }) ?? []);
            sender.ItemsSource = results;
        }
        catch (Exception ex)
        {
            // Any failure, including one from the service call, is logged and leaves the previous
            // suggestions in place.
            vm.Logger.LogException(ex);
        }
    }

    private void OnSuggestionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        if (args.SelectedItem is not LocationSearchResult chosen || ViewModel is not { } vm) return;
        // Other entries become a waypoint whose label and address both take the result's text.
        // Those entries come from the search with a Point, so the null-forgiving reads hold.
        Waypoint = chosen.Id == RouteCastViewModel.kMyLocationPointId
            ? Waypoint.MyLocation(vm.TectonicSettings, vm.StringResourceObtainer)
            : new Waypoint { Point = chosen.Point!, Label = chosen.FreeformAddress!, Address = chosen.FreeformAddress! };
    }
}
