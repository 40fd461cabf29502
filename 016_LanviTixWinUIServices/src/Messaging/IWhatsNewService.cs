/*
 * Contract that streams investment popovers and banner messages, accepts a premium-trial observer,
 * and runs two asynchronous processing steps.
 */
using LanviTix.WinUI.Services.Messaging.Models;

namespace LanviTix.WinUI.Services.Messaging;

public interface IWhatsNewService
{
    IObservable<InvestmentPopoverModel> OnInvestmentPopover { get; }

    IObservable<AcmeMessage> OnMessageBanner { get; }

    void SetPremiumTrialMessageObserver(IObserver<PremiumTrialModel> premiumTrialMessageObserver);

    Task ProcessAppropriateStartupAsync();

    Task ProcessMothershipStuffAsync();
}
