/*
 * Hosts a local chat web page in a WebView2 control and exchanges JSON web messages with it.
 * InitializeAsync serves the Web folder under a virtual host, loads index.html and waits for the
 * page to post a "ready" event. CallAsync posts an {id, method, args} message and keeps a
 * completion source under that id in a shared dictionary; OnMessage completes it when a reply with
 * the same id arrives, and treats messages without an id as events. The page can also ask for a
 * credential, which is answered from the optional provider function. Dispose cancels the ready
 * signal and every pending call, then unhooks the handlers.
 */
using System.Text.Json;
using Acme.Core;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.Chat.Tester.Services;

public sealed class ChatBridge: IChatBridge, IDisposable
{
    private readonly WebView2 webView;
    private readonly ILanviTixLogger logger;
    private readonly Func<Task<string>> autocallbackCredentialProviderFunc;
    /// <summary>
    /// Pending calls keyed by request id; an entry is removed by OnMessage when its reply arrives
    /// or by CallAsync's finally block, whichever runs first.
    /// </summary>
    private readonly Dictionary<string, TaskCompletionSource<JsonElement>> requests = [];
    /// <summary>
    /// Completed by "ready", faulted by "fatal" or an unparseable message, and cancelled by
    /// Dispose; asynchronous continuations keep awaiters from running inside the message handler.
    /// </summary>
    private readonly TaskCompletionSource<bool> ready = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private Task initialization;
    private bool disposed;
    public bool HasAutocallbackCredentialProvider => autocallbackCredentialProviderFunc != null;
    public event Action<string, JsonElement> EventReceived;
    public ChatBridge(WebView2 webView, Func<Task<string>> autocallbackCredentialProviderFunc = null, ILanviTixLogger logger = null)
    {
        this.webView = webView;
        this.logger = logger;
        this.autocallbackCredentialProviderFunc = autocallbackCredentialProviderFunc;
    }

    /// <summary>
    /// Caches the first initialization task, so repeated callers share one page load; a failed task
    /// stays cached and later calls rethrow its failure.
    /// </summary>
    public Task InitializeAsync() => initialization ??= InitializeCoreAsync();

    private async Task InitializeCoreAsync()
    {
        ObjectDisposedException.ThrowIf(disposed, this);
        await webView.EnsureCoreWebView2Async();
        // Checked again because Dispose can run while the core is being created.
        ObjectDisposedException.ThrowIf(disposed, this);
        var core = webView.CoreWebView2;
        core.Settings.AreDevToolsEnabled = false;
        core.Settings.AreDefaultContextMenusEnabled = false;
        core.Settings.IsStatusBarEnabled = false;
        core.WebMessageReceived += OnMessage;
        core.NavigationStarting += OnNavigation;
        core.NewWindowRequested += OnNewWindow;
        core.SetVirtualHostNameToFolderMapping(
            "chat.example",
            Path.Combine(AppContext.BaseDirectory, "Web"),
            CoreWebView2HostResourceAccessKind.DenyCors);
        webView.Source = new("https://chat.example/index.html");
        // Throws TimeoutException if the page posts neither "ready" nor "fatal" within 45 seconds.
        await ready.Task.WaitAsync(TimeSpan.FromSeconds(45));
    }

    private void OnNavigation(CoreWebView2 sender, CoreWebView2NavigationStartingEventArgs e)
    {
        // Only the exact index URL may load, so a variant with a query string or fragment is
        // cancelled too.
        if (e.Uri != "https://chat.example/index.html") e.Cancel = true;
    }
    private void OnNewWindow(CoreWebView2 sender, CoreWebView2NewWindowRequestedEventArgs e) => e.Handled = true;

    private void OnMessage(CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs e)
    {
        // Ignores messages from any document other than the index page.
        if(e.Source != "https://chat.example/index.html") return;
        try
        {
            // Returned elements are cloned because this document is disposed when the handler
            // returns.
            using var message = JsonDocument.Parse(e.WebMessageAsJson);
            var root = message.RootElement;
            if(root.TryGetProperty("kind",out var kind) && kind.GetString()=="credentialRequest")
            {
                // Not awaited; RespondToCredentialRequestAsync catches its own exceptions and
                // always tries to reply.
                _ = RespondToCredentialRequestAsync(root.GetProperty("id").GetString()!);
                return;
            }
            if(root.TryGetProperty("id",out var id))
            {
                // A reply whose id is unknown, for example after its call timed out, is dropped.
                if(!requests.Remove(id.GetString()!, out var pending)) return;
                if(root.TryGetProperty("error",out var error)) pending.TrySetException(new InvalidOperationException(error.GetString()));
                else pending.TrySetResult(root.GetProperty("data").Clone());
            }
            else
            {
                var name=root.GetProperty("event").GetString()!;
                // "ready" and "fatal" are reserved; any other event name goes to EventReceived
                // subscribers.
                if (name == "ready") ready.TrySetResult(true);
                else if (name == "fatal") ready.TrySetException(new InvalidOperationException(root.GetProperty("data").GetString()));
                else EventReceived?.Invoke(name, root.GetProperty("data").Clone());
            }
        }
        catch (JsonException)
        {
            // Only affects initialization: once ready has completed, TrySetException does nothing.
            ready.TrySetException(new InvalidOperationException("Invalid response from Chat bridge."));
        }
    }

    private async Task RespondToCredentialRequestAsync(string id)
    {
        try
        {
            // A missing provider throws here, so the page still gets the generic error reply
            // below.
            var provider = autocallbackCredentialProviderFunc?.Invoke() ?? throw new InvalidOperationException("No Chat credential provider is configured.");
            var credential = await provider;
            if(string.IsNullOrWhiteSpace(credential)) throw new InvalidOperationException("The Chat credential provider returned an empty credential.");
            if(!disposed) webView.CoreWebView2.PostWebMessageAsJson(JsonSerializer.Serialize(new{kind="credentialResponse",id,credential}));
        }
        catch(Exception ex)
        {
            logger?.LogException(ex);
            // The page gets a fixed error message, while the exception details go only to the
            // logger.
            if (!disposed) webView.CoreWebView2.PostWebMessageAsJson(JsonSerializer.Serialize(new { kind = "credentialResponse", id, error = "Could not obtain a Chat credential." }));
        }
    }

    public async Task<JsonElement> CallAsync(string method,params object[] args)
    {
        ObjectDisposedException.ThrowIf(disposed, this);
        await InitializeAsync();
        ObjectDisposedException.ThrowIf(disposed, this);
        var id=Guid.NewGuid().ToString("N");
        var pending=new TaskCompletionSource<JsonElement>(TaskCreationOptions.RunContinuationsAsynchronously);
        requests.Add(id,pending);
        try
        {
            webView.CoreWebView2.PostWebMessageAsJson(JsonSerializer.Serialize(new{id,method,args}));
            // Times out after 60 seconds; an "error" reply surfaces here as
            // InvalidOperationException.
            return await pending.Task.WaitAsync(TimeSpan.FromSeconds(60));
        }
        finally
        {
            // Removing the entry on timeout or failure means a late reply is ignored by OnMessage.
            requests.Remove(id);
        }
    }
    public void Dispose()
    {
        if(disposed)return;
        disposed=true;
        ready.TrySetCanceled();
        // Callers awaiting these calls receive TaskCanceledException.
        foreach(var item in requests.Values)item.TrySetCanceled();
        requests.Clear();
        // CoreWebView2 is null if initialization never created the core, so there are no handlers
        // to remove.
        var core=webView.CoreWebView2;if(core!=null){core.WebMessageReceived-=OnMessage;core.NavigationStarting-=OnNavigation;core.NewWindowRequested-=OnNewWindow;}
    }
}
