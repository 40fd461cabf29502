/*
 * Builds the product lists shown for a station, driven by the metadata attribute on each
 * PerStationProductType value. ModifyList and ToObservableCollection both fill an
 * ObservableCollection through AddEnumProds, which puts a header entry first, then the native
 * products, an optional separator, and then the derived products. BuildList produces a flat list
 * with no header or separator, and GetList caches that list in a static field. The remaining
 * helpers read single attribute flags or look up localized labels, and the Contains overloads test
 * a list for a product.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using Acme.Core;
using DynamicData;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Common.Models.PerStation;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Attributes;
using LanviTix.WinUI.Core.Interfaces;

namespace TectonicWinUI;

public static class PerStationCollectionFactory
{
    /// <summary>
    /// Filled by the first GetList call and returned unchanged by every later call, whatever
    /// obtainer those calls pass.
    /// </summary>
    private static IEnumerable<PerStationProductItem> _productItems;

    /// <summary>
    /// Replaces the whole contents of the collection, with stationId as the header label, so it is
    /// meant to be given the full product set each time.
    /// </summary>
    public static void ModifyList(this ObservableCollection<PerStationProductItem> collection, IEnumerable<string> productTypes, string stationId, IStringResourceObtainer stringResourceObtainer)
    {
        collection.Clear();
        List<PerStationProductType> converted = [];
        foreach (var productType in productTypes)
        {
            // Parsing ignores case. Strings that match no enum name are left out rather than
            // failing the whole call.
            if (Enum.TryParse(productType, true, out PerStationProductType parsed))
            {
                converted.Add(parsed);
            }
            else
            {
                LoggingExtensions._logger.LogWarning("Tectonic sent us a product we don't have" + productType + " is not a valid PerStationProductType.", []);
                // Pauses only when a debugger is attached. Otherwise the warning is all that is
                // recorded.
                if (Debugger.IsAttached) Debugger.Break();
            }
        }

        AddEnumProds(collection, converted, stationId, stringResourceObtainer);
    }

    public static ObservableCollection<PerStationProductItem> ToObservableCollection(IStringResourceObtainer stringResourceObtainer)
    {
        ObservableCollection<PerStationProductItem> rtrn = [];

        var allProds = Enum.GetValues<PerStationProductType>();
        // The header label here is a localized prompt rather than a station id. The hard-coded
        // text is used if the lookup returns null.
        var defaultBaseLabel = stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PerStationCollectionFactory", "ChooseStation", "Choose Station") ?? "Choose Station";

        AddEnumProds(rtrn, allProds, defaultBaseLabel, stringResourceObtainer);

        return rtrn;
    }

    private static void AddEnumProds(ObservableCollection<PerStationProductItem> rtrn, IEnumerable<PerStationProductType> prods, string stationId, IStringResourceObtainer stringResourceObtainer)
    {
        rtrn.Add(new PerStationProductItem
        {
            DisplayName = stationId,
            PerStationProduct = null,
            IsHeaderEntry = true,
            IsSeperator = false
        });
        // Drops values that have no info attribute or are marked in-house. The tuple keeps the
        // attribute as Item1 next to the enum value.
        var checkedProds = prods.Select(prod => (prod.Attribute<PerStationProductType, PerStationProductInfoAttribute>(), prod)).Where(item => item.Item1 != null && item.Item1.IsInHouse == false);
        // These queries are deferred. Any, Count and AddRange each run them again, which repeats
        // the attribute and label lookups and builds new item objects every time.
        var matchedNativeProds = checkedProds.Where(item => item.Item1.IsDerivedProduct == false).OrderBy(item => item.Item1.ListOrder)
            .Select(item => new PerStationProductItem
            {
                DisplayName = GetDisplayName(item.prod, stringResourceObtainer),
                PerStationProduct = item.prod,
                IsElevationSupported = item.Item1.SupportsElevation,
                IsHeaderEntry = false,
                IsSeperator = false,
            });
        var matchedDerivedProds = checkedProds.Where(item => item.Item1.IsDerivedProduct).OrderBy(item => item.Item1.ListOrder).Select(item => new PerStationProductItem
        {
            DisplayName = GetDisplayName(item.prod, stringResourceObtainer),
            PerStationProduct = item.prod,
            IsElevationSupported = item.Item1.SupportsElevation,
            IsHeaderEntry = false,
            IsSeperator = false,
        });

        AddNativeProducts(rtrn, matchedNativeProds, stringResourceObtainer);

        // The separator appears only when both groups are non-empty. A list with products from
        // only one group has no divider.
        if (matchedNativeProds.Count() > 0 && matchedDerivedProds.Count() > 0)
        {
            var derived = stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PerStationCollectionFactory", "Derived", "  -- Derived --  ") ?? "  -- Derived --  ";
            rtrn.Add(new PerStationProductItem
            {
                DisplayName = derived,
                PerStationProduct = null,
                IsHeaderEntry = false,
                IsSeperator = true
            });
        }

        rtrn.AddRange(matchedDerivedProds);
    }

    private static void AddNativeProducts(ObservableCollection<PerStationProductItem> rtrn, IEnumerable<PerStationProductItem> nativeProds,
        IStringResourceObtainer stringResourceObtainer)
    {
        // When an Unknown product appears among the native items, a Native entry is added ahead of
        // them. For example, native items [Unknown, A] become Native, Unknown, A.
        if (nativeProds.Any(np => np.PerStationProduct == PerStationProductType.Unknown))
        {
            var theProd = PerStationProductType.Native;
            rtrn.Add(new PerStationProductItem
            {
                DisplayName = GetDisplayName(theProd, stringResourceObtainer),
                PerStationProduct = theProd,
                IsElevationSupported = false,
                IsHeaderEntry = false,
                IsSeperator = false
            });
        }

        rtrn.AddRange(nativeProds);
    }

    /// <summary>
    /// Looks up the key formed from the enum name plus "DisplayLabel" under the
    /// "PerStationCollectionFactory" section. It falls back to the attribute's DisplayLabel, or to
    /// "Unknown" when there is no attribute. A null obtainer also gives the fallback.
    /// </summary>
    public static string GetDisplayName(PerStationProductType item, IStringResourceObtainer stringResourceObtainer)
    {
        var info = item.Attribute<PerStationProductType, PerStationProductInfoAttribute>();
        var defaultValue = info?.DisplayLabel ?? "Unknown";
        return stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("PerStationCollectionFactory", item + "DisplayLabel", defaultValue) ?? defaultValue;
    }

    public static bool GetIncludeThis(PerStationProductType item)
    {
        var info = item.Attribute<PerStationProductType, PerStationProductInfoAttribute>();
        // Values without the info attribute count as excluded. This matches the filter that
        // AddEnumProds and BuildList apply.
        if (info == null) return false;

        var includeThis = info.IsInHouse == false;
        return includeThis;
    }

    public static bool GetIsDerived(PerStationProductType item)
    {
        var info = item.Attribute<PerStationProductType, PerStationProductInfoAttribute>();
        if (info == null) return false;

        return info.IsDerivedProduct;
    }

    public static bool SupportsElevation(PerStationProductType item)
    {
        var info = item.Attribute<PerStationProductType, PerStationProductInfoAttribute>();
        if (info == null) return false;
        return info.SupportsElevation;
    }

    public static bool IsSpanWidthFixed(PerStationProductType item)
    {
        var info = item.Attribute<PerStationProductType, PerStationProductInfoAttribute>();
        if (info == null) return false;
        return info.IsSpanWidthFixed;
    }

    public static IEnumerable<PerStationProductItem> GetList(IStringResourceObtainer stringResourceObtainer)
    {
        // The list is built only once. Labels therefore stay in whatever language was active at
        // the first call.
        _productItems ??= BuildList(stringResourceObtainer);
        return _productItems;
    }

    /// <summary>
    /// Applies the same filter and ordering as AddEnumProds. It differs in three ways: there is no
    /// header, separator or extra Native entry; labels come from the "prod_" keys; and the result
    /// is copied into a List, so it is evaluated only once.
    /// </summary>
    public static IEnumerable<PerStationProductItem> BuildList(IStringResourceObtainer stringResourceObtainer)
    {
        var rtrn = new List<PerStationProductItem>();
        var allProds = Enum.GetValues<PerStationProductType>();
        var checkedProds = allProds.Select(prod => (prod.Attribute<PerStationProductType, PerStationProductInfoAttribute>(), prod))
            .Where(item => item.Item1 != null && item.Item1.IsInHouse == false);
        var matchedNativeProds = checkedProds.Where(item => item.Item1.IsDerivedProduct == false).OrderBy(item => item.Item1.ListOrder)
            .Select(item => new PerStationProductItem
            {
                DisplayName = GetDisplayNameFromResource(item.prod, stringResourceObtainer),
                PerStationProduct = item.prod,
                IsElevationSupported = item.Item1.SupportsElevation,
                IsHeaderEntry = false,
                IsSeperator = false,
            });
        var matchedDerivedProds = checkedProds.Where(item => item.Item1.IsDerivedProduct).OrderBy(item => item.Item1.ListOrder).Select(item => new PerStationProductItem
        {
            DisplayName = GetDisplayNameFromResource(item.prod, stringResourceObtainer),
            PerStationProduct = item.prod,
            IsElevationSupported = item.Item1.SupportsElevation,
            IsHeaderEntry = false,
            IsSeperator = false,
        });
        rtrn.AddRange(matchedNativeProds);
        rtrn.AddRange(matchedDerivedProds);

        return rtrn;
    }

    /// <summary>
    /// Returns a display label, probably directly from tectonic, or localized.
    /// </summary>
    public static string GetDisplayNameFromResource(PerStationProductType item, IStringResourceObtainer stringResourceObtainer)
    {
        var info = item.Attribute<PerStationProductType, PerStationProductInfoAttribute>();
        var defaultValue = info?.DisplayLabel ?? "Unknown";
        // The key is "prod_" followed by the enum name. This is a different lookup from the one in
        // GetDisplayName, so the two methods may return different text for the same product.
        return stringResourceObtainer?.GetStringLanguageValueOrDefault($"prod_{item}", defaultValue) ?? defaultValue;
    }

    public static bool Contains(this IEnumerable<PerStationProductItem> list, string tectonicId)
    {
        // Parsing ignores case, and an unparseable id gives false. The parsed value goes to the
        // nullable overload below.
        if (!Enum.TryParse(tectonicId, true, out PerStationProductType prod)) return false;
        return list.Contains(prod);
    }

    public static bool Contains(this IEnumerable<PerStationProductItem> list, PerStationProductType? product)
    {
        var rtrn = false;
        if (product.HasValue)
        {
            // Header and separator entries carry a null product, so they never match a value that
            // is present.
            rtrn = list.Select(p => p.PerStationProduct).Contains(product);
        }
        return rtrn;
    }
}
