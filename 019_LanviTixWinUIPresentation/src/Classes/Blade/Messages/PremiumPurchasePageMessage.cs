/*
 * Wraps a PremiumDetailsMessage in another record, so equality compares the wrapped message.
 */
namespace LanviTix.WinUI.Presentation.Classes.Blade.Messages;

public record PremiumPurchasePageMessage(PremiumDetailsMessage PremiumDetailsMessage);
