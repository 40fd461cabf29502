// Stand-in for Microsoft.Xaml.Interactivity.InvokeCommandAction (XAML Behaviors package, not served): executes its
// Command with its CommandParameter, else the trigger's parameter (the event's arguments), when the command can execute.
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

    public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
        nameof(CommandParameter), typeof(object), typeof(InvokeCommandAction), new PropertyMetadata(null));

    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public object Execute(object sender, object parameter)
    {
        var resolved = CommandParameter ?? parameter;
        if (Command is null || !Command.CanExecute(resolved)) return false;
        Command.Execute(resolved);
        return true;
    }
}
