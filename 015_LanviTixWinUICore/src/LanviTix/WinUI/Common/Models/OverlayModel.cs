/*
 * Describes one overlay feed: a name, a source location, a local-file flag, and a refresh interval
 * that notifies listeners when it changes. Identity rests on Source alone: Equals, the == and !=
 * operators and the hash code all compare or hash Source. Two overlays with different names but
 * the same Source therefore count as equal.
 */
using Acme.Core;
using Newtonsoft.Json;
using Windows.Foundation;

namespace LanviTix.WinUI.Common.Models;

public class OverlayModel
{
    public string Id { get; set; }

    [JsonProperty] public string Name { get; set; }

    /// <summary>
    /// Identifies the source. This is the URI of the feed.
    /// </summary>
    [JsonProperty] public string Source { get; set; }

    [JsonProperty] public bool IsLocalFile { get; set; }

    /// <summary>
    /// The same shared instance is returned on every access, so a change made through it is seen by
    /// every caller.
    /// </summary>
    public static OverlayModel Default { get; } = new OverlayModel { IsLocalFile = true };

    private TimeSpan refreshInterval = TimeSpan.Zero;

    [JsonProperty]
    public TimeSpan RefreshInterval
    {
        get => refreshInterval;
        set
        {
            if (refreshInterval != value)
            {
                refreshInterval = value;
                RefreshIntervalChanged?.Invoke(this, refreshInterval);
            }
        }
    }

    public event TypedEventHandler<OverlayModel, TimeSpan>? RefreshIntervalChanged;


    public override bool Equals(object? obj)
    {
        return obj is OverlayModel WxGeoOverlay && WxGeoOverlay.Source == Source;
    }

    public override int GetHashCode()
    {
        ExceptionEmitterHelper.ThrowWhenNull(Source);
        return Source.GetHashCode();
    }

    public static bool operator ==(OverlayModel p1, OverlayModel p2)
    {
        if (p1 is null)
            return p2 is null;

        if (p2 is null)
            return false;

        return p1.Equals(p2);
    }

    public static bool operator !=(OverlayModel p1, OverlayModel p2)
    {
        return !(p1 == p2);
    }
}
