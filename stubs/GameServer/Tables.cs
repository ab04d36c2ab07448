// The game server stand-in's tables: seats, the deal, turns with the play interval, chaal, 2x, pack, show and
// side show, and the hand ranking the client's help text gives. Players at a table are other clients.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;

public class Seat
{
	public int seatNo;
	public User user;
	public long chipsOnTable, chipsInPot;
	public bool active, folded, blind = true;
	public int blindBets;
	public string[] hand;
	public string lastActionDesc;
	public List<int> gifts = new List<int>();
}

public class Table
{
	public int tableId;
	public string tableName, speed, ownerId;
	public long smallBlind, bigBlind, minBuyIn, maxBuyIn, blindBetLimit, potLimit;
	public int playInterval;
	public const int MaxSeats = 5;
	public readonly Dictionary<int, Seat> seats = new Dictionary<int, Seat>();
	public readonly List<User> present = new List<User>();
	public bool playing, handPlayed;
	public int dealerSeatNo, turnSeatNo;
	public long stake, pot;
	public DateTime turnEndsAt, nextHandAt = DateTime.MaxValue;
	public Seat sideShowFrom, sideShowTo;
}

public static partial class Server
{
	static readonly List<Table> tables = new List<Table>();
	static readonly System.Random deck = new System.Random();

	static Server()
	{
		string[] names = { "Jaipur", "Udaipur", "Agra", "Goa", "Mumbai", "Delhi" };
		long[] boots = { 100, 500, 1000 };
		for (int i = 0; i < 6; i++)
		{
			long boot = boots[i % 3];
			tables.Add(new Table
			{
				tableId = i + 1, tableName = names[i], speed = i < 3 ? "normal" : "fast", smallBlind = boot / 2, bigBlind = boot,
				minBuyIn = boot * 20, maxBuyIn = boot * 200, blindBetLimit = boot * 64, potLimit = boot * 3200, playInterval = i < 3 ? 15000 : 10000
			});
		}
		new Thread(() => { while (true) { Thread.Sleep(100); lock (state) Tick(); } }) { IsBackground = true }.Start();
	}

	static Table TableOf(User user) { return tables.FirstOrDefault(t => t.present.Contains(user)); }
	static Seat SeatOf(Table table, User user) { return table?.seats.Values.FirstOrDefault(s => s.user == user); }

	static void ToTable(Table table, string command, Func<User, object> data)
	{
		foreach (User u in table.present.ToList()) u.session?.Send(command, data(u));
	}

	static Dictionary<string, object> TableJson(Table t)
	{
		return new Dictionary<string, object>
		{
			{ "tableId", t.tableId }, { "tableName", t.tableName }, { "speed", t.speed }, { "bigBlind", t.bigBlind },
			{ "smallBlind", t.smallBlind }, { "minBuyIn", t.minBuyIn }, { "maxBuyIn", t.maxBuyIn }, { "noOfSeatsTaken", t.seats.Count },
			{ "totNoOfSeats", Table.MaxSeats }, { "isSitNgo", false }, { "tournamentStarted", false }, { "entryFee", 0L },
			{ "dealerFee", 0L }, { "casinoNo", 0 }, { "tableNo", t.tableId }, { "ownerId", t.ownerId },
			{ "blindBetLimit", t.blindBetLimit }, { "potLimit", t.potLimit }
		};
	}

	/// <summary>A seat as the client reads a Player; a hand goes only to its owner once seen, and to all at a show.</summary>
	static Dictionary<string, object> PlayerJson(Seat s, bool showHand = false)
	{
		User u = s.user;
		Dictionary<string, object> p = new Dictionary<string, object>
		{
			{ "userId", u.userId }, { "seatNo", s.seatNo }, { "facebookId", u.facebookId }, { "name", u.name },
			{ "playerAvtarId", u.playerAvtarId }, { "dealerAvtarId", u.dealerAvtarId }, { "chipsOnTable", s.chipsOnTable },
			{ "noOfCardsInHand", s.hand == null ? 0 : 3 }, { "chipsInPot", s.chipsInPot }, { "active", s.active },
			{ "folded", s.folded }, { "lastActionDesc", s.lastActionDesc }, { "lastAmtBet", 0 }, { "profilePicture", null },
			{ "levelNo", u.levelNo }, { "levelName", LevelName(u.levelNo) }, { "xp", u.xp }, { "xpToUnlockNextLevel", XpToNextLevel(u) },
			{ "chipsInhand", u.chipsInHand }, { "handsPlayed", u.handsPlayed }, { "handsWon", u.handsWon }, { "sitNGoPlayed", 0 },
			{ "sitNGoWon", 0 }, { "highestWin", u.highestWin }, { "isBot", false }, { "isBlind", s.blind },
			{ "highestHand", new string[0] }, { "gifts", s.gifts }
		};
		if (showHand && s.hand != null) p["hand"] = s.hand;
		return p;
	}

	static List<Dictionary<string, object>> Players(Table t, bool showHands = false)
	{
		return t.seats.Values.OrderBy(s => s.seatNo).Select(s => PlayerJson(s, showHands)).ToList();
	}

	static Dictionary<string, object> TableDetail(Table t, User to)
	{
		Dictionary<string, object> d = TableJson(t);
		d["pots"] = new[] { t.pot };
		d["totPotAmt"] = t.pot;
		d["minNoOfPlayers"] = 2;
		d["playInterval"] = t.playInterval;
		d["communityCards"] = new string[0];
		d["players"] = t.seats.Values.OrderBy(s => s.seatNo).Select(s => PlayerJson(s, s.user == to && !s.blind)).ToList();
		d["dealerSeatNo"] = t.dealerSeatNo;
		d["curPlayerSeatNo"] = t.playing ? t.turnSeatNo : 0;
		d["curPlayerDuration"] = t.playing ? (int)Math.Max(0, (t.turnEndsAt - DateTime.Now).TotalMilliseconds) : 0;
		AddSideShow(d, t, to);
		return d;
	}

	static List<Seat> Active(Table t) { return t.seats.Values.Where(s => s.active && !s.folded).OrderBy(s => s.seatNo).ToList(); }

	/// <summary>The next seat after seatNo, going round the table, that holds a player still in the hand.</summary>
	static Seat NextActive(Table t, int seatNo)
	{
		List<Seat> active = Active(t);
		return active.FirstOrDefault(s => s.seatNo > seatNo) ?? active.FirstOrDefault();
	}

	static Seat PreviousActive(Table t, int seatNo)
	{
		List<Seat> active = Active(t);
		return active.LastOrDefault(s => s.seatNo < seatNo) ?? active.LastOrDefault();
	}

	static bool SideShowAllowed(Table t, Seat s)
	{
		Seat previous = PreviousActive(t, s.seatNo);
		return t.playing && Active(t).Count > 2 && !s.blind && previous != null && previous != s && !previous.blind;
	}

	static void AddSideShow(Dictionary<string, object> d, Table t, User to)
	{
		Seat turn;
		t.seats.TryGetValue(t.turnSeatNo, out turn);
		d["enableCurPlayerSideShow"] = turn != null && turn.user == to && SideShowAllowed(t, turn);
		d["activePlayerCount"] = Active(t).Count;
	}

	static void JoinTable(User user, Table table)
	{
		Table old = TableOf(user);
		if (old != null && old != table) LeaveTable(user, old, false);
		if (!table.present.Contains(user)) table.present.Add(user);
		user.session.Send("table details", TableDetail(table, user));
		ToBuddies(user, "buddy joined table", OnlineJson(user));
	}

	static void LeaveTable(User user, Table table, bool tell)
	{
		if (SeatOf(table, user) != null) LeaveSeat(user, table, false);
		table.present.Remove(user);
		ToBuddies(user, "buddy left table", OnlineJson(user));
		if (tell) user.session?.Send("cur table left", new Dictionary<string, object> { { "chipsInHand", user.chipsInHand } });
	}

	static void LeaveTables(User user)
	{
		foreach (Table t in tables.Where(t => t.present.Contains(user)).ToList()) LeaveTable(user, t, false);
	}

	static void LeaveSeat(User user, Table table, bool tell)
	{
		Seat seat = SeatOf(table, user);
		if (seat.active && !seat.folded) Fold(table, seat);
		table.seats.Remove(seat.seatNo);
		user.chipsInHand += seat.chipsOnTable;
		if (tell)
			user.session?.Send("cur seat left", new Dictionary<string, object>
			{
				{ "seatNo", seat.seatNo }, { "tournamentPosition", 0 }, { "amtWon", 0L }, { "chipsInHand", user.chipsInHand }, { "isBot", false }
			});
		foreach (User u in table.present.Where(u => u != user).ToList())
		{
			Dictionary<string, object> left = new Dictionary<string, object>
			{
				{ "seatNo", seat.seatNo }, { "userId", user.userId }, { "tournamentPosition", 0 }, { "amtWon", 0L }, { "isBot", false }
			};
			AddSideShow(left, table, u);
			u.session?.Send("seat left", left);
		}
		if (table.seats.Count < 2) table.nextHandAt = DateTime.MaxValue;
	}

	static bool TableCommand(Session session, string command, JsonElement request)
	{
		User user = session.user;
		Table table = TableOf(user);
		Seat seat = SeatOf(table, user);
		switch (command)
		{
			case "get table list":
				string type = request.Str("speed") == "fast" ? "fast" : "normal";
				session.Send("table list", new Dictionary<string, object>
				{
					{ "normal", tables.Where(t => t.ownerId == null && t.speed == "normal").Select(TableJson).ToList() },
					{ "fast", tables.Where(t => t.ownerId == null && t.speed == "fast").Select(TableJson).ToList() }
				});
				return true;
			case "play now":
				Table quick = tables.Where(t => t.ownerId == null && t.seats.Count < Table.MaxSeats && t.minBuyIn <= user.chipsInHand)
					.OrderByDescending(t => t.seats.Count).ThenBy(t => t.tableId).FirstOrDefault();
				if (quick == null)
					session.Send("chips not available", new Dictionary<string, object> { { "chipsInHand", user.chipsInHand }, { "chipsAskedFor", tables.Min(t => t.minBuyIn) } });
				else
					JoinTable(user, quick);
				return true;
			case "join table":
				Table wanted = request.Str("ownerId") != null && users.ContainsKey(request.Str("ownerId"))
					? PrivateTable(users[request.Str("ownerId")]) : tables.FirstOrDefault(t => t.tableId == request.Long("tableId"));
				if (wanted == null) Error(session.connection, 12, "This table is no longer available");
				else JoinTable(user, wanted);
				return true;
			case "get table details":
				if (table != null) session.Send("table details", TableDetail(table, user));
				return true;
			case "leave table":
				if (table != null) LeaveTable(user, table, true);
				return true;
			case "take seat":
				if (table == null) return true;
				int seatNo = (int)request.Long("seatNo");
				long chips = request.Long("noOfChips");
				if (seatNo < 1 || seatNo > Table.MaxSeats) session.Send("wrong seat no", new Dictionary<string, object>());
				else if (table.seats.ContainsKey(seatNo)) session.Send("seat not available", PlayerJson(table.seats[seatNo]));
				else if (seat != null) Error(session.connection, 13, "You are already seated");
				else if (chips > user.chipsInHand)
					session.Send("chips not available", new Dictionary<string, object> { { "chipsInHand", user.chipsInHand }, { "chipsAskedFor", chips } });
				else if (chips < table.minBuyIn || chips > table.maxBuyIn)
					Error(session.connection, 1, "The buy-in must be between " + table.minBuyIn + " and " + table.maxBuyIn);
				else
				{
					user.chipsInHand -= chips;
					seat = new Seat { seatNo = seatNo, user = user, chipsOnTable = chips };
					table.seats[seatNo] = seat;
					session.Send("cur seat taken", new Dictionary<string, object>
					{
						{ "seatNo", seatNo }, { "chipsOnTable", chips }, { "chipsInHand", user.chipsInHand }, { "gifts", new int[0] }
					});
					foreach (User u in table.present.Where(u => u != user).ToList()) u.session?.Send("seat taken", PlayerJson(seat));
					if (!table.playing && table.seats.Count >= 2 && table.nextHandAt == DateTime.MaxValue) table.nextHandAt = DateTime.Now.AddSeconds(2);
				}
				return true;
			case "leave seat":
				if (seat != null) LeaveSeat(user, table, true);
				return true;
			case "add chips":
				if (seat == null) return true;
				long added = Math.Min(Math.Min(table.minBuyIn, user.chipsInHand), table.maxBuyIn - seat.chipsOnTable);
				if (added <= 0)
				{
					session.Send("chips not available", new Dictionary<string, object> { { "chipsInHand", user.chipsInHand }, { "chipsAskedFor", table.minBuyIn } });
					return true;
				}
				user.chipsInHand -= added;
				seat.chipsOnTable += added;
				session.Send("chips added", new Dictionary<string, object> { { "chipsInHand", user.chipsInHand }, { "chipsOnTable", seat.chipsOnTable } });
				return true;
			case "send mesg":
				string text = request.Str("mesg");
				if (table != null && !string.IsNullOrWhiteSpace(text))
					ToTable(table, "mesg recvd", u => new Dictionary<string, object> { { "userId", user.userId }, { "mesg", text }, { "name", user.name } });
				return true;
			case "open cards":
				if (seat != null && seat.active && !seat.folded && seat.blind) OpenCards(table, seat);
				return true;
			case "fold":
				if (seat != null && table.playing && seat.active && !seat.folded)
				{
					bool hadTurn = table.turnSeatNo == seat.seatNo;
					Fold(table, seat);
					if (table.playing && hadTurn) NextTurn(table, seat, null);
				}
				return true;
			case "call":
			case "raise":
				if (!OnTurn(table, seat)) return true;
				if (command == "raise") table.stake = Math.Min(table.stake * 2, table.blindBetLimit);
				Bet(table, seat, command == "raise" ? "double" : "chaal");
				if (table.pot >= table.potLimit) Win(table, Active(table).OrderByDescending(s => Rank(s.hand)).First(), true);
				else NextTurn(table, seat, null);
				if (table.playing && seat.blind && ++seat.blindBets == 4) OpenCards(table, seat);
				return true;
			case "show":
				if (!OnTurn(table, seat)) return true;
				if (Active(table).Count == 2)
				{
					Bet(table, seat, "show");
					Seat other = Active(table).First(s => s != seat);
					Win(table, Rank(other.hand) >= Rank(seat.hand) ? other : seat, true);
				}
				else if (SideShowAllowed(table, seat))
				{
					Bet(table, seat, "side show");
					table.sideShowFrom = seat;
					table.sideShowTo = PreviousActive(table, seat.seatNo);
					table.turnEndsAt = DateTime.Now.AddMilliseconds(table.playInterval);
					ToTable(table, "side show", u => new Dictionary<string, object> { { "fromUserId", user.userId }, { "toUserId", table.sideShowTo.user.userId } });
				}
				return true;
			case "accept side show":
			case "reject side show":
				if (table == null || table.sideShowTo == null || table.sideShowTo.user != user) return true;
				AnswerSideShow(table, command == "accept side show");
				return true;
		}
		return false;
	}

	/// <summary>The player sees its cards: it gets them, the others are told it is no longer blind.</summary>
	static void OpenCards(Table table, Seat seat)
	{
		seat.blind = false;
		foreach (User u in table.present.ToList())
		{
			Dictionary<string, object> d = u == seat.user
				? new Dictionary<string, object> { { "handStrength", Strength(seat.hand) }, { "hand", seat.hand } }
				: new Dictionary<string, object> { { "byUserId", seat.user.userId } };
			AddSideShow(d, table, u);
			u.session?.Send(u == seat.user ? "cards opened" : "cards seen", d);
		}
	}

	static bool OnTurn(Table table, Seat seat)
	{
		return seat != null && table.playing && table.turnSeatNo == seat.seatNo && table.sideShowFrom == null && seat.active && !seat.folded;
	}

	/// <summary>A chaal: a blind player puts in the stake, a player who has seen, twice the stake.</summary>
	static void Bet(Table table, Seat seat, string action)
	{
		long amount = Math.Min(seat.blind ? table.stake : table.stake * 2, seat.chipsOnTable);
		seat.chipsOnTable -= amount;
		seat.chipsInPot += amount;
		table.pot += amount;
		seat.lastActionDesc = action;
	}

	static void Fold(Table table, Seat seat)
	{
		seat.folded = true;
		seat.lastActionDesc = "packed";
		if (!table.playing) return;
		ToTable(table, "folded", u => new Dictionary<string, object> { { "foldedUserId", seat.user.userId } });
		if (Active(table).Count == 1) Win(table, Active(table)[0], false);
	}

	static void StartHand(Table table)
	{
		table.nextHandAt = DateTime.MaxValue;
		List<Seat> players = table.seats.Values.Where(s => s.chipsOnTable >= table.bigBlind).OrderBy(s => s.seatNo).ToList();
		if (players.Count < 2) return;
		List<string> cards = ("A23456789TJQK".SelectMany(r => "cdhs".Select(su => r.ToString() + su))).OrderBy(c => deck.Next()).ToList();
		foreach (Seat s in table.seats.Values)
		{
			bool plays = players.Contains(s);
			s.active = plays; s.folded = !plays; s.blind = true; s.blindBets = 0; s.chipsInPot = 0; s.lastActionDesc = null;
			s.hand = plays ? cards.Skip(players.IndexOf(s) * 3).Take(3).ToArray() : null;
			if (plays) { s.chipsOnTable -= table.bigBlind; s.chipsInPot = table.bigBlind; s.user.handsPlayed++; }
		}
		table.playing = table.handPlayed = true;
		table.pot = table.bigBlind * players.Count;
		table.stake = table.bigBlind;
		table.sideShowFrom = table.sideShowTo = null;
		table.dealerSeatNo = (players.FirstOrDefault(s => s.seatNo > table.dealerSeatNo) ?? players[0]).seatNo;
		Seat first = NextActive(table, table.dealerSeatNo);
		ToTable(table, "new game", u => new Dictionary<string, object>
		{
			{ "handStrength", 0.0 }, { "dealerSeatNo", table.dealerSeatNo }, { "smallBlindSeatNo", 0 }, { "bigBlindSeatNo", 0 },
			{ "tournamentStarted", false }, { "players", Players(table) }
		});
		NextTurn(table, null, first);
	}

	/// <summary>Passes the turn on from prev (null at the deal) and tells each player, with its own hand if seen.</summary>
	static void NextTurn(Table table, Seat prev, Seat next, Dictionary<string, object> sideShow = null)
	{
		next = next ?? NextActive(table, prev.seatNo);
		table.turnSeatNo = next.seatNo;
		table.turnEndsAt = DateTime.Now.AddMilliseconds(table.playInterval);
		foreach (User u in table.present.ToList())
		{
			Seat own = SeatOf(table, u);
			Dictionary<string, object> d = new Dictionary<string, object>
			{
				{ "pots", new[] { table.pot } }, { "minBet", table.stake }, { "maxBet", table.blindBetLimit }, { "totPotAmt", table.pot },
				{ "duration", table.playInterval }, { "dealerSeatNo", table.dealerSeatNo }, { "nextPlayer", PlayerJson(next) },
				{ "curPlayerChipsInHand", u.chipsInHand }, { "handStrength", own != null && !own.blind ? Strength(own.hand) : 0.0 },
				{ "communityCards", new string[0] }
			};
			if (prev != null) d["prevPlayer"] = PlayerJson(prev);
			if (own != null && !own.blind && own.hand != null) d["curPlayerHand"] = own.hand;
			if (sideShow != null)
				d["sideShow"] = sideShow.Where(e => !e.Key.EndsWith("UserHand") || u.userId == (string)sideShow["fromUserId"] || u.userId == (string)sideShow["toUserId"])
					.ToDictionary(e => e.Key, e => e.Value);
			AddSideShow(d, table, u);
			u.session?.Send("next turn", d);
		}
	}

	static void AnswerSideShow(Table table, bool accepted)
	{
		Seat from = table.sideShowFrom, to = table.sideShowTo;
		table.sideShowFrom = table.sideShowTo = null;
		Dictionary<string, object> sideShow = new Dictionary<string, object>
		{
			{ "fromUserId", from.user.userId }, { "toUserId", to.user.userId }, { "accepted", accepted }
		};
		if (accepted)
		{
			Seat winner = Rank(from.hand) > Rank(to.hand) ? from : to;
			Seat loser = winner == from ? to : from;
			loser.folded = true;
			loser.lastActionDesc = "packed";
			sideShow["winnerUserId"] = winner.user.userId;
			sideShow["winnerHandDescription"] = Describe(winner.hand);
			sideShow["fromUserHand"] = from.hand;
			sideShow["toUserHand"] = to.hand;
		}
		NextTurn(table, from, null, sideShow);
	}

	/// <summary>The winner takes the pot; at a show every hand still in is shown, else the winner alone gets its own.
	/// game won carries the chips before the pot is paid: the client adds the pot to the winner itself.</summary>
	static void Win(Table table, Seat winner, bool show)
	{
		long won = table.pot;
		winner.user.handsWon++;
		HandWon(winner.user);
		winner.user.highestWin = Math.Max(winner.user.highestWin, won);
		winner.user.winnings += won;
		table.playing = false;
		table.pot = 0;
		ToTable(table, "game won", u => new Dictionary<string, object>
		{
			{ "dealerSeatNo", table.dealerSeatNo }, { "totPotAmt", won }, { "communityCards", new string[0] },
			{ "players", table.seats.Values.OrderBy(s => s.seatNo).Select(s => PlayerJson(s, show ? s.active && !s.folded : s == winner && s.user == u)).ToList() },
			{ "potAmts", new[] { won } },
			{ "pots", new[] { new Dictionary<string, object> { { "potAmt", won }, { "winners", new[] { new Dictionary<string, object>
				{
					{ "userId", winner.user.userId }, { "seatNo", winner.seatNo }, { "amtWon", won }, { "handDescription", Describe(winner.hand) },
					{ "winningCards", show ? winner.hand : new string[0] }
				} } } } } }
		});
		winner.chipsOnTable += won;
		table.nextHandAt = DateTime.Now.AddSeconds(5);
	}

	/// <summary>Sessions that sent nothing for a minute are ended, as a client that went away without logging off.</summary>
	static void Tick()
	{
		foreach (Session gone in sessions.Values.Where(s => (DateTime.Now - s.lastSeen).TotalSeconds > 60).ToList()) EndSession(gone);
		foreach (Table t in tables)
		{
			if (!t.playing && DateTime.Now >= t.nextHandAt)
			{
				if (t.handPlayed) ToTable(t, "game ended", u => null);
				foreach (Seat s in t.seats.Values) { s.active = false; s.folded = false; s.hand = null; s.chipsInPot = 0; s.lastActionDesc = null; }
				StartHand(t);
			}
			else if (t.playing && DateTime.Now >= t.turnEndsAt)
			{
				if (t.sideShowTo != null) AnswerSideShow(t, false);
				else
				{
					Seat late = t.seats[t.turnSeatNo];
					Fold(t, late);
					if (t.playing) NextTurn(t, late, null);
				}
			}
		}
	}

	static readonly string ranks = "23456789TJQKA";

	/// <summary>A hand's strength as one number: trail, pure sequence, sequence, colour, pair, high card, then
	/// the cards; A-K-Q is the highest sequence, A-2-3 the next.</summary>
	public static long Rank(string[] hand)
	{
		int[] r = hand.Select(c => ranks.IndexOf(c[0])).OrderByDescending(x => x).ToArray();
		bool colour = hand.All(c => c[1] == hand[0][1]);
		int high = r[0] == 12 && r[1] == 11 && r[2] == 10 ? 14 : r[0] == 12 && r[1] == 1 && r[2] == 0 ? 13
			: r[0] == r[1] + 1 && r[1] == r[2] + 1 ? r[0] : -1;
		int[] key = r;
		int category;
		if (r[0] == r[2]) category = 5;
		else if (high >= 0) { category = colour ? 4 : 3; key = new[] { high, 0, 0 }; }
		else if (colour) category = 2;
		else if (r[0] == r[1] || r[1] == r[2]) { category = 1; key = r[0] == r[1] ? r : new[] { r[1], r[2], r[0] }; }
		else category = 0;
		return ((category * 16L + key[0]) * 16 + key[1]) * 16 + key[2];
	}

	static string Describe(string[] hand)
	{
		return hand == null ? "" : new[] { "High Card", "Pair", "Colour", "Sequence", "Pure Sequence", "Trail" }[(int)(Rank(hand) / 4096)];
	}

	static double Strength(string[] hand) { return hand == null ? 0.0 : Math.Round(Rank(hand) / (4096.0 * 6), 2); }
}
