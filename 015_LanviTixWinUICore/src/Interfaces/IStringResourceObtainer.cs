namespace LanviTix.WinUI.Core.Interfaces
{
    public interface IStringResourceObtainer
    {
        /// <summary>
        /// Gets the localized string value for the specified key from the application's resource files.
        /// Returns an empty string if the key is not found.
        /// </summary>
        /// <param name="keySentence">The key of the string to retrieve from the Resources.resw file.</param>
        /// <param name="defaultValue">Optional default value to return if the key is not found. Defaults to an empty string.</param>
        /// <returns>The localized string value for the specified key, or the default value if not found.</returns>
        string GetStringLanguageValueOrDefault(string keySentence, string defaultValue = "");

        /// <summary>
        /// Gets the localized string value for the specified key from a resource file in the application's main assembly.
        /// </summary>
        /// <param name="resourceFileName">The name of the resource file to load the string from.</param>
        /// <param name="keySentence">The key of the string to retrieve from the Resources.resw file.</param>
        /// <param name="defaultValue">The default value to return if the key is not found.</param>
        /// <returns>The localized string value for the specified key, or the default value if not found.</returns>
        string GetStringLanguageValueOrDefault(string resourceFileName, string keySentence, string defaultValue = "");

        /// <summary>
        /// Delegates to the overload whose default value is empty, so a missing key gives an empty
        /// string.
        /// </summary>
        public string GetStringLanguageValue(string keySentence)
        {
            return GetStringLanguageValueOrDefault(keySentence);
        }

        public string GetStringLanguageValue(string resourceFileName, string keySentence)
        {
            // Passes null as the default, so a missing key can return null here, unlike the
            // single-argument overload.
            return GetStringLanguageValueOrDefault(resourceFileName, keySentence, null!);
        }

        /// <summary>
        /// Gets the localized string value for the specified key from a specific assembly and resource file.
        /// </summary>
        /// <param name="assemblyName">The name of the assembly containing the resource file.</param>
        /// <param name="resourceFileName">The name of the resource file to load the string from.</param>
        /// <param name="keySentence">The key of the string to retrieve from the Resources.resw file.</param>
        /// <returns>The localized string value for the specified key, or an empty string if not found.</returns>
        public string GetStringLanguageValue(string assemblyName, string resourceFileName, string keySentence)
        {
            // Passes an explicit empty default, so a missing key gives an empty string.
            return GetStringLanguageValueOrDefault(assemblyName, resourceFileName, keySentence, string.Empty);
        }

        /// <summary>
        /// Gets the localized string value for the specified key from a specific assembly and resource file,
        /// with a fallback default value.
        /// </summary>
        /// <param name="assemblyName">The name of the assembly containing the resource file.</param>
        /// <param name="resourceFileName">The name of the resource file to load the string from.</param>
        /// <param name="keySentence">The key of the string to retrieve from the Resources.resw file.</param>
        /// <param name="defaultValue">The default value to return if the key is not found.</param>
        /// <returns>The localized string value for the specified key, or the default value if not found.</returns>
        string GetStringLanguageValueOrDefault(string assemblyName, string resourceFileName, string keySentence, string defaultValue = "");

        /// <summary>
        /// Gets the localized string value for the specified key from a resource file, using the calling assembly context.
        /// This method attempts to locate the resource file within the assembly that called this method, rather than
        /// the main application assembly. This is useful for loading strings from resource files embedded in the calling assembly.
        /// </summary>
        /// <param name="resourceFileName">The name of the resource file to load the string from.</param>
        /// <param name="keySentence">The key of the string to retrieve from the Resources.resw file.</param>
        /// <returns>The localized string value for the specified key, or an empty string if not found.</returns>
        string GetStringLanguageValueByCallingAssembly(string resourceFileName, string keySentence);

        /// <summary>
        /// Gets the localized string value for the specified key from a resource file, using the calling assembly context,
        /// with a fallback default value if the resource is not found or cannot be loaded.
        /// This method attempts to locate the resource file within the assembly that called this method, rather than
        /// the main application assembly. This is useful for loading strings from resource files embedded in the calling assembly.
        /// </summary>
        /// <param name="resourceFileName">The name of the resource file to load the string from (e.g., "Resources").</param>
        /// <param name="keySentence">The key of the string to retrieve from the Resources.resw file.</param>
        /// <param name="defaultValue">The default value to return if the resource cannot be found or loaded. Defaults to an empty string.</param>
        /// <returns>The localized string value for the specified key from the calling assembly, or the default value if the resource is not found or an error occurs.</returns>
        string GetStringLanguageValueByCallingAssemblyOrDefault(string resourceFileName, string keySentence, string defaultValue = "");
    }
}
