/*
 * Pulses an animated ellipse while it is in the visual tree and lets callers style its text
 * through a dependency property. The storyboard starts when the ellipse loads and stops when it
 * unloads, and the default text style is looked up by resource key.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls;

public sealed partial class LiveIndicator : UserControl
{
	public LiveIndicator()
	{
		this.InitializeComponent();

		// This runs after InitializeComponent so the control's XAML resources exist; if the key is
		// missing or not a Style, the property is set to null.
		TextBlockStyle = GetResource<Style>("LanviTixBodyTextBlockStyle");
	}

	private T? GetResource<T>(string key)
	{
		// The control's own resources are checked before the application's; a null
		// Application.Current counts as not found.
		if (Resources.TryGetValue(key, out object? value)
			|| (Application.Current?.Resources?.TryGetValue(key, out value) ?? false))
			if (value is T typedValue)
				return typedValue;

		return default;
	}

	private void LiveIndicatorEllipse_Loaded(object sender, RoutedEventArgs e)
	{
		LiveIndicatorStoryboard.Begin();
	}

	private void LiveIndicatorEllipse_Unloaded(object sender, RoutedEventArgs e)
	{
		// Stopping on unload halts the animation while the ellipse is out of the tree.
		LiveIndicatorStoryboard.Stop();
	}

	public static readonly DependencyProperty TextBlockStyleProperty
		= DependencyProperty.Register(
			nameof(TextBlockStyle),
			typeof(Style),
			typeof(LiveIndicator),
			new PropertyMetadata(null));

	public Style TextBlockStyle
	{
		get
		{
			return (Style)GetValue(TextBlockStyleProperty);
		}
		set
		{
			SetValue(TextBlockStyleProperty, value);
		}
	}
}
