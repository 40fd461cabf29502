/*
 * Shows a content dialog that offers appending or replacing imported fleet vehicles, or
 * cancelling. The three button captions are set in code once the markup has loaded, so the XAML
 * supplies layout while the constructor supplies the text.
 */
#pragma warning disable

using CommunityToolkit.WinUI;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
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
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Xaml.Interop;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Controls.Presets;


namespace LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages
{
    public sealed partial class ImportFleetDialog : ContentDialog
    {
        /// <summary>
        /// Asks how to import a fleet file: append (primary) or replace (secondary) the vehicles; closing it
        /// cancels the import (RouteCastViewModel.LoadCustomFleet reads the result).
        /// </summary>
        public ImportFleetDialog()
        {
            // Runs before the captions are set, so any caption values in the markup are replaced
            // by the ones below.
            this.InitializeComponent();
            // Both action captions come from localized resource strings.
            PrimaryButtonText = LanviTix.Languages.Localized.Presentation.Routecastblade.AppendFleet;
            SecondaryButtonText = LanviTix.Languages.Localized.Presentation.Routecastblade.ReplaceFleet;
            // Pressing this button closes the dialog with ContentDialogResult.None, which callers
            // treat as cancel.
            CloseButtonText = "Cancel";
        }
    }
}
