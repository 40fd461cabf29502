/*
 * Hosts a learn-more link whose text, enterprise flag and premium details message are dependency
 * properties for XAML binding, and opens the flyout attached to its button on demand.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Classes.FlyoutHelper;

namespace LanviTix.WinUI.Presentation.Controls.Flyouts;

public sealed partial class PremiumLearnMoreLink : UserControl
{
	/// <summary>
	/// Typed as object so the link can show any content, not only text; it defaults to "Learn
	/// more".
	/// </summary>
	public static readonly DependencyProperty LinkTextProperty =
		DependencyProperty.Register(nameof(LinkText), typeof(object), typeof(PremiumLearnMoreLink), new(defaultValue: "Learn more"));

	public static readonly DependencyProperty IsEnterpriseProperty =
		DependencyProperty.Register(nameof(IsEnterprise), typeof(bool), typeof(PremiumLearnMoreLink), new(defaultValue: false));

	public static readonly DependencyProperty PremiumDetailsMessageProperty =
		DependencyProperty.Register(nameof(PremiumDetailsMessage), typeof(PremiumDetailsMessage), typeof(PremiumLearnMoreLink), new(defaultValue: null));

	public PremiumLearnMoreLink() => InitializeComponent();

	/// <summary>
	/// LearnMoreButton exists only after InitializeComponent has run in the constructor.
	/// </summary>
	public void ShowDetails() => FlyoutHelper.ShowAttachedFlyout(LearnMoreButton);

	public object LinkText
	{
		get => GetValue(LinkTextProperty);
		set => SetValue(LinkTextProperty, value);
	}

	public bool IsEnterprise
	{
		get => (bool)GetValue(IsEnterpriseProperty);
		set => SetValue(IsEnterpriseProperty, value);
	}

	public PremiumDetailsMessage PremiumDetailsMessage
	{
		// Returns null until a message is assigned, since the registered default is null.
		get => (PremiumDetailsMessage)GetValue(PremiumDetailsMessageProperty);
		set => SetValue(PremiumDetailsMessageProperty, value);
	}
}
