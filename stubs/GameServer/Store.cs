// The game server stand-in's chips from outside a hand: the chip packages and confirmed purchases, the daily
// and the four-hourly bonus, and the player's private table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

public static partial class Server
{
	static readonly object[][] packages =
	{
		new object[] { "brivora_pokerchips250k", 250000L, 0.99 }, new object[] { "brivora_pokerchips750k", 750000L, 2.99 },
		new object[] { "brivora_pokerchips2m", 2000000L, 6.99 }, new object[] { "brivora_pokerchips5m", 5000000L, 14.99 }
	};
	static readonly long[] bigBlinds = { 100, 500, 1000, 5000 };
	const long BonusChips = 1000, DailyBonus = 500;

	/// <summary>At the first login of a day, the daily bonus.</summary>
	static void DailyBonusAtLogin(User user)
	{
		if (user.dailyBonusOn == DateTime.Today) return;
		user.dailyBonusOn = DateTime.Today;
		user.chipsInHand += DailyBonus;
		user.session.Send("daily bonus added", new Dictionary<string, object> { { "day", 1 }, { "chipsInHand", user.chipsInHand }, { "bonusValue", DailyBonus } });
	}

	static bool StoreCommand(Session session, string command, JsonElement request)
	{
		User user = session.user;
		switch (command)
		{
			case "get chip packages":
				session.Send("chip packages", new Dictionary<string, object>
				{
					{ "chipPackages", packages.Select(p => new Dictionary<string, object>
						{ { "productId", p[0] }, { "description", p[1] + " chips" }, { "price", p[2] }, { "chipAmt", p[1] }, { "freeChips", 0L } }).ToList() }
				});
				return true;
			case "new purchase":
				object[] bought = packages.FirstOrDefault(p => (string)p[0] == request.Str("itemId"));
				if (bought == null) return true;
				user.chipsInHand += (long)bought[1];
				session.Send("confirmed purchase", new Dictionary<string, object>
				{
					{ "avtarsPurchased", new int[0] }, { "purchaseTimeMillis", request.Long("purchaseTimeMillis") }, { "chipsInHand", user.chipsInHand }
				});
				return true;
			case "add bonus chips":
				if (DateTime.Now < user.bonusDueAt)
				{
					Error(session.connection, 38, "The bonus is not due yet");
					return true;
				}
				user.chipsInHand += BonusChips;
				user.bonusDueAt = DateTime.Now.AddHours(4);
				session.Send("bonus chips added", new Dictionary<string, object> { { "bonusChips", BonusChips }, { "chipsInHand", user.chipsInHand } });
				return true;
			case "get big blind list":
				session.Send("big blind list", new Dictionary<string, object> { { "bigBlinds", bigBlinds } });
				return true;
			case "change private table config":
				user.privateBigBlind = request.Long("bigBlind", user.privateBigBlind);
				user.privateSpeed = request.Str("speed") ?? user.privateSpeed;
				session.Send("private table config changed", new Dictionary<string, object> { { "bigBlind", user.privateBigBlind }, { "speed", user.privateSpeed } });
				return true;
		}
		return false;
	}

	/// <summary>The owner's private table, made or remade with the owner's big blind and speed.</summary>
	static Table PrivateTable(User owner)
	{
		Table table = tables.FirstOrDefault(t => t.ownerId == owner.userId);
		if (table == null)
		{
			table = new Table { tableId = 100 + tables.Count, ownerId = owner.userId, tableName = owner.name + "'s table" };
			tables.Add(table);
		}
		if (table.seats.Count == 0)
		{
			long boot = owner.privateBigBlind;
			table.speed = owner.privateSpeed; table.bigBlind = boot; table.smallBlind = boot / 2; table.minBuyIn = boot * 20;
			table.maxBuyIn = boot * 200; table.blindBetLimit = boot * 64; table.potLimit = boot * 3200;
			table.playInterval = owner.privateSpeed == "fast" ? 10000 : 15000;
		}
		return table;
	}
}
