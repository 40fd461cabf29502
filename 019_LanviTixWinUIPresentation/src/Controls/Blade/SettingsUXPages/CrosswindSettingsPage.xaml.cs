/*
 * Gives a blade page for crosswind settings whose three number boxes show latitude and longitude
 * to five decimal places and heading to two, set in the constructor once the XAML is loaded.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using Windows.Globalization.NumberFormatting;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

public sealed partial class CrosswindSettingsPage : BladePage
{
    /// <summary>
    /// The cast throws if PageViewModel is not a CrosswindSettingsPageVM.
    /// </summary>
    public CrosswindSettingsPageVM? ViewModel => (CrosswindSettingsPageVM)PageViewModel;

    public CrosswindSettingsPage()
    {
        // Must run first, since it creates the named number boxes used below.
        InitializeComponent();
        CrosswindLatitudeNumberBox.NumberFormatter = CreateFormatter(5);
        CrosswindLongitudeNumberBox.NumberFormatter = CreateFormatter(5);
        CrosswindHeadingNumberBox.NumberFormatter = CreateFormatter(2);
    }

    /// <summary>
    /// Heading 90 shows as "90.00", and 0.5 keeps its leading zero; no grouping keeps 1000 as
    /// "1000".
    /// </summary>
    private static DecimalFormatter CreateFormatter(int fractionDigits) =>
        new()
        {
            IntegerDigits = 1,
            FractionDigits = fractionDigits,
            IsGrouped = false,
        };
}
