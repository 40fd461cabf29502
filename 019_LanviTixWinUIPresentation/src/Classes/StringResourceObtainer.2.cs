/*
 * Looks up localized strings for the WinUI presentation layer and returns a fallback value instead
 * of throwing when a lookup fails. The constructor opens a language resource map from a resource
 * package next to the entry assembly, and records a default assembly name and resource file name.
 * The single-key lookup tries that language map first. If the key is not in the map, it falls back
 * to a loader-based lookup whose context is built as "assembly/resourceFile". The other overloads
 * take the context parts from their arguments or from the calling assembly. Failures are logged as
 * warnings and turned into the default value or null.
 */
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;

using Microsoft.Windows.ApplicationModel.Resources; //to define: ResourceCandidate resourceCandidate

using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Reflection;

namespace LanviTix.WinUI.Presentation.Classes;

public class StringResourceObtainer : IStringResourceObtainer
{
    /// <summary>
    /// Used only for the warning messages written when a lookup throws.
    /// </summary>
    private readonly ILanviTixLogger logger;
    /// <summary>
    /// Becomes the first segment of the context for lookups that do not name their own assembly.
    /// </summary>
    private readonly string defaultAssemblyName;
    /// <summary>
    /// Becomes the second segment of the context for the single-key fallback lookup.
    /// </summary>
    private readonly string defaultResourceFileName;
    
    /// <summary>
    /// Subtree of the app's main resource map, scoped to the presentation assembly's "Resources"
    /// file.
    /// </summary>
    private readonly ResourceMap _presentationResources;
    /// <summary>
    /// Map queried first by the single-key lookup.
    /// </summary>
    private readonly ResourceMap _langMap;

    /// <summary>
    /// Uses the assembly that contains this class as the default, so its name and "Resources" form
    /// the fallback context.
    /// </summary>
    public StringResourceObtainer(ILanviTixLogger logger) : this(logger, Assembly.GetExecutingAssembly()) {}

    public StringResourceObtainer(ILanviTixLogger logger, Assembly defaultAssembly, string resourceFileName = "Resources")
    {
        // Both resource maps are opened before the argument checks below, so a failure loading
        // either one surfaces from the constructor before the null checks run.
        _presentationResources = new ResourceManager().MainResourceMap.GetSubtree("LanviTix.WinUI.Presentation/Resources");

        // The package path is taken from the entry assembly's directory, not from defaultAssembly.
        var languagePriFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "LanviTix.Languages.pri");
        var languageResourceManager = new ResourceManager(languagePriFilePath);
        // Keys are resolved under LanviTix.Languages/Resources inside that package.
        _langMap = languageResourceManager.MainResourceMap.GetSubtree("LanviTix.Languages").GetSubtree("Resources");

        ExceptionEmitterHelper.ThrowWhenNull(defaultAssembly, "");
        ExceptionEmitterHelper.ThrowWhenNull(logger, "");

        this.logger = logger;

        var assemblyName = defaultAssembly.GetName().Name;

        // A nameless assembly would give a context such as "/Resources", so it is rejected here.
        if (string.IsNullOrWhiteSpace(assemblyName))
        {
            throw new ArgumentException("Assembly Name cannot be null, empty or whitespace value.");
        }

        defaultAssemblyName = assemblyName;
        defaultResourceFileName = resourceFileName;

    }

    private static string CreateContextNameFrom(string assemblyName, string resourceFileName, string resourceIdentifier)
    {
        ExceptionEmitterHelper.CheckForNullArguments(assemblyName, resourceFileName);

        // For example, assembly "LanviTix.WinUI.Presentation" and file "Resources" give the context
        // "LanviTix.WinUI.Presentation/Resources", and an identifier adds one more "/" segment.
        var context = string.Concat(assemblyName, "/", resourceFileName);
        // Every caller in this class passes null, so the contexts built here always have exactly
        // two segments.
        if (resourceIdentifier is null)
        {
            return context;
        }

        return string.Concat(context, "/", resourceIdentifier);
    }

    private string GetStringFromContextResource(string keySentence, string context)
    {
        // Returning null for a blank key or context lets every caller map "not found" to its own
        // default with one check.
        if (string.IsNullOrWhiteSpace(keySentence) || string.IsNullOrWhiteSpace(context))
        {
            return null;
        }

        try
        {
            // Loads the view-independent resource loader for the context on each call and reads
            // the key from it; a null loader yields null.
            var stringFromResource = Windows.ApplicationModel.Resources.ResourceLoader.GetForViewIndependentUse(context)?.GetString(keySentence);
            return stringFromResource;
        }
        catch (Exception e)
        {
            // Exceptions from the loader are logged and reported as null, the same as a missing
            // key.
            logger.LogWarning($"StringResourceObtainer Exception: keySentence:{keySentence} context:{context} | {e.Message}");
            return null;
        }

    }

    //https://learn.microsoft.com/en-us/windows/apps/windows-app-sdk/mrtcore/mrt-overview
    //https://stackoverflow.com/questions/59114552/how-to-localize-windows-ui-xaml-in-a-uno-platform-application
    //https://learn.microsoft.com/en-us/windows/apps/windows-app-sdk/app-resources/
    //https://learn.microsoft.com/en-us/windows/winui/api/microsoft.windows.applicationmodel.resources.resourcecandidate.valueasstring
    public string GetStringLanguageValueOrDefault(string key, string defaultValue = "")
	{
		if (string.IsNullOrWhiteSpace(key))
		{
			return defaultValue;
		}

		try
		{
			// Starts empty, so a branch that yields nothing ends in the blank check below and
			// becomes defaultValue.
			string stringLanguageValue = string.Empty;
			
			//key can be 'MainPage/GetStarted.Content
			//https://learn.microsoft.com/en-us/windows/apps/windows-app-sdk/mrtcore/mrt-overview
			ResourceCandidate resourceCandidate = _langMap.TryGetValue(key);

			// TryGetValue returns null for an absent key, which selects the context-based
			// fallback.
			if (resourceCandidate != null)
			{
				stringLanguageValue = resourceCandidate.ValueAsString;
			}
			else
			{
				//fallback, backward compatible
				stringLanguageValue = GetStringLanguageValueOrDefault_old(key, defaultValue);
			}
			
			// Even a key found in the language map with a blank value resolves to defaultValue.
			if (string.IsNullOrWhiteSpace(stringLanguageValue))
            {
				stringLanguageValue = defaultValue;
			}
			
			return stringLanguageValue;

		}
		catch (Exception e)
		{
			logger.LogWarning($"StringResourceObtainer Exception: keySentence:{key} defaultValue:{defaultValue} | {e.Message}");
			return defaultValue;
		}
	}
    
    public string GetStringLanguageValueOrDefault_old(string keySentence, string defaultValue = "")
    {
        if (string.IsNullOrWhiteSpace(keySentence))
        {
            return defaultValue;
        }

        try
        {
            // With the default constructor in the presentation assembly, the context would be
            // "LanviTix.WinUI.Presentation/Resources".
            var context = CreateContextNameFrom(defaultAssemblyName, defaultResourceFileName, null);

            var stringFromContextResource = GetStringFromContextResource(keySentence, context);

            return stringFromContextResource is not null && !string.IsNullOrWhiteSpace(stringFromContextResource) ? stringFromContextResource : defaultValue;
        }
        catch (Exception e)
        {
            logger.LogWarning($"StringResourceObtainer Exception: keySentence:{keySentence} defaultValue:{defaultValue} | {e.Message}");
            return defaultValue;
        }
    }

    /// <summary>
    /// Unlike the other overloads, there is no up-front blank check; a blank keySentence still ends
    /// at defaultValue because the helper returns null.
    /// </summary>
    public string GetStringLanguageValueOrDefault(string resourceFileName, string keySentence, string defaultValue = "")
    {
        try
        {
            var context = CreateContextNameFrom(defaultAssemblyName, resourceFileName, null);

            var stringFromContextResource = GetStringFromContextResource(keySentence, context);

            return stringFromContextResource is not null && !string.IsNullOrWhiteSpace(stringFromContextResource) ? stringFromContextResource : defaultValue;

        }
        catch (Exception e)
        {
            logger.LogWarning($"StringResourceObtainer Exception: resourceFileName:{resourceFileName} keySentence:{keySentence} defaultValue:{defaultValue}| {e.Message}");
            return defaultValue;
        }
    }

    public string GetStringLanguageValueOrDefault(string assemblyName, string resourceFileName, string keySentence, string defaultValue = "")
    {
        if (string.IsNullOrWhiteSpace(assemblyName) || string.IsNullOrWhiteSpace(resourceFileName) || string.IsNullOrWhiteSpace(keySentence))
        {
            // Blank arguments pause an attached debugger to flag the bad call; without a debugger
            // the method just returns defaultValue.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
            return defaultValue;
        }

        try
        {
            var context = CreateContextNameFrom(assemblyName, resourceFileName, null);

            var stringFromContextResource = GetStringFromContextResource(keySentence, context);

            return stringFromContextResource is not null && !string.IsNullOrWhiteSpace(stringFromContextResource) ? stringFromContextResource : defaultValue;

        }
        catch (Exception e)
        {
            logger.LogWarning($"StringResourceObtainer Exception: resourceFileName:{resourceFileName} keySentence:{keySentence} defaultValue:{defaultValue}| {e.Message}");
            return defaultValue;
        }
    }
    
    public string GetStringLanguageValueByCallingAssemblyOrDefault(string resourceFileName, string keySentence, string defaultValue = "")
    {
        try
        {
            // GetCallingAssembly reports the assembly of the method that called this one, so each
            // caller's own assembly name becomes the first argument.
            var callingAssemlby = Assembly.GetCallingAssembly();
            var value = ((IStringResourceObtainer)this).GetStringLanguageValue(callingAssemlby.GetName().Name, resourceFileName, keySentence);

            // A null or blank result from the interface lookup becomes defaultValue.
            return value is not null && !string.IsNullOrWhiteSpace(value) ? value : defaultValue;

        }
        catch (Exception e)
        {
            logger.LogWarning($"StringResourceObtainer Exception: resourceFileName:{resourceFileName} keySentence:{keySentence} defaultValue:{defaultValue}| {e.Message}");
            return defaultValue;
        }
    }

    public string GetStringLanguageValueByCallingAssembly(string resourceFileName, string keySentence)
    {
        try
        {
            var callingAssemlby = Assembly.GetCallingAssembly();
            // Returns the interface lookup result unchanged, including null or blank.
            return ((IStringResourceObtainer)this).GetStringLanguageValue(callingAssemlby.GetName().Name, resourceFileName, keySentence);
        }
        catch (Exception e)
        {
            logger.LogWarning($"StringResourceObtainer Exception: resourceFileName:{resourceFileName} keySentence:{keySentence} | {e.Message}");
            // Unlike the OrDefault variant, a failure yields null rather than a fallback string.
            return null;
        }
    }
}
