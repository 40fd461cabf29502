/*
 * A WinUI user control serves as blade content for weather alert settings. In code, it builds a
 * vertical panel of toggle buttons and sliders. Each control is bound two-way to a property path
 * that starts at this control and goes through its ViewModel, so user changes flow back into the
 * settings objects.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.UI;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using System.ComponentModel;
using System.Dynamic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
{
	public WeatherAlertSettingsContent()
	{
		// Loads the control's XAML markup, which has to happen before any element declared there
		// is used.
		this.InitializeComponent();
	}

	/// <summary>
	/// Children stack top to bottom in the order they are added. Reordering the Add calls changes
	/// the on-screen order.
	/// </summary>
	private StackPanel CreateThunderTornadoAlertSettings()
	{
		var panel = new StackPanel();

		var tornadoWatchToggle = new LanviTixToggleButton();
		tornadoWatchToggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateTwoWayBinding("ViewModel.SettingsManager.MapAlerts.Nws.ThunderTornado.IsTornadoWatchEnabled"));
		panel.Children.Add(tornadoWatchToggle);

		var tornadoWarningToggle = new LanviTixToggleButton();
		tornadoWarningToggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateTwoWayBinding("ViewModel.SettingsManager.MapAlerts.Nws.ThunderTornado.IsTornadoWarningEnabled"));
		panel.Children.Add(tornadoWarningToggle);

		var thunderStormWatchToggle = new LanviTixToggleButton();
		thunderStormWatchToggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateTwoWayBinding("ViewModel.SettingsManager.MapAlerts.Nws.ThunderTornado.IsThunderStormWatchEnabled"));
		panel.Children.Add(thunderStormWatchToggle);

		var thunderStormWarningToggle = new LanviTixToggleButton();
		thunderStormWarningToggle.SetBinding(LanviTixToggleButton.IsOnProperty, CreateTwoWayBinding("ViewModel.SettingsManager.MapAlerts.Nws.ThunderTornado.IsThunderStormWarningEnabled"));
		panel.Children.Add(thunderStormWarningToggle);

		// No Minimum or Maximum is set, so the slider keeps its default range and clamps bound
		// values to it.
		var watchOpacitySlider = new Slider();
		watchOpacitySlider.SetBinding(Slider.ValueProperty, CreateTwoWayBinding("ViewModel.TectonicSettings.WatchOpacity"));
		panel.Children.Add(watchOpacitySlider);

		var warningOpacitySlider = new Slider();
		warningOpacitySlider.SetBinding(Slider.ValueProperty, CreateTwoWayBinding("ViewModel.TectonicSettings.WarningOpacity"));
		panel.Children.Add(warningOpacitySlider);

		return panel;
	}

	/// <summary>
	/// Setting Source to this resolves the path from the control rather than from its DataContext.
	/// Because the path is a string, a misspelled segment produces no compile error and the control
	/// simply stays unbound.
	/// </summary>
	private Binding CreateTwoWayBinding(string path)
	{
		return new Binding
		{
			Source = this,
			Path = new PropertyPath(path),
			Mode = BindingMode.TwoWay
		};
	}
}
