/*
 * Extension that turns a StoreProduct's ExtendedJsonData string into a ProductAddOn graph through
 * Newtonsoft.
 */
using Newtonsoft.Json;
using Windows.Services.Store;

namespace LanviTix.WinUI.Services.Models.MicrosoftStore
{
    internal static class StoreUtilities
    {
        internal static ProductAddOn AddOnDetails(this StoreProduct storeProduct)
        {
            return JsonConvert.DeserializeObject<ProductAddOn>(storeProduct.ExtendedJsonData);
        }
    }
}
