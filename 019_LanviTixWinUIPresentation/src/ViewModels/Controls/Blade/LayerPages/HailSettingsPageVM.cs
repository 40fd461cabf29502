/*
 * Exposes the hail layer's opacity for binding, reading it from and writing it straight through to
 * the shared tectonic settings.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;

using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages
{
    public class HailSettingsPageVM : BladePageVM
    {
        public HailSettingsPageVM(ITectonicSettings tectonicSettings, IFrameContainer frameContainer)
            : base(frameContainer)
        {
            TectonicSettings = tectonicSettings;
        }

        public ITectonicSettings TectonicSettings { get; }

        public override string Title => LanviTix.Languages.Localized.Presentation.Hailsettingspage.Title;

        public double HailOpacity
        {
            // A null stored opacity reads as 0.4. The setter always stores a non-null float and
            // raises the notification, even when the value is unchanged.
            get => (double?)TectonicSettings.HailOpacity ?? 0.4;
            set { TectonicSettings.HailOpacity = (float?)value; this.RaisePropertyChanged(nameof(HailOpacity)); }
        }
    }
}
