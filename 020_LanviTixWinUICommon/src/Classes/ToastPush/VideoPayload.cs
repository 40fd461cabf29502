/*
 * Deep link payload that adds no members or setup of its own.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Classes.ToastPush
{
    public class VideoPayload : DeepLinkPayload
    {
        public VideoPayload()
        {
        }
    }
}
