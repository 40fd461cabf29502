/*
 * Declares analytics calls for subscription starts of a Store add-on, for offers presented by
 * code, and for promotion banner views and taps with default ids.
 */
using Windows.Services.Store;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IAnalyticsService
{
    void MonthlyTrialSubscriptionStarted(StoreProduct addOn);

    void YearlyPremiumSubscriptionStarted(StoreProduct addOn);

    void OfferPresented(string code);

    void PromotionBannerPresented(string promotion_id = "promo_view");

    void PromotionBannerTapped(string promotion_id = "promotion_tap");
}
