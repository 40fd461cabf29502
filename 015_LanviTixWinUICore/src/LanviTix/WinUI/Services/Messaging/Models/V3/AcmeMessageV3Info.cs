/*
 * Pairs a message with a serialized dismissed flag; every IsDismissed assignment raises
 * IsDismissedChanged, even when the value does not change.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models.V3;

public class AcmeMessageV3Info
{
    private bool _isDismissed;

    [JsonProperty("AcmeMessageV3")]
    public AcmeMessageV3 AcmeMessageV3 { get; set; }

    [JsonProperty("IsDismissed")]
    public bool IsDismissed
    {
        get => _isDismissed;
        set
        {
            _isDismissed = value;
            IsDismissedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public event EventHandler? IsDismissedChanged;
}
