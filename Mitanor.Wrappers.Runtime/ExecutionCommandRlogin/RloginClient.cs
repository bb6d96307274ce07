using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Mitanor.Wrappers.Runtime.ExecutionCommandRlogin
{
    /// <summary>
    /// Client side of the rlogin protocol (RFC 1282): connects from a privileged port, sends the
    /// local user, remote user and terminal type/speed, then carries the terminal text. The server
    /// asks for the window size (urgent byte 0x80) once the login is accepted and the remote
    /// session has started.
    /// </summary>
    public class RloginClient : IDisposable
    {
        private const int FIRST_RESERVED_PORT = 512;
        private const int LAST_RESERVED_PORT = 1023;
        private const byte WINDOW_SIZE_REQUEST = 0x80;

        private Socket socket;
        private readonly Decoder decoder = Encoding.UTF8.GetDecoder();

        /// <summary>
        /// True once the server has asked for the window size, i.e. the login was accepted.
        /// </summary>
        public bool SessionStarted { get; private set; }

        /// <summary>
        /// Connects from the highest free port of 512-1023 (rlogind refuses other ports, and only
        /// root may bind them).
        /// </summary>
        public void Connect(string host, int port, int timeoutMilliseconds)
        {
            IPAddress[] addresses = Dns.GetHostAddresses(host);
            if (addresses.Length == 0)
                throw new ArgumentException(string.Format("Host '{0}' cannot be resolved.", host));
            IPAddress address = addresses[0];
            foreach (IPAddress a in addresses)
            {
                if (a.AddressFamily == AddressFamily.InterNetwork)
                {
                    address = a;
                    break;
                }
            }

            socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            // The server's control bytes (urgent data) come in the text, where Receive finds them.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, true);
            for (int localPort = LAST_RESERVED_PORT; ; localPort--)
            {
                try
                {
                    socket.Bind(new IPEndPoint(address.AddressFamily == AddressFamily.InterNetwork ? IPAddress.Any : IPAddress.IPv6Any, localPort));
                    break;
                }
                catch (SocketException ex)
                {
                    if (ex.SocketErrorCode == SocketError.AccessDenied)
                        throw new InvalidOperationException("rlogin must connect from a reserved port (512-1023), which only an administrator (root) may use.", ex);
                    if (localPort == FIRST_RESERVED_PORT)
                        throw new InvalidOperationException("No reserved port (512-1023) is free for rlogin.", ex);
                }
            }

            IAsyncResult connecting = socket.BeginConnect(address, port, null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(timeoutMilliseconds))
            {
                socket.Close();
                throw new TimeoutException(string.Format("{0}:{1} did not answer within {2} ms.", host, port, timeoutMilliseconds));
            }
            socket.EndConnect(connecting);
        }

        /// <summary>
        /// Sends the connection string and reads the server's zero byte that accepts it.
        /// </summary>
        public void Handshake(string localUser, string remoteUser, string terminal, int timeoutMilliseconds)
        {
            socket.Send(Encoding.UTF8.GetBytes(string.Format("\0{0}\0{1}\0{2}\0", localUser, remoteUser, terminal)));
            byte[] answer = new byte[1];
            if (!socket.Poll(timeoutMilliseconds * 1000, SelectMode.SelectRead) || socket.Receive(answer) != 1 || answer[0] != 0)
                throw new InvalidOperationException("The rlogin server did not accept the connection.");
        }

        public void Send(string text)
        {
            socket.Send(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The text that arrives within the given time ("" when none), or null once the server has
        /// closed the connection. Until the session has started, answers the server's window size
        /// request on the way.
        /// </summary>
        public string Receive(int milliseconds)
        {
            if (!socket.Poll(milliseconds * 1000, SelectMode.SelectRead))
                return string.Empty;

            byte[] buffer = new byte[4096];
            int count;
            try
            {
                count = socket.Receive(buffer);
            }
            catch (SocketException)
            {
                return null;
            }
            if (count == 0)
                return null;

            // The login exchange is plain ASCII, so a 0x80 byte in it is the (inline) request.
            if (!SessionStarted)
            {
                int request = Array.IndexOf(buffer, WINDOW_SIZE_REQUEST, 0, count);
                if (request >= 0)
                {
                    SessionStarted = true;
                    // Window size message: two 0xff bytes, "ss", then rows, columns, x and y pixels.
                    socket.Send(new byte[] { 0xff, 0xff, (byte)'s', (byte)'s', 0, 24, 0, 80, 0, 0, 0, 0 });
                    string before = Encoding.ASCII.GetString(buffer, 0, request);
                    return before + Decode(buffer, request + 1, count - request - 1);
                }
            }
            return Decode(buffer, 0, count);
        }

        private string Decode(byte[] buffer, int index, int count)
        {
            char[] chars = new char[decoder.GetCharCount(buffer, index, count)];
            decoder.GetChars(buffer, index, count, chars, 0);
            return new string(chars);
        }

        public void Dispose()
        {
            if (socket != null)
                socket.Close();
            socket = null;
        }
    }
}
