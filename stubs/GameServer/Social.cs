// The game server stand-in's social side: buddies and their requests, who is online and where, invitations to
// a seat, gifts at the table, chip gifts, the buddy feed, the leaderboard, accomplishments and levels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

public class ChipGift
{
	public long chipGiftId, amt;
	public User from;
	public bool accepted;
}

public class Feed
{
	public long feedId;
	public User about;
	public string feedType;
	public Dictionary<string, object> data;
}

public static partial class Server
{
	/// <summary>The prices of the client's 89 gifts, by giftId.</summary>
	static readonly long[] giftPrices = { 500, 100, 250, 150, 75, 25, 100, 5000, 10000, 10, 250000, 50000, 5, 15, 50, 50, 25, 100, 50, 20,
		50, 50, 15, 20, 100, 200, 100, 100, 75, 50, 50, 1000, 200, 150, 25, 100, 75, 15, 1000, 5000, 10000, 100, 250, 200, 25, 10, 10, 15,
		10, 15, 50, 50, 15, 5, 5, 5, 10, 1000, 10, 50, 15, 5, 5, 10, 10, 10, 10, 15, 10, 25, 10, 10, 10, 20, 15, 5, 10, 10, 5, 5000000,
		20000000, 10000000, 1000000, 1000000, 2000000, 30000000, 500000, 250000, 50000 };
	const long ChipGiftAmount = 1000;
	static long nextId = 1;

	/// <summary>A player's friends: the buddies from buddy requests and the Facebook friends who have signed in here.</summary>
	static IEnumerable<User> Buddies(User user)
	{
		return user.buddies.Select(id => users[id]).Union(users.Values.Where(u => u != user && u.facebookId != null
			&& (user.facebookFriends.Contains(u.facebookId) || u.facebookFriends.Contains(user.facebookId))));
	}

	static Dictionary<string, object> BuddyJson(User u)
	{
		return new Dictionary<string, object>
		{
			{ "userId", u.userId }, { "name", u.name }, { "chipsInHand", u.chipsInHand }, { "profilePicture", null },
			{ "playerAvtarId", u.playerAvtarId }, { "facebookId", u.facebookId }, { "weeklyWinnings", u.winnings }
		};
	}

	static Dictionary<string, object> OnlineJson(User u)
	{
		Table t = TableOf(u);
		return new Dictionary<string, object>
		{
			{ "userId", u.userId }, { "name", u.name }, { "profilePicture", null }, { "facebookId", u.facebookId },
			{ "playerAvtarId", u.playerAvtarId }, { "table", t == null ? null : TableJson(t) }
		};
	}

	/// <summary>Tells the user's buddies who are online something about the user.</summary>
	static void ToBuddies(User user, string command, object data)
	{
		foreach (User b in Buddies(user)) b.session?.Send(command, data);
	}

	static void AddFeed(User about, string feedType, Dictionary<string, object> data)
	{
		about.feeds.Insert(0, new Feed { feedId = nextId++, about = about, feedType = feedType, data = data });
	}

	/// <summary>After a login: the buddies online, and the buddies told this one is.</summary>
	static void Online(User user)
	{
		FriendsOnline(user);
		ToBuddies(user, "buddy logged in", OnlineJson(user));
	}

	static void FriendsOnline(User user)
	{
		user.session.Send("friends online", new Dictionary<string, object>
		{
			{ "friendsOnline", Buddies(user).Where(b => b.session != null).Select(OnlineJson).ToList() }
		});
	}

	static bool SocialCommand(Session session, string command, JsonElement request)
	{
		User user = session.user, other;
		Table table = TableOf(user);
		users.TryGetValue(request.Str("userId") ?? request.Str("toUserId") ?? "", out other);
		switch (command)
		{
			case "buddy request":
				if (other != null && other != user)
					other.session?.Send("buddy request", new Dictionary<string, object> { { "userId", user.userId }, { "name", user.name } });
				return true;
			case "buddy accepted":
				if (other == null) return true;
				user.buddies.Add(other.userId);
				other.buddies.Add(user.userId);
				Seat seat = SeatOf(table, user);
				other.session?.Send("buddy accepted", seat != null ? PlayerJson(seat) : PlayerJson(new Seat { user = user }));
				FriendsOnline(user);
				return true;
			case "buddy rejected":
				other?.session?.Send("buddy rejected", new Dictionary<string, object>());
				return true;
			case "get registered friends":
				session.Send("registered friends", new Dictionary<string, object> { { "friends", Buddies(user).Select(BuddyJson).ToList() } });
				return true;
			case "get buddies chip gift sent":
				session.Send("buddies chip gift sent", new Dictionary<string, object> { { "userIds", user.chipGiftsSentTo.ToList() } });
				return true;
			case "invite to join table":
				if (other == null || table == null) return true;
				other.session?.Send("invitation to join table", new Dictionary<string, object>
				{
					{ "table", TableJson(table) }, { "userWhoInvited", SeatOf(table, user) != null ? PlayerJson(SeatOf(table, user)) : PlayerJson(new Seat { user = user }) },
					{ "seatNumberInvitedOn", (int)request.Long("seatNumberToInviteOn") }
				});
				return true;
			case "send gift":
				if (table == null) return true;
				int giftId = (int)request.Long("giftId");
				List<Seat> to = request.Str("userId") == "all" ? table.seats.Values.ToList() : table.seats.Values.Where(s => s.user == other).ToList();
				long price = giftId >= 0 && giftId < giftPrices.Length ? giftPrices[giftId] : 0;
				if (to.Count == 0 || price * to.Count > user.chipsInHand)
				{
					session.Send("chips not available", new Dictionary<string, object> { { "chipsInHand", user.chipsInHand }, { "chipsAskedFor", price * to.Count } });
					return true;
				}
				user.chipsInHand -= price * to.Count;
				foreach (Seat s in to) s.gifts.Add(giftId);
				ToTable(table, "gift received", u => new Dictionary<string, object>
				{
					{ "fromUserId", user.userId }, { "fromUserName", user.name }, { "toUserId", request.Str("userId") }, { "giftId", giftId },
					{ "price", price }, { "fromUserChipsInHand", user.chipsInHand },
					{ "userGifts", to.Select(s => new Dictionary<string, object> { { "userId", s.user.userId }, { "gifts", s.gifts } }).ToList() }
				});
				return true;
			case "send chip gift":
				if (other == null || user.chipGiftsSentTo.Contains(other.userId)) return true;
				user.chipGiftsSentTo.Add(other.userId);
				ChipGift gift = new ChipGift { chipGiftId = nextId++, amt = ChipGiftAmount, from = user };
				other.chipGifts.Add(gift);
				session.Send("chip gift sent", new Dictionary<string, object> { { "toUserId", other.userId } });
				other.session?.Send("new chip gift", new Dictionary<string, object>
				{
					{ "chipGift", ChipGiftJson(gift) }, { "newChipGifts", other.chipGifts.Count(g => !g.accepted) }
				});
				AddFeed(user, "sent gift", new Dictionary<string, object> { { "giftId", -1 }, { "price", (int)ChipGiftAmount }, { "toUserName", other.name }, { "fromUserName", user.name } });
				return true;
			case "get chip gifts":
				session.Send("chip gifts", new Dictionary<string, object> { { "chipGifts", user.chipGifts.Select(ChipGiftJson).ToList() } });
				return true;
			case "accept chip gift":
				ChipGift accepted = user.chipGifts.FirstOrDefault(g => g.chipGiftId == request.Long("chipGiftId") && !g.accepted);
				if (accepted == null) return true;
				accepted.accepted = true;
				user.chipsInHand += accepted.amt;
				session.Send("chip gift accepted", new Dictionary<string, object>
				{
					{ "chipGiftId", accepted.chipGiftId }, { "newChipGifts", user.chipGifts.Count(g => !g.accepted) }, { "chipsInHand", user.chipsInHand }
				});
				return true;
			case "get buddy feeds":
				session.Send("buddy feeds", new Dictionary<string, object>
				{
					{ "feeds", Buddies(user).Concat(new[] { user }).SelectMany(u => u.feeds).Where(f => !user.hiddenFeeds.Contains(f.feedId))
						.OrderBy(f => f.feedId).Select(FeedJson).ToList() }
				});
				return true;
			case "delete buddy feed":
				user.hiddenFeeds.Add(request.Long("feedId"));
				session.Send("buddy feed deleted", new Dictionary<string, object> { { "feedId", request.Long("feedId").ToString() } });
				return true;
			case "get leader board":
				session.Send("leader board", new Dictionary<string, object>
				{
					{ "leaderBoard", Buddies(user).Concat(new[] { user }).OrderByDescending(u => u.chipsInHand).Select(BuddyJson).ToList() },
					{ "globalLeaderBoard", users.Values.OrderByDescending(u => u.chipsInHand).Take(20).Select(BuddyJson).ToList() }
				});
				return true;
			case "get accomplishments":
				session.Send("accomplishments", new Dictionary<string, object>
				{
					{ "novice", user.accomplishments.ToList() }, { "intermediate", new int[0] }, { "pro", new int[0] }
				});
				return true;
		}
		return false;
	}

	static Dictionary<string, object> ChipGiftJson(ChipGift g)
	{
		return new Dictionary<string, object>
		{
			{ "chipGiftId", g.chipGiftId }, { "fromUserId", g.from.userId }, { "fromUserName", g.from.name },
			{ "fromFacebookId", g.from.facebookId }, { "fromPlayerAvtarId", g.from.playerAvtarId }, { "amt", g.amt }, { "accepted", g.accepted }
		};
	}

	static Dictionary<string, object> FeedJson(Feed f)
	{
		return new Dictionary<string, object>
		{
			{ "feedId", f.feedId }, { "userName", f.about.name }, { "userId", f.about.userId }, { "facebookId", f.about.facebookId },
			{ "playerAvtarId", f.about.playerAvtarId }, { "feedType", f.feedType }, { "data1", Json.Write(f.data) }, { "chipsGiftSent", false }
		};
	}

	/// <summary>A hand won: experience towards the next level, and the first win's accomplishment.</summary>
	static void HandWon(User user)
	{
		user.xp += 50;
		if (!user.accomplishments.Contains(0))
		{
			user.accomplishments.Add(0);
			user.chipsInHand += 500;
			user.session?.Send("new accomplishments", new Dictionary<string, object>
			{
				{ "chipsInHand", user.chipsInHand },
				{ "newAccomplishments", new[] { new Dictionary<string, object> { { "no", 0 }, { "name", "First Win" }, { "type", "novice" }, { "reward", 500L } } } }
			});
		}
		if (user.xp < XpToNextLevel(user)) return;
		user.xp = 0;
		user.levelNo++;
		user.chipsInHand += 1000L * user.levelNo;
		Dictionary<string, object> level = new Dictionary<string, object>
		{
			{ "levelNo", user.levelNo }, { "levelName", LevelName(user.levelNo) }, { "chipsInHand", user.chipsInHand },
			{ "chipsAwarded", 1000L * user.levelNo }, { "xpToUnlockNextLevel", XpToNextLevel(user) }
		};
		user.session?.Send("level unlocked", level);
		AddFeed(user, "level unlocked", level);
	}

	static int XpToNextLevel(User user) { return user.levelNo * 50; }
}
