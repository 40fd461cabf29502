/*
 * Carries one hint string, set at construction and read-only afterwards.
 */
namespace LanviTix.WinUI.Presentation.Classes.Blade.Messages;

public class ShowLayersHintMessage
{
    public ShowLayersHintMessage(string hintText)
    {
        HintText = hintText;
    }

    public string HintText { get; }
}
