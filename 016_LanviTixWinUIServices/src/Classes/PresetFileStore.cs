using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

public class PresetFileStore
{
	public PresetFileStore(string folder)
	{
		this.Folder = folder;
		// FileName is fixed, so two stores built on the same folder share one file.
		this.FilePath = Path.Combine(folder, FileName);
	}

	public string Folder { get; }
	public string FilePath { get; }

	public bool Exists => File.Exists(this.FilePath);

	/// <summary>
	/// Serialize a collection of presets to a JSON string.
	/// </summary>
	public static string Serialize(IEnumerable<ISceneSettings> presets)
	{
		return JsonConvert.SerializeObject(presets);
	}

	/// <summary>
	/// Read all presets from disk. Returns null when the file doesn't exist.
	/// </summary>
	public List<SceneSettings> Load()
	{
		if (!this.Exists)
		{
			return null;
		}

		var json = File.ReadAllText(this.FilePath);
		return JsonConvert.DeserializeObject<List<SceneSettings>>(json);
	}

	/// <summary>
	/// Persist a pre-serialized JSON string to the store's file, creating the folder if needed.
	/// </summary>
	public async Task SaveAsync(string json)
	{
		// CreateDirectory does nothing when the folder already exists, so calling it on every save
		// is harmless.
		Directory.CreateDirectory(this.Folder);
		// The whole file is replaced each time, so json must hold every preset, not only the
		// changed ones.
		await File.WriteAllTextAsync(this.FilePath, json).ConfigureAwait(false);
	}

	public const string FileName = "favorites.json";
}
