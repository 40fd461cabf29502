/*
 * Hosts a WebView2 in a blade page and locks the browser down once its CoreWebView2 exists. It
 * suppresses context menus and turns off dev tools, accelerator keys, autofill, password saving
 * and pinch zoom.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.WeatherChatBotPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.WeatherChatBotPages;

public sealed partial class WeatherChatBotDefaultPage : BladePage
{
    public WeatherChatBotDefaultPageVM ViewModel => (WeatherChatBotDefaultPageVM)PageViewModel;

    public WeatherChatBotDefaultPage()
    {
        InitializeComponent();
        // CoreWebView2 is null until this event fires, so the settings can only be applied from
        // its handler.
        webView2.CoreWebView2Initialized += WebView2_CoreWebView2Initialized;
    }

    private void WebView2_CoreWebView2Initialized(WebView2 sender, CoreWebView2InitializedEventArgs args)
    {
        // Starts the async handler without awaiting it, passing FireAndForget a page label and the
        // current stack trace.
        WebView2_CoreWebView2InitializedAsync(sender, args).FireAndForget("WeatherChatBotDefaultPage", Environment.StackTrace);
    }

    private async Task WebView2_CoreWebView2InitializedAsync(WebView2 sender, CoreWebView2InitializedEventArgs args)
    {
        var core = webView2.CoreWebView2;
        // Marking each request handled keeps the context menu from being shown.
        core.ContextMenuRequested += (s, e) => e.Handled = true;
        core.Settings.AreDevToolsEnabled = false;
        core.Settings.AreBrowserAcceleratorKeysEnabled = false;
        core.Settings.IsGeneralAutofillEnabled = false;
        core.Settings.AreDefaultContextMenusEnabled = false;
        core.Settings.IsPasswordAutosaveEnabled = false;
        core.Settings.IsPinchZoomEnabled = false;
    }
}
