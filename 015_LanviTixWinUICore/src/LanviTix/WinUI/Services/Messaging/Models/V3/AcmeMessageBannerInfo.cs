/*
 * Picks at most two banners from a message list and exposes them as a dismissible stack. Top is
 * the first entry not yet dismissed, and Under is the next one. DismissTop flags the current top,
 * then raises DismissTopEvent so listeners can refresh.
 */
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models.V3;

public class AcmeMessageBannerInfo
{
    [JsonProperty("OriginalAcmeMessageV3List")]
    public List<AcmeMessageV3Info> OriginalAcmeMessageV3List { get; set; } = new();

    public AcmeMessageBannerInfo()
    { }

    public AcmeMessageBannerInfo(IEnumerable<AcmeMessageV3> banners)
    {
        var bannerArray = banners?.ToArray() ?? Array.Empty<AcmeMessageV3>();
        if (bannerArray.Length == 0)
        {
            return;
        }

        // A layer banner wins the top slot, and a plain banner is the fallback; the plain banner
        // appears second only when a layer banner was found. For [banner A, layer_banner B with a
        // known LayerId] the list becomes [B, A]. For [layer_banner with LayerId Unknown, banner
        // A] it is just [A].
        var prioritizedLayerBanner = bannerArray.FirstOrDefault(IsRenderableLayerBanner);
        var fallbackWebviewBanner = bannerArray.FirstOrDefault(b => b.Presentation == AcmePresentationV3Type.banner);
        var firstBanner = prioritizedLayerBanner ?? fallbackWebviewBanner;
        if (firstBanner == null)
        {
            return;
        }

        var secondBanner = prioritizedLayerBanner != null
            ? fallbackWebviewBanner
            : null;
        OriginalAcmeMessageV3List = new List<AcmeMessageV3Info>() {
            new AcmeMessageV3Info {
                AcmeMessageV3 = firstBanner
            }
        };

        if (secondBanner != null)
        {
            OriginalAcmeMessageV3List.Add(new AcmeMessageV3Info
            {
                AcmeMessageV3 = secondBanner
            });
        }
    }

    private static bool IsRenderableLayerBanner(AcmeMessageV3 banner)
    {
        return banner.Presentation == AcmePresentationV3Type.layer_banner &&
               banner.LayerId is not null and not AcmeLayerIdV3Type.Unknown;
    }

    public event EventHandler? DismissTopEvent;

    [JsonIgnore]
    public AcmeMessageV3Info? Top
    {
        get
        {
            return OriginalAcmeMessageV3List.FirstOrDefault(e => !e.IsDismissed);
        }
    }

    [JsonIgnore]
    public AcmeMessageV3Info? Under
    {
        get
        {
            return OriginalAcmeMessageV3List.Where(e => !e.IsDismissed).Skip(1).FirstOrDefault();
        }
    }

    public void DismissTop()
    {
        var top = Top;

        if (top is not null)
        {
            top.IsDismissed = true;
        }

        // Raised even when every entry was already dismissed and nothing changed.
        DismissTopEvent?.Invoke(this, EventArgs.Empty);
    }
}
