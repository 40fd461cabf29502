/*
 * Implements the plugin host RPC interface as a client-side proxy over a StreamJsonRpc connection:
 * each interface method becomes a JSON-RPC request, or a notification in the case of
 * SettingsChanged, sent to the remote side. Every method takes the same path: reject the call
 * after disposal, raise the calling hook, resolve the wire method name, decide whether parameter
 * names are transformed, choose named or positional arguments from the options, start the send,
 * then raise the called hook. Static per-method tables hold the declared parameter names and
 * types. Per-instance fields cache the transformed method name, the transform state and the
 * transformed name-to-type map, so later calls can skip recomputing them.
 */
namespace StreamJsonRpc.Generated;

using global::System;
using global::System.CodeDom.Compiler;

/// <summary>
/// The ProxyBase base class supplies the JsonRpc connection, Options, IsDisposed,
/// TransformMethodName and the calling and called hooks that every method below relies on.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("StreamJsonRpc.Analyzers", "2.26.150.43715")]
internal class LanviTix_Extensibility_Hosting_Transport_IPluginHostRpc_Proxy : global::StreamJsonRpc.Reflection.ProxyBase, global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc, global::PolyType.IShapeable<global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc>
{
    /// <summary>
    /// Empty because InitializeAsync takes no RPC arguments. It is still handed over as the
    /// declared-type map when named arguments are required and parameter names are not transformed.
    /// </summary>
    private static readonly global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> InitializeAsyncNamedArgumentDeclaredTypes1 = new global::System.Collections.Generic.Dictionary<string, global::System.Type>()
    {
    };

    /// <summary>
    /// Positional declared types in parameter order; empty here, which matches the empty argument
    /// array sent in positional mode.
    /// </summary>
    private static readonly global::System.Collections.Generic.IReadOnlyList<global::System.Type> InitializeAsyncPositionalArgumentDeclaredTypes1 = new global::System.Collections.Generic.List<global::System.Type>()
    {
    };

    /// <summary>
    /// Parameter names in declaration order, used both to work out the transform state and to build
    /// the transformed declared-type map.
    /// </summary>
    private static readonly global::System.Collections.Generic.IReadOnlyList<string?> InitializeAsyncParameterNames1 = new global::System.Collections.Generic.List<string?>()
    {
    };

    /// <summary>
    /// Built on first need, and only when the transform state is 2; stays null otherwise.
    /// </summary>
    private global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type>? InitializeAsyncTransformedNamedArgumentDeclaredTypes1;

    /// <summary>
    /// Caches the wire method name after the first call, so TransformMethodName runs again only
    /// while this is still null.
    /// </summary>
    private string? transformedInitializeAsync1;
    /// <summary>
    /// Zero means not yet worked out. The first call stores the result of
    /// GetParameterNameTransformState here, and only the value 2 switches this method to
    /// transformed parameter names.
    /// </summary>
    private int InitializeAsyncParameterNameTransformState1;

    /// <summary>
    /// StopAsync keeps the same set of tables and caches as InitializeAsync, and they are empty
    /// because it also takes no parameters.
    /// </summary>
    private static readonly global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> StopAsyncNamedArgumentDeclaredTypes2 = new global::System.Collections.Generic.Dictionary<string, global::System.Type>()
    {
    };

    private static readonly global::System.Collections.Generic.IReadOnlyList<global::System.Type> StopAsyncPositionalArgumentDeclaredTypes2 = new global::System.Collections.Generic.List<global::System.Type>()
    {
    };

    private static readonly global::System.Collections.Generic.IReadOnlyList<string?> StopAsyncParameterNames2 = new global::System.Collections.Generic.List<string?>()
    {
    };

    private global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type>? StopAsyncTransformedNamedArgumentDeclaredTypes2;

    private string? transformedStopAsync2;
    private int StopAsyncParameterNameTransformState2;

    private static readonly global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> ApplyConfigurationAsyncNamedArgumentDeclaredTypes3 = new global::System.Collections.Generic.Dictionary<string, global::System.Type>()
    {
        // Keyed by the untransformed name, so this map is correct only when the transform state is
        // not 2.
        ["configurationJson"] = typeof(string),
    };

    /// <summary>
    /// Holds one entry per parameter; the index must line up with the position of configurationJson
    /// in the list sent positionally.
    /// </summary>
    private static readonly global::System.Collections.Generic.IReadOnlyList<global::System.Type> ApplyConfigurationAsyncPositionalArgumentDeclaredTypes3 = new global::System.Collections.Generic.List<global::System.Type>()
    {
        typeof(string),
    };

    /// <summary>
    /// Kept in the same order as the positional type list, because the two are passed together to
    /// CreateNamedArgumentDeclaredTypes.
    /// </summary>
    private static readonly global::System.Collections.Generic.IReadOnlyList<string?> ApplyConfigurationAsyncParameterNames3 = new global::System.Collections.Generic.List<string?>()
    {
        "configurationJson",
    };

    /// <summary>
    /// Example: if ParameterNameTransform maps "configurationJson" to "configuration_json" and the
    /// state comes back as 2, this map is created once with that new key and typeof(string).
    /// </summary>
    private global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type>? ApplyConfigurationAsyncTransformedNamedArgumentDeclaredTypes3;

    private string? transformedApplyConfigurationAsync3;
    private int ApplyConfigurationAsyncParameterNameTransformState3;

    /// <summary>
    /// PingAsync takes no parameters, so its name and type tables are empty, as for the other
    /// parameterless methods.
    /// </summary>
    private static readonly global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> PingAsyncNamedArgumentDeclaredTypes4 = new global::System.Collections.Generic.Dictionary<string, global::System.Type>()
    {
    };

    private static readonly global::System.Collections.Generic.IReadOnlyList<global::System.Type> PingAsyncPositionalArgumentDeclaredTypes4 = new global::System.Collections.Generic.List<global::System.Type>()
    {
    };

    private static readonly global::System.Collections.Generic.IReadOnlyList<string?> PingAsyncParameterNames4 = new global::System.Collections.Generic.List<string?>()
    {
    };

    private global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type>? PingAsyncTransformedNamedArgumentDeclaredTypes4;

    private string? transformedPingAsync4;
    private int PingAsyncParameterNameTransformState4;

    /// <summary>
    /// SettingsChanged has one string parameter, laid out the same way as the
    /// ApplyConfigurationAsync tables.
    /// </summary>
    private static readonly global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> SettingsChangedNamedArgumentDeclaredTypes5 = new global::System.Collections.Generic.Dictionary<string, global::System.Type>()
    {
        ["changesJson"] = typeof(string),
    };

    private static readonly global::System.Collections.Generic.IReadOnlyList<global::System.Type> SettingsChangedPositionalArgumentDeclaredTypes5 = new global::System.Collections.Generic.List<global::System.Type>()
    {
        typeof(string),
    };

    private static readonly global::System.Collections.Generic.IReadOnlyList<string?> SettingsChangedParameterNames5 = new global::System.Collections.Generic.List<string?>()
    {
        "changesJson",
    };

    private global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type>? SettingsChangedTransformedNamedArgumentDeclaredTypes5;

    private string? transformedSettingsChanged5;
    private int SettingsChangedParameterNameTransformState5;

    /// <summary>
    /// Passes the connection and inputs straight to the base class. Every cache field starts as
    /// null or zero, so each method works out its names on its first call.
    /// </summary>
    public LanviTix_Extensibility_Hosting_Transport_IPluginHostRpc_Proxy(StreamJsonRpc.JsonRpc client, global::StreamJsonRpc.Reflection.ProxyInputs inputs)
        : base(client, inputs)
    {
    }

    global::System.Threading.Tasks.Task<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto> global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc.InitializeAsync(global::System.Threading.CancellationToken cancellationToken)
    {
        // Every method checks this first, so a disposed proxy throws before any hook runs or any
        // message is sent.
        if (this.IsDisposed)
        {
            // The exception names the runtime type of the proxy instead of the interface.
            throw new global::System.ObjectDisposedException(this.GetType().FullName);
        }
        // Raised before the name lookup and the send, so the hook also runs for a call whose send
        // later faults.
        this.OnCallingMethod("InitializeAsync");
        // The interface type is passed along with the name, so the transform can take into account
        // which interface declares the method.
        string transformedMethodName = transformedInitializeAsync1 ??= this.TransformMethodName("InitializeAsync", typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc));
        int parameterNameTransformState = InitializeAsyncParameterNameTransformState1;
        // The state is worked out lazily from the current Options and then kept, so a change to
        // ParameterNameTransform after the first call does not alter it.
        if (parameterNameTransformState == 0)
        {
            parameterNameTransformState = global::StreamJsonRpc.Reflection.CodeGenHelpers.GetParameterNameTransformState(this.Options.ParameterNameTransform, InitializeAsyncParameterNames1);
            InitializeAsyncParameterNameTransformState1 = parameterNameTransformState;
        }

        // Any state other than 2 keeps the original parameter names and the static declared-type
        // map.
        bool __useTransformedParameterNames = parameterNameTransformState == 2;
        global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> namedArgumentDeclaredTypes = __useTransformedParameterNames ? (InitializeAsyncTransformedNamedArgumentDeclaredTypes1 ??= global::StreamJsonRpc.Reflection.CodeGenHelpers.CreateNamedArgumentDeclaredTypes(
            this.Options.ParameterNameTransform,
            InitializeAsyncParameterNames1,
            InitializeAsyncPositionalArgumentDeclaredTypes1)) : InitializeAsyncNamedArgumentDeclaredTypes1;

        // ServerRequiresNamedArguments picks the argument form. Named mode sends an empty
        // dictionary here, while positional mode sends an empty array together with the positional
        // type list; both forward the caller's token.
        global::System.Threading.Tasks.Task<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto> __result = this.Options.ServerRequiresNamedArguments
            ? this.JsonRpc.InvokeWithParameterObjectAsync<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>(transformedMethodName, new global::System.Collections.Generic.Dictionary<string, object?>
            {
            }, namedArgumentDeclaredTypes, cancellationToken)
            : this.JsonRpc.InvokeWithCancellationAsync<global::LanviTix.Extensibility.Hosting.Transport.PluginDescriptorDto>(transformedMethodName, global::System.Array.Empty<object?>(), InitializeAsyncPositionalArgumentDeclaredTypes1, cancellationToken);
        // Runs as soon as the request task is created, not when the reply arrives, so the returned
        // task may still be pending.
        this.OnCalledMethod("InitializeAsync");
        return __result;
    }

    /// <summary>
    /// The interface method takes no token, so a default token is passed below and the caller
    /// cannot cancel this request.
    /// </summary>
    global::System.Threading.Tasks.Task global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc.StopAsync()
    {
        if (this.IsDisposed)
        {
            throw new global::System.ObjectDisposedException(this.GetType().FullName);
        }
        this.OnCallingMethod("StopAsync");
        string transformedMethodName = transformedStopAsync2 ??= this.TransformMethodName("StopAsync", typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc));
        int parameterNameTransformState = StopAsyncParameterNameTransformState2;
        if (parameterNameTransformState == 0)
        {
            parameterNameTransformState = global::StreamJsonRpc.Reflection.CodeGenHelpers.GetParameterNameTransformState(this.Options.ParameterNameTransform, StopAsyncParameterNames2);
            StopAsyncParameterNameTransformState2 = parameterNameTransformState;
        }

        bool __useTransformedParameterNames = parameterNameTransformState == 2;
        global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> namedArgumentDeclaredTypes = __useTransformedParameterNames ? (StopAsyncTransformedNamedArgumentDeclaredTypes2 ??= global::StreamJsonRpc.Reflection.CodeGenHelpers.CreateNamedArgumentDeclaredTypes(
            this.Options.ParameterNameTransform,
            StopAsyncParameterNames2,
            StopAsyncPositionalArgumentDeclaredTypes2)) : StopAsyncNamedArgumentDeclaredTypes2;

        // This uses the untyped invoke overloads, so the returned Task carries no result value.
        global::System.Threading.Tasks.Task __result = this.Options.ServerRequiresNamedArguments
            ? this.JsonRpc.InvokeWithParameterObjectAsync(transformedMethodName, new global::System.Collections.Generic.Dictionary<string, object?>
            {
            }, namedArgumentDeclaredTypes, default(global::System.Threading.CancellationToken))
            : this.JsonRpc.InvokeWithCancellationAsync(transformedMethodName, global::System.Array.Empty<object?>(), StopAsyncPositionalArgumentDeclaredTypes2, default(global::System.Threading.CancellationToken));
        this.OnCalledMethod("StopAsync");
        return __result;
    }

    /// <summary>
    /// Unlike StopAsync, this method forwards the caller's cancellation token in both argument
    /// forms.
    /// </summary>
    global::System.Threading.Tasks.Task<bool> global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc.ApplyConfigurationAsync(string configurationJson, global::System.Threading.CancellationToken cancellationToken)
    {
        if (this.IsDisposed)
        {
            throw new global::System.ObjectDisposedException(this.GetType().FullName);
        }
        this.OnCallingMethod("ApplyConfigurationAsync");
        string transformedMethodName = transformedApplyConfigurationAsync3 ??= this.TransformMethodName("ApplyConfigurationAsync", typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc));
        int parameterNameTransformState = ApplyConfigurationAsyncParameterNameTransformState3;
        if (parameterNameTransformState == 0)
        {
            parameterNameTransformState = global::StreamJsonRpc.Reflection.CodeGenHelpers.GetParameterNameTransformState(this.Options.ParameterNameTransform, ApplyConfigurationAsyncParameterNames3);
            ApplyConfigurationAsyncParameterNameTransformState3 = parameterNameTransformState;
        }

        bool __useTransformedParameterNames = parameterNameTransformState == 2;
        global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> namedArgumentDeclaredTypes = __useTransformedParameterNames ? (ApplyConfigurationAsyncTransformedNamedArgumentDeclaredTypes3 ??= global::StreamJsonRpc.Reflection.CodeGenHelpers.CreateNamedArgumentDeclaredTypes(
            this.Options.ParameterNameTransform,
            ApplyConfigurationAsyncParameterNames3,
            ApplyConfigurationAsyncPositionalArgumentDeclaredTypes3)) : ApplyConfigurationAsyncNamedArgumentDeclaredTypes3;

        // Named mode sends a one-entry dictionary, and positional mode sends a one-element list in
        // the order of the positional type table.
        global::System.Threading.Tasks.Task<bool> __result = this.Options.ServerRequiresNamedArguments
            ? this.JsonRpc.InvokeWithParameterObjectAsync<bool>(transformedMethodName, new global::System.Collections.Generic.Dictionary<string, object?>
            {
                // The key is computed on every call by invoking the transform again, whereas the
                // declared-type map is cached. Both must give the same name so that the value and
                // its declared type match.
                [__useTransformedParameterNames ? this.Options.ParameterNameTransform!("configurationJson") : "configurationJson"] = configurationJson,
            }, namedArgumentDeclaredTypes, cancellationToken)
            : this.JsonRpc.InvokeWithCancellationAsync<bool>(transformedMethodName, new global::System.Collections.Generic.List<object?>
            {
                // The only positional argument, sent at index 0 to match typeof(string) at index 0
                // of the positional type list.
                configurationJson,
            }, ApplyConfigurationAsyncPositionalArgumentDeclaredTypes3, cancellationToken);
        this.OnCalledMethod("ApplyConfigurationAsync");
        return __result;
    }

    /// <summary>
    /// Returns the remote integer result; like StopAsync, it has no token parameter and always
    /// sends a default token.
    /// </summary>
    global::System.Threading.Tasks.Task<int> global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc.PingAsync()
    {
        if (this.IsDisposed)
        {
            throw new global::System.ObjectDisposedException(this.GetType().FullName);
        }
        this.OnCallingMethod("PingAsync");
        string transformedMethodName = transformedPingAsync4 ??= this.TransformMethodName("PingAsync", typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc));
        int parameterNameTransformState = PingAsyncParameterNameTransformState4;
        if (parameterNameTransformState == 0)
        {
            parameterNameTransformState = global::StreamJsonRpc.Reflection.CodeGenHelpers.GetParameterNameTransformState(this.Options.ParameterNameTransform, PingAsyncParameterNames4);
            PingAsyncParameterNameTransformState4 = parameterNameTransformState;
        }

        bool __useTransformedParameterNames = parameterNameTransformState == 2;
        global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> namedArgumentDeclaredTypes = __useTransformedParameterNames ? (PingAsyncTransformedNamedArgumentDeclaredTypes4 ??= global::StreamJsonRpc.Reflection.CodeGenHelpers.CreateNamedArgumentDeclaredTypes(
            this.Options.ParameterNameTransform,
            PingAsyncParameterNames4,
            PingAsyncPositionalArgumentDeclaredTypes4)) : PingAsyncNamedArgumentDeclaredTypes4;

        // Both branches pass a default token, and only the argument container differs between the
        // named and positional forms.
        global::System.Threading.Tasks.Task<int> __result = this.Options.ServerRequiresNamedArguments
            ? this.JsonRpc.InvokeWithParameterObjectAsync<int>(transformedMethodName, new global::System.Collections.Generic.Dictionary<string, object?>
            {
            }, namedArgumentDeclaredTypes, default(global::System.Threading.CancellationToken))
            : this.JsonRpc.InvokeWithCancellationAsync<int>(transformedMethodName, global::System.Array.Empty<object?>(), PingAsyncPositionalArgumentDeclaredTypes4, default(global::System.Threading.CancellationToken));
        this.OnCalledMethod("PingAsync");
        return __result;
    }

    /// <summary>
    /// The interface method returns void, so this sends a JSON-RPC notification, for which no
    /// response is awaited and no result comes back to the caller.
    /// </summary>
    void global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc.SettingsChanged(string changesJson)
    {
        if (this.IsDisposed)
        {
            throw new global::System.ObjectDisposedException(this.GetType().FullName);
        }
        this.OnCallingMethod("SettingsChanged");
        string transformedMethodName = transformedSettingsChanged5 ??= this.TransformMethodName("SettingsChanged", typeof(global::LanviTix.Extensibility.Hosting.Transport.IPluginHostRpc));
        int parameterNameTransformState = SettingsChangedParameterNameTransformState5;
        if (parameterNameTransformState == 0)
        {
            parameterNameTransformState = global::StreamJsonRpc.Reflection.CodeGenHelpers.GetParameterNameTransformState(this.Options.ParameterNameTransform, SettingsChangedParameterNames5);
            SettingsChangedParameterNameTransformState5 = parameterNameTransformState;
        }

        bool __useTransformedParameterNames = parameterNameTransformState == 2;
        global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Type> namedArgumentDeclaredTypes = __useTransformedParameterNames ? (SettingsChangedTransformedNamedArgumentDeclaredTypes5 ??= global::StreamJsonRpc.Reflection.CodeGenHelpers.CreateNamedArgumentDeclaredTypes(
            this.Options.ParameterNameTransform,
            SettingsChangedParameterNames5,
            SettingsChangedPositionalArgumentDeclaredTypes5)) : SettingsChangedNamedArgumentDeclaredTypes5;

        // The notify overloads take no cancellation token. The task is held only in a local, and
        // the method returns once the send has started.
        global::System.Threading.Tasks.Task __notification = this.Options.ServerRequiresNamedArguments
            ? this.JsonRpc.NotifyWithParameterObjectAsync(transformedMethodName, new global::System.Collections.Generic.Dictionary<string, object?>
            {
                // The same per-call transform of the key as in ApplyConfigurationAsync, paired
                // with the cached or static declared-type map chosen above.
                [__useTransformedParameterNames ? this.Options.ParameterNameTransform!("changesJson") : "changesJson"] = changesJson,
            }, namedArgumentDeclaredTypes)
            : this.JsonRpc.NotifyAsync(transformedMethodName, new object?[] { changesJson }, SettingsChangedPositionalArgumentDeclaredTypes5);
        // The hook runs after the notification has been handed off, not after it has been written
        // out.
        this.OnCalledMethod("SettingsChanged");
    }
}
