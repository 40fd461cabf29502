/*
 * Declares license properties with the same names as Windows.Services.Store.StoreLicense:
 * expiration, extended JSON, offer token, activity and SKU id.
 */
using Windows.Services.Store;

namespace LanviTix.WinUI.Core.Interfaces.MSStoreFake;

public interface IStoreLicense
{
    DateTimeOffset ExpirationDate { get; }

    string ExtendedJsonData { get; }

    string InAppOfferToken { get; }

    bool IsActive { get; }

    string SkuStoreId { get; }
}
