// Stand-in for the game's server, not a rebuild of a real one: a console program that listens on the
// GAME_SERVER setting, speaks ClientSocket's framing (each string as Java's writeUTF, a message is a command
// and its data), keeps users, sessions and tables in memory while it runs, and answers each command with
// the reply the client waits for. One-time passwords "mailed" to players are printed on its console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

public static class Program
{
	public static int Main()
	{
		string[] endpoint = (Environment.GetEnvironmentVariable("GAME_SERVER") ?? "127.0.0.1:9090").Split(':');
		TcpListener listener = new TcpListener(IPAddress.Parse(endpoint[0]), int.Parse(endpoint[1]));
		try
		{
			listener.Start();
		}
		catch (SocketException e)
		{
			Console.Error.WriteLine("game server: cannot listen on " + string.Join(":", endpoint) + ": " + e.Message);
			return 1;
		}
		Console.Error.WriteLine("game server: listening on " + string.Join(":", endpoint));
		new Thread(Server.Console) { IsBackground = true }.Start();
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			new Thread(() => new Connection(client).Run()) { IsBackground = true }.Start();
		}
	}
}

/// <summary>One TCP connection from a client; bound to a session by a login or a session handshake.</summary>
public class Connection
{
	readonly TcpClient client;
	readonly Stream stream;
	public Session session;

	public Connection(TcpClient client)
	{
		this.client = client;
		stream = client.GetStream();
	}

	string ReadString()
	{
		byte[] head = ReadBytes(2);
		return head == null ? null : Encoding.UTF8.GetString(ReadBytes(head[0] << 8 | head[1]) ?? new byte[0]);
	}

	byte[] ReadBytes(int count)
	{
		byte[] bytes = new byte[count];
		for (int read = 0; read < count;)
		{
			int n = stream.Read(bytes, read, count - read);
			if (n == 0) return null;
			read += n;
		}
		return bytes;
	}

	public void Run()
	{
		try
		{
			string command, data;
			while ((command = ReadString()) != null && (data = ReadString()) != null)
				lock (Server.state) Server.Handle(this, command, data);
		}
		catch (IOException) { }
		lock (Server.state)
			if (session != null && session.connection == this) session.connection = null;
		Close();
	}

	public void Send(string command, object data)
	{
		string json = data == null ? "" : Json.Write(data);
		byte[] a = Encoding.UTF8.GetBytes(command), b = Encoding.UTF8.GetBytes(json);
		byte[] message = new byte[4 + a.Length + b.Length];
		message[0] = (byte)(a.Length >> 8); message[1] = (byte)a.Length;
		a.CopyTo(message, 2);
		message[2 + a.Length] = (byte)(b.Length >> 8); message[3 + a.Length] = (byte)b.Length;
		b.CopyTo(message, 4 + a.Length);
		try { stream.Write(message, 0, message.Length); }
		catch (Exception) { Close(); }
	}

	public void Close() { try { client.Close(); } catch (Exception) { } }

	/// <summary>Closes the sending side, so the client reads what was sent and then the end of the stream.</summary>
	public void EndSending() { try { client.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { } }
}

/// <summary>JSON as the client's parsers read it: whole numbers without a point, doubles always with one.</summary>
public static class Json
{
	public static string Write(object value)
	{
		StringBuilder s = new StringBuilder();
		Append(s, value);
		return s.ToString();
	}

	static void Append(StringBuilder s, object value)
	{
		if (value == null) s.Append("null");
		else if (value is string) s.Append(JsonSerializer.Serialize((string)value));
		else if (value is bool) s.Append((bool)value ? "true" : "false");
		else if (value is double) s.Append(((double)value).ToString("0.0###", CultureInfo.InvariantCulture));
		else if (value is int || value is long) s.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
		else if (value is System.Collections.IDictionary)
		{
			System.Collections.IDictionary map = (System.Collections.IDictionary)value;
			s.Append('{');
			bool first = true;
			foreach (System.Collections.DictionaryEntry e in map)
			{
				if (!first) s.Append(',');
				first = false;
				s.Append(JsonSerializer.Serialize(e.Key.ToString())).Append(':');
				Append(s, e.Value);
			}
			s.Append('}');
		}
		else if (value is System.Collections.IEnumerable)
		{
			s.Append('[');
			bool first = true;
			foreach (object item in (System.Collections.IEnumerable)value)
			{
				if (!first) s.Append(',');
				first = false;
				Append(s, item);
			}
			s.Append(']');
		}
		else throw new ArgumentException("no JSON for " + value.GetType());
	}

	/// <summary>The request's object (the client puts raw line breaks into chat strings); a string holding a
	/// number is read as that number where one is asked for.</summary>
	public static JsonElement Read(string data)
	{
		data = string.IsNullOrWhiteSpace(data) ? "{}" : data.Replace("\r", "\\r").Replace("\n", "\\n");
		try { return JsonDocument.Parse(data).RootElement; }
		catch (JsonException) { return JsonDocument.Parse("{}").RootElement; }
	}

	public static string Str(this JsonElement e, string key)
	{
		JsonElement v;
		return e.ValueKind == JsonValueKind.Object && e.TryGetProperty(key, out v) && v.ValueKind != JsonValueKind.Null
			? (v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText()) : null;
	}

	public static long Long(this JsonElement e, string key, long otherwise = 0)
	{
		long n;
		return long.TryParse(e.Str(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : otherwise;
	}

	public static bool Bool(this JsonElement e, string key) { return e.Str(key) == "true"; }
}

public class User
{
	public string userId, name, email, password, facebookId;
	public long chipsInHand = 50000, highestWin, winnings;
	public int levelNo = 1, xp, playerAvtarId = -2, dealerAvtarId, handsPlayed, handsWon;
	public bool firstTimeLogin = true;
	public DateTime bonusDueAt = DateTime.Now.AddHours(4), dailyBonusOn;
	public long privateBigBlind = 100;
	public string privateSpeed = "normal";
	public Dictionary<string, object> settings = new Dictionary<string, object>
	{
		{ "dailyBonus", true }, { "freeChipGifts", true }, { "friendsActivity", true }, { "chatBubble", true },
		{ "sound", true }, { "vibrate", true }, { "handStrengthMeter", true }, { "pushNotifications", true }
	};
	public List<string> facebookFriends = new List<string>();
	public HashSet<string> buddies = new HashSet<string>(), chipGiftsSentTo = new HashSet<string>();
	public List<ChipGift> chipGifts = new List<ChipGift>();
	public List<Feed> feeds = new List<Feed>();
	public HashSet<long> hiddenFeeds = new HashSet<long>();
	public List<int> accomplishments = new List<int>();
	public Session session;
}

public class Session
{
	public long sessionId;
	public User user;
	public Connection connection;
	public DateTime lastSeen = DateTime.Now;
	public void Send(string command, object data) { if (connection != null) connection.Send(command, data); }
}

public static partial class Server
{
	public static readonly object state = new object();
	static readonly Dictionary<string, User> users = new Dictionary<string, User>();
	static readonly Dictionary<long, Session> sessions = new Dictionary<long, Session>();
	static readonly Dictionary<string, string[]> pendingRegistrations = new Dictionary<string, string[]>();
	static readonly Dictionary<string, string> resetPasswords = new Dictionary<string, string>();
	static readonly System.Random random = new System.Random();
	static long nextSessionId = 1000, nextUserId = 1000;

	static readonly string[] loginCommands = { "login", "register briveto user", "confirm registration", "reset briveto pswd", "confirm reset pswd", "login fast" };

	static readonly bool trace = Environment.GetEnvironmentVariable("GAME_SERVER_TRACE") == "1";

	public static void Log(string line) { System.Console.Error.WriteLine("game server: " + line); }

	public static void Handle(Connection from, string command, string data)
	{
		long sessionId;
		if (long.TryParse(command, out sessionId))
		{
			Session s;
			if (!sessions.TryGetValue(sessionId, out s)) { from.Send("invalid session", null); return; }
			from.session = s;
			s.connection = from;
			s.lastSeen = DateTime.Now;
			s.Send("poll ack", null);
			return;
		}
		JsonElement request = Json.Read(data);
		if (trace && command != "poll") Log("received " + command + " " + data);
		if (loginCommands.Contains(command))
		{
			Accounts(from, command, request);
			return;
		}
		Session session = from.session;
		if (session == null || !sessions.ContainsKey(session.sessionId))
		{
			from.Send("invalid session", null);
			return;
		}
		session.lastSeen = DateTime.Now;
		if (command == "poll") session.Send("poll ack", null);
		else if (!Command(session, command, request)) Log("not handled: " + command + " " + data);
	}

	static void Error(Connection to, int code, string description)
	{
		to.Send("error", new Dictionary<string, object> { { "errorCode", code }, { "description", description } });
	}

	static User NewUser(string name)
	{
		User user = new User { userId = (nextUserId++).ToString(), name = name };
		users[user.userId] = user;
		return user;
	}

	static string NewOtp() { return random.Next(1000, 10000).ToString(); }

	static void Accounts(Connection from, string command, JsonElement request)
	{
		string email = (request.Str("brivetoEmailId") ?? "").Trim().ToLowerInvariant();
		User user;
		switch (command)
		{
			case "login":
				string facebookId = request.Str("facebookId");
				if (email.Length > 0)
				{
					user = users.Values.FirstOrDefault(u => u.email == email);
					if (user == null) { Error(from, 23, "No account with this e-mail id"); return; }
					if (user.password != request.Str("brivetoPswd")) { Error(from, 22, "Incorrect password"); return; }
				}
				else if (!string.IsNullOrEmpty(facebookId))
				{
					user = users.Values.FirstOrDefault(u => u.facebookId == facebookId);
					if (user == null)
					{
						User guest;
						string userId = request.Str("userId");
						user = userId != null && users.TryGetValue(userId, out guest) && guest.facebookId == null && guest.email == null
							? guest : NewUser(request.Str("name"));
						user.facebookId = facebookId;
					}
				}
				else if (request.Str("userId") == null)
					user = NewUser(request.Str("name") ?? "Guest");
				else if (!users.TryGetValue(request.Str("userId"), out user))
				{
					user = new User { userId = request.Str("userId"), name = request.Str("name") ?? "Guest", firstTimeLogin = false };
					users[user.userId] = user;
				}
				LoggedIn(from, user, "logged in");
				break;
			case "login fast":
				if (!users.TryGetValue(request.Str("userId") ?? "", out user)) { Error(from, 23, "Unknown player"); return; }
				LoggedIn(from, user, "logged in fast");
				break;
			case "register briveto user":
				if (users.Values.Any(u => u.email == email)) { Error(from, 24, "This e-mail id is already registered"); return; }
				string pendingId = "p" + (nextUserId++);
				string otp = NewOtp();
				pendingRegistrations[pendingId] = new[] { email, request.Str("name"), request.Str("brivetoPswd"), otp };
				Log("mail to " + email + ": your one-time password is " + otp);
				from.Send("otp for registration sent", new Dictionary<string, object> { { "userId", pendingId }, { "otp", otp } });
				break;
			case "confirm registration":
				string[] pending;
				if (!pendingRegistrations.TryGetValue(request.Str("userId") ?? "", out pending) || pending[3] != request.Str("otp"))
				{
					Error(from, 27, "Please enter correct one time password");
					return;
				}
				pendingRegistrations.Remove(request.Str("userId"));
				user = NewUser(string.IsNullOrEmpty(pending[1]) ? pending[0].Split('@')[0] : pending[1]);
				user.email = pending[0];
				user.password = pending[2];
				LoggedIn(from, user, "logged in");
				break;
			case "reset briveto pswd":
				if (!users.Values.Any(u => u.email == email)) { Error(from, 39, "Please enter a valid email id."); return; }
				resetPasswords[email] = NewOtp();
				Log("mail to " + email + ": your one-time password is " + resetPasswords[email]);
				from.Send("otp for reset pswd sent", new Dictionary<string, object> { { "brivetoEmailId", email }, { "otp", resetPasswords[email] } });
				break;
			case "confirm reset pswd":
				string expected;
				user = users.Values.FirstOrDefault(u => u.email == email);
				if (user == null || !resetPasswords.TryGetValue(email, out expected) || expected != request.Str("otp"))
				{
					Error(from, 27, "Please enter correct one time password");
					return;
				}
				resetPasswords.Remove(email);
				user.password = request.Str("brivetoPswd");
				LoggedIn(from, user, "logged in");
				break;
		}
	}

	/// <summary>Opens a session for the user on this connection; a session it had elsewhere is told so and ended.</summary>
	static void LoggedIn(Connection from, User user, string reply)
	{
		if (user.session != null && user.session.connection != from)
		{
			user.session.Send("duplicate session", null);
			EndSession(user.session);
		}
		Session session = new Session { sessionId = nextSessionId++, user = user, connection = from };
		sessions[session.sessionId] = session;
		user.session = session;
		from.session = session;
		session.Send(reply, SessionDetail(session));
		user.firstTimeLogin = false;
		Online(user);
		DailyBonusAtLogin(user);
	}

	static void EndSession(Session session)
	{
		sessions.Remove(session.sessionId);
		ToBuddies(session.user, "buddy logged off", new Dictionary<string, object> { { "userId", session.user.userId } });
		if (session.user.session == session) session.user.session = null;
		LeaveTables(session.user);
	}

	static Dictionary<string, object> SessionDetail(Session s)
	{
		User u = s.user;
		return new Dictionary<string, object>
		{
			{ "userId", u.userId }, { "sessionId", s.sessionId }, { "publicKey", "123" }, { "name", u.name },
			{ "playerAvtarId", u.playerAvtarId }, { "dealerAvtarId", u.dealerAvtarId }, { "chipsInHand", u.chipsInHand },
			{ "casinoNo", 0 }, { "casinos", new[] { new Dictionary<string, object> { { "casinoNo", 0 }, { "casinoName", "Jaipur" } } } },
			{ "levelNo", u.levelNo }, { "levelName", LevelName(u.levelNo) }, { "xp", u.xp }, { "xpToUnlockNextLevel", XpToNextLevel(u) },
			{ "handsPlayed", u.handsPlayed }, { "handsWon", u.handsWon }, { "sitNGoPlayed", 0 }, { "sitNGoWon", 0 },
			{ "highestWin", u.highestWin }, { "userSettings", u.settings }, { "newChipGifts", u.chipGifts.Count(g => !g.accepted) },
			{ "firstTimeLogin", u.firstTimeLogin }, { "privateTableBigBlind", u.privateBigBlind }, { "privateTableSpeed", u.privateSpeed },
			{ "highestHand", new string[0] }, { "avtarsPurchased", new int[0] }, { "lockedGiftId", -1 }
		};
	}

	static string LevelName(int levelNo) { return levelNo < 5 ? "Beginner" : levelNo < 10 ? "Amateur" : "Pro"; }

	/// <summary>Commands of a logged-in session; false for one this stand-in does not handle.</summary>
	static bool Command(Session session, string command, JsonElement request)
	{
		User user = session.user;
		switch (command)
		{
			case "log off":
				session.Send("logged off", null);
				EndSession(session);
				return true;
			case "change name":
				user.name = request.Str("name") ?? user.name;
				session.Send("name changed", new Dictionary<string, object> { { "name", user.name } });
				return true;
			case "set player avtar":
				user.playerAvtarId = (int)request.Long("avtarId", user.playerAvtarId);
				session.Send("player avtar set", new Dictionary<string, object> { { "avtarId", user.playerAvtarId } });
				return true;
			case "get bonus time left":
				session.Send("bonus time left", new Dictionary<string, object> { { "timeLeftInSecs", (long)Math.Max(0, (user.bonusDueAt - DateTime.Now).TotalSeconds) } });
				return true;
			case "friend list":
				user.facebookFriends = request.TryGetProperty("friends", out JsonElement friends) && friends.ValueKind == JsonValueKind.Array
					? friends.EnumerateArray().Select(f => f.GetString()).ToList() : new List<string>();
				Online(user);
				return true;
			case "save settings":
				foreach (string key in user.settings.Keys.ToList())
					if (request.Str(key) != null) user.settings[key] = request.Bool(key);
				return true;
		}
		return TableCommand(session, command, request) || SocialCommand(session, command, request) || StoreCommand(session, command, request);
	}

	/// <summary>Lines typed on the server's console: "timeout NAME" answers that player's session with session timed
	/// out, "invalid NAME" forgets it so its next message gets invalid session, "bonus NAME SECONDS" makes that
	/// player's four-hourly bonus due in SECONDS, "shutdown" tells every player and stops the server.</summary>
	public static void Console()
	{
		string line;
		while ((line = System.Console.ReadLine()) != null)
			lock (state)
			{
				string[] words = line.Trim().Split(new[] { ' ' }, 2);
				string[] bonus = words[0] == "bonus" && words.Length > 1 ? words[1].Split(' ') : null;
				if (bonus != null) words[1] = bonus[0];
				Session session = words.Length > 1 ? sessions.Values.FirstOrDefault(s => s.user.name == words[1]) : null;
				if (words[0] == "shutdown")
				{
					foreach (Session s in sessions.Values.ToList())
					{
						s.Send("shutdown", null);
						s.connection?.EndSending();
					}
					Log("shut down");
					Thread.Sleep(1000);
					Environment.Exit(0);
				}
				else if (session == null) Log("no session of a player named " + (words.Length > 1 ? words[1] : "(none)"));
				else if (bonus != null)
				{
					session.user.bonusDueAt = DateTime.Now.AddSeconds(double.Parse(bonus[bonus.Length - 1], System.Globalization.CultureInfo.InvariantCulture));
					Log("bonus of " + words[1] + " due at " + session.user.bonusDueAt.ToString("T"));
				}
				else
				{
					if (words[0] == "timeout") session.Send("session timed out", null);
					EndSession(session);
					Log("ended the session of " + words[1]);
				}
			}
	}
}
