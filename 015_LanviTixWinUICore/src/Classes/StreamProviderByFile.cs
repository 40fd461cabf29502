/*
 * Opens the given file for reading on each CreateStream call, returning null instead of throwing
 * when the file does not exist.
 */
using LanviTix.WinUI.Core.Interfaces.Services;
using System.IO;

namespace LanviTix.WinUI.Core.Classes;

public class StreamProviderByFile : IStreamProvider
{
	private string? filePath;

	public StreamProviderByFile(string filePath)
	{
		this.filePath = filePath;
	}

	public Stream? CreateStream()
	{
		if (File.Exists(filePath))
		{
			var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);

			return stream;
		}
		return null;
	}
}
