/*
 * Generic option pairing display text with a value. ToString returns an empty string instead of
 * null when Text is unset.
 */
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.SpcOutlook;

public class SpcOutlookPageVMOption<TValue>
{
    public string Text { get; set; }

    public override string ToString()
    {
        return Text ?? string.Empty;
    }
    /// <summary>
    /// This Option Value
    /// </summary>
    public TValue Value { get; set; }
}
