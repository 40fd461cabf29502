/*
 * A settings blade page view model that keeps the injected string source and settings object for
 * the view to bind, and gives the page its localized heading, passing the frame container to the
 * base page.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages
{
    public class AdvancedSettingsPageVM : BladePageVM
    {
        public IStringResourceObtainer StringResourceObtainer { get; }

        public ITectonicSettings TectonicSettings { get; }

        public AdvancedSettingsPageVM(
            IStringResourceObtainer stringResourceObtainer,
            ITectonicSettings tectonicSettings,
            IFrameContainer frameContainer)
            : base(frameContainer)
        {
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
        }

        /// <summary>
        /// The third argument is the fallback heading used if the lookup for this page and key
        /// yields nothing.
        /// </summary>
        public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
            "AdvancedSettingsPage",
            "Title",
            "Advanced Settings");
    }
}
