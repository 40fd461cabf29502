/*
 * The four dependency properties carry the title, address, share command and back-button
 * visibility for the markup to bind. WebView2 navigation events switch the named loading and error
 * elements and refresh whether the back button shows.
 */
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>
/// A titled web page with a share button: shows <see cref="SourceUri"/> in a WebView2, a loading
/// state while it navigates, an error state when navigation fails, and a back button once the user
/// has followed a link.
/// </summary>
public sealed partial class WebViewPanel : UserControl
{
    public WebViewPanel()
    {
        InitializeComponent();
    }

    /// <summary>
    /// All four properties default to null except IsBackVisible.
    /// </summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(WebViewPanel), new PropertyMetadata(null));
    public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register(nameof(SourceUri), typeof(Uri), typeof(WebViewPanel), new PropertyMetadata(null));
    public static readonly DependencyProperty ShareCommandProperty = DependencyProperty.Register(nameof(ShareCommand), typeof(ICommand), typeof(WebViewPanel), new PropertyMetadata(null));
    /// <summary>
    /// Defaults to Collapsed, so no back button shows until a completed navigation leaves history
    /// to return to.
    /// </summary>
    public static readonly DependencyProperty IsBackVisibleProperty = DependencyProperty.Register(nameof(IsBackVisible), typeof(Visibility), typeof(WebViewPanel), new PropertyMetadata(Visibility.Collapsed));

    public string? Title { get => (string?)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public Uri? SourceUri { get => (Uri?)GetValue(SourceUriProperty); set => SetValue(SourceUriProperty, value); }
    public ICommand? ShareCommand { get => (ICommand?)GetValue(ShareCommandProperty); set => SetValue(ShareCommandProperty, value); }
    public Visibility IsBackVisible { get => (Visibility)GetValue(IsBackVisibleProperty); set => SetValue(IsBackVisibleProperty, value); }

    /// <summary>
    /// Each new navigation clears any error left by the one before it.
    /// </summary>
    private void WebView_NavigationStarting(WebView2 sender, CoreWebView2NavigationStartingEventArgs args)
    {
        loading.Visibility = Visibility.Visible;
        error.Visibility = Visibility.Collapsed;
    }

    private void WebView_NavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        loading.Visibility = Visibility.Collapsed;
        // A failed navigation shows the error element in place of the page.
        error.Visibility = args.IsSuccess ? Visibility.Collapsed : Visibility.Visible;
        // Rechecked after every navigation, so the button hides again once going back reaches the
        // first page.
        IsBackVisible = sender.CanGoBack ? Visibility.Visible : Visibility.Collapsed;
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        // Checked again at click time, because history can change between the last navigation and
        // the click.
        if (webView.CanGoBack)
            webView.GoBack();
    }
}
