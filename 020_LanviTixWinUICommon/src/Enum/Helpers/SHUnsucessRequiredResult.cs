/*
 * Lists the reasons a required value can fail validation; zero means no failure.
 */
namespace LanviTix.WinUI.Common.Enum.Helpers;

public enum SHUnsucessRequiredResult
: int
{
    None = 0,
    NotEmpty,
    LengthLessThan20,
    CannotHaveLeadingOrTrailingSpaces,
    CanOnlyContainDigitLetterSpaceUnderscoreHyphens,
    MaximumOf4Digits,
}
