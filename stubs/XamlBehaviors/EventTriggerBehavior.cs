// Stand-in for Microsoft.Xaml.Interactivity.EventTriggerBehavior (XAML Behaviors package, not served): subscribes to
// the event named by EventName on the element it is attached to (found by reflection) and runs its actions with the
// event's arguments as parameter.
using System.Reflection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

namespace Microsoft.Xaml.Interactivity;

[ContentProperty(Name = nameof(Actions))]
public sealed class EventTriggerBehavior : DependencyObject, IBehavior
{
    static readonly MethodInfo OnEventMethod = typeof(EventTriggerBehavior).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic)!;

    public static readonly DependencyProperty ActionsProperty = DependencyProperty.Register(
        nameof(Actions), typeof(ActionCollection), typeof(EventTriggerBehavior), new PropertyMetadata(null));

    public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(
        nameof(EventName), typeof(string), typeof(EventTriggerBehavior), new PropertyMetadata("Loaded", OnEventNameChanged));

    EventInfo? subscribedEvent;
    Delegate? handler;

    public ActionCollection Actions
    {
        get
        {
            if (GetValue(ActionsProperty) is ActionCollection actions) return actions;
            actions = new ActionCollection();
            SetValue(ActionsProperty, actions);
            return actions;
        }
    }

    public string EventName
    {
        get => (string)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public DependencyObject? AssociatedObject { get; private set; }

    public void Attach(DependencyObject associatedObject)
    {
        // Attaching to a different object detaches first and then takes the new object over. The
        // XAML Behaviors base class throws InvalidOperationException when a behavior is attached a
        // second time.
        if (ReferenceEquals(AssociatedObject, associatedObject)) return;
        Detach();
        AssociatedObject = associatedObject;
        Subscribe();
    }

    public void Detach()
    {
        Unsubscribe();
        AssociatedObject = null;
    }

    static void OnEventNameChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        var behavior = (EventTriggerBehavior)sender;
        behavior.Unsubscribe();
        behavior.Subscribe();
    }

    /// <summary>
    /// Only AssociatedObject is listened to. This stub has no SourceObject property, which the XAML
    /// Behaviors EventTriggerBehavior offers for listening on another element.
    /// </summary>
    void Subscribe()
    {
        if (AssociatedObject is null || string.IsNullOrEmpty(EventName)) return;
        var type = AssociatedObject.GetType();
        var eventInfo = type.GetEvent(EventName) ?? throw new ArgumentException($"Cannot find an event named {EventName} on type {type.Name}.");
        handler = Delegate.CreateDelegate(eventInfo.EventHandlerType!, this, OnEventMethod);
        eventInfo.AddEventHandler(AssociatedObject, handler);
        subscribedEvent = eventInfo;
    }

    void Unsubscribe()
    {
        if (subscribedEvent is not null && AssociatedObject is not null) subscribedEvent.RemoveEventHandler(AssociatedObject, handler);
        subscribedEvent = null;
        handler = null;
    }

    void OnEvent(object sender, object eventArgs) => Interaction.ExecuteActions(AssociatedObject!, Actions, eventArgs);
}
