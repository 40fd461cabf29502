/*
 * Flags input as test data when any non-blank value contains "mock" or "simulated123" anywhere,
 * ignoring case, or contains "test" as a whole word.
 */
namespace LanviTix.WinUI.Core.StaticHelpers;

public static class TestPayloadDetector
{
    public static bool LooksLikeTest(params string[] values)
    {
        foreach (var value in values)
        {
            if (string.IsNullOrWhiteSpace(value))
                continue;
            if (value.Contains("mock", StringComparison.OrdinalIgnoreCase) ||
                value.Contains("simulated123", StringComparison.OrdinalIgnoreCase) ||
                ContainsWholeWordTest(value))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Checks every occurrence of "test", and counts one only when the characters on both sides are
    /// not letters or digits. "unit_test" therefore matches, while "latest" and "testing" do not.
    /// </summary>
    private static bool ContainsWholeWordTest(string value)
    {
        var index = 0;
        while ((index = value.IndexOf("test", index, StringComparison.OrdinalIgnoreCase)) >= 0)
        {
            var starts = index == 0 || !char.IsLetterOrDigit(value[index - 1]);
            var end = index + "test".Length;
            var ends = end >= value.Length || !char.IsLetterOrDigit(value[end]);
            if (starts && ends)
                return true;
            index = end;
        }

        return false;
    }
}
