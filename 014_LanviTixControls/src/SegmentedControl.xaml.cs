/*
 * A segmented selector. Setting ItemsSource or DisplayMemberPath rebuilds a Grid of text segments,
 * with thin separators between them. Setting SelectedItem or either background brush repaints the
 * segments. RebuildSegments fills _items, _segments and _separators together, and
 * UpdateVisualState reads them by index, so segment i always shows _items[i]. Pressing a segment
 * writes its Tag to SelectedItem, whose property callback then triggers the repaint. Brushes are
 * looked up by key in the application resources each time they are applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;
using Windows.System;

namespace LanviTix.Controls;

public sealed partial class SegmentedControl : UserControl
{
	/// <summary>
	/// Resting opacity of every separator. UpdateVisualState restores it whenever a separator is
	/// not next to the selected segment.
	/// </summary>
	private const double SeparatorOpacity = 0.31;

	public static readonly DependencyProperty ItemsSourceProperty =
		DependencyProperty.Register(
			nameof(ItemsSource),
			typeof(IEnumerable),
			typeof(SegmentedControl),
			new PropertyMetadata(null, (d, _) => ((SegmentedControl)d).RebuildSegments()));

	public static readonly DependencyProperty DisplayMemberPathProperty =
		DependencyProperty.Register(
			nameof(DisplayMemberPath),
			typeof(string),
			typeof(SegmentedControl),
			new PropertyMetadata(null, (d, _) => ((SegmentedControl)d).RebuildSegments()));

	public static readonly DependencyProperty SelectedItemProperty =
		DependencyProperty.Register(
			nameof(SelectedItem),
			typeof(object),
			typeof(SegmentedControl),
			new PropertyMetadata(null, (d, _) => ((SegmentedControl)d).UpdateVisualState()));

	public static readonly DependencyProperty SelectedBackgroundProperty =
		DependencyProperty.Register(
			nameof(SelectedBackground),
			typeof(Microsoft.UI.Xaml.Media.Brush),
			typeof(SegmentedControl),
			new PropertyMetadata(null, (d, _) => ((SegmentedControl)d).UpdateVisualState()));

	public static readonly DependencyProperty UnselectedBackgroundProperty =
		DependencyProperty.Register(
			nameof(UnselectedBackground),
			typeof(Microsoft.UI.Xaml.Media.Brush),
			typeof(SegmentedControl),
			new PropertyMetadata(null, (d, _) => ((SegmentedControl)d).UpdateVisualState()));

	public SegmentedControl()
	{
		InitializeComponent();
	}

	public IEnumerable? ItemsSource
	{
		get => (IEnumerable?)GetValue(ItemsSourceProperty);
		set => SetValue(ItemsSourceProperty, value);
	}

	public string? DisplayMemberPath
	{
		get => (string?)GetValue(DisplayMemberPathProperty);
		set => SetValue(DisplayMemberPathProperty, value);
	}

	public object? SelectedItem
	{
		get => GetValue(SelectedItemProperty);
		set => SetValue(SelectedItemProperty, value);
	}

	public Microsoft.UI.Xaml.Media.Brush? SelectedBackground
	{
		get => (Microsoft.UI.Xaml.Media.Brush?)GetValue(SelectedBackgroundProperty);
		set => SetValue(SelectedBackgroundProperty, value);
	}

	public Microsoft.UI.Xaml.Media.Brush? UnselectedBackground
	{
		get => (Microsoft.UI.Xaml.Media.Brush?)GetValue(UnselectedBackgroundProperty);
		set => SetValue(UnselectedBackgroundProperty, value);
	}

	/// <summary>
	/// Parallel lists indexed alike: item i belongs to segment i, and separator i sits between
	/// segment i and segment i+1.
	/// </summary>
	private readonly List<object> _items = new();
	private readonly List<Microsoft.UI.Xaml.Controls.Border> _segments = new();
	private readonly List<Microsoft.UI.Xaml.Controls.Border> _separators = new();

	private void RebuildSegments()
	{
		ItemsPanel.Children.Clear();
		ItemsPanel.ColumnDefinitions.Clear();
		_items.Clear();
		_segments.Clear();
		_separators.Clear();

		if (ItemsSource == null)
			return;

		// Takes a snapshot of the enumerable at rebuild time. Every index used later, including in
		// IndexOf, refers to this list.
		foreach (var item in ItemsSource)
			_items.Add(item!);

		if (_items.Count == 0)
			return;

		// Segments take the even star-sized columns and separators the odd auto-sized ones. For
		// example, 3 items give 5 columns, with segments in columns 0, 2 and 4 and separators in 1
		// and 3.
		int columnCount = _items.Count * 2 - 1;
		for (int c = 0; c < columnCount; c++)
		{
			if (c % 2 == 0)
				ItemsPanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			else
				ItemsPanel.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		}

		for (int i = 0; i < _items.Count; i++)
		{
			var item = _items[i];
			var displayText = ResolveDisplayText(item);
			var border = new Border
			{
				Child = new TextBlock
				{
					Text = displayText,
					HorizontalAlignment = HorizontalAlignment.Center,
					VerticalAlignment = VerticalAlignment.Center,
					FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
					FontSize = 14,
					Foreground = TokenBrush("TextPrimaryBrush")
				},
				CornerRadius = (Microsoft.UI.Xaml.CornerRadius)Microsoft.UI.Xaml.Application.Current.Resources["CornerRadiusSmall"],
				Padding = new Thickness(16, 8, 16, 8),
				Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent),
				Tag = item
			};
			border.PointerPressed += OnSegmentPressed;
			// Hover feedback changes only Opacity, so it never conflicts with the selection
			// highlight, which uses Background.
			border.PointerEntered += (s, e) => ((Border)s).Opacity = 0.8;
			border.PointerExited += (s, e) => ((Border)s).Opacity = 1.0;
			Grid.SetColumn(border, i * 2);
			ItemsPanel.Children.Add(border);
			_segments.Add(border);

			if (i < _items.Count - 1)
			{
				var separator = new Border
				{
					Width = 1,
					VerticalAlignment = VerticalAlignment.Stretch,
					Margin = new Thickness(0, 6, 0, 6),
					Background = TokenBrush("TextPrimaryBrush"),
					Opacity = SeparatorOpacity
				};
				Grid.SetColumn(separator, i * 2 + 1);
				ItemsPanel.Children.Add(separator);
				_separators.Add(separator);
			}
		}

		// Defaulting to the first item changes SelectedItem from null, and its callback already
		// runs UpdateVisualState. The return therefore avoids repainting twice.
		if (SelectedItem == null && _items.Count > 0)
		{
			SelectedItem = _items[0];
			return;
		}

		UpdateVisualState();
	}

	private void OnSegmentPressed(object sender, PointerRoutedEventArgs e)
	{
		if (sender is Border border)
			SelectedItem = border.Tag;
	}

	private void UpdateVisualState()
	{
		if (_segments.Count == 0)
			return;

		// IndexOf compares with Equals and returns the first match. A null selection, or one not
		// in the list, gives -1, so no segment is highlighted.
		var selectedIndex = SelectedItem != null ? _items.IndexOf(SelectedItem) : -1;

		for (int i = 0; i < _segments.Count; i++)
		{
			var isSelected = i == selectedIndex;
			_segments[i].Background = isSelected ? (SelectedBackground ?? TokenBrush("TintFillBrush")) : new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent);

			if (_segments[i].Child is TextBlock tb)
				tb.Foreground = TokenBrush(isSelected ? "TintOnFillBrush" : "TextPrimaryBrush");
		}

		for (int i = 0; i < _separators.Count; i++)
		{
			// Separator i borders segments i and i+1, so both separators touching the selection
			// are hidden. For example, selecting index 2 hides separators 1 and 2. With index -1,
			// no i equals -1 or -2, so every separator stays visible.
			var adjacentToSelected = i == selectedIndex || i == (selectedIndex - 1);
			_separators[i].Opacity = adjacentToSelected ? 0.0 : SeparatorOpacity;
		}
	}

	/// <summary>
	/// Yields null when the key is missing or the resource is not a Brush. The caller then assigns
	/// null instead of a brush.
	/// </summary>
	private static Microsoft.UI.Xaml.Media.Brush? TokenBrush(string key) =>
		Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out var value)
			? value as Microsoft.UI.Xaml.Media.Brush
			: null;

	/// <summary>
	/// If DisplayMemberPath names a public instance property of the item, that property's value is
	/// converted to text, giving an empty string when the value is null. If the path is empty or no
	/// such property exists, the item's own ToString is used instead.
	/// </summary>
	private string ResolveDisplayText(object item)
	{
		if (!string.IsNullOrEmpty(DisplayMemberPath))
		{
			var prop = item.GetType().GetProperty(DisplayMemberPath, BindingFlags.Public | BindingFlags.Instance);
			if (prop != null)
				return prop.GetValue(item)?.ToString() ?? string.Empty;
		}
		return item.ToString() ?? string.Empty;
	}
}
