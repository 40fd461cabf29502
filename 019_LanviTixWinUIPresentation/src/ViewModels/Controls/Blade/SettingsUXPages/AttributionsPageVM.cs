/*
 * Backs the attribution list page. At construction it reads the licence data from TectonicMap,
 * deserializes it into attribution entries, sorts them by name ignoring case under the current
 * culture, and keeps the result for binding. Opening an entry navigates the frame to
 * AttributionWebPage with that entry as the parameter, where AttributionWebPageVM reads its Url.
 */
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Models;
using Newtonsoft.Json;
using TectonicWinRT;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages
{
    public class AttributionsPageVM : BladePageVM
    {
        public ILanviTixLogger Logger { get; }

        public IStringResourceObtainer StringResourceObtainer { get; }

        public AttributionsPageVM(
            ILanviTixLogger logger,
            IStringResourceObtainer stringResourceObtainer,
            IFrameContainer frameContainer)
            : base(frameContainer)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            // Loaded once here and never refreshed; a failure leaves an empty list instead of
            // throwing from the constructor.
            Attributions = LoadAttributions();
        }

        public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
            "Attributions",
            "Title",
            "Attributions");

        public void OpenAttribution(TectonicAttribution attribution)
        {
            // Stops navigation with an exception when no frame container is present.
            ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");
            FrameContainer.Navigate<AttributionWebPage>(attribution);
        }

        public IReadOnlyList<TectonicAttribution> Attributions { get; }

        private IReadOnlyList<TectonicAttribution> LoadAttributions()
        {
            try
            {
                string rawJson = TectonicMap.LicensesAndAttributions();
                // A JSON literal null deserializes to null, so the fallback still gives an empty
                // list.
                var loaded = JsonConvert.DeserializeObject<List<TectonicAttribution>>(rawJson) ?? [];
                return loaded.OrderBy(attribution => attribution.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
            }
            catch (Exception ex)
            {
                // Any read, parse or sort error is logged and the page opens with no entries.
                Logger?.Log(ex);
                return [];
            }
        }
    }
}
