/*
 * Wraps another stream provider and narrows its JSON to a single top-level property: the inner
 * stream is read fully and parsed, and the named property's value is rewritten compactly into a
 * fresh in-memory stream.
 */
using LanviTix.WinUI.Core.Interfaces.Services;
using System;
using System.IO;
using System.Text;
using System.Text.Json;

namespace LanviTix.WinUI.Core.Classes;

public class PropertyStreamProvider : IStreamProvider
{
	private readonly string propertyName;
	private readonly IStreamProvider streamProvider;

	public PropertyStreamProvider(string propertyName, IStreamProvider streamProvider)
	{
		this.propertyName = propertyName;
		this.streamProvider = streamProvider;
	}

	public Stream CreateStream()
	{
		using Stream jsonStream = streamProvider.CreateStream(); // Open underlying stream
		using StreamReader reader = new StreamReader(jsonStream, Encoding.UTF8, true, leaveOpen: true);
		string json = reader.ReadToEnd();
		using JsonDocument doc = JsonDocument.Parse(json);

		if (!doc.RootElement.TryGetProperty(propertyName, out JsonElement propertyElement))
			throw new InvalidOperationException($"Property '{propertyName}' not found in JSON.");

		// Return only the targeted property subtree as a memory stream
		MemoryStream ms = new MemoryStream();
		using (var writer = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = false }))
		{
			propertyElement.WriteTo(writer);
		}
		// The writer is disposed, and so flushed, in the block above; rewinding here lets the
		// caller read the subtree from its first byte.
		ms.Position = 0;
		return ms;
	}
}
