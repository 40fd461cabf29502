/*
 * Blade content control for notification preferences that keeps its view model in DataContext, so
 * XAML bindings and the ViewModel property share one object.
 */
using System.ComponentModel;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.Main;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.Services;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using Windows.Storage;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
	public sealed partial class NotificationPreferencesContent : UserControl,  INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>
	{
		public NotificationPreferencesContent()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Its setter is private, so only this class can change it.
		/// </summary>
		public bool TutorialContent { get; private set; } = false;

		/// <summary>
		/// The getter casts DataContext, so a DataContext of another type throws
		/// InvalidCastException and a null one returns null; setting it rebinds the XAML.
		/// </summary>
		public NotificationPreferencesPageVM ViewModel { get => (NotificationPreferencesPageVM)DataContext; set => DataContext = value; }
		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler? PropertyChanged;
		#endregion
	}
}
