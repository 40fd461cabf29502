using LanviTix.Extensibility.Hosting.Supervision;

namespace LanviTix.Extension.LocationFeed
{
    /// <summary>
    /// Resolves the position plugins' staleness limit, which each publisher chooses.
    /// </summary>
    public static class PluginPositionStaleLimit
    {
        /// <summary>
        /// The longest effective limit across the position plugins engaged right now, the
        /// default (<paramref name="appDefaultSeconds"/>) standing in for a publisher
        /// without one. Null when no position plugin is engaged, so no age limit applies.
        /// </summary>
        public static TimeSpan? Resolve(PluginSupervisor supervisor, int appDefaultSeconds)
        {
            var engaged = supervisor.EngagedPublishersOf("position");
            if (engaged.Count == 0)
                return null;

            // The longest limit wins: with publishers at 30 and unset under a default of 60, the
            // result is 60 seconds.
            int seconds = engaged
                .Select(info => info.StaleAfterSeconds is > 0 ? info.StaleAfterSeconds.Value : appDefaultSeconds)
                .Max();

            // A non-positive maximum, only possible with a non-positive default, means no limit.
            return seconds > 0 ? TimeSpan.FromSeconds(seconds) : null;
        }
    }
}
