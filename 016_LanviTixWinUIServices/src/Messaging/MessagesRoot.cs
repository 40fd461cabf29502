/*
 * Wraps the "messages" array of the startup JSON. If the array is absent, the list stays empty.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging
{
    public class MessagesRoot
    {
        [JsonProperty(PropertyName = "messages")]
        public List<AcmeMessage> Messages { get; set; } = [];
    }
}
