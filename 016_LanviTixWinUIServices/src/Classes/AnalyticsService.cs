/*
 * Implements the analytics interface with methods whose bodies are all empty, so every
 * subscription, offer and promotion call is accepted and has no effect.
 */
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces.Services;
using Windows.Services.Store;

namespace LanviTix.WinUI.Services.Classes
{
    public class AnalyticsService : IAnalyticsService
    {
        public void MonthlyTrialSubscriptionStarted(StoreProduct addOn) { }

        public void OfferPresented(string code) { }

        /// <summary>
        /// Callers that omit the id pass the default string shown.
        /// </summary>
        public void PromotionBannerPresented(string promotion_id = "promo_view") { }

        public void PromotionBannerTapped(string promotion_id = "promotion_tap") { }

        public void YearlyPremiumSubscriptionStarted(StoreProduct addOn) { }
    }
}
