/*
 * Declares a single migration check, named for Streamology, that returns nothing.
 */
namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IAppUpdateService
{
    void CheckStreamologyMigration();
}
