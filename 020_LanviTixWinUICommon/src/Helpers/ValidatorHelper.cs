/*
 * Validates handle strings, returning a success flag paired with the error code of the first
 * failed rule. Checks run in a fixed order and stop at the first failure, so a too-long input that
 * also has bad characters reports only the length error.
 */
using LanviTix.WinUI.Common.Enum.Helpers;

namespace LanviTix.WinUI.Common.Helpers;

public static class ValidatorHelper
{
    public static (bool result, SHUnsucessRequiredResultV3 error) IsSocialHandleV3(string? input)
    {
        // V3 trims before measuring, so " ab " becomes "ab" and fails the 3-character minimum;
        // inner spaces are then rejected as invalid characters.
        var handleStr = input?.Trim();

        if (handleStr is null || handleStr.Length < 3)
        {
            return (false, SHUnsucessRequiredResultV3.Length3CharactersAtLeast);
        }
        else if (handleStr.Length > 20)
        {
            return (false, SHUnsucessRequiredResultV3.LengthLessThanOrEqualsTo20);
        }
        else if (handleStr.Any(e =>
        {
            return
                !IsDigit(e) &&
                !IsLetterFromAtoZORaToz(e) &&
                e != '_';
        }))
        {
            return (false, SHUnsucessRequiredResultV3.CanOnlyContainDigitLetterUnderscore);
        }

        return (true, SHUnsucessRequiredResultV3.None);
    }
    private static bool IsDigit(char e)
    {
        return e is >= '0' and <= '9';
    }
    /// <summary>
    /// Accepts only ASCII a-z (97-122) and A-Z (65-90), unlike char.IsLetter in IsSocialHandle.
    /// </summary>
    private static bool IsLetterFromAtoZORaToz(char charValue)
    {
        int sse2Char = (int)charValue;

        return
            sse2Char is >= 97 and <= 122
            || sse2Char is >= 65 and <= 90;
    }

    /// <summary>
    /// CapCode/SafetyCode Validation also follows the same validation
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static (bool result, SHUnsucessRequiredResult error) IsSocialHandle(string? input)
    {
        // No trimming here: an empty string fails with NotEmpty, and a leading or trailing space
        // is reported rather than removed.
        if (input is null || input.Length < 1)
        {
            return (false, SHUnsucessRequiredResult.NotEmpty);
        }
        else if (input.Length > 20)
        {
            return (false, SHUnsucessRequiredResult.LengthLessThan20);
        }
        else if (input[0] == ' ' || input[^1] == ' ') // starting and ending with space
        {
            return (false, SHUnsucessRequiredResult.CannotHaveLeadingOrTrailingSpaces);
        }
        else if (input.Any(e =>
        {
            // char.IsLetter and char.IsDigit also accept non-ASCII letters and digits, so this
            // rule is broader than the V3 one.
            return
                !char.IsDigit(e) &&
                !char.IsLetter(e) &&
                e != ' ' &&
                e != '_' &&
                e != '-';
        }))
        {
            return (false, SHUnsucessRequiredResult.CanOnlyContainDigitLetterSpaceUnderscoreHyphens);
        }
        else if (input.Count(e => char.IsDigit(e)) > 4)
        {
            return (false, SHUnsucessRequiredResult.MaximumOf4Digits);
        }

        return (true, SHUnsucessRequiredResult.None);
    }
}
