/*
 * Declares settable fields of a license's extended data, where metadata, developer offer id and
 * expiration may be null and the token, activity, product and SKU fields are non-nullable.
 */
namespace LanviTix.WinUI.Core.Interfaces.MSStoreFake;

public interface IStoreLicenseExtendedData
{
    Dictionary<string, object>? AdditionalMetadata { get; set; }

    string? DeveloperOfferId { get; set; }

    DateTimeOffset? Expiration { get; set; }

    string InAppOfferToken { get; set; }

    bool IsActive { get; set; }

    string ProductId { get; set; }

    string ProductType { get; set; }

    string SkuId { get; set; }

    string SkuType { get; set; }
}
