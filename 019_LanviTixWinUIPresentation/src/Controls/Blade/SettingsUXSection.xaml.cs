/*
 * A blade section whose only behaviour is to report SettingsUXDefaultPage as its first navigation
 * page type.
 */
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    public sealed class SettingsUX : BladeSection
    {
        public SettingsUX()
        {
        }

        public override Type GetFirstNavigationPageType()
        {
            return typeof(SettingsUXDefaultPage);
        }
    }
}
