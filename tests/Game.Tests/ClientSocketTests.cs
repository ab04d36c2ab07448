/*
 * Checks ClientSocket against a raw loopback listener instead of the game server. Every message is
 * two frames, command then data, and each frame is a two-byte big-endian byte count followed by
 * UTF-8 bytes. A null data argument is sent as an empty frame. ClientSocket reads the server
 * address from GAME_SERVER when it is constructed, so the variable is set first.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[Collection("game")]
public class ClientSocketTests
{
	/// <summary>
	/// Example: "poll" becomes 00 04 followed by its four bytes, and "é" counts as two bytes in the
	/// length.
	/// </summary>
	static byte[] Frame(string s)
	{
		byte[] b = Encoding.UTF8.GetBytes(s);
		byte[] f = new byte[b.Length + 2];
		f[0] = (byte)(b.Length >> 8);
		f[1] = (byte)b.Length;
		b.CopyTo(f, 2);
		return f;
	}

	static CommandData WaitForMessage(ClientSocket socket)
	{
		// Polls for up to 200 × 10 ms, about two seconds, and returns null if no message arrives
		// in that time.
		for (int i = 0; i < 200; i++)
		{
			CommandData data = socket.ReadUTFStream();
			if (data != null) return data;
			Thread.Sleep(10);
		}
		return null;
	}

	[Fact]
	public void MessagesAreFramedAsJavaUtfBothWaysAndEndOfStreamCloses()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		ClientSocket socket = new ClientSocket();
		using (TcpClient server = listener.AcceptTcpClient())
		{
			NetworkStream stream = server.GetStream();
			Assert.True(socket.WriteUTFStream("send mesg", "{\"mesg\":\"é\"}"));
			Assert.True(socket.WriteUTFStream("poll", null));
			byte[] expected = new byte[0];
			foreach (string s in new[] { "send mesg", "{\"mesg\":\"é\"}", "poll", "" })
			{
				byte[] f = Frame(s);
				Array.Resize(ref expected, expected.Length + f.Length);
				f.CopyTo(expected, expected.Length - f.Length);
			}
			byte[] got = new byte[expected.Length];
			for (int read = 0; read < got.Length;) read += stream.Read(got, read, got.Length - read);
			Assert.Equal(expected, got);

			byte[] reply = Frame("table list");
			byte[] data = Frame("{\"tables\":[]}");
			stream.Write(reply, 0, reply.Length);
			// Only the first 3 bytes of the data frame are sent, so the socket must neither report
			// a message nor return one until the rest arrives.
			stream.Write(data, 0, 3);
			Thread.Sleep(50);
			Assert.False(socket.availableBytes());
			Assert.Null(socket.ReadUTFStream());
			stream.Write(data, 3, data.Length - 3);
			CommandData message = WaitForMessage(socket);
			Assert.Equal("table list", message.command);
			Assert.Equal("{\"tables\":[]}", message.data);
			Assert.False(socket.closed);
		}
		// Leaving the using block closes the server end; availableBytes is polled so that the
		// socket can notice end of stream and set closed.
		for (int i = 0; i < 200 && !socket.closed; i++) { socket.availableBytes(); Thread.Sleep(10); }
		Assert.True(socket.closed);
		Assert.False(socket.WriteUTFStream("poll", null));
		listener.Stop();
	}

	[Fact]
	public void RefusedConnectionThrowsSoPollerReportsNoSocket()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + port);
		// The port was just freed, so connecting is refused and the constructor itself must throw.
		Assert.ThrowsAny<Exception>(() => new ClientSocket());
	}
}
