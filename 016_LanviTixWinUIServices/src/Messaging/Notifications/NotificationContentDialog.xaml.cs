/*
 * Content dialog that shows a message's title and text, with an optional more-info link, built
 * from either message type. Both message constructors run the parameterless one first, so the XAML
 * is loaded before MoreInfoButton is touched.
 */
using Acme.Core.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using Windows.Foundation;
using Windows.UI.Popups;
using Button = Microsoft.UI.Xaml.Controls.Button;

namespace LanviTix.WinUI.Services.Messaging.Notifications;

public sealed partial class NotificationContentDialog : ContentDialog
{
	/// <summary>
	/// The default "empty" shows until a constructor assigns the details.
	/// </summary>
	public static readonly DependencyProperty DetailsTextProperty =
					DependencyProperty.Register("DetailsText", typeof(string), typeof(NotificationContentDialog),
					new PropertyMetadata("empty"));

	public bool SettingsRequested { get; private set; }
	public string DetailsText
	{
		get => (string)GetValue(DetailsTextProperty);
		set => SetValue(DetailsTextProperty, value);
	}
	public static readonly DependencyProperty MoreInfoUriProperty =
					DependencyProperty.Register("MoreInfoUri", typeof(Uri), typeof(NotificationContentDialog),
					new PropertyMetadata(null));

	public Uri? MoreInfoUri
	{
		get => (Uri?)GetValue(MoreInfoUriProperty);
		set => SetValue(MoreInfoUriProperty, value);
	}
	public string ActionButtonText { get => PrimaryButtonText; set => PrimaryButtonText = value; }
	/// <summary>
	/// Visibility is derived from the primary button text: setting true writes "Show Details", and
	/// setting false clears the text, which hides the button.
	/// </summary>
	public bool IsActionButtonVisible { get => !string.IsNullOrWhiteSpace(ActionButtonText); set => ActionButtonText = value ? "Show Details" : ""; }

	public NotificationContentDialog()
	{
		this.InitializeComponent();
	}

	public NotificationContentDialog(AcmeMessage message) : this()
	{
		DetailsText = message.Content;
		Title = message.Title;
		if (!string.IsNullOrWhiteSpace(message.ContentUrl))
		{
			MoreInfoUri = UriHelper.ToSafeUri(message.ContentUrl, null, "NotificationContentDialog.MoreInfoUri");
			MoreInfoButton.Visibility = Visibility.Visible;
		}
	}

	public NotificationContentDialog(AcmeMessageV3 message) : this()
	{
		DetailsText = GetDetailsText(message);
		// A blank title falls back to a fixed default title.
		Title = string.IsNullOrWhiteSpace(message.Title) ? "LanviTix" : message.Title;
		// ContentUrl takes priority over DeepLink. The button becomes visible only when the URI
		// conversion returns a value; otherwise it is collapsed.
		string? moreInfoUri = !string.IsNullOrWhiteSpace(message.ContentUrl)
			? message.ContentUrl
			: message.DeepLink;
		if (!string.IsNullOrWhiteSpace(moreInfoUri))
		{
			MoreInfoUri = UriHelper.ToSafeUri(moreInfoUri, null, "NotificationContentDialog.V3.MoreInfoUri");
			MoreInfoButton.Visibility = MoreInfoUri is null
				? Visibility.Collapsed
				: Visibility.Visible;
		}
	}

	/// <summary>
	/// The footnote is appended after a blank line, and with no footnote a null Content becomes
	/// empty. For example, Content "Hi" and Footnote "Terms" give "Hi", an empty line, then
	/// "Terms".
	/// </summary>
	private static string GetDetailsText(AcmeMessageV3 message)
	{
		if (string.IsNullOrWhiteSpace(message.Footnote))
		{
			return message.Content ?? string.Empty;
		}

		return message.Content + Environment.NewLine + Environment.NewLine + message.Footnote;
	}
}
