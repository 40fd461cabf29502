using System.Reflection;

namespace LanviTix.App.Tests;

/// <summary>
/// An interface answered from a table: a property reads what was set or stored under its name, a
/// method (or event add/remove) returns the stored value or calls a stored Func&lt;object?[], object?&gt;;
/// anything else gives the type's default (a completed task for async members).
/// </summary>
public class Stub<T> : DispatchProxy where T : class
{
    public Dictionary<string, object?> Values { get; } = [];
    public static T Of() => Create<T, Stub<T>>();
    public static T With(params (string Name, object? Value)[] values)
    {
        var proxy = Of();
        foreach (var (name, value) in values) Get(proxy).Values[name] = value;
        return proxy;
    }
    public static Stub<T> Get(T proxy) => (Stub<T>)(object)proxy;

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        var name = method!.Name;
        args ??= [];
        if (name.StartsWith("set_") && args.Length == 1) { Values[name[4..]] = args[0]; return null; }
        if (Values.TryGetValue(name.StartsWith("get_") ? name[4..] : name, out var value))
            return value is Func<object?[], object?> call && method.ReturnType != typeof(Func<object?[], object?>) ? call(args) : value;
        return Default(method.ReturnType);
    }

    private static object? Default(Type type)
    {
        if (type == typeof(void)) return null;
        if (type == typeof(Task)) return Task.CompletedTask;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(null, [Default(type.GetGenericArguments()[0])]);
        return type.IsValueType ? Activator.CreateInstance(type) : null;
    }
}
