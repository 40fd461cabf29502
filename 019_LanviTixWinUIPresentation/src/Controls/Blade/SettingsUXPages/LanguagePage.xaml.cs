/*
 * Code-behind for a settings blade page; it builds the XAML-defined UI and exposes its view model
 * typed as LanguagePageVM.
 */
using System.CodeDom.Compiler;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using global::Windows.Foundation;
using global::Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

public sealed partial class LanguagePage : BladePage
{
    /// <summary>
    /// The cast runs on every read; it throws InvalidCastException if PageViewModel holds another
    /// type and yields null if it is null.
    /// </summary>
    public LanguagePageVM ViewModel => (LanguagePageVM)PageViewModel;

    public LanguagePage()
    {
        InitializeComponent();
    }
}
