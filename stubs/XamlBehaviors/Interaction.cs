// Stand-in for Microsoft.Xaml.Interactivity (XAML Behaviors package, not served): the Interaction.Behaviors attached
// property that holds an element's behaviors and attaches them to it, and the action runner triggers use.
using Microsoft.UI.Xaml;

namespace Microsoft.Xaml.Interactivity;

public sealed class Interaction
{
    Interaction() { }

    public static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
        "Behaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null, OnBehaviorsChanged));

    /// <summary>Created on first read, so XAML can add behaviors to it; setting it attaches them to obj.</summary>
    public static BehaviorCollection GetBehaviors(DependencyObject obj)
    {
        if (obj.GetValue(BehaviorsProperty) is BehaviorCollection behaviors) return behaviors;
        behaviors = new BehaviorCollection();
        obj.SetValue(BehaviorsProperty, behaviors);
        return behaviors;
    }

    public static void SetBehaviors(DependencyObject obj, BehaviorCollection value) => obj.SetValue(BehaviorsProperty, value);

    static void OnBehaviorsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        (args.OldValue as BehaviorCollection)?.Detach();
        (args.NewValue as BehaviorCollection)?.Attach(sender);
    }

    /// <summary>Runs each action in order with the trigger's sender and parameter; returns their results.</summary>
    public static IEnumerable<object> ExecuteActions(object sender, ActionCollection actions, object parameter)
    {
        var results = new List<object>();
        foreach (var action in actions.OfType<IAction>()) results.Add(action.Execute(sender, parameter));
        return results;
    }
}

public interface IBehavior
{
    DependencyObject? AssociatedObject { get; }
    void Attach(DependencyObject associatedObject);
    void Detach();
}

public interface IAction
{
    object Execute(object sender, object parameter);
}

/// <summary>The behaviors of one element; behaviors added after it is attached are attached at once.</summary>
public sealed class BehaviorCollection : DependencyObjectCollection
{
    public BehaviorCollection() => VectorChanged += (_, args) =>
    {
        if (AssociatedObject is not null && args.CollectionChange == global::Windows.Foundation.Collections.CollectionChange.ItemInserted)
            ((IBehavior)this[(int)args.Index]).Attach(AssociatedObject);
    };

    public DependencyObject? AssociatedObject { get; private set; }

    public void Attach(DependencyObject associatedObject)
    {
        if (ReferenceEquals(AssociatedObject, associatedObject)) return;
        AssociatedObject = associatedObject;
        foreach (var behavior in this.OfType<IBehavior>()) behavior.Attach(associatedObject);
    }

    public void Detach()
    {
        foreach (var behavior in this.OfType<IBehavior>()) behavior.Detach();
        AssociatedObject = null;
    }
}

public sealed class ActionCollection : DependencyObjectCollection
{
}
