using System;
using System.IO;

namespace Acme.Core;

public static class StringExtensions
{
	public static string ToTitleCase(this string input)
	{
		// Hyphens and underscores become spaces before trimming. So "-foo_bar" turns into "Foo
		// Bar", and the leading separator is gone.
		input = input.Replace('-', ' ').Replace('_', ' ').TrimStart().TrimEnd();

		if (string.IsNullOrWhiteSpace(input)) return input;

		var inputChars = input.ToCharArray();

		if (char.IsLower(inputChars[0])) inputChars[0] = char.ToUpper(inputChars[0]);

		for (var i = 1; i < inputChars.Length; i++)
		{
			// Only a letter right after a space is raised. Other letters keep their case, so "aBC
			// def" becomes "ABC Def".
			if (inputChars[i - 1] == ' ' && char.IsLower(inputChars[i]))
				inputChars[i] = char.ToUpper(inputChars[i]);
		}

		return new string(inputChars);
	}

	/// <summary>
	/// Checks whether the source points to an existing file.
	/// </summary>
	/// <param name="source">represents a string from which will try to file a valid file</param>
	/// <returns> true if the source represents a valid formatted file path with an existing file</returns> 
	public static bool IsValidFilePath(this string? source)
	{
		return File.Exists(source);
	}
}
