// The page side of ChatBridge (012 Tester/Services/ChatBridge.cs): runs one chat room through the Ably Chat SDK and
// speaks the bridge's messages over the WebView2 channel.
//   host -> page: {id, method, args[]}  and  {kind: "credentialResponse", id, credential | error}
//   page -> host: {id, data} | {id, error}  (replies),  {kind: "credentialRequest", id},
//                 {event, data}: ready, fatal, message, reactions, typing, ConnectionStatus, RoomStatus, discontinuity
// Payloads are shaped as the LVC* classes (LanviTix.Chat.WinUI.Classes) read them.
(() => {
    "use strict";
    const webview = window.chrome.webview;
    const post = message => webview.postMessage(message);

    let realtime = null, chat = null, room = null, page = null;
    let token = null;          // a token handed over by startbytoken/authorize; used before asking the host
    let held = null;           // room events raised while start is running, posted after its reply
    const credentialRequests = new Map();
    let credentialCount = 0;

    const emit = (event, data) => {
        const message = { event, data: data ?? null };
        if (held) held.push(message); else post(message);
    };

    const time = value => (value instanceof Date ? value.getTime() : value ?? null);
    const values = (object, map) => Object.fromEntries(Object.entries(object ?? {}).map(([key, value]) => [key, map(value)]));
    // "multiple" reactions carry per-client counts; the app reads client ids as a list.
    const summary = reactions => ({
        unique: reactions?.unique ?? {},
        distinct: reactions?.distinct ?? {},
        multiple: values(reactions?.multiple, item => ({ total: item.total, clientIds: Object.keys(item.clientIds ?? {}) })),
    });
    const message = m => ({
        serial: m.serial, clientId: m.clientId, userClaim: m.userClaim, text: m.text, timestamp: time(m.timestamp),
        action: m.action, metadata: m.metadata ?? {}, headers: m.headers ?? {},
        version: m.version && { ...m.version, timestamp: time(m.version.timestamp) },
        reactions: summary(m.reactions),
    });
    const pageOf = result => ({ items: result.items.map(message), hasNext: result.hasNext(), isLast: result.isLast() });

    // Asks the host for a chat credential; the host answers with a credentialResponse carrying the same id.
    const requestCredential = () => new Promise((resolve, reject) => {
        const id = `credential-${++credentialCount}`;
        credentialRequests.set(id, { resolve, reject });
        post({ kind: "credentialRequest", id });
    });
    const authCallback = (_, callback) =>
        (token ? Promise.resolve(token) : requestCredential()).then(t => callback(null, t), e => callback(String(e?.message ?? e), null));

    // Connects, joins the room and returns the newest page of history (newest first); later pages come from "older".
    async function open(options, clientId, roomName, pageSize) {
        if (chat) throw new Error("Chat is already started.");
        realtime = new Ably.Realtime({ ...options, clientId });
        chat = new AblyChat.ChatClient(realtime);
        chat.connection.onStatusChange(change => emit("ConnectionStatus", change.current));
        room = await chat.rooms.get(roomName);
        room.onStatusChange(change => emit("RoomStatus", change.current));
        room.onDiscontinuity(error => emit("discontinuity", error?.message));
        room.typing.subscribe(e => emit("typing", {
            type: e.type, change: e.change, currentlyTyping: [...e.currentlyTyping], currentTypers: e.currentTypers,
        }));
        room.messages.reactions.subscribe(e => emit("reactions", { serial: e.messageSerial, reactions: summary(e.reactions) }));
        const subscription = room.messages.subscribe(e => emit("message", message(e.message)));
        await room.attach();
        page = await subscription.historyBeforeSubscribe({ limit: pageSize });
        return pageOf(page);
    }

    const methods = {
        start: (apiKey, clientId, roomName, pageSize) => open({ key: apiKey }, clientId, roomName, pageSize),
        // Without an automatic provider the host passes the token; with one, tokens are asked for as needed.
        startbytoken: (credential, hasAutocallbackCredentialProvider, clientId, roomName, pageSize) => {
            token = hasAutocallbackCredentialProvider ? null : credential;
            return open({ authCallback }, clientId, roomName, pageSize);
        },
        authorize: async credential => {
            token = credential;
            if (realtime) await realtime.auth.authorize();
        },
        send: async (text, handle) => message(await room.messages.send({ text, metadata: handle ? { handle } : {} })),
        reaction: (serial, name, remove) =>
            remove ? room.messages.reactions.delete(serial, { name }) : room.messages.reactions.send(serial, { name }),
        older: async () => {
            page = page?.hasNext() ? await page.next() : null;
            return page ? pageOf(page) : { items: [], hasNext: false, isLast: true };
        },
        startTyping: () => room?.typing.keystroke(),
        stopTyping: () => room?.typing.stop(),
        stop: async () => {
            const client = chat, connection = realtime;
            chat = realtime = room = page = null;
            try { await client?.dispose(); } finally { connection?.close(); }
        },
    };

    async function call({ id, method, args }) {
        held = method === "start" || method === "startbytoken" ? [] : held;
        try {
            const handler = methods[method];
            if (!handler) throw new Error(`Unknown chat method '${method}'.`);
            post({ id, data: (await handler(...(args ?? []))) ?? null });
        } catch (error) {
            post({ id, error: String(error?.message ?? error) });
        } finally {
            // Room events start flowing once the host has the start reply (and the messages list it fills).
            if (held && (method === "start" || method === "startbytoken")) {
                const waiting = held;
                held = null;
                waiting.forEach(post);
            }
        }
    }

    webview.addEventListener("message", e => {
        const data = e.data;
        if (data?.kind === "credentialResponse") {
            const request = credentialRequests.get(data.id);
            credentialRequests.delete(data.id);
            if (data.error) request?.reject(new Error(data.error)); else request?.resolve(data.credential);
        } else if (data?.method) {
            call(data);
        }
    });

    if (typeof Ably === "undefined" || typeof AblyChat === "undefined") post({ event: "fatal", data: "The chat client libraries did not load." });
    else post({ event: "ready", data: null });
})();
