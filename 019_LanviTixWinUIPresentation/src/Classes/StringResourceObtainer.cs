/*
 * Looks up localized strings from two PRI resource maps. One is a languages map loaded from
 * LanviTix.Languages.pri next to the entry executable. The other is the app's main resource map,
 * addressed by an "assembly/file" context. The constructor fixes the default assembly name and
 * resource file. The one-key lookup tries the languages map first and falls back to the default
 * context, while the other overloads go straight to a named context. Failures are logged and the
 * caller's default is returned, except in GetStringLanguageValueByCallingAssembly, which returns
 * null.
 */
using System.Diagnostics;
using System.Reflection;
using Acme.Core;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.Classes;

public partial class StringResourceObtainer : IStringResourceObtainer
{
	/// <summary>
	/// Uses the assembly this class is compiled into as the default context source, with the file
	/// name Resources.
	/// </summary>
	public StringResourceObtainer(
		ILanviTixLogger logger) : this(logger, Assembly.GetExecutingAssembly(), resourceFileName: "Resources")
	{
	}

	public StringResourceObtainer(ILanviTixLogger logger, Assembly defaultAssembly,
		string resourceFileName = "Resources")
	{
		var rm = new Microsoft.Windows.ApplicationModel.Resources.ResourceManager();
		_presentationResources = rm.MainResourceMap.GetSubtree("LanviTix.WinUI.Presentation/Resources");

		// The languages PRI path is built from the entry assembly's folder, not from the current
		// directory.
		string exeDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
		string langPri = Path.Combine(exeDirectory, "LanviTix.Languages.pri");
		var langRm = new Microsoft.Windows.ApplicationModel.Resources.ResourceManager(langPri);
		_langMap = langRm.MainResourceMap
			.GetSubtree("LanviTix.Languages")
			.GetSubtree("Resources");

		ExceptionEmitterHelper.ThrowWhenNull(defaultAssembly, "");
		ExceptionEmitterHelper.ThrowWhenNull(logger, "");
		this.logger = logger;

		// A blank name would produce a context such as "/Resources", so it is rejected here rather
		// than failing on every lookup.
		string assemblyName = defaultAssembly?.GetName()?.Name;
		if (string.IsNullOrWhiteSpace(assemblyName))
		{
			throw new ArgumentException(
				$"Assembly Name cannot be null, empty or whitespace value.");
		}

		defaultAssemblyName = assemblyName;
		this.defaultResourceFileName = resourceFileName;
	}

	private static string CreateContextNameFrom(string assemblyName, string resourceFileName,
		string resourceIdentifier)
	{
		ExceptionEmitterHelper.CheckForNullArguments(assemblyName,
			args: [resourceFileName]);

		// Context path shape is "assembly/file" or "assembly/file/id", for example
		// "LanviTix.WinUI.Presentation/Resources".
		string baseName = $"{assemblyName}/{resourceFileName}";
		// Every caller shown passes null, so lookups use the two-part "assembly/file" form.
		if (resourceIdentifier == null)
		{
			return baseName;
		}

		return $"{baseName}/{resourceIdentifier}";
	}

	/// <summary>
	/// Returns null for blank input, for a missing subtree (logged), for a missing key (not logged)
	/// or for any exception (logged); callers turn that null into their own default.
	/// </summary>
	private string GetStringFromContextResource(string keySentence, string context)
	{
		if (string.IsNullOrWhiteSpace(keySentence) || string.IsNullOrWhiteSpace(context))
		{
			return null;
		}

		try
		{
			// A new ResourceManager on each call reads the app's main resource map, never the
			// languages PRI.
			var resourceManager = new Microsoft.Windows.ApplicationModel.Resources.ResourceManager();
			var resourceMap = resourceManager.MainResourceMap.TryGetSubtree(context);

			if (resourceMap == null)
			{
				logger.LogWarning($"StringResourceObtainer: Resource subtree not found for context '{context}'");
				return null;
			}

			var candidate = resourceMap.TryGetValue(keySentence);
			return candidate?.ValueAsString;
		}
		catch (Exception ex)
		{
			logger.LogWarning($"StringResourceObtainer Exception: keySentence:{keySentence} context:{context} | {ex.Message}");
		}

		return null;
	}

	/// <summary>
	/// Example: a key present in the languages PRI returns that value. A key absent there is looked
	/// up under "default assembly/default file" in the main map. A blank result from either source
	/// becomes defaultValue, and a key found in the languages PRI with a blank value does not fall
	/// back to the main map.
	/// </summary>
	public string? GetStringLanguageValueOrDefault(string key,
		string defaultValue = "")
	{
		if (string.IsNullOrWhiteSpace(key))
		{
			return defaultValue;
		}

		try
		{
			string result = string.Empty;
			var candidate = _langMap.TryGetValue(key);
			if (candidate != null)
			{
				result = candidate.ValueAsString;
			}
			else
			{
				result = GetStringLanguageValueOrDefault_old(key, defaultValue);
			}

			// Handle null result - fall back to default value
			if (string.IsNullOrWhiteSpace(result))
			{
				result = defaultValue;
			}

			return result;
		}
		catch (Exception ex)
		{
			logger.LogWarning(
				$"StringResourceObtainer Exception: keySentence:{key} defaultValue:{defaultValue} | {ex.Message}");
			return defaultValue;
		}
	}
	
	/// <summary>
	/// Main-map-only lookup in the default context; it also serves as the fallback for the one-key
	/// overload.
	/// </summary>
	public string? GetStringLanguageValueOrDefault_old(string keySentence,
		string defaultValue = "")
	{
		if (string.IsNullOrWhiteSpace(keySentence))
		{
			return defaultValue;
		}

		try
		{
			// Build the full context name from default assembly and resource file
			string contextName = CreateContextNameFrom(defaultAssemblyName, defaultResourceFileName, null);
			var value = GetStringFromContextResource(keySentence, contextName);

			return value != null && !string.IsNullOrWhiteSpace(value) ? value : defaultValue;
		}
		catch (Exception ex)
		{
			logger.LogWarning(
				$"StringResourceObtainer Exception: keySentence:{keySentence} defaultValue:{defaultValue} | {ex.Message}");
			return defaultValue;
		}
	}

	/// <summary>
	/// Uses the caller's resource file under the default assembly; a blank key reaches
	/// GetStringFromContextResource, gets null back and so returns defaultValue.
	/// </summary>
	public string? GetStringLanguageValueOrDefault(string resourceFileName, string keySentence,
		string defaultValue = "")
	{
		try
		{
			// Build the full context name from default assembly and specified resource file
			string contextName = CreateContextNameFrom(defaultAssemblyName, resourceFileName, null);
			var value = GetStringFromContextResource(keySentence, contextName);

			return value != null && !string.IsNullOrWhiteSpace(value) ? value : defaultValue;
		}
		catch (Exception ex)
		{
			logger.LogWarning(
				$"StringResourceObtainer Exception: resourceFileName:{resourceFileName} keySentence:{keySentence} defaultValue:{defaultValue}| {ex.Message}");
			return defaultValue;
		}
	}

	public string? GetStringLanguageValueOrDefault(string assemblyName, string resourceFileName, string keySentence,
		string defaultValue = "")
	{
		// Any blank argument pauses an attached debugger to flag the bad call, then returns
		// defaultValue without doing a lookup.
		if (string.IsNullOrWhiteSpace(assemblyName) || string.IsNullOrWhiteSpace(resourceFileName) ||
			string.IsNullOrWhiteSpace(keySentence))
		{
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}

			return defaultValue;
		}

		try
		{
			// Build the full context name from provided assembly and resource file
			string contextName = CreateContextNameFrom(assemblyName, resourceFileName, null);
			var value = GetStringFromContextResource(keySentence, contextName);

			return value != null && !string.IsNullOrWhiteSpace(value) ? value : defaultValue;
		}
		catch (Exception ex)
		{
			logger.LogWarning(
				$"StringResourceObtainer Exception: resourceFileName:{resourceFileName} keySentence:{keySentence} defaultValue:{defaultValue}| {ex.Message}");
			return defaultValue;
		}
	}

	public string? GetStringLanguageValueByCallingAssemblyOrDefault(string resourceFileName, string keySentence,
		string defaultValue = "")
	{
		try
		{
			// GetCallingAssembly names the assembly whose code called this method, so each caller
			// reads the resources of its own assembly.
			var callingAssembly = Assembly.GetCallingAssembly();
			// Called through the IStringResourceObtainer view of this object; a null or blank
			// result becomes defaultValue.
			var value = ((IStringResourceObtainer)this).GetStringLanguageValue(callingAssembly.GetName().Name, resourceFileName, keySentence);
			return value != null && !string.IsNullOrWhiteSpace(value) ? value : defaultValue;
		}
		catch (Exception ex)
		{
			logger.LogWarning(
				$"StringResourceObtainer Exception: resourceFileName:{resourceFileName} keySentence:{keySentence} defaultValue:{defaultValue}| {ex.Message}");
			return defaultValue;
		}
	}

	/// <summary>
	/// Same lookup without a default: the value comes back unchanged, and null when an exception is
	/// caught.
	/// </summary>
	public string GetStringLanguageValueByCallingAssembly(string resourceFileName,
		string keySentence)
	{
		try
		{
			var callingAssembly = Assembly.GetCallingAssembly();
			var value = ((IStringResourceObtainer)this).GetStringLanguageValue(callingAssembly.GetName().Name, resourceFileName, keySentence);
			return value;
		}
		catch (Exception ex)
		{
			logger.LogWarning(
				$"StringResourceObtainer Exception: resourceFileName:{resourceFileName} keySentence:{keySentence} | {ex.Message}");
			return default;
		}
	}
}
