using Acme.Core;
using LanviTix.WinUI.Core.Interfaces.MSStoreFake;
using System;
using Windows.Services.Store;

namespace LanviTix.WinUI.Core.Classes.MSStore;

/// <summary>
/// Represents an app, app add-on, or app subscription license.
/// </summary>
public class MRStoreLicense : IStoreLicense
{
    private readonly StoreLicense storeLicense;

    /// <summary>
    /// Creates a new MRStoreLicense instance from a MSStore.StoreLicense
    /// </summary>
    /// <param name="storeLicense">The "StoreLicense"</param>
    public MRStoreLicense(StoreLicense storeLicense)
    {
        // A null license is rejected here, so every instance wraps a real StoreLicense.
        ExceptionEmitterHelper.ThrowWhenNull(storeLicense, "");

        this.storeLicense = storeLicense;
    }

    /// <summary>
    /// Gets the date and time that the license is valid until, or a default date that is in the far future if the license doesn't expire.
    /// </summary>
    public DateTimeOffset ExpirationDate => storeLicense.ExpirationDate;

    /// <summary>
    /// Gets the JSON data that was passed in the developer payload section of the purchase.
    /// </summary>
    /// <remarks>
    /// <para>The <b>ExtendedJsonData</b> property is not supported for apps, and always returns an empty string.</para>
    /// <para>
    /// For more information about scenarios that this property supports, see <see href="https://msdn.microsoft.com/library/windows/apps/mt126995">Selling access
    /// to extra app content</see>.
    /// </para>
    /// <para>This property returns an empty string if no JSON data has been passed in the developer payload section of the purchase.</para>
    /// </remarks>
    public string ExtendedJsonData => storeLicense.ExtendedJsonData;

    /// <summary>
    /// Gets the in-app offer token that is used to redeem, claim, or activate prepaid offer content.
    /// </summary>
    public string InAppOfferToken => storeLicense.InAppOfferToken;

    /// <summary>
    /// Gets a value that indicates whether the license status is active.
    /// </summary>
    public bool IsActive => storeLicense.IsActive;

    /// <summary>
    /// Gets the store ID of the app SKU for which the license was acquired.
    /// </summary>
    /// <remarks>If this license is for an add-on or subscription, the property will take the ID of the add-on or subscription SKU associated with the license, and not the parent SKU.</remarks>
    public string SkuStoreId => storeLicense.SkuStoreId;

    public static implicit operator MRStoreLicense(StoreLicense storeLicense)
    {
        // Null passes through as null instead of reaching the constructor's null check.
        return storeLicense is null ? null : new MRStoreLicense(storeLicense);
    }
}
