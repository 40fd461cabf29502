/*
 * Blade section whose first page, shown on first selection and restored by a reset, is
 * EnterpriseSettingsDefaultPage.
 */
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade;

public sealed partial class EnterpriseSettingsUX :BladeSection
{
    public EnterpriseSettingsUX()
    {
    }

    public override Type? GetFirstNavigationPageType()
    {
        return typeof(EnterpriseSettingsDefaultPage);
    }
}
