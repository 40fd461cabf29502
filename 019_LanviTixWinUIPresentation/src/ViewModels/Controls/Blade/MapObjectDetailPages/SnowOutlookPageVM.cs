/*
 * Detail page view model for a snow outlook map object; it adds only a title looked up under the
 * SnowOutlookPage resource section.
 */
using Windows.Storage;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using TectonicWinUI.Models;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class SnowOutlookPageVM
        : MapObjectDetailPageVM<SnowOutlook>
    {

        public IStringResourceObtainer StringResourceObtainer { get; }

        public SnowOutlookPageVM(IStringResourceObtainer stringResourceObtainer,IFrameContainer frameContainer, SnowOutlook model)
           : base(frameContainer, model)
        {
            StringResourceObtainer = stringResourceObtainer;
        }

        public override string Title
        {
            get
            {
                // Reads the Title key on every access, passing "Snow Outlook" as the default; the
                // obtainer is dereferenced without a null check, so it has to be supplied at
                // construction.
                return this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("SnowOutlookPage", "Title", "Snow Outlook");
            }
        }
    }
}
