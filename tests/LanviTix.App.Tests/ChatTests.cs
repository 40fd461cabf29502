/*
 * Builds a real chat room manager and view model over FakeBridge, which logs every page call and
 * answers through a swappable Reply function, and pushes page events into the manager through
 * Raise. CreateManager and Create build the pair; tests then replace Reply partway through to make
 * later calls fail or return data, and assert on the recorded calls and on the view model's
 * properties. WindowsFact marks the one test whose message view models need the Windows runtime.
 */
using System.Text.Json;
using LanviTix.Chat.Tester.Services;
using LanviTix.Chat.WinUI.Classes;
using LanviTix.Chat.WinUI.enums;
using LanviTix.Chat.WinUI.Services;
using LanviTix.Chat.WinUI.ViewModels.Controls;
using LanviTix.Languages;
using Microsoft.UI.Xaml;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// Chat through ChatRoomManagerProvider, ChatRoomManager and LiveVideoChatVM as LiveVideoChat joins them, over a
/// bridge the test supplies in place of the WebView2 page.
/// </summary>
public class ChatTests
{
    /// <summary>
    /// Passed to both the manager and the view model as this client's id, so events carrying
    /// clientId "me" count as the user's own.
    /// </summary>
    const string Me = "me";

    /// <summary>
    /// Builds one message event as JSON; the handle is clientId plus "-handle", so u2 gives
    /// u2-handle, which the first test reads back. Values are spliced in unescaped, so they must
    /// not contain quotes or backslashes.
    /// </summary>
    static string Msg(string serial, string clientId, long ms, string text, string action = "message.create", string reactions = "{}") =>
        $$"""{"serial":"{{serial}}","clientId":"{{clientId}}","timestamp":{{ms}},"text":"{{text}}","action":"{{action}}","metadata":{"handle":"{{clientId}}-handle"},"reactions":{{reactions}}}""";

    /// <summary>
    /// By default startbytoken gets the given first page and every other call gets JSON null, so
    /// only the start call yields data unless a test swaps Reply.
    /// </summary>
    static (FakeBridge Bridge, IChatRoomManager Manager) CreateManager(string startPage = """{"items":[],"hasNext":false}""")
    {
        var bridge = new FakeBridge { Reply = (method, _) => method == "startbytoken" ? startPage : "null" };
        // The values "Me Handle", "video:1" and 25 reappear in the recorded startbytoken and send
        // arguments asserted in the first test.
        return (bridge, new ChatRoomManagerProvider().CreateChatRoomManager(bridge, "key", Me, "Me Handle", "video:1", 25));
    }

    static (FakeBridge Bridge, IChatRoomManager Manager, LiveVideoChatVM Vm) Create(string startPage = """{"items":[],"hasNext":false}""")
    {
        var (bridge, manager) = CreateManager(startPage);
        return (bridge, manager, new LiveVideoChatVM(manager, null, Me) { AreReactionsAvailable = true });
    }

    [Fact]
    public async Task Manager_sends_calls_with_the_arguments_the_page_expects_and_parses_its_events()
    {
        var (bridge, manager) = CreateManager("""{"items":[],"hasNext":true}""");
        var page = await manager.StartByTokenAsync();
        await manager.SendMessageTextAsync("hi");
        await manager.ReactAsync("s1", "like", true);
        Assert.True(page.HasNext);
        // Calls are recorded in order, so indexes 0, 1 and 2 below are the start, send and
        // reaction calls.
        Assert.Equal(["startbytoken", "send", "reaction"], bridge.Calls.Select(c => c.Method));
        // With a credential provider the page fetches the token itself, so none is passed.
        Assert.Equal([null, true, Me, "video:1", 25], bridge.Calls[0].Args);
        Assert.Equal(["hi", "Me Handle"], bridge.Calls[1].Args);
        Assert.Equal(["s1", "like", true], bridge.Calls[2].Args);

        var messages = new List<LVCMessage>(); var statuses = new List<ConnectionStatus>(); var typers = new List<LVCTypingMember[]>();
        manager.MessageReceived += (_, m) => messages.Add(m);
        manager.ConnectionStatusReceived += (_, s) => statuses.Add(s);
        manager.TypingReceived += (_, t) => typers.Add(t);
        // Raise invokes the subscribers synchronously, so the handlers attached above have already
        // run when the assertions below execute.
        bridge.Raise("message", Msg("s2", "u2", 0, "yo", "message.update"));
        bridge.Raise("ConnectionStatus", "\"SUSPENDED\"");
        bridge.Raise("ConnectionStatus", "3");      // not a string: dropped
        bridge.Raise("connectionstatus", "\"failed\""); // names are case-sensitive: ignored
        bridge.Raise("typing", "null");
        var message = Assert.Single(messages);
        // A timestamp of 0 ms maps to the Unix epoch, and the handle comes from the metadata that
        // Msg builds.
        Assert.Equal(("s2", "yo", DateTime.UnixEpoch, "u2-handle"), (message.Serial, message.Text, message.Timestamp!.Value, (string)message.Metadata["handle"]));
        Assert.Equal([ConnectionStatus.Suspended], statuses);
        // A null typing payload still raises one event, carrying an empty array of typers.
        Assert.Empty(Assert.Single(typers));
    }

    [Fact]
    public async Task Stop_disposes_the_bridge_once_even_when_the_page_fails_to_stop()
    {
        var (bridge, manager, vm) = Create();
        // The stop call throws on the page side; both StopAsync calls must surface that exception,
        // yet the page sees only one stop call and the bridge is still disposed and left with no
        // subscribers.
        bridge.Reply = (method, _) => method == "stop" ? throw new InvalidOperationException("gone") : "null";
        await Assert.ThrowsAsync<InvalidOperationException>(vm.StopAsync);
        await Assert.ThrowsAsync<InvalidOperationException>(manager.StopAsync);
        Assert.Equal(1, bridge.Calls.Count(c => c.Method == "stop"));
        Assert.True(bridge.Disposed);
        Assert.False(bridge.HasSubscribers);
    }

    [Fact]
    public async Task Status_and_typing_follow_the_page_events()
    {
        var (bridge, _, vm) = Create();
        await vm.StartAsync();
        // Before any status event the status text is empty, and the empty-list placeholder shows
        // instead of the message list.
        Assert.Equal((string.Empty, Visibility.Visible, Visibility.Collapsed), (vm.StatusText, vm.NoMessageVisibility, vm.MessagesVisibility));
        bridge.Raise("RoomStatus", "\"suspended\"");
        Assert.Equal(Localized.Chat.Livevideochat.StatusUnavailable, vm.StatusText);
        bridge.Raise("ConnectionStatus", "\"closed\"");
        Assert.Equal(string.Empty, vm.StatusText);

        // The user's own typing is not shown; one other typist is named by the handle in the claim.
        bridge.Raise("typing", """{"currentTypers":[{"clientId":"me"},{"clientId":"u2","userClaim":"{\"social_handle\":\" Storm \"}"}]}""");
        Assert.Equal(Localized.Chat.Livevideochat.TypingSingleFormat("Storm"), vm.TypingMessage);
        // An unreadable claim and a missing claim still count as typists, and two other typists
        // give the plural text.
        bridge.Raise("typing", """{"currentTypers":[{"clientId":"u2","userClaim":"not json"},{"clientId":"u3"}]}""");
        Assert.Equal(Localized.Chat.Livevideochat.TypingMultiple, vm.TypingMessage);
        // A claim that is valid JSON but is not an object holding the handle falls back to the
        // client id, u3.
        bridge.Raise("typing", """{"currentTypers":[{"clientId":"u3","userClaim":"[1]"}]}""");
        Assert.Equal(Localized.Chat.Livevideochat.TypingSingleFormat("u3"), vm.TypingMessage);
        bridge.Raise("typing", """{"currentTypers":[]}""");
        Assert.Equal(Visibility.Collapsed, vm.TypingMessageVisibility);
    }

    [Fact]
    public async Task Failed_start_send_and_events_for_unknown_messages_change_no_list()
    {
        var (bridge, _, vm) = Create();
        // Every call now throws, so the start fails: the error panel replaces the main grid and
        // the status reads unavailable.
        bridge.Reply = (_, _) => throw new TimeoutException();
        await vm.StartAsync();
        Assert.Equal((Visibility.Visible, Visibility.Collapsed, Localized.Chat.Livevideochat.StatusUnavailable), (vm.ExceptionVisibility, vm.MainGridVisibility, vm.StatusText));

        (bridge, _, vm) = Create();
        await vm.StartAsync();
        vm.SendingText = "hello";
        // Only send fails here; the typed text stays in SendingText and the send-error label
        // shows.
        bridge.Reply = (method, _) => method == "send" ? throw new InvalidOperationException() : "null";
        await vm.SendMessageCommand.ExecuteAsync(null);
        Assert.Equal((Visibility.Visible, "hello"), (vm.SendMessageErrorVisibility, vm.SendingText));
        // A delete or a reaction for a message that was never shown has nothing to change.
        bridge.Raise("message", Msg("gone", "u2", 5, "", "message.delete"));
        bridge.Raise("reactions", """{"serial":"gone","reactions":{"distinct":{"like":{"total":1,"clientIds":["u2"]}}}}""");
        Assert.Empty(vm.Messages!);
        Assert.Equal(Visibility.Visible, vm.NoMessageVisibility);
    }

    // Message view models build WinUI brushes (avatar gradient, sender colour), which need the Windows App SDK
    // runtime; elsewhere these tests are reported as skipped.
    [WindowsFact]
    public async Task Messages_are_added_in_time_order_edited_deleted_and_reacted_to()
    {
        var like = """{"distinct":{"like":{"total":2,"clientIds":["me","u2"]}}}""";
        // The first page lists s3 before s1; the view model must order them by timestamp, 10
        // before 30.
        var (bridge, _, vm) = Create($$"""{"items":[{{Msg("s3", "u2", 30, "third")}},{{Msg("s1", "u2", 10, "first", reactions: like)}}],"hasNext":true}""");
        await vm.StartAsync();
        // Subscribed after start, so the initial page is not counted; three changes follow but
        // only one scroll request is expected.
        var scrolls = 0; vm.ScrollToLatestRequested += (_, _) => scrolls++;
        Assert.Equal(["s1", "s3"], vm.Messages!.Select(m => m.Message.Serial));
        Assert.True(vm.HasOlderMessages);

        bridge.Raise("message", Msg("s2", "u2", 20, "second"));
        bridge.Raise("message", Msg("s2", "u2", 20, "second again"));   // a repeated create changes nothing
        bridge.Raise("message", Msg("s3", "u2", 30, "third, edited", "message.update"));
        // The send reply is itself the created message s4 from Me, which ends up as the last item.
        bridge.Reply = (method, _) => method == "send" ? Msg("s4", Me, 40, "mine") : "null";
        vm.SendingText = "mine";
        await vm.SendMessageCommand.ExecuteAsync(null);
        Assert.Equal(["first", "second", "third, edited", "mine"], vm.Messages!.Select(m => m.Message.Text));
        Assert.True(vm.Messages[2].IsEdited);
        Assert.Equal(((string?)null, 1), (vm.SendingText, scrolls));

        // Reactions: the summary replaces the counts; choosing a reaction this client already gave removes it.
        var first = vm.Messages[0];
        Assert.True(Assert.Single(first.Reactions).WasAddedBy(Me));
        // A summary for s2 with one like and a wow whose total is 0 leaves a single reaction, so
        // entries with a total of zero are not shown.
        bridge.Raise("reactions", """{"serial":"s2","reactions":{"distinct":{"like":{"total":1,"clientIds":["u2"]},"wow":{"total":0}}}}""");
        Assert.Equal(1, Assert.Single(vm.Messages[1].Reactions).Total);
        await first.NewReationSelectedCommand.ExecuteAsync("like");
        // The last recorded call carries the same three arguments that a direct ReactAsync("s1",
        // "like", true) produced in the first test.
        Assert.Equal(["s1", "like", true], bridge.Calls[^1].Args);

        bridge.Raise("message", Msg("s1", "u2", 10, "", "message.delete"));
        // The same view model instance is marked deleted, loses its reactions and shows the
        // deleted label.
        Assert.True(first.IsDeleted);
        Assert.Empty(first.Reactions);
        Assert.Equal(Visibility.Visible, first.DeletedLabelVisibility);
    }

    sealed class FakeBridge : IChatBridge
    {
        /// <summary>
        /// Each CallAsync is logged before Reply runs, so calls that fail are still counted.
        /// </summary>
        public List<(string Method, object?[] Args)> Calls { get; } = [];
        /// <summary>
        /// Tests swap this to script replies or to throw; the returned string is parsed as JSON, so
        /// it must be valid JSON text such as null.
        /// </summary>
        public Func<string, object?[], string> Reply { get; set; } = (_, _) => "null";
        public bool Disposed { get; private set; }
        public bool HasSubscribers => EventReceived is not null;
        public bool HasAutocallbackCredentialProvider => true;
        public event Action<string, JsonElement>? EventReceived;

        public Task<JsonElement> CallAsync(string method, params object?[] args)
        {
            Calls.Add((method, args));
            // Exceptions from Reply or from parsing become a faulted task rather than a
            // synchronous throw; Clone gives an element that does not depend on the parsed
            // document.
            try { return Task.FromResult(JsonDocument.Parse(Reply(method, args)).RootElement.Clone()); }
            catch (Exception ex) { return Task.FromException<JsonElement>(ex); }
        }

        public void Raise(string name, string json) => EventReceived?.Invoke(name, JsonDocument.Parse(json).RootElement.Clone());
        /// <summary>
        /// Only records disposal; HasSubscribers is how tests see whether the manager also
        /// unsubscribed.
        /// </summary>
        public void Dispose() => Disposed = true;
    }
}

sealed class WindowsFactAttribute : FactAttribute
{
    public WindowsFactAttribute()
    {
        // OperatingSystem.IsWindows is checked when xUnit constructs the attribute, so the skip
        // depends on the machine running the tests.
        if (!OperatingSystem.IsWindows()) Skip = "needs the Windows App SDK runtime";
    }
}
