/*
 * A WinUI user control for a settings blade page, tagged with the Alert settings tag and declared
 * as blade content for NotificationPreferencesPageVM; the constructor builds its XAML markup.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Acme.Core.Config;
using Acme.Core.Extensions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Interfaces.Services.Wpf;
using LanviTix.WinUI.Core.Attributes;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Models.Listeners.WeatherCondition;
using LanviTix.WinUI.Core.Models.Listeners.WeatherCondition.Innovative;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
	/// <summary>
	/// Interaction logic for NotificationPreferencesContent.xaml
	/// </summary>
	[SettingsFor(SettingsTypeTags.Alert)]
	public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>
	{
		#region Static photogenic content stuff
		/// <summary>
		/// This get-only static property is set once to the control's own type, so callers can read
		/// the view type without creating an instance.
		/// </summary>
		public static Type ContentViewType { get; } = typeof(NotificationPreferencesContent);
		#endregion // Static photogenic content stuff

		public NotificationPreferencesContent()
		{
			// This builds the visual tree from the XAML markup, and elements named there stay null
			// until this call returns.
			InitializeComponent();
		}
	}
}
