/*
 * Provides the detail-page view model for an AirmetSigmet map object. It hands the frame container
 * and model to the base class and keeps the string resource obtainer so it can build a localized
 * title, passing "Airmet or Sigmet" as the default.
 */
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Newtonsoft.Json;
using ReactiveUI;
using LanviTix.WinUI.Presentation.Controls;
using TectonicWinUI.Models;
using GeoJSON.Net.Geometry;
using GeoJSON.Net.Feature;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public class AirmetSigmetPageVM : MapObjectDetailPageVM<AirmetSigmet>
{

    public IStringResourceObtainer StringResourceObtainer { get; }

    public AirmetSigmetPageVM(IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, AirmetSigmet model) : base(frameContainer, model)
    {
        this.StringResourceObtainer = stringResourceObtainer;
    }

    /// <summary>
    /// The title is looked up again on every read and is not cached.
    /// </summary>
    public override string Title => StringResourceObtainer.GetStringLanguageValueOrDefault("AirmetSigmetPage", "Title", "Airmet or Sigmet");
}
