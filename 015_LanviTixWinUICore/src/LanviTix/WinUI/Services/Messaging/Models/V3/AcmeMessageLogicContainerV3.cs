/*
 * Reduces a raw message container to the state the UI binds to: the first modal-presented entry of
 * Modals, wrapped so it can be dismissed, plus a banner stack. Both setters raise ReactiveUI
 * change notifications.
 */
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Services.Messaging.Models.V3;

public class AcmeMessageLogicContainerV3 : ReactiveObject
{
    private AcmeMessageV3Info? _modalInfo;
    [JsonProperty("ModalInfo")]
    public AcmeMessageV3Info? ModalInfo
    {
        get => _modalInfo;
        set => this.RaiseAndSetIfChanged<AcmeMessageLogicContainerV3, AcmeMessageV3Info?>(ref _modalInfo, value);
    }

    private AcmeMessageBannerInfo? _bannerInfo;
    [JsonProperty("BannerInfo")]
    public AcmeMessageBannerInfo? BannerInfo
    {
        get => _bannerInfo;
        set => this.RaiseAndSetIfChanged<AcmeMessageLogicContainerV3, AcmeMessageBannerInfo?>(ref _bannerInfo, value);
    }

    // For reading it back from json
    public AcmeMessageLogicContainerV3()
    { }

    public AcmeMessageLogicContainerV3(AcmeMessageV3Container original)
    {
        var modal = original.Modals?.FirstOrDefault(e => e.Presentation == Core.Enums.Messaging.Models.V3.AcmePresentationV3Type.modal);
        ModalInfo = modal == null ? null : new AcmeMessageV3Info
        {
            AcmeMessageV3 = modal
        };

        if (original.Banners?.Any() == true)
        {
            var banner = new AcmeMessageBannerInfo(original.Banners);
            // Banners of other presentation types yield an empty stack with no Top, which is
            // stored as null so callers need only a null check.
            BannerInfo = banner.Top == null ? null : banner;
        }
        else
        {
            BannerInfo = null;
        }
    }
}
