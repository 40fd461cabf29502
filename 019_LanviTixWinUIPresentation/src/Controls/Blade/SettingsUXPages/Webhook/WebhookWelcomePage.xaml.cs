/*
 * Code-behind for the webhook welcome page. It loads its markup and exposes the page's view model
 * as the webhook-specific type, presumably for typed bindings in the markup.
 */
#pragma warning disable

#nullable enable
#nullable disable warnings

using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Xaml.Interop;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook
{
    public sealed partial class WebhookWelcomePage : BladePage
    {
        /// <summary>
        /// Casts on every read. A null PageViewModel yields null, and a model of any other type
        /// throws InvalidCastException.
        /// </summary>
        public WebhookWelcomePageVM ViewModel => (WebhookWelcomePageVM)this.PageViewModel;

        public WebhookWelcomePage()
        {
            // Builds the visual tree declared in the page's XAML.
            this.InitializeComponent();
        }
    }
}
