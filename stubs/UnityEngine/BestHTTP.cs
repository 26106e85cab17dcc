// Stand-in for the BestHTTP library: bare type names that src/BestHTTP/BestHTTPTypes.cs declares delegates and interfaces against.
namespace BestHTTP
{
	/// <summary>
	/// Every type here is empty, lacking all the members and enum values of the BestHTTP library's
	/// types.
	/// </summary>
	public class HTTPRequest { }
	public class HTTPResponse { }
	public class ConnectionBase { }
}

namespace BestHTTP.ServerSentEvents
{
	public class EventSource { }
	public class Message { }
}

namespace BestHTTP.SignalR
{
	public class Connection { }
}

namespace BestHTTP.SignalR.Authentication
{
	public interface IAuthenticationProvider { }
}

namespace BestHTTP.SignalR.Hubs
{
	public class Hub { }
}

namespace BestHTTP.SignalR.Messages
{
	public struct ClientMessage { }
	public class MethodCallMessage { }
	public class FailureMessage { }
	public class ProgressMessage { }
	public class ResultMessage { }
}

namespace BestHTTP.SignalR.Transports
{
	public class TransportBase { }
	public enum TransportStates { }
}

namespace BestHTTP.SocketIO
{
	public class Socket { }
	public class Packet { }
}

namespace BestHTTP.WebSocket
{
	public class WebSocket { }
	public class WebSocketResponse { }
}

namespace BestHTTP.WebSocket.Frames
{
	public class WebSocketFrame { }
	public class WebSocketFrameReader { }
}
