/*
 * Supplies the drought layer's settings page with a localized title and with the shared tectonic
 * settings for binding.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages
{
    public class DroughtSettingsPageVM : BladePageVM
    {
        public DroughtSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer)
            : base(frameContainer)
        {
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
        }

        public IStringResourceObtainer StringResourceObtainer { get; }

        public ITectonicSettings TectonicSettings { get; }

        /// <summary>
        /// "Droughts" is passed as the default text. If no string obtainer was given, the title is
        /// null.
        /// </summary>
        public override string Title => StringResourceObtainer?.GetStringLanguageValueOrDefault("DroughtSettingsPage", "Title", "Droughts");
    }
}
