/*
 * Why parsing loaded data failed; None means parsing succeeded.
 */
namespace LanviTix.WinUI.Presentation.Enums;

public enum ParseError
{
    None = 0,
    InvalidUrl,
    InvalidFilePath,
    ConnectionFailed,
    DataNotFound,
    InvalidJson,
    InvalidGeoJson
}
