/*
 * Backs the theme settings page by pairing each Theme value with its localized label in a two-way
 * lookup. It offers the labels as the choice list and writes a picked label back to client
 * settings as a Theme. SelectedItem reads the current label from settings on every get instead of
 * caching it. A restart message is shown only after a different theme has been stored.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using Localized = LanviTix.Languages.Localized;
using Acme.Core;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using ReactiveUI;
using ReactiveUI.SourceGenerators;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public partial class ThemeModePageVM : BladePageVM
{
    /// <summary>
    /// Source of the localized labels; they are read once, when the constructor builds the lookup.
    /// </summary>
    private static Localized.PresentationResources.ThememodepageResources Thememodepage => Localized.Presentation.Thememodepage;

    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }
    /// <summary>
    /// SelectedItem translates in both directions: GetFromDictionary1 turns a Theme into its label,
    /// and GetFromDictionary2 turns a label back into a Theme.
    /// </summary>
    public readonly DoubleDictionary<Theme, string> themeDoubleDictionary;

    public ThemeModePageVM(IStringResourceObtainer stringResourceObtainer,
                            IClientSettings clientSettings,
                            IFrameContainer frameContainer)
                          : base(frameContainer)
    {
        this.StringResourceObtainer = stringResourceObtainer;
        this.ClientSettings = clientSettings;

        // Three entries: System, Dark and Light, each paired with its label from Thememodepage.
        this.themeDoubleDictionary = new DoubleDictionary<Theme, string>([
                                          new KeyValuePair<Theme, string>(Theme.System, Thememodepage.ThemeSystem),
                                          new KeyValuePair<Theme, string>(Theme.Dark, Thememodepage.ThemeDark),
                                          new KeyValuePair<Theme, string>(Theme.Light, Thememodepage.ThemeLight)]);

        // Stays hidden until the user picks a theme different from the one stored.
        this.RestartMessageVisibility = Visibility.Collapsed;
    }

    public override string Title
    {
        get
        {
            // "Theme Mode" is both the lookup default and the result when the call returns null.
            return this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("ThemeModePage", "Title", "Theme Mode")
                  ?? "Theme Mode";
        }
    }                

    /// <summary>
    /// The ReactiveUI source generator builds the RestartMessageVisibility property that the
    /// constructor and SelectedItem assign.
    /// </summary>
    [Reactive]
    private Visibility _restartMessageVisibility;

    public string SelectedItem
    {
        get => this.themeDoubleDictionary.GetFromDictionary1(this.ClientSettings.Theme);
        set
        {
            // A null value or the label of the stored theme is ignored, so only a real change
            // writes settings. For example, with Dark stored, setting the Dark label does nothing.
            if (value != null &&
                this.themeDoubleDictionary.GetFromDictionary1(this.ClientSettings.Theme) != value)
                {
                this.ClientSettings.Theme = this.themeDoubleDictionary.GetFromDictionary2(value);
                this.RestartMessageVisibility = Visibility.Visible;
            }                
        }
    }

    /// <summary>
    /// A new list is built on every read.
    /// </summary>
    public List<string> ThemeList => this.themeDoubleDictionary.GetListValues.ToList();
}
