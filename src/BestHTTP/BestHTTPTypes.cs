/*
 * Declares shared enums, delegate signatures and small interfaces for the HTTP client and its
 * WebSocket, Server-Sent Events, SignalR, Socket.IO, zlib, forms, logging and statistics
 * namespaces. The types hold no state or logic. They fix the allowed values and the callback
 * shapes that other classes use to report progress, state changes, messages and errors. Several
 * names repeat in different namespaces (OnErrorDelegate, TransportTypes, IJsonEncoder), and a
 * caller tells them apart only by the namespace it imports.
 */
using System;
using System.Collections.Generic;

namespace BestHTTP
{
    /// <summary>
    /// Internal callback that receives a ConnectionBase; only code inside this assembly can declare
    /// or raise handlers of this type.
    /// </summary>
    internal delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);

    /// <summary>
    /// The byte base keeps each method in one byte; values run from Get at 0 to Merge at 6 with no
    /// gaps.
    /// </summary>
    public enum HTTPMethods : byte
    {
        Get = 0,
        Head = 1,
        Post = 2,
        Put = 3,
        Delete = 4,
        Patch = 5,
        Merge = 6,
    }

    /// <summary>
    /// IsClosed reports whether the protocol object has finished, and HandleEvents is the method a
    /// caller invokes to let it process its pending events.
    /// </summary>
    public interface IProtocol
    {
        bool IsClosed { get; }
        void HandleEvents();
    }

    public delegate void OnBeforeHeaderSendDelegate(HTTPRequest req);
    /// <summary>
    /// Receives the original request, the response and the target Uri of the redirect, and returns
    /// a bool, unlike the other request callbacks here, which return void.
    /// </summary>
    public delegate bool OnBeforeRedirectionDelegate(HTTPRequest originalRequest, HTTPResponse response, Uri redirectUri);
    /// <summary>
    /// Both counts are long, so totals above int.MaxValue still fit; for example, downloaded 512 of
    /// downloadLength 2048 is a quarter of the way.
    /// </summary>
    public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, long downloaded, long downloadLength);
    public delegate void OnHeaderEnumerationDelegate(string header, List<string> values);
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);
    public delegate void OnUploadProgressDelegate(HTTPRequest originalRequest, long uploaded, long uploadLength);

    /// <summary>
    /// None is 0, so a RetryCauses field left at its default value reads as None.
    /// </summary>
    internal enum RetryCauses
    {
        None = 0,
        Reconnect = 1,
        Authenticate = 2,
        ProxyAuthenticate = 3,
    }

    /// <summary>
    /// Unknown is 0 and is therefore the default value before any protocol is assigned.
    /// </summary>
    public enum SupportedProtocols
    {
        Unknown = 0,
        HTTP = 1,
        WebSocket = 2,
        ServerSentEvents = 3,
    }
}

namespace BestHTTP.Authentication
{
    public enum AuthenticationTypes
    {
        Unknown = 0,
        Basic = 1,
        Digest = 2,
    }
}

namespace BestHTTP.Decompression.Zlib
{
    /// <summary>
    /// NeedMore is 0, so a fresh BlockState field starts as NeedMore.
    /// </summary>
    internal enum BlockState
    {
        NeedMore = 0,
        BlockDone = 1,
        FinishStarted = 2,
        FinishDone = 3,
    }

    public enum CompressionMode
    {
        Compress = 0,
        Decompress = 1,
    }

    public enum CompressionStrategy
    {
        Default = 0,
        Filtered = 1,
        HuffmanOnly = 2,
    }

    internal enum DeflateFlavor
    {
        Store = 0,
        Fast = 1,
        Slow = 2,
    }

    /// <summary>
    /// Values rise from None at 0 to Finish at 4 in a single run.
    /// </summary>
    public enum FlushType
    {
        None = 0,
        Partial = 1,
        Sync = 2,
        Full = 3,
        Finish = 4,
    }

    /// <summary>
    /// Values start at 1950 rather than 0, so default(ZlibStreamFlavor) is 0 and matches none of
    /// the three names.
    /// </summary>
    internal enum ZlibStreamFlavor
    {
        ZLIB = 1950,
        DEFLATE = 1951,
        GZIP = 1952,
    }
}

namespace BestHTTP.Extensions
{
    public interface IHeartbeat
    {
        void OnHeartbeatUpdate(TimeSpan dif);
    }
}

namespace BestHTTP.Forms
{
    public enum HTTPFormUsage
    {
        Automatic = 0,
        UrlEncoded = 1,
        Multipart = 2,
        RawJSon = 3,
        Unity = 4,
    }
}

namespace BestHTTP.Logger
{
    /// <summary>
    /// Levels are numbered in rising order from All at 0 to None at 5, so numeric order follows the
    /// listed order; the byte base keeps each in one byte.
    /// </summary>
    public enum Loglevels : byte
    {
        All = 0,
        Information = 1,
        Warning = 2,
        Error = 3,
        Exception = 4,
        None = 5,
    }
}

namespace BestHTTP.ServerSentEvents
{
    /// <summary>
    /// Server-Sent Events error callback; BestHTTP.SignalR declares another OnErrorDelegate that
    /// takes a Connection, so code importing both namespaces must qualify the name.
    /// </summary>
    public delegate void OnErrorDelegate(EventSource eventSource, string error);
    public delegate void OnEventDelegate(EventSource eventSource, Message message);
    public delegate void OnGeneralEventDelegate(EventSource eventSource);
    public delegate void OnMessageDelegate(EventSource eventSource, Message message);
    /// <summary>
    /// Unlike the other EventSource callbacks here, which return void, this one returns a bool.
    /// </summary>
    public delegate bool OnRetryDelegate(EventSource eventSource);
    public delegate void OnStateChangedDelegate(EventSource eventSource, States oldState, States newState);

    /// <summary>
    /// Initial is 0, so an unset States value reads as Initial.
    /// </summary>
    public enum States
    {
        Initial = 0,
        Connecting = 1,
        Open = 2,
        Retrying = 3,
        Closing = 4,
        Closed = 5,
    }
}

namespace BestHTTP.SignalR
{
    public enum ConnectionStates
    {
        Initial = 0,
        Authenticating = 1,
        Negotiating = 2,
        Connecting = 3,
        Connected = 4,
        Reconnecting = 5,
        Closed = 6,
    }

    public enum MessageTypes
    {
        KeepAlive = 0,
        Data = 1,
        Multiple = 2,
        Result = 3,
        Failure = 4,
        MethodCall = 5,
        Progress = 6,
    }

    public delegate void OnClosedDelegate(Connection connection);
    public delegate void OnConnectedDelegate(Connection connection);
    public delegate void OnErrorDelegate(Connection connection, string error);
    public delegate void OnNonHubMessageDelegate(Connection connection, object data);
    public delegate void OnPrepareRequestDelegate(Connection connection, HTTPRequest req, RequestTypes type);
    public delegate void OnStateChanged(Connection connection, ConnectionStates oldState, ConnectionStates newState);

    /// <summary>
    /// The byte base keeps the version in one byte; Protocol_2_0 is 0 and so is the default.
    /// </summary>
    public enum ProtocolVersions : byte
    {
        Protocol_2_0 = 0,
        Protocol_2_1 = 1,
        Protocol_2_2 = 2,
    }

    public enum RequestTypes
    {
        Negotiate = 0,
        Connect = 1,
        Start = 2,
        Poll = 3,
        Send = 4,
        Reconnect = 5,
        Abort = 6,
        Ping = 7,
    }

    /// <summary>
    /// BestHTTP.SocketIO.Transports declares a separate TransportTypes with Polling and WebSocket;
    /// WebSocket is 0 here but 1 there, so the two enums cannot be cast into each other by value.
    /// </summary>
    public enum TransportTypes
    {
        WebSocket = 0,
        ServerSentEvents = 1,
        LongPoll = 2,
    }
}

namespace BestHTTP.SignalR.Authentication
{
    public delegate void OnAuthenticationFailedDelegate(IAuthenticationProvider provider, string reason);
    public delegate void OnAuthenticationSuccededDelegate(IAuthenticationProvider provider);
}

namespace BestHTTP.SignalR.Hubs
{
    using BestHTTP.SignalR.Messages;

    public interface IHub
    {
        Connection Connection { get; set; }
        bool Call(ClientMessage msg);
        bool HasSentMessageId(ulong id);
        void Close();
        void OnMethod(MethodCallMessage msg);
        void OnMessage(IServerMessage msg);
    }

    public delegate void OnMethodCallCallbackDelegate(Hub hub, MethodCallMessage methodCall);
    /// <summary>
    /// params lets a handler be called with any number of trailing arguments, including none, in
    /// which case args is an empty array.
    /// </summary>
    public delegate void OnMethodCallDelegate(Hub hub, string method, params object[] args);
    public delegate void OnMethodFailedDelegate(Hub hub, ClientMessage originalMessage, FailureMessage error);
    public delegate void OnMethodProgressDelegate(Hub hub, ClientMessage originialMessage, ProgressMessage progress);
    public delegate void OnMethodResultDelegate(Hub hub, ClientMessage originalMessage, ResultMessage result);
}

namespace BestHTTP.SignalR.JsonEncoders
{
    /// <summary>
    /// The SignalR encoder decodes a message into a string-keyed dictionary, while the Socket.IO
    /// IJsonEncoder below works with List&lt;object&gt; instead.
    /// </summary>
    public interface IJsonEncoder
    {
        string Encode(object obj);
        IDictionary<string, object> DecodeMessage(string json);
    }
}

namespace BestHTTP.SignalR.Messages
{
    public interface IHubMessage
    {
        ulong InvocationId { get; }
    }

    public interface IServerMessage
    {
        MessageTypes Type { get; }
        void Parse(object data);
    }
}

namespace BestHTTP.SignalR.Transports
{
    public delegate void OnTransportStateChangedDelegate(TransportBase transport, TransportStates oldState, TransportStates newState);
}

namespace BestHTTP.SocketIO
{
    public enum SocketIOErrors
    {
        UnknownTransport = 0,
        UnknownSid = 1,
        BadHandshakeMethod = 2,
        BadRequest = 3,
        Internal = 4,
        User = 5,
        Custom = 6,
    }
}

namespace BestHTTP.SocketIO.Events
{
    public delegate void SocketIOAckCallback(Socket socket, Packet packet, params object[] args);
    public delegate void SocketIOCallback(Socket socket, Packet packet, params object[] args);
}

namespace BestHTTP.SocketIO.JsonEncoders
{
    public interface IJsonEncoder
    {
        List<object> Decode(string json);
        string Encode(List<object> obj);
    }
}

namespace BestHTTP.SocketIO.Transports
{
    public enum TransportStates
    {
        Connecting = 0,
        Opening = 1,
        Open = 2,
        Closed = 3,
        Paused = 4,
    }

    public enum TransportTypes
    {
        Polling = 0,
        WebSocket = 1,
    }
}

namespace BestHTTP.Statistics
{
    /// <summary>
    /// Marked [Flags], so values combine bitwise: Connections | Cookies is 5, and All (255) sets
    /// every bit of the byte, covering all three named flags.
    /// </summary>
    [Flags]
    public enum StatisticsQueryFlags : byte
    {
        Connections = 1,
        Cache = 2,
        Cookies = 4,
        All = 255,
    }
}

namespace BestHTTP.WebSocket
{
    using BestHTTP.WebSocket.Frames;

    public delegate void OnWebSocketBinaryDelegate(WebSocket webSocket, byte[] data);
    /// <summary>
    /// The close callback gets the code as a ushort and the reason as a string, alongside the
    /// WebSocket.
    /// </summary>
    public delegate void OnWebSocketClosedDelegate(WebSocket webSocket, ushort code, string message);
    public delegate void OnWebSocketErrorDelegate(WebSocket webSocket, Exception ex);
    public delegate void OnWebSocketErrorDescriptionDelegate(WebSocket webSocket, string reason);
    public delegate void OnWebSocketIncompleteFrameDelegate(WebSocket webSocket, WebSocketFrameReader frame);
    public delegate void OnWebSocketMessageDelegate(WebSocket webSocket, string message);
    public delegate void OnWebSocketOpenDelegate(WebSocket webSocket);
}

namespace BestHTTP.WebSocket.Extensions
{
    using BestHTTP.WebSocket.Frames;

    /// <summary>
    /// AddNegotiation writes into the HTTPRequest, ParseNegotiation reads the WebSocketResponse and
    /// returns a bool, GetFrameHeader maps a frame and an incoming flag byte to a header byte, and
    /// Encode and Decode turn payloads into byte arrays.
    /// </summary>
    public interface IExtension
    {
        void AddNegotiation(HTTPRequest request);
        bool ParseNegotiation(WebSocketResponse resp);
        byte GetFrameHeader(WebSocketFrame writer, byte inFlag);
        byte[] Encode(WebSocketFrame writer);
        byte[] Decode(byte header, byte[] data);
    }
}
