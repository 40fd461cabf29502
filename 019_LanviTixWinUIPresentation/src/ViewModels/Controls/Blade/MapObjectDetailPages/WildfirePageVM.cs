/*
 * Detail page view model for a wildfire: it hands the frame container and model to the base page,
 * builds its panel from the same model through the injected factory, and looks up its title in
 * string resources.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using TectonicWinUI.Models;

#nullable enable
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class WildfirePageVM : MapObjectDetailPageVM<Wildfire>
    {
        public WildfirePageVM(IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, Wildfire model, WildFirePanelVM.Factory createPanel) : base(frameContainer, model)
        {
            StringResourceObtainer = stringResourceObtainer;
            Panel = createPanel(model);
        }

        public IStringResourceObtainer StringResourceObtainer { get; }

        public WildFirePanelVM Panel { get; }

        /// <summary>
        /// "Wildfire" is used both as the lookup default and when the lookup returns null.
        /// </summary>
        public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WildfirePage", "Title", "Wildfire") ?? "Wildfire";
    }
}
