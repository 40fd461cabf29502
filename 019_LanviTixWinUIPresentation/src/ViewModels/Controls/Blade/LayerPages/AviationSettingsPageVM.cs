/*
 * View model for the aviation settings blade page. It keeps the string resource source, tectonic
 * settings and flight plan view model it is given, and passes the frame container to BladePageVM.
 * It also supplies a localized title.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages
{
    public class AviationSettingsPageVM : BladePageVM
    {
        public IStringResourceObtainer StringResourceObtainer { get; }

        public ITectonicSettings TectonicSettings { get; }

        public AviationSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer FrameContainer, FlightPlanVM flightPlan)
             : base(FrameContainer)
        {
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
            FlightPlan = flightPlan;
        }

        /// <summary>
        /// Set only in the constructor, because the property has no setter.
        /// </summary>
        public FlightPlanVM FlightPlan { get; }

        public override string Title
        {
            get
            {
                // The null-conditional call makes Title null instead of throwing when no string
                // resource source was supplied; otherwise "Aviation" is passed as the default.
                return StringResourceObtainer?.GetStringLanguageValueOrDefault("AviationSettingsPage", "Title", "Aviation");
            }
        }
    }
}
