/*
 * Persists an MSAL token cache to a file, encrypted with DPAPI for the current Windows user. Bind
 * registers two callbacks. Before each cache access, the file is decrypted and loaded. After an
 * access that changed the cache, it is serialized, encrypted and written back. A shared lock makes
 * the file reads and writes in both callbacks run one at a time.
 */
using System.IO;
using System.Security.Cryptography;
using LanviTix.WinUI.Core.StaticHelpers;
using Microsoft.Identity.Client;

namespace LanviTix.WinUI.Services.MSAuth
{
    static class TokenCacheHelper
    {
        public static readonly string CacheFilePath;
        private static readonly object FileLock = new object();

        /// <summary>
        /// Runs once, before first use, to create the folder if needed and fix CacheFilePath for
        /// the life of the process.
        /// </summary>
        static TokenCacheHelper()
        {
            DirectoryInfo info = null;
            string LocalFolderPath = SystemInformation.LocalCacheFolderPath;
            // Path.Combine with one argument returns it unchanged, so the cache file sits directly
            // in the local cache folder.
            string LanviTixCacheFolder = Path.Combine(LocalFolderPath);
            bool folderExists = System.IO.Directory.Exists(LanviTixCacheFolder);
            if (!folderExists)
            {
                info = System.IO.Directory.CreateDirectory(LanviTixCacheFolder);
            }
            info = new DirectoryInfo(LanviTixCacheFolder);
            if(info == null)
            {
                System.Diagnostics.Debugger.Break();
            }
            string path = Path.Combine(LanviTixCacheFolder, "msalcache.bin");

            CacheFilePath = path;
        }

        public static void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                // Passing null with shouldClearExistingCache false leaves whatever is already in
                // memory unchanged.
                if (!File.Exists(CacheFilePath))
                {
                    // The cache file is created on demand when the app attempts to retrieve a token or Microsoft account from the cache.
                    args.TokenCache.DeserializeMsalV3(null, shouldClearExistingCache: false);
                    return;
                }

                byte[] cacheData = File.ReadAllBytes(CacheFilePath);
                // Unprotect with CurrentUser scope only succeeds for the Windows user who wrote
                // the file. Corrupt data throws a CryptographicException out of the callback.
                byte[] data = ProtectedData.Unprotect(File.ReadAllBytes(CacheFilePath), null, DataProtectionScope.CurrentUser);
                args.TokenCache.DeserializeMsalV3(data, shouldClearExistingCache: false);
            }
        }

        public static void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            // The file is written only when the access changed the cache, so plain reads never
            // rewrite it.
            if (args.HasStateChanged)
            {
                lock (FileLock)
                {
                    string LocalFolderPath = SystemInformation.LocalCacheFolderPath;
                    string LanviTixCacheFolder = Path.Combine(LocalFolderPath, "LanviTix");
                    if (!Directory.Exists(LanviTixCacheFolder))
                    {
                        Directory.CreateDirectory(LanviTixCacheFolder);
                    }
                    string path = Path.Combine(LanviTixCacheFolder, "msalcache.bin");
                    // Reflect changes in the persistent store
                    byte[] serializedMsalCache = args.TokenCache.SerializeMsalV3();
                    // Encrypted with the same scope that BeforeAccessNotification uses to decrypt,
                    // so the round trip works for the same user.
                    byte[] tmp = ProtectedData.Protect(serializedMsalCache, null, DataProtectionScope.CurrentUser);
                    File.WriteAllBytes(CacheFilePath, tmp);
                    bool exists = File.Exists(CacheFilePath);
                    // Breaks into the debugger only if a debugger is attached and the file is
                    // missing right after the write.
                    if (!exists && System.Diagnostics.Debugger.IsAttached)
                    {
                        System.Diagnostics.Debugger.Break();
                    }
                }
            }
        }

        /// <summary>
        /// Binds the helper's notifications to a token cache.
        /// </summary>
        internal static void Bind(ITokenCache tokenCache)
        {
            // Both callbacks are needed: without the before-access one the file is never loaded,
            // and without the after-access one changes are never saved.
            tokenCache.SetBeforeAccess(BeforeAccessNotification);
            tokenCache.SetAfterAccess(AfterAccessNotification);
        }
    }
}
