/*
 * Wraps a PremiumDetailsMessageType value in an immutable record message compared by value.
 */
using LanviTix.WinUI.Presentation.Enums.Blade.Messages;

namespace LanviTix.WinUI.Presentation.Classes.Blade.Messages;

public record PremiumDetailsMessage(PremiumDetailsMessageType Type);
