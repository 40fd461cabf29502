namespace LanviTix.Extension.LocationBridge.Sources;

/// <summary>
/// O estado da ligação a uma fonte de posição: se a posição está a chegar ou não, e porquê.
/// </summary>
/// <param name="IssueId">
/// Quando <c>Ok</c> é falso, o código do problema; zero quando <c>Ok</c>.
/// </param>
public sealed record SourceStatus(bool Ok, string Message, int IssueId = 0);
