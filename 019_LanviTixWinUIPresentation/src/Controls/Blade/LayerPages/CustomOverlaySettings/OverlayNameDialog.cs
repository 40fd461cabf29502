/*
 * A dialog that holds an overlay's name, path, local-file flag and refresh interval as dependency
 * properties, so callers or XAML bindings can fill them before it is shown and read them
 * afterwards. Defaults are false, empty strings and TimeSpan.Zero.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.CustomOverlaySettings;

public sealed partial class OverlayNameDialog : ContentDialog
{
	public OverlayNameDialog()
	{
		// Loads the dialog's XAML markup from the generated half of this partial class, so it must
		// run before any named element is used.
		InitializeComponent();
	}

	/// <summary>
	/// The name given via nameof must match the wrapper property so XAML bindings resolve it.
	/// </summary>
	public static readonly DependencyProperty IsLocalFileProperty =
		DependencyProperty.Register(nameof(IsLocalFile), typeof(bool), typeof(OverlayNameDialog),
			new PropertyMetadata(false));

	public bool IsLocalFile
	{
		// Keep these accessors to GetValue and SetValue only, because bindings set the dependency
		// property directly and skip the wrapper.
		get => (bool)GetValue(IsLocalFileProperty);
		set => SetValue(IsLocalFileProperty, value);
	}

	public static readonly DependencyProperty OverlayNameProperty =
		DependencyProperty.Register(nameof(OverlayName), typeof(string), typeof(OverlayNameDialog),
			new PropertyMetadata(string.Empty));

	public string OverlayName
	{
		get => (string)GetValue(OverlayNameProperty);
		set => SetValue(OverlayNameProperty, value);
	}

	public static readonly DependencyProperty OverlayPathProperty =
		DependencyProperty.Register(nameof(OverlayPath), typeof(string), typeof(OverlayNameDialog),
			new PropertyMetadata(string.Empty));

	public string OverlayPath
	{
		get => (string)GetValue(OverlayPathProperty);
		set => SetValue(OverlayPathProperty, value);
	}

	public static readonly DependencyProperty RefreshIntervalProperty =
		DependencyProperty.Register(nameof(RefreshInterval), typeof(TimeSpan), typeof(OverlayNameDialog),
			new PropertyMetadata(TimeSpan.Zero));

	public TimeSpan RefreshInterval
	{
		get => (TimeSpan)GetValue(RefreshIntervalProperty);
		set => SetValue(RefreshIntervalProperty, value);
	}
}
