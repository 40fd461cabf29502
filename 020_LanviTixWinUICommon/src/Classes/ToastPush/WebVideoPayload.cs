using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Classes.ToastPush
{
    /// <summary>
    /// Payload representing a webpage with a video.
    /// </summary>
    public class WebVideoPayload : DeepLinkPayload
    {
        /// <summary>
        /// Nothing to set up; the class adds no members of its own.
        /// </summary>
        public WebVideoPayload()
        {
        }
    }
}
