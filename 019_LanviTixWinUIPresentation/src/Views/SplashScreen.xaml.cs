/*
 * Splash page whose constructor builds a spinning progress ring in code, places it in the
 * ProgressContent host and forces a layout pass; SplashLogo assigns the page's Logo field.
 */
#pragma warning disable
using WinRT;
using WinRT.Interop;
using Windows.ApplicationModel.Activation;
using Windows.Foundation.Metadata;
using Windows.Foundation.Collections;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Documents;
using Windows.ApplicationModel.Resources;
using Windows.Globalization.NumberFormatting;
using LanviTix.WinUI.Core.StaticHelpers;
using Colors = Microsoft.UI.Colors;
// ReSharper disable once RedundantUsingDirective
using LanviTix.Languages;
using LanviTix.WinUI.Core;

namespace LanviTix.WinUI.Presentation.Views;

public sealed partial class SplashScreen : global::Microsoft.UI.Xaml.Controls.Page
{
	public SplashScreen()
	{
		InitializeComponent();
		// The foreground comes from the TextSecondaryBrush token, with Gainsboro passed as the
		// fallback color.
		var progress = new ProgressRing { Background= new SolidColorBrush(Colors.Transparent),
             Foreground = TokenBrushes.Get("TextSecondaryBrush", Colors.Gainsboro)};
		progress.IsIndeterminate = true;
		progress.Visibility = global::Microsoft.UI.Xaml.Visibility.Visible;
		ProgressContent.Content = progress;
		// Forces a synchronous measure and arrange so the new ring is sized right away.
		UpdateLayout();
	}
	/// <summary>
	/// Write-only: there is no getter.
	/// </summary>
	public global::Microsoft.UI.Xaml.Controls.Image SplashLogo { set => Logo = value; }
}
