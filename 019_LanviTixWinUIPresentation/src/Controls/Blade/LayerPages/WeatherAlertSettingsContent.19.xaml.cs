/*
 * Code-behind for a settings blade control: the constructor loads the XAML and makes the control
 * its own DataContext, and an explicit HasTitle property notifies listeners whenever it is set.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MenuThings;
using LanviTix.WinUI.Services.Helper;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Net.Http;
using System.Reflection.PortableExecutable;
using System.Runtime.ConstrainedExecution;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Presentation.Controls.Settings;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;


public sealed partial class WeatherAlertSettingsContent : IBladeContent<WeatherAlertSettingsPageVM>
{

	#region BladeHastTitle

	public event PropertyChangedEventHandler? PropertyChanged;
	/// <summary>
	/// Always reports HasTitle as the changed property, whatever the caller.
	/// </summary>
	void INotifyPropertyChanged_PropertyChanged() => PropertyChanged?.Invoke(this, new(nameof(HasTitle)));

	bool _hasTitle;
	bool IBladeContent.HasTitle
	{
		get => _hasTitle;
		set
		{
			_hasTitle = value;
			// Fires on every set, even when the value is unchanged, since nothing compares old and
			// new values.
			INotifyPropertyChanged_PropertyChanged();
		}
	}

	#endregion //BladeHastTitle

	const string ALERTCATXAML = "ms-appx:///LanviTixTheme/Controls/Blade/Settings/AlertCategory.xaml";
	const string ALERTENTRYXAML = "ms-appx:///LanviTixTheme/Controls/Blade/Settings/AlertEntry.xaml";

	public WeatherAlertSettingsContent()
	{

			this.InitializeComponent();
			// The Model property reads and writes DataContext, so assigning Model later replaces
			// this self-binding.
			DataContext = this;
	}
}
