/*
 * Class tree matching the JSON in a Store product's ExtendedJsonData, filled by AddOnDetails in
 * StoreUtilities through Newtonsoft. ProductAddOn is the root and holds product text per language,
 * related products, the offer token and a list of SKU availabilities. Each availability pairs a
 * Sku, which holds SKU text, flags and ownership CollectionData, with Availability entries that
 * carry conditions and price. Keys absent from the JSON leave the C# defaults: null references,
 * zero numbers and false flags.
 */
using System;

namespace LanviTix.WinUI.Services.Models.MicrosoftStore
{
    /// <summary>
    /// Root of the graph; its arrays stay null when their key is absent, so code that reads them
    /// must allow for that.
    /// </summary>
    internal class ProductAddOn
    {
        public Localizedproperty[] LocalizedProperties { get; set; }
        public Marketproperty[] MarketProperties { get; set; }
        public string ProductId { get; set; }
        public Properties Properties { get; set; }
        public string ProductKind { get; set; }
        public Displayskuavailability[] DisplaySkuAvailabilities { get; set; }
    }

    /// <summary>
    /// Product-level text, one entry per Language value; SKU-level text lives in Localizedproperty1
    /// instead.
    /// </summary>
    public class Localizedproperty
    {
        public string DeveloperName { get; set; }
        public string PublisherName { get; set; }
        public string PublisherWebsiteUri { get; set; }
        public string SupportUri { get; set; }
        public Image[] Images { get; set; }
        public string ProductDescription { get; set; }
        public string ProductTitle { get; set; }
        public string ShortTitle { get; set; }
        public string ShortDescription { get; set; }
        public string Language { get; set; }
    }

    /// <summary>
    /// Legal strings reached through Localizedproperty1.LegalText; each Uri field is kept as a
    /// plain string.
    /// </summary>
    public class Legaltext
    {
        public string AdditionalLicenseTerms { get; set; }
        public string Copyright { get; set; }
        public string CopyrightUri { get; set; }
        public string PrivacyPolicy { get; set; }
        public string PrivacyPolicyUri { get; set; }
        public string Tou { get; set; }
        public string TouUri { get; set; }
    }

    /// <summary>
    /// Product-level properties, kept apart from the SKU-level Properties1 because the two shapes
    /// have different fields. PackageFamilyName is typed object, so any JSON value binds to it.
    /// </summary>
    public class Properties
    {
        public object PackageFamilyName { get; set; }
        public string InAppOfferToken { get; set; }
    }


    public class Eligibilityproperties
    {
        public object[] Remediations { get; set; }
        public object[] Affirmations { get; set; }
    }



    /// <summary>
    /// Height and Width fall back to 0 when the JSON omits them; Uri stays a raw string.
    /// </summary>
    public class Image
    {
        public object BackgroundColor { get; set; }
        public object Caption { get; set; }
        public object ForegroundColor { get; set; }
        public int Height { get; set; }
        public string ImagePurpose { get; set; }
        public string Uri { get; set; }
        public int Width { get; set; }
    }

    /// <summary>
    /// Each entry lists related products as pairs of id and relationship-type strings.
    /// </summary>
    public class Marketproperty
    {
        public Relatedproduct[] RelatedProducts { get; set; }
    }

    public class Relatedproduct
    {
        public string RelatedProductId { get; set; }
        public string RelationshipType { get; set; }
    }

    /// <summary>
    /// Links one Sku to its Availability entries.
    /// </summary>
    public class Displayskuavailability
    {
        public Sku Sku { get; set; }
        public Availability[] Availabilities { get; set; }
    }

    public class Sku
    {
        public Localizedproperty1[] LocalizedProperties { get; set; }
        public Properties1 Properties { get; set; }
        public string SkuId { get; set; }
        public object RecurrencePolicy { get; set; }
        public Collectiondata CollectionData { get; set; }
    }

    /// <summary>
    /// SKU-level flags such as IsTrial and IsRepurchasable, plus SkuDisplayRank as an int; they
    /// read false or 0 when missing.
    /// </summary>
    public class Properties1
    {
        public string CustomDeveloperData { get; set; }
        public object FulfillmentType { get; set; }
        public object BundledSkus { get; set; }
        public bool IsRepurchasable { get; set; }
        public int SkuDisplayRank { get; set; }
        public bool IsTrial { get; set; }
    }

    /// <summary>
    /// Ownership record for the SKU. The camelCase names still bind because Newtonsoft falls back
    /// to a case-insensitive name match. The dates are non-nullable, so a missing date reads as
    /// DateTimeOffset.MinValue, not null.
    /// </summary>
    public class Collectiondata
    {
        public DateTimeOffset acquiredDate { get; set; }
        public bool autoRenew { get; set; }
        public object[] additionalIds { get; set; }
        public string devOfferId { get; set; }
        public object[] effectiveBeneficiaries { get; set; }
        public DateTimeOffset endDate { get; set; }
        public object[] externalReferences { get; set; }
        public object[] fulfillmentData { get; set; }
        public string inAppOfferToken { get; set; }
        public bool isCacheable { get; set; }
        public string itemId { get; set; }
        public string localTicketReference { get; set; }
        public DateTimeOffset modifiedDate { get; set; }
        public object[] musicTracksInfo { get; set; }
        public string orderId { get; set; }
        public string orderLineItemId { get; set; }
        public string ownershipType { get; set; }
        public string productFamily { get; set; }
        public string productId { get; set; }
        public string productKind { get; set; }
        public string productTitleId { get; set; }
        public string purchasedCountry { get; set; }
        public int quantity { get; set; }
        public string skuId { get; set; }
        public string skuType { get; set; }
        public string sharingSource { get; set; }
        public DateTimeOffset startDate { get; set; }
        public string status { get; set; }
        public object[] tags { get; set; }
        public string transactionId { get; set; }
    }

    /// <summary>
    /// SKU-level text; here SkuDisplayRank is an object array, unlike the int of the same name in
    /// Properties1.
    /// </summary>
    public class Localizedproperty1
    {
        public string SkuDescription { get; set; }
        public string SkuTitle { get; set; }
        public string SkuButtonTitle { get; set; }
        public object[] SkuDisplayRank { get; set; }
        public Legaltext LegalText { get; set; }
        public string Language { get; set; }
    }

    /// <summary>
    /// DisplayRank and RemediationRequired default to 0 and false when absent; the price sits under
    /// OrderManagementData.Price.
    /// </summary>
    public class Availability
    {
        public string[] Actions { get; set; }
        public string AvailabilityId { get; set; }
        public Conditions Conditions { get; set; }
        public Ordermanagementdata OrderManagementData { get; set; }
        public int DisplayRank { get; set; }
        public bool RemediationRequired { get; set; }
    }

    public class Conditions
    {
        public DateTimeOffset EndDate { get; set; }
    }

    public class Ordermanagementdata
    {
        public Price Price { get; set; }
    }

    /// <summary>
    /// Currency code with list and MSRP values held as float, read straight from the JSON numbers.
    /// </summary>
    public class Price
    {
        public string CurrencyCode { get; set; }
        public float ListPrice { get; set; }
        public float MSRP { get; set; }
    }
}
