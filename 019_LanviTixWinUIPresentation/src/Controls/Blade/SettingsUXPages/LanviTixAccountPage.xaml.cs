using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>
/// The account settings page.
/// </summary>
public sealed partial class LanviTixAccountPage : BladePage
{
    /// <summary>
    /// Gets the view model.
    /// </summary>
    /// <value>The <see cref="LanviTixAccountPageVM" /> datacontext <b>this</b>
    /// instance.</value>
    public new LanviTixAccountPageVM ViewModel => (LanviTixAccountPageVM)PageViewModel;

    /// <summary>
    /// Defines the <see cref="IsDebugProperty" />:
    /// </summary>
    public static readonly DependencyProperty IsDebugProperty = DependencyProperty.Register(nameof(IsDebug), typeof(bool), typeof(LanviTixAccountPage), new PropertyMetadata(false));

    /// <summary>
    /// Initializes a new instance of the <see cref="LanviTixAccountPage" /> class.
    /// </summary>
    public LanviTixAccountPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is debug.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is debug; otherwise, <c>false</c>.
    /// </value>
    public bool IsDebug
    {
        // Defaults to false from the property metadata, so the support ID copy button stays
        // collapsed unless something sets this to true.
        get => (bool)GetValue(IsDebugProperty);
        // Going through SetValue lets the OneWay x:Bind on the copy button's Visibility pick up
        // changes made after the page loads.
        set => SetValue(IsDebugProperty, value);
    }
}
