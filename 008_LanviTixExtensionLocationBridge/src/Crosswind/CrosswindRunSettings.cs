namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>
/// The crosswind settings whose member names key the seeded secrets (<see cref="PluginSupport.PluginSeedSecrets"/>).
/// </summary>
public sealed class CrosswindRunSettings
{
    /// <summary>The crosswind endpoint's subscription key.</summary>
    public string? CrosswindSubscriptionKey { get; init; }
}
