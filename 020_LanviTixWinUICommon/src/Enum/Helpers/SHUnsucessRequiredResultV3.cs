/*
 * Lists the validation failure reasons for length and allowed characters; zero means none.
 */
namespace LanviTix.WinUI.Common.Enum.Helpers;

public enum SHUnsucessRequiredResultV3
: int
{
    None = 0,
    Length3CharactersAtLeast,
    LengthLessThanOrEqualsTo20,
    CanOnlyContainDigitLetterUnderscore,
}
