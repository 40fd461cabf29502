/*
 * A blade settings page whose code-behind only loads its markup and exposes the base page's view
 * model under its plugin-manager type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages {
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Data;


    public sealed partial class PluginManagerPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage {

        /// <summary>
        /// The explicit cast throws InvalidCastException if PageViewModel holds any other type,
        /// while a null PageViewModel simply yields null.
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.PluginManagerPageVM ViewModel => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.PluginManagerPageVM)base.PageViewModel;

        public PluginManagerPage() {
            this.InitializeComponent();
        }
    }
}
