using System;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// The connection to the game server that the setting GAME_SERVER names (host:port, 127.0.0.1:9090 when it
/// is not set). Each string goes as Java's writeUTF writes it: two bytes of length, big-endian, then UTF-8.
/// A message is two strings, the command and its data; a null data goes as an empty string. Nothing here
/// throws once connected: a failed write or read closes the socket, and so does the end of the stream once
/// the messages that came before it have been read.
/// </summary>
public class ClientSocket
{
	public TcpClient tcpSocket;
	public NetworkStream serverStream;
	public bool closed;

	/// <summary>
	/// Bytes received and not yet handed on as a message.
	/// </summary>
	private byte[] received = new byte[0];

	/// <summary>
	/// The server has closed its end; what it sent before is still read.
	/// </summary>
	private bool ended;

	/// <summary>
	/// Connects at once; throws when the server refuses, and leaves tcpSocket null when it does not answer
	/// within three seconds.
	/// </summary>
	public ClientSocket()
	{
		string[] server = (Environment.GetEnvironmentVariable("GAME_SERVER") ?? "127.0.0.1:9090").Split(':');
		TcpClient client = new TcpClient();
		client.NoDelay = true;
		if (!client.ConnectAsync(server[0], int.Parse(server[1])).Wait(3000)) {
			client.Close();
			closed = true;
			return;
		}
		tcpSocket = client;
		serverStream = client.GetStream();
	}

	public bool WriteUTFStream(string command, string data)
	{
		if (closed) {
			return false;
		}
		try {
			byte[] message = frame(command);
			byte[] argument = frame(data ?? string.Empty);
			Array.Resize(ref message, message.Length + argument.Length);
			Array.Copy(argument, 0, message, message.Length - argument.Length, argument.Length);
			serverStream.Write(message, 0, message.Length);
			return true;
		} catch (Exception) {
			close();
			return false;
		}
	}

	/// <summary>
	/// The next whole message, or null while none has arrived in full.
	/// </summary>
	public CommandData ReadUTFStream()
	{
		receive();
		int offset = 0;
		string command = unframe(ref offset);
		string data = command == null ? null : unframe(ref offset);
		if (data == null) {
			return null;
		}
		received = received.AsSpan(offset).ToArray();
		closed = ended && !availableBytes();
		return new CommandData(command, data);
	}

	public bool availableBytes()
	{
		receive();
		int offset = 0;
		return unframe(ref offset) != null && unframe(ref offset) != null;
	}

	public void close()
	{
		closed = true;
		try {
			if (tcpSocket != null) {
				tcpSocket.Close();
			}
		} catch (Exception) {
		}
	}

	private static byte[] frame(string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		byte[] framed = new byte[bytes.Length + 2];
		framed[0] = (byte)(bytes.Length >> 8);
		framed[1] = (byte)bytes.Length;
		Array.Copy(bytes, 0, framed, 2, bytes.Length);
		return framed;
	}

	/// <summary>
	/// The string framed at offset, moving offset past it; null when it has not arrived in full.
	/// </summary>
	private string unframe(ref int offset)
	{
		if (received.Length < offset + 2) {
			return null;
		}
		int length = received[offset] << 8 | received[offset + 1];
		if (received.Length < offset + 2 + length) {
			return null;
		}
		string text = Encoding.UTF8.GetString(received, offset + 2, length);
		offset += 2 + length;
		return text;
	}

	/// <summary>
	/// Takes in what has arrived without waiting; the end of the stream or an error closes the socket.
	/// </summary>
	private void receive()
	{
		if (closed || ended) {
			return;
		}
		try {
			while (tcpSocket.Available > 0 || tcpSocket.Client.Poll(0, SelectMode.SelectRead)) {
				byte[] chunk = new byte[Math.Max(tcpSocket.Available, 1)];
				int count = serverStream.Read(chunk, 0, chunk.Length);
				if (count == 0) {
					endOfStream();
					return;
				}
				int old = received.Length;
				Array.Resize(ref received, old + count);
				Array.Copy(chunk, 0, received, old, count);
			}
		} catch (Exception) {
			endOfStream();
		}
	}

	private void endOfStream()
	{
		ended = true;
		close();
		int offset = 0;
		closed = unframe(ref offset) == null || unframe(ref offset) == null;
	}
}
