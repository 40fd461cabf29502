/*
 * Detail page view model for a Tfr map object; beyond the base page it only supplies a title
 * resolved through the string resource service.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using TectonicWinUI.Models;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class TfrPageVM : MapObjectDetailPageVM<Tfr>
    {
        public IStringResourceObtainer StringResourceObtainer { get; }
        public TfrPageVM(IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, Tfr model) : base(frameContainer, model)
        {
            StringResourceObtainer = stringResourceObtainer;
        }

        /// <summary>
        /// Resolves the "Title" key under "TfrPage", passing "TFR" as the default text; it is
        /// evaluated on every read.
        /// </summary>
        public override string Title =>
            StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("TfrPage", nameof(Title), "TFR");
    }
}
