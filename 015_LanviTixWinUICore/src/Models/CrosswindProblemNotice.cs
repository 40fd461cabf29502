using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// User-facing wording for a crosswind data problem: what is wrong and where in the settings the
/// position plugin can be fixed. Kept in one place so the bar and the settings page say the same thing
/// about the same fault.
/// </summary>
public static class CrosswindProblemNotice
{
	/// <summary>
	/// The button caption for opening the plugin's settings.
	/// </summary>
	public const string OpenSettingsLabel = "Open plugin settings";

	/// <summary>The text when the producer declines to give the condition a sentence of its own.</summary>
	public const string NoTextFallback = "Crosswind data is not arriving";

	/// <summary>
	/// The settings path an operator should follow to act on the condition.
	/// </summary>
	public static string WhereToFix(CrosswindIssue issue)
	{
		var node = $"Enterprise Settings > Integrations > {PluginName(issue)}";
		// Issues 2001 and 2002 point straight at the plugin node; every other id suggests checking
		// the network first.
		return issue.IssueId switch
		{
			2001 => $"Fix it in {node}.",
			2002 => $"Fix it in {node}.",
			_ => $"Check the network, then the crosswind settings in {node}."
		};
	}

	/// <summary>
	/// The form for the bar: the cause, then on the next line the place from <see cref="WhereToFix"/>.
	/// </summary>
	public static string ForBar(CrosswindIssue issue) => Sentence(issue) + "\n" + WhereToFix(issue);

	/// <summary>
	/// The readout's text for the empty state on the settings page.
	/// </summary>
	public static string ForSettingsPage(CrosswindIssue issue) =>
		"Not receiving crosswind data: " + Sentence(issue) + " " + WhereToFix(issue);

	private static string Sentence(CrosswindIssue issue)
	{
		// The index below is safe because this text is never empty after the whitespace check.
		var text = string.IsNullOrWhiteSpace(issue.Text) ? NoTextFallback : issue.Text.Trim();

		// Ensure the text ends with sentence punctuation so it joins cleanly to the next sentence.
		return text[^1] is '.' or '!' or '?' ? text : text + ".";
	}

	/// <summary>The producer's own name for its node, for the user-facing sentences.</summary>
	private static string PluginName(CrosswindIssue issue) =>
		string.IsNullOrWhiteSpace(issue.PluginName) ? "the position plugin" : issue.PluginName.Trim();
}
