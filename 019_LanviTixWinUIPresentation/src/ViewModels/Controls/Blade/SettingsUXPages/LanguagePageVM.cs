/*
 * Backs a settings page where the user picks the application language from a fixed list of display
 * names paired with language codes. The constructor shows the pending language if one is queued,
 * otherwise the current one. Each later pick writes the matching code into ClientSettings as the
 * next language, rather than applying it, and shows a restart notice.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;

using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages
{
    public class LanguagePageVM : BladePageVM
    {
        public LanguagePageVM(IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, IFrameContainer frameContainer) : base(frameContainer)
        {
            StringResourceObtainer = stringResourceObtainer;
            ClientSettings = clientSettings;

            // The first pair uses the OperatingSystemLanguage field, which already holds "Default"
            // because field initializers run before this constructor body. Its code is empty, so a
            // null or empty stored code selects that entry.
            this.languageDoubleDictionary = new DoubleDictionary<string, string>([
                new KeyValuePair<string, string>(OperatingSystemLanguage, string.Empty),
                new KeyValuePair<string, string>("English", "en"),
                new KeyValuePair<string, string>("Español", "es"),
                new KeyValuePair<string, string>("French", "fr"),
                new KeyValuePair<string, string>("Italian", "it"),
                new KeyValuePair<string, string>("German", "de"),
                new KeyValuePair<string, string>("Japanese", "ja"),
                new KeyValuePair<string, string>("Korean", "ko"),
                new KeyValuePair<string, string>("Dutch", "nl"),
                new KeyValuePair<string, string>("Portugese (Brazil)", "pt-BR")
                ]);

            var language = this.GetLanguage();

            // Assigning through the property runs OnSelectedLanguageChanged, so opening the page
            // already writes NextLanguage and sets IsNextLanguageAvailable whenever the lookup
            // yields a name.
            this.SelectedLanguage = this.languageDoubleDictionary.GetFromDictionary2(language ?? string.Empty);

            // This must come after the assignment above, which made the restart notice visible; it
            // stays hidden until the user actually picks.
            this.RestartLanguageMessageVisibility = Visibility.Collapsed;
        }


        private readonly DoubleDictionary<string, string> languageDoubleDictionary;

        public IStringResourceObtainer StringResourceObtainer { get; }
        public IClientSettings ClientSettings { get; }

        private string OperatingSystemLanguage = "Default";

        /// <summary>
        /// A queued NextLanguage wins over CurrentLanguage, so reopening the page before a restart
        /// shows the last choice.
        /// </summary>
        private string GetLanguage()
        {
            if (this.ClientSettings.IsNextLanguageAvailable)
                return this.ClientSettings.NextLanguage;

            return this.ClientSettings.CurrentLanguage;
        }

        public override string Title => this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("LanguagePage", "Title", "Language");

        private string selectedLanguage;
        public string SelectedLanguage
        {
            get => this.selectedLanguage;
            set
            {
                // Re-selecting the same name returns here, so settings are not written and the
                // notice is not shown.
                if (EqualityComparer<string>.Default.Equals(this.selectedLanguage, value))
                    return;
                this.RaisePropertyChanging(nameof(this.SelectedLanguage));
                this.selectedLanguage = value;
                this.OnSelectedLanguageChanged(value);
                this.RaisePropertyChanged(nameof(this.SelectedLanguage));


            }
        }

        /// <summary>
        /// A null value is ignored. Otherwise the display name maps back to its code, e.g. "Dutch"
        /// gives "nl".
        /// </summary>
        private void OnSelectedLanguageChanged(string value)
        {
            if (value is not null)
            {
                this.ClientSettings.IsNextLanguageAvailable = true;
                this.ClientSettings.NextLanguage = this.languageDoubleDictionary.GetFromDictionary1(value);
                this.RestartLanguageMessageVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Builds a new list of the display names on every read.
        /// </summary>
        public List<string> LanguageList => this.languageDoubleDictionary.GetListKeys.ToList();


        private Visibility _RestartLanguageMessageVisibility;
        public Visibility RestartLanguageMessageVisibility
        {
            get => this._RestartLanguageMessageVisibility;
            set => this.RaiseAndSetIfChanged( ref this._RestartLanguageMessageVisibility, value);
        }


    }
}
