/*
 * Plain data holder for one add-on license: offer token, product and SKU ids and types, expiration
 * text and an active flag.
 */
namespace LanviTix.WinUI.Services.Models.MicrosoftStore
{
    internal class LicenseAddOn
    {
        public string InAppOfferToken { get; set; }
        public string ProductId { get; set; }
        public string ProductType { get; set; }
        public string SkuId { get; set; }
        public string SkuType { get; set; }
        public string Expiration { get; set; }
        public bool IsActive { get; set; }
    }
}
