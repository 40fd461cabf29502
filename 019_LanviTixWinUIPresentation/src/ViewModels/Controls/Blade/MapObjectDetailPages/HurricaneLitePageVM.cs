/*
 * Backs the detail page for a HurricaneLite map object. It supplies a localized title and two
 * opposite visibilities driven by the AreHurricaneFeaturesMinimal setting. It also exposes a
 * command that sends the frame to PremiumPurchasePage. When that setting is true at construction,
 * the view model schedules the same navigation itself, so the page moves on to the purchase page
 * without user action.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using ReactiveUI;
using TectonicWinUI.Models;
using WinRT;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public partial class HurricaneLitePageVM : MapObjectDetailPageVM<HurricaneLite>
{
    public HurricaneLitePageVM(IStringResourceObtainer stringResourceObtainer,
                               ITectonicSettings tectonicSettings,
                               IFrameContainer frameContainer,
                               HurricaneLite model,
                               IWinUISyncProvider winUISyncProvider) : base(frameContainer, model)
    {
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
        WinUISyncProvider = winUISyncProvider;
        // This call runs last because it reads TectonicSettings and WinUISyncProvider, which stay
        // unset until the assignments above.
        TryGotoToPremiumPurchasePage();
    }


    public                  IStringResourceObtainer StringResourceObtainer { get; }
    public                  ITectonicSettings       TectonicSettings       { get; }
    public                  IWinUISyncProvider      WinUISyncProvider      { get; }

    public override string  Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("HurricaneLitePage", "HurricaneLite", "Hurricane Lite");

    #region  Bound to XAML 

    /// <summary>
    /// This is visible only when features are not minimal, and IsNotPremiumSubscriptionVisibility
    /// is its exact opposite, so exactly one of the two shows for any setting value.
    /// </summary>
    public Visibility IsPremiumSubscriptionVisibility => TectonicSettings.AreHurricaneFeaturesMinimal ? Visibility.Collapsed : Visibility.Visible;

    public Visibility IsNotPremiumSubscriptionVisibility => TectonicSettings.AreHurricaneFeaturesMinimal ? Visibility.Visible : Visibility.Collapsed;

    #endregion


    private void TryGotoToPremiumPurchasePage()
    {
        if (TectonicSettings.AreHurricaneFeaturesMinimal)
        {
            // The delegate hops to a pool thread and then back onto the UI dispatcher queue, so
            // navigation never runs inside the constructor itself; the enqueue result is
            // discarded.
            _ = Task.Run(delegate
                                 {
                                     _ = WinUISyncProvider.Queue.TryEnqueue(DispatcherQueuePriority.Normal, delegate
                                                                                                            {
                                                                                                                GotoPremiumPurchasePage();
                                                                                                            });
                                 });
        }
    }

    /// <summary>
    /// The attribute makes the toolkit's source generator emit a GotoPremiumPurchasePageCommand for
    /// XAML to bind, which is why the class is partial.
    /// </summary>
    [RelayCommand]
    public void GotoPremiumPurchasePage()
    {
        ExceptionEmitterHelper.ThrowWhenNull(FrameContainer, "");

        FrameContainer.Navigate<PremiumPurchasePage>();
        // Clearing after navigating removes the earlier pages from the back stack, so Back cannot
        // return to them.
        FrameContainer.ClearBackStack();
    }
}
