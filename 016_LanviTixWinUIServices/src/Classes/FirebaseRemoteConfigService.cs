/*
 * Reads Firebase Remote Config for a project, using a Google service-account JSON supplied by an
 * IStreamProvider. StartAsync must run first. It gets an OAuth access token from the
 * service-account credentials and reads project_id from the same JSON, opening a fresh stream for
 * each, and then sets IsRunning. FetchRemoteConfigAsync then calls the Remote Config REST endpoint
 * with the stored bearer token. It deserializes the reply with VersionedConverter instances bound
 * to appVersion. The token is stored once in accessToken and reused for every fetch.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Converters;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Settings;
using LanviTix.WinUI.Services.Models.Firebase;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using Acme.Core;

namespace LanviTix.WinUI.Services.Classes
{
    public class FirebaseRemoteConfigService : IRemoteConfigService
    {
        private readonly string googleScope;
        private string projectId;
        private readonly IStreamProvider serviceAccountJsonStreamProvider;
        private readonly string urlRemoteConfigApi;
        private readonly string appVersion;
        private readonly IHttpClientService httpClientService;
        /// <summary>
        /// Set only by StartAsync, and sent as the bearer token on every fetch.
        /// </summary>
        private string accessToken;

        public FirebaseRemoteConfigService(IHttpClientService httpClientService,
            IStreamProvider serviceAccountJsonStreamProvider,
            string appVersion,
            string googleScope = "https://www.googleapis.com/auth/firebase.remoteconfig",
            string urlRemoteConfigApi = "https://firebaseremoteconfig.googleapis.com/")
        {
            // A null scope, stream provider or HTTP client fails at construction rather than at
            // first use.
            ExceptionEmitterHelper.ThrowWhenNull(googleScope);
            ExceptionEmitterHelper.ThrowWhenNull(serviceAccountJsonStreamProvider);
            ExceptionEmitterHelper.ThrowWhenNull(httpClientService);
            this.googleScope = googleScope;
            this.serviceAccountJsonStreamProvider = serviceAccountJsonStreamProvider;
            this.urlRemoteConfigApi = urlRemoteConfigApi;
            this.appVersion = appVersion;
            this.httpClientService = httpClientService;
        }

        /// <summary>
        /// Convenience constructor: the service-account JSON is read from an embedded manifest
        /// resource of the given assembly, and the app version comes from
        /// PackageHelper.GetVersionNumericValues.
        /// </summary>
        public FirebaseRemoteConfigService(IHttpClientService httpClientService,
            System.Reflection.Assembly assembly,
            string manifestResourceName,
            string googleScope = "https://www.googleapis.com/auth/firebase.remoteconfig",
            string urlRemoteConfigApi = "https://firebaseremoteconfig.googleapis.com/") :
            this(httpClientService,
            new AssemblyStreamProvider(assembly, manifestResourceName),
            LanviTix.WinUI.Presentation.Classes.PackageHelper.GetVersionNumericValues(),
            googleScope,
            urlRemoteConfigApi)
        {

        }


        public async Task StartAsync()
        {
            // Calls after a successful start do nothing, so the token and project id are read
            // once. If token or project id retrieval throws, IsRunning stays false and a later
            // call tries again.
            if (!IsRunning)
            {
                accessToken = await GetAccessTokenAsync(serviceAccountJsonStreamProvider);
                projectId = GetProjectIdFromStreamProvider();
                IsRunning = true;
            }
        }

        /// <summary>
        /// Opens a new stream from the provider on each call, so the provider must be able to
        /// produce the JSON more than once: StartAsync reads it twice. Throws when project_id is
        /// missing or empty.
        /// </summary>
        public string GetProjectIdFromStreamProvider()
        {
            using (var stream = serviceAccountJsonStreamProvider.CreateStream())
            {
                using (var reader = new StreamReader(stream))
                {
                    var jsonContent = reader.ReadToEnd();
                    var serviceAccount = JObject.Parse(jsonContent);
                    var projectId = serviceAccount["project_id"]?.ToString();
                    if (string.IsNullOrEmpty(projectId))
                    {
                        throw new Exception("project_id not found in firebase.secrets.json");
                    }
                    return projectId;
                }
            }
        }

        public async Task<string> GetAccessTokenAsync(IStreamProvider serviceAccountJsonStreamProvider)
        {
            using (var stream = serviceAccountJsonStreamProvider.CreateStream())
            {
                return await GetAccessTokenAsync(stream);
            }
        }

        /// <summary>
        /// Builds a service-account credential from the JSON stream, then builds a second one that
        /// copies its id, token server, user, key and key id with the Remote Config scope set. It
        /// returns the access token string that credential obtains.
        /// </summary>
        protected virtual async Task<string> GetAccessTokenAsync(Stream stream)
        {
            var credential = ServiceAccountCredential
                .FromServiceAccountData(stream);
            var initializer = new ServiceAccountCredential.Initializer(credential.Id, credential.TokenServerUrl)
            {
                Scopes = new[] { "https://www.googleapis.com/auth/firebase.remoteconfig" },

                User = credential.User,
                Key = credential.Key,
                KeyId = credential.KeyId
            };
            var serviceAccountCredential = new ServiceAccountCredential(initializer);
            return await serviceAccountCredential.GetAccessTokenForRequestAsync();
        }

        /// <summary>
        /// Alternative token path that loads a GoogleCredential from the stream, scopes it with the
        /// googleScope field and asks its underlying credential for a token.
        /// </summary>
        [Obsolete]
        protected virtual async Task<string> GetAccessTokenV1Async(Stream stream)
        {
            var credential = GoogleCredential
                .FromStream(stream)
                .CreateScoped(googleScope);
            return await credential.UnderlyingCredential.GetAccessTokenForRequestAsync();
        }

        public async Task<RemoteConfigParameterInfo<TRemoteConfig>> FetchRemoteConfigAsync<TRemoteConfig>()
            where TRemoteConfig : RemoteConfig, new()
        {
            CheckIfIsRunning();
            // Example: with the default base URL and project id demo, the request goes to that
            // base followed by v1/projects/demo/remoteConfig. The base URL therefore needs its
            // trailing slash.
            var url = urlRemoteConfigApi + $"v1/projects/{projectId}/remoteConfig";
            var (dataString, statusCode) = await httpClientService.GetDataCodeAsync(
                url, 
                new AuthenticationHeaderValue("Bearer", accessToken));
            if (statusCode.IsSuccessCode())
            {
                var jsonSettings = new JsonSerializerSettings();
                // Both converters are built with appVersion and registered for the config type and
                // for FeatureSettings, so values of those types in the reply pass through them.
                jsonSettings.Converters.Add(new VersionedConverter<TRemoteConfig>(appVersion));
                jsonSettings.Converters.Add(new VersionedConverter<FeatureSettings>(appVersion));
                return JsonConvert.DeserializeObject<RemoteConfigParameterInfo<TRemoteConfig>>(dataString, jsonSettings);
            }

            var errorBody = dataString; // Leer el cuerpo del error
            // On failure the exception message carries both the status code and the raw reply
            // body.
            throw new Exception($"Failed to fetch config: {statusCode}\n{errorBody}");

        }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// Guards FetchRemoteConfigAsync so that no request goes out before StartAsync has set the
        /// token and project id.
        /// </summary>
        private void CheckIfIsRunning()
        {
            if (!IsRunning)
                throw new Exception("It Needs that the instance should running(IsRunning == true)");
        }
    }
}
