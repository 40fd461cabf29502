/*
 * Turns a protocol activation URI into a deep link target, query parameters, optional coordinates
 * and path segments, which callers then read through the public properties. CheckForDeepLink
 * drives the flow. It clears the previous result and reads lat and lng. It copies the query pairs
 * into a case-insensitive dictionary and builds a path from the host and path, or from the path
 * alone for other schemes. It then splits that path and asks ResolveTarget to pick a target.
 * ResolveTarget reads query values such as url and v and also adds path values such as id, so the
 * query must be parsed before it runs. A final check turns a matched target into
 * InvalidUrlParameter when its url value fails validation.
 */
using Acme.Core.Helpers;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.AppLifecycle;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;

namespace LanviTix.WinUI.Services.Classes
{
    public partial class DeepLinkService : IDeepLinkService 
    {
        // Wildfires details
        public const int WildfireDeepLinkVersion = 5;

        private readonly ILogger _logger;
        /// <summary>
        /// Read only by IsLanviTixDeepLinkScheme, to learn which app variant is running and so
        /// which custom scheme counts as the app's own.
        /// </summary>
        private readonly ILanviTixApp _lanviTixApp;
        /// <summary>
        /// Holds query pairs plus values taken from the path. Keys match regardless of case, so
        /// ?URL= and ?url= share one entry. A path value written later by ResolveTarget replaces a
        /// query value with the same key.
        /// </summary>
        private readonly Dictionary<string, string> _parameters = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Segments with empty entries removed, as split in CheckForDeepLink. It starts empty so
        /// the lookup helpers work before any activation, and it is only replaced when a protocol
        /// activation carries a non-null URI.
        /// </summary>
        private string[] _segments = Array.Empty<string>();

        public DeepLinkService(
            ILogger logger,
            ILanviTixApp lanviTixApp)
        {
            _logger = logger;
            _lanviTixApp = lanviTixApp;
        }
        /// <summary>
        /// Reset to false by each CheckForDeepLink call. The setter is public so a consumer can
        /// mark the link as acted on.
        /// </summary>
        public bool WasHandled { get; set; } = false;

        /// <summary>
        /// True for every resolved target other than None, including InvalidUrlParameter and
        /// UpdateRequired, so callers still need DeepLinkTarget to tell a usable link from a
        /// rejected one.
        /// </summary>
        public bool IsDeepLinkPresent => DeepLinkTarget != DeepLinkTargetType.None;
        
        /// <summary>
        /// Set together with Latitude and Longitude, and only when both lat and lng parse as
        /// numbers.
        /// </summary>
        public bool HasLocation { get; private set; } = false;
        
        public double? Latitude { get; private set; } = null;
        
        public double? Longitude { get; private set; } = null;
        
        /// <summary>
        /// Stays None unless a protocol activation resolves a target. A matched target can later be
        /// replaced by InvalidUrlParameter when the url check fails.
        /// </summary>
        public DeepLinkTargetType DeepLinkTarget { get; private set; }
        
        /// <summary>
        /// Hands out the live dictionary rather than a copy, so what a caller holds changes on the
        /// next CheckForDeepLink.
        /// </summary>
        public IReadOnlyDictionary<string, string> Parameters => _parameters;
        
        /// <summary>
        /// Only assigned after a protocol activation with a non-null URI, so other activation kinds
        /// leave the earlier value in place.
        /// </summary>
        public Uri OriginalUri { get; private set; }
        
        /// <summary>
        /// Copies the array on each read, so the returned collection does not change when a later
        /// CheckForDeepLink replaces the segments.
        /// </summary>
        public ReadOnlyCollection<string> Segments =>
            new(_segments.ToArray());

        /// <summary>
        /// Compares one position while ignoring case. An index at or past the segment count returns
        /// false instead of throwing: index 3 on layers/streams/ss gives false.
        /// </summary>
        public bool IsSegmentAtIndex(int indx, string key)
        {
            bool result = false;
            if (_segments != null && _segments.Length >= indx + 1)
            {
                result = _segments[indx].Equals(key, StringComparison.OrdinalIgnoreCase);
            }

            return result;
        }
        
        /// <summary>
        /// Matches the key at any position, ignoring case. Empty entries can't match because they
        /// were removed at split time.
        /// </summary>
        public bool Contains(string key)
        {
            return _segments.Any(s => s.Equals(key, StringComparison.OrdinalIgnoreCase));
        }
        
        /// <summary>
        /// Returns the first position whose segment equals the key, ignoring case, or -1 when none
        /// does. For example, "details" in layers/avalanches/details/42 gives 2.
        /// </summary>
        public int IndexOf(string key)
        {
            for (int i = 0; i < _segments.Length; i++)
            {
                if (string.Equals(_segments[i], key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Must run for an activation before a consumer reads IsDeepLinkPresent, Parameters or
        /// Segments, since it is the only place those values are filled.
        /// </summary>
        public void CheckForDeepLink(ActivationArgsInfo activationInfo)
        {
            // Reset the state for this query.
            WasHandled = false;
            DeepLinkTarget = DeepLinkTargetType.None;
            HasLocation = false;
            Latitude = null;
            Longitude = null;
            // Clearing is required because ResolveTarget reads url and v from this dictionary, and
            // stale values from an earlier link would otherwise pass its checks.
            _parameters.Clear();

            try
            {
                // Only care about protocol activation for deep linking
                if (activationInfo.Kind == ExtendedActivationKind.Protocol)
                {
                    var uri = activationInfo.ProtocolUri;
                    if (uri != null)
                    {
                        _logger.LogInformation($"[DeepLink] Protocol activation detected: {uri.OriginalString}");
                        
                        // Parse location parameters (lat, lng) - these work with ANY deep link
                        ParseLocationParams(uri);
                        
                        // Parse all query parameters
                        ParseQueryParams(uri);

                        // Get the deep link path
                        var deepLinkPath = GetDeepLinkPath(uri);
                        // The raw split keeps empty entries so some branches can react to the
                        // exact slash layout. For example, layers/streams/ss/abc gives four raw
                        // entries, while layers/streams/ss/abc/ gives five and is rejected.
                        var rawSegments = deepLinkPath.Split('/');
                        _segments = deepLinkPath.Split('/', StringSplitOptions.RemoveEmptyEntries);

                        // Determine target type
                        DeepLinkTarget = ResolveTarget(_segments, rawSegments);

                        // Only a matched target goes through the url check. A link that resolved
                        // to None stays None even when its url is bad.
                        if(IsDeepLinkPresent)
                        {
                            _logger.LogInformation($"[DeepLink] Deep link matched: {DeepLinkTarget}");

                            // Targets exempted by IsGeneralMessageDeepLinkTargetType skip this
                            // check. For any other target, an invalid url value overrides the
                            // result, even Forecast or UpdateRequired.
                            if (!IsGeneralMessageDeepLinkTargetType() &&
                                ContainsInvalidUriQueryParam())
                            {
                                DeepLinkTarget = DeepLinkTargetType.InvalidUrlParameter;
                            }
                        }

                        OriginalUri = uri;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Properties set before the failure keep their values,
                // so a partial result can remain.
                _logger.LogError($"[DeepLink] Error checking for deep link: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns false when there is no url key at all, so only a present value is passed to
        /// UriHelper.IsDeepLinkValidUrl.
        /// </summary>
        private bool ContainsInvalidUriQueryParam()
        {
           return _parameters.TryGetValue("url", out var urlParam) && 
                  !UriHelper.IsDeepLinkValidUrl(urlParam);
        }

        /// <summary>
        /// Works from the first segment outward and returns on the first branch that matches, so
        /// branch order decides overlaps. segments has empty entries removed and is compared
        /// ignoring case, while rawSegments keeps empties. Several branches also write path values
        /// such as id into _parameters as a side effect.
        /// </summary>
        private DeepLinkTargetType ResolveTarget(string[] segments, string[] rawSegments)
        {
            if (segments.Length == 0)
                return DeepLinkTargetType.None;

            var first = segments[0];

            if (first.Equals("forecast", StringComparison.OrdinalIgnoreCase))
                return DeepLinkTargetType.Forecast;

            if (first.Equals("help", StringComparison.OrdinalIgnoreCase))
            {
                // help/diagnosticreport gives Diagnostic. help alone, or help with any other
                // second segment, gives Help.
                if (segments.Length >= 2 && segments[1].Equals("diagnosticreport", StringComparison.OrdinalIgnoreCase))
                    return DeepLinkTargetType.Diagnostic;
                return DeepLinkTargetType.Help;
            }

            if (first.Equals("settings", StringComparison.OrdinalIgnoreCase))
                return DeepLinkTargetType.Settings;

            if (first.Equals("layers", StringComparison.OrdinalIgnoreCase))
            {
                // layers/orbital/activate/{id}
                if (segments.Length >= 4 &&
                    segments[1].Equals("orbital", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("activate", StringComparison.OrdinalIgnoreCase))
                {
                    // Four or more segments are accepted, so anything after the id is ignored:
                    // layers/orbital/activate/7/x stores id 7.
                    _parameters["id"] = segments[3];
                    return DeepLinkTargetType.OrbitalActivate;
                }

                // layers/outlooks/spc/{day}/{type}
                if (segments.Length >= 5 &&
                    segments[1].Equals("outlooks", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("spc", StringComparison.OrdinalIgnoreCase))
                {
                    // Day and type are stored as raw strings, with no format or range check here.
                    _parameters["day"] = segments[3];
                    _parameters["type"] = segments[4];
                    return DeepLinkTargetType.SpcOutlook_Layer;
                }

                // layers/streams/so/{camera_name}
                if (segments.Length == 4 &&
                    segments[1].Equals("streams", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("so", StringComparison.OrdinalIgnoreCase))
                {
                    _parameters["camera_name"] = segments[3];
                    return DeepLinkTargetType.MapObjectDetails_StreamologyCamera;
                }

                // layers/streams/ss/{identity}
                if (IsStormChaserStreamPath(segments))
                {
                    // Takes the identity from the fourth raw entry and accepts only exactly four
                    // raw entries, so a trailing slash or extra path after the identity rejects
                    // the link. A path that passes the streams/ss prefix test but fails here
                    // returns None instead of falling through to Layers.
                    if (rawSegments.Length == 4 && !string.IsNullOrEmpty(rawSegments[3]))
                    {
                        _parameters["streamer_identity"] = rawSegments[3];
                        return DeepLinkTargetType.MapObjectDetails_StormChaserVideo;
                    }
                    return DeepLinkTargetType.None;
                }

                // layers/avalanches/details/{id}
                if (segments.Length == 4 &&
                    segments[1].Equals("avalanches", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("details", StringComparison.OrdinalIgnoreCase))
                {
                    _parameters["id"] = segments[3];
                    return DeepLinkTargetType.MapObjectDetails_Avalanche;
                }
                // layers/metnotes/details/{id}
                if (segments.Length == 4 &&
                    segments[1].Equals("metnotes", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("details", StringComparison.OrdinalIgnoreCase))
                {
                    _parameters["id"] = segments[3];
                    return DeepLinkTargetType.MapObjectDetails_MeteorologyNote;
                }
                // layers/earthquakes/details?url=
                if (segments.Length == 3 &&
                    segments[1].Equals("earthquakes", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("details", StringComparison.OrdinalIgnoreCase))
                {
                    // A missing or blank url makes the whole link resolve to None, not to the
                    // InvalidUrlParameter that the versioned branches below return.
                    if (!_parameters.TryGetValue("url", out var url) || string.IsNullOrWhiteSpace(url))
                        return DeepLinkTargetType.None;
                    return DeepLinkTargetType.MapObjectDetails_Earthquake;
                }
                // layers/mesoscalediscussions/details?url=
                if (segments.Length == 3 &&
                    segments[1].Equals("mesoscalediscussions", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("details", StringComparison.OrdinalIgnoreCase))
                {
                    if (!_parameters.TryGetValue("url", out var url) || string.IsNullOrWhiteSpace(url))
                        return DeepLinkTargetType.None;
                    return DeepLinkTargetType.MapObjectDetails_MesoscaleDiscussion;
                }
                // layers/weatheralerts/details?url=
                if (segments.Length == 3 &&
                    segments[1].Equals("weatheralerts", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("details", StringComparison.OrdinalIgnoreCase))
                {
                    if (!_parameters.TryGetValue("url", out var url) || string.IsNullOrWhiteSpace(url))
                        return DeepLinkTargetType.None;
                    return DeepLinkTargetType.MapObjectDetails_WeatherAlerts;
                }
                // layers/tropical/cyclones/active/details?url=&v=3
                if (rawSegments.Length == 5 &&
                    rawSegments[1] == "tropical" &&
                    rawSegments[2] == "cyclones" &&
                    rawSegments[3] == "active" &&
                    rawSegments[4] == "details")
                {
                    // The version must be an integer of at least 3. A missing, non-numeric or
                    // lower v gives InvalidUrlParameter, a higher one gives UpdateRequired, and
                    // only v=3 goes on to need a url. These rawSegments comparisons are
                    // case-sensitive, so layers/Tropical/cyclones/active/details falls through to
                    // Layers.
                    if (!_parameters.TryGetValue("v", out var v) ||
                        !int.TryParse(v, out var version) ||
                        version < 3)
                        return DeepLinkTargetType.InvalidUrlParameter;
                    if (version > 3)
                        return DeepLinkTargetType.UpdateRequired;
                    if (!_parameters.TryGetValue("url", out var url) || string.IsNullOrWhiteSpace(url))
                        return DeepLinkTargetType.InvalidUrlParameter;
                    return DeepLinkTargetType.MapObjectDetails_TropicalCyclones;
                }
                // layers/poweroutages/details?url=&v=1
                if (rawSegments.Length == 3 &&
                    rawSegments[1] == "poweroutages" &&
                    rawSegments[2] == "details")
                {
                    // Same gate with an expected version of 1. v=0 or no v gives
                    // InvalidUrlParameter, v=2 gives UpdateRequired, and v=1 without a url gives
                    // InvalidUrlParameter.
                    if (!_parameters.TryGetValue("v", out var v) ||
                        !int.TryParse(v, out var version) ||
                        version < 1)
                        return DeepLinkTargetType.InvalidUrlParameter;
                    if (version > 1)
                        return DeepLinkTargetType.UpdateRequired;
                    if (!_parameters.TryGetValue("url", out var url) || string.IsNullOrWhiteSpace(url))
                        return DeepLinkTargetType.InvalidUrlParameter;
                    return DeepLinkTargetType.MapObjectDetails_Poweroutages;
                }
                // layers/wildfires/details?url=&v=5
                if (rawSegments.Length == 3 &&
                    rawSegments[1] == "wildfires" &&
                    rawSegments[2] == "details")
                {
                    // With WildfireDeepLinkVersion at 5, v=4 gives InvalidUrlParameter, v=6 gives
                    // UpdateRequired, and v=5 with a non-blank url gives
                    // MapObjectDetails_Wildfire.
                    if (!_parameters.TryGetValue("v", out var v) ||
                        !int.TryParse(v, out var version) ||
                        version < WildfireDeepLinkVersion)
                        return DeepLinkTargetType.InvalidUrlParameter;
                    if (version > WildfireDeepLinkVersion)
                        return DeepLinkTargetType.UpdateRequired;
                    if (!_parameters.TryGetValue("url", out var url) || string.IsNullOrWhiteSpace(url))
                        return DeepLinkTargetType.InvalidUrlParameter;
                    return DeepLinkTargetType.MapObjectDetails_Wildfire;
                }
                // Any layers path not matched above, including layers alone, opens the general
                // Layers target.
                return DeepLinkTargetType.Layers;
            }
            if (first.Equals("maptype", StringComparison.OrdinalIgnoreCase) ||
                first.Equals("maps", StringComparison.OrdinalIgnoreCase))
            {
                return DeepLinkTargetType.MapType;
            }

            if (first.Equals("photos", StringComparison.OrdinalIgnoreCase))
            {
                if (segments.Length >= 2)
                {
                    // photos/my gives PhotosMy without storing an id. Any other second segment is
                    // taken as a photo id: photos/88/comments gives PhotoComments with id 88, and
                    // photos/88 gives PhotoDetail.
                    if (segments[1].Equals("my", StringComparison.OrdinalIgnoreCase))
                        return DeepLinkTargetType.PhotosMy;

                    // photos/{id}/...
                    _parameters["id"] = segments[1];
                    if (segments.Length >= 3 && segments[2].Equals("comments", StringComparison.OrdinalIgnoreCase))
                        return DeepLinkTargetType.PhotoComments;

                    return DeepLinkTargetType.PhotoDetail;
                }
                return DeepLinkTargetType.Photos;
            }

            if (first.Equals("video", StringComparison.OrdinalIgnoreCase) ||
                first.Equals("videos", StringComparison.OrdinalIgnoreCase))
            {
                if (segments.Length >= 2)
                {
                    // video/5 and videos/5 both store id 5 and give VideoDetail, while the bare
                    // word gives Video.
                    _parameters["id"] = segments[1];
                    return DeepLinkTargetType.VideoDetail;
                }
                return DeepLinkTargetType.Video;
            }

            if (first.Equals("webvideos", StringComparison.OrdinalIgnoreCase))
            {
                if (segments.Length >= 2)
                {
                    // Unlike video, webvideos needs an id, and without one the link resolves to
                    // None.
                    _parameters["id"] = segments[1];
                    return DeepLinkTargetType.WebVideos;
                }
                return DeepLinkTargetType.None;
            }

            if (first.Equals("share", StringComparison.OrdinalIgnoreCase))
                return DeepLinkTargetType.Share;

            if (first.Equals("weatherloops", StringComparison.OrdinalIgnoreCase))
                return DeepLinkTargetType.WeatherLoops;

            if (first.Equals("perstation", StringComparison.OrdinalIgnoreCase))
                return DeepLinkTargetType.PerStation;

            if (first.Equals("webhooks", StringComparison.OrdinalIgnoreCase))
                return DeepLinkTargetType.Webhooks;

            // An unknown first segment resolves to None, which IsDeepLinkPresent reports as no
            // deep link.
            return DeepLinkTargetType.None;
        }

        /// <summary>
        /// Checks only the layers/streams/ss prefix on the cleaned segments. The caller checks the
        /// identity itself against the raw split.
        /// </summary>
        private static bool IsStormChaserStreamPath(string[] segments)
        {
            return
                segments.Length >= 3 &&
                segments[0].Equals("layers", StringComparison.OrdinalIgnoreCase) &&
                segments[1].Equals("streams", StringComparison.OrdinalIgnoreCase) &&
                segments[2].Equals("ss", StringComparison.OrdinalIgnoreCase);
        }

        private string GetDeepLinkPath(Uri uri)
        {
            // Handle custom protocol URIs based on the host: settings, forecast, maptype, maps, photos, video, videos, share, ...
            // Parsing NOTE:
            //   uri.AbsolutePath for lanvitix://forecast/121251/13 is '/121251/13'
            //   uri.AbsolutePath for a web URI includes the first segment, e.g. '/forecast/121251/13'

            if (IsLanviTixDeepLinkScheme(uri.Scheme))
            {
                string host = uri.Host;
                string absolutePath = uri.AbsolutePath;
                
                // Clean up leading slash from path if present before appending it to the host
                if (absolutePath.StartsWith("/", StringComparison.Ordinal))
                    absolutePath = absolutePath.Substring(1);

                if (!string.IsNullOrEmpty(absolutePath))
                    host += $"/{absolutePath}";
                
                return host; // e.g. forecast/121251/13
            }

            // For web URIs
            if (uri.AbsolutePath.StartsWith("/", StringComparison.Ordinal))
                return uri.AbsolutePath.Substring(1);
            
            return uri.AbsolutePath;
        }

        private bool IsLanviTixDeepLinkScheme(string scheme)
        {
            // Each app variant accepts only its own scheme, ignoring case, and an unrecognized
            // variant falls back to lanvitix. A Pro build given a lanvitix link therefore parses
            // it like a web URI and loses the host route.
            return _lanviTixApp.AppConfiguration.AppType switch
            {
                LanviTixAppType.Ad => scheme.Equals("lanvitix", StringComparison.OrdinalIgnoreCase),
                LanviTixAppType.Pro => scheme.Equals("lanvitixpro", StringComparison.OrdinalIgnoreCase),
                LanviTixAppType.Enterprise => scheme.Equals("lanvitixent", StringComparison.OrdinalIgnoreCase),
                _ => scheme.Equals("lanvitix", StringComparison.OrdinalIgnoreCase)
            };
        }
        
        /// <summary>
        /// Copies every named query pair, overwriting earlier entries with the same key.
        /// HttpUtility.ParseQueryString decodes escapes and joins repeated keys with commas, so
        /// ?v=1&amp;v=2 stores "1,2", which int.TryParse in ResolveTarget rejects. A pair without a
        /// name comes back with a null key and is skipped.
        /// </summary>
        private void ParseQueryParams(Uri uri)
        {
            try
            {
                var query = HttpUtility.ParseQueryString(uri.Query);
                foreach (string key in query.AllKeys)
                {
                    if (key != null)
                    {
                        var value = query[key];
                        if (value != null)
                            _parameters[key] = value;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and keeps whatever pairs were already copied.
                _logger.LogError($"[DeepLink] Error parsing query params: {ex.Message}");
            }
        }
        
        /// <summary>
        /// Both lat and lng must be present and parse with the invariant culture, so a comma
        /// decimal such as 47,5 fails. lat=47.5&amp;lng=-122.25 sets both values, while a missing
        /// or unparsable one leaves HasLocation false. No range check is applied, so lat=200 is
        /// accepted.
        /// </summary>
        private void ParseLocationParams(Uri uri)
        {
            try
            {
                var query = HttpUtility.ParseQueryString(uri.Query);
                var latStr = query["lat"];
                var lngStr = query["lng"];

                if (latStr != null && lngStr != null &&
                    double.TryParse(latStr, System.Globalization.NumberStyles.Float, 
                        System.Globalization.CultureInfo.InvariantCulture, out var lat) &&
                    double.TryParse(lngStr, System.Globalization.NumberStyles.Float, 
                        System.Globalization.CultureInfo.InvariantCulture, out var lng))
                {
                    Latitude = lat;
                    Longitude = lng;
                    HasLocation = true;
                    _logger.LogInformation($"[DeepLink] Location params: lat={Latitude}, lng={Longitude}");
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and leaves the location unset, since the three properties
                // are assigned only after both values parse.
                _logger.LogError($"[DeepLink] Error parsing location params: {ex.Message}");
            }
        }
    }
}
