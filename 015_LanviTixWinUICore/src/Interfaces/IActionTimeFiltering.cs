/*
 * Accepts actions for execution and raises ExceptionThrown, which carries an Exception.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface IActionTimeFiltering {
    void AddForExecution(Action action);
    event EventHandler<Exception> ExceptionThrown;
}
