// Stand-in for Microsoft.Xaml.Interactivity.InvokeCommandAction (XAML Behaviors package, not served): executes its
// Command with the trigger's parameter (the event's arguments) when the command can execute.
using System.Windows.Input;
using Microsoft.UI.Xaml;

namespace Microsoft.Xaml.Interactivity;

public sealed class InvokeCommandAction : DependencyObject, IAction
{
    public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
        nameof(Command), typeof(ICommand), typeof(InvokeCommandAction), new PropertyMetadata(null));

    public ICommand? Command
    {
        get => (ICommand?)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object Execute(object sender, object parameter)
    {
        if (Command is null || !Command.CanExecute(parameter)) return false;
        Command.Execute(parameter);
        return true;
    }
}
