/*
 * Carries an image's raw bytes with its cache-control, length, content-type and last-modified
 * metadata.
 */
namespace LanviTix.WinUI.Common.Models.PhotoShare;

public class PhotoResponse
{
    public byte[] ImageContent { get; set; }
    public string CacheControl { get; set; }
    public ulong ContentLength { get; set; }
    public string ContentType { get; set; }
    public DateTime LastModified { get; set; }
}
