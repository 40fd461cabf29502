/*
 * Exposes one Guid that identifies this instance.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface IInstanceGuid {
    Guid InstanceGuid { get; }
}
