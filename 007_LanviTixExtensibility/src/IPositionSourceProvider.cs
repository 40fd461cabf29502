/*
 * Declares an asynchronous, cancellable stream of position readings as nullable JSON nodes.
 */
using System.Text.Json.Nodes;

namespace LanviTix.Extensibility;

public interface IPositionSourceProvider
{
    IAsyncEnumerable<JsonNode?> PositionsAsync(CancellationToken cancellationToken);
}
