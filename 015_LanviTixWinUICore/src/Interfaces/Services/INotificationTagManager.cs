/*
 * Declares a single asynchronous start call for notification tag management.
 */
namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface INotificationTagManager
{
    Task StartAsync();
}
