/*
 * Supplies the fronts layer's settings page with a localized title and with the shared tectonic
 * settings for binding.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages
{
    public class FrontsSettingsPageVM : BladePageVM
    {
        public FrontsSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer FrameContainer)
            : base(FrameContainer)
        {
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
        }

        public IStringResourceObtainer StringResourceObtainer { get; }

        public ITectonicSettings TectonicSettings { get; }

        /// <summary>
        /// "Fronts" is passed as the default text. If no string obtainer was given, the title is
        /// null.
        /// </summary>
        public override string Title => StringResourceObtainer?.GetStringLanguageValueOrDefault("FrontsSettingsPage", "Title", "Fronts");
    }
}
