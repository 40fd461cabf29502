/*
 * Copies the whole content of a WinRT random-access stream into a byte array sized to the stream's
 * reported Size, reading from offset 0 regardless of the stream's current position.
 */
using Acme.Core;
using Windows.Storage.Streams;

namespace LanviTix.WinUI.Common.Helpers;

public static class RandomAccessStreamHelper
{
    // https://stackoverflow.com/questions/17512724/convert-irandomaccessstream-to-system-stream
    public static async Task<byte[]> ConvertIRandomAccessStreamToByteArrayAsync(IRandomAccessStream stream)
    {
        stream.ThrowWhenNull();

        using Windows.Storage.Streams.DataReader reader = new(stream.GetInputStreamAt(0));
        byte[]? bytes = new byte[stream.Size];

        await reader.LoadAsync((uint)stream.Size);
        reader.ReadBytes(bytes);

        return bytes;
    }
}
