/*
 * Exercises the social features between two or three clients on one server. These cover buddy
 * requests from a profile at the table, gifts to one player or the whole table, and the
 * leaderboard and friend lists. They also cover joining a buddy's table, chip gifts accepted from
 * mail, seat invitations and private table settings. Several tests make the two players buddies
 * and then send ravi to the lobby, after which asha reaches level 2 with a First hand won
 * achievement. Each step checks both the client screen and the request JSON the server logs.
 */
using System.Linq;
using Xunit;

public class SocialTests
{
	/// <summary>Asha asks Ravi, sitting at her table, to be her buddy and he accepts.</summary>
	static void MakeBuddies(Player asha, Player ravi)
	{
		// Opens the other seat's profile and presses Add Buddy; the waits keep the request and the
		// acceptance in order across the two clients.
		asha.Do("click 720 220\nclick 518 221");
		ravi.WaitFor("wants to add you as a buddy");
		ravi.Do("click 524 236");
		asha.WaitFor("is now your buddy");
		asha.Do("click 479 236");
	}

	/// <summary>The pause menu's Back To Lobby, then a click past the toast it leaves.</summary>
	const string BackToLobby = "click 40 40\nclick 480 529\nwait 1\nclick 900 300";

	/// <summary>The lobby's leaderboard, on its FRIENDS tab.</summary>
	const string FriendsLeaderboard = "click 786 42\nwait 1\nclick 685 375\nwait 1";

	[Fact]
	public void AProfileAtTheTableSendsABuddyRequestThatTheOtherAccepts()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", TableTests.Bottom, true))
		using (Player ravi = Players.Seated(server, "Ravi", TableTests.TopRight, true))
		{
			string profile = asha.Do("click 720 220");
			Assert.Contains("\"Player Profile\"", profile);
			Assert.Contains("\"Ravi\"", profile);
			asha.Do("click 518 221");
			Assert.Contains("\"wants to add you as a buddy\"", ravi.WaitFor("wants to add you as a buddy"));
			ravi.Do("click 524 236");
			Assert.Contains("\"is now your buddy\"", asha.WaitFor("is now your buddy"));
			asha.Do("click 479 236\nclick 720 220");
			// Once the two are buddies, the profile no longer offers Add Buddy.
			Assert.DoesNotContain("\"Add Buddy\"", asha.Screen);
		}
	}

	[Fact]
	public void GiftsFromTheShopReachOnePlayerThenTheWholeTableAndTheLeaderboardListsThePlayers()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", TableTests.Bottom, true))
		using (Player ravi = Players.Seated(server, "Ravi", TableTests.TopRight, true))
		{
			MakeBuddies(asha, ravi);
			asha.Do("click 720 220\nclick 518 221");
			Assert.Contains("\"GIFT SHOP\"", asha.Do("click 515 157"));
			asha.Do("click 480 452");
			// The request names a single recipient by id with gift 0, which the receiving client
			// announces as Hotel keys.
			Assert.Contains("received send gift {\"userId\":\"1001\",\"giftId\":0}", server.Log);
			Assert.Contains("sent Hotel keys to", ravi.WaitFor("sent Hotel keys to"));
			// The gift leaves Ravi's chips in hand as they were, so the chips he adds show as the 2000 moved.
			ravi.Do("click 188 40");
			Assert.Contains("\"+2000\"", ravi.WaitFor("\"+", 3));
			asha.Do("click 720 220\nclick 518 221\nclick 515 157\nclick 480 525");
			// The second purchase targets userId "all", and the recipient then shows two gift
			// icons, one for each gift received.
			Assert.Contains("received send gift {\"userId\":\"all\",\"giftId\":0}", server.Log);
			Assert.Equal(2, ravi.Do("wait 1").Split('\n').Count(l => l.StartsWith("Label") && l.EndsWith("[TeenPatti/GiftShop/Gift_Icons/Hotel keys]")));

			// The extra argument links meena to asha: later, asha appears in meena's friend lists
			// while ravi does not.
			using (Player meena = Players.InLobby(server, "Meena", true, "fbAsha:Asha"))
			{
				string board = meena.Do("click 786 42\nwait 1");
				Assert.Contains("\"LEADERBOARD\"", board);
				Assert.Contains("\"You\"", board);
				Assert.Contains("\"Asha\"", board);
				Assert.Contains("\"Ravi\"", board);
				// Online friends lists asha at the same button position that ravi clicks in a
				// later test to join her table.
				Assert.Contains("Button (598,343,125,90) \"Asha\"", meena.Do("click 470 68\nclick 427 602\nwait 1"));
				string buddies = meena.Do("click 470 68\nclick 52 32\nwait 1\nclick 89 444\nwait 1");
				Assert.Contains("Label (583,388,60,64) \"Asha\"", buddies);
				Assert.DoesNotContain("\"Ravi\"", buddies);
			}
		}
	}

	[Fact]
	public void ABuddysTableIsJoinedFromOnlineFriendsAndTheFirstWinUnlocksAnAchievementAndALevelToShare()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", TableTests.Bottom, true))
		using (Player ravi = Players.Seated(server, "Ravi", TableTests.TopRight, true))
		{
			MakeBuddies(asha, ravi);
			ravi.Do(BackToLobby);

			// Once ravi has left, asha's hand ends with her level-up panel, so a longer wait is
			// allowed for the hand to finish.
			string level = asha.WaitFor("NEW LEVEL : 2", 40);
			Assert.Contains("[TeenPatti/AchievementUnlocked/First hand won]", level);
			Assert.Contains("\"CHIPS REWARD : 2000\"", level);
			Assert.Contains("\"Skip\"", level);
			// The share button posts a level feed, and Skip then closes the panel.
			asha.Do("click 374 192");
			Assert.Contains("facebook: feed \"New Level Achieved\"", asha.Screen);
			Assert.DoesNotContain("NEW LEVEL", asha.Do("click 524 192"));

			string friends = ravi.Do("click 427 602\nwait 1");
			Assert.Contains("Button (598,343,125,90) \"Asha\"", friends);
			// Clicking the buddy's entry joins the table asha sits at, table 1 at normal speed.
			ravi.Do("click 1250 388");
			ravi.WaitFor("\"Asha\"");
			Assert.Contains("received join table {\"casinoNo\":0,\"isSitNgo\":false,\"speed\":\"normal\",\"tableId\":1", server.Log);

			// Back in the lobby, asha sends chips to ravi, id 1001, from the friends leaderboard.
			asha.Do(BackToLobby + "\n" + FriendsLeaderboard + "\nclick 1180 530\nwait 1");
			Assert.Contains("received send chip gift {\"buddyFeedId\":-1,\"toUserId\":\"1001\"}", server.Log);
			Assert.DoesNotContain("\"LEADERBOARD\"", asha.Do("click 470 68"));
			string achievements = asha.Do("click 52 32\nwait 1\nclick 89 544\nwait 1");
			Assert.Contains("\"FIRST HAND WON\"", achievements);
			// A locked achievement is followed by a lock texture; First hand won has none because
			// it is unlocked.
			Assert.Contains("Achievement_Icons/3 wins in a row]\nTexture (620.7143,200,64,64) [TeenPatti/AchievementSwipe/Lock]", achievements);
			Assert.DoesNotContain("Achievement_Icons/First hand won]\nTexture (395,200,64,64) [TeenPatti/AchievementSwipe/Lock]", achievements);
		}
	}

	[Fact]
	public void ChipsSentFromTheLeaderboardAreAcceptedFromTheMailListAndAnInvitedBuddyTakesTheSeat()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", TableTests.Bottom, true))
		using (Player ravi = Players.Seated(server, "Ravi", TableTests.TopRight, true))
		{
			MakeBuddies(asha, ravi);
			ravi.Do(BackToLobby);
			string board = ravi.Do(FriendsLeaderboard + "\nclick 1180 459\nwait 1");
			// After chips are sent, that entry's button shows disabled.
			Assert.Contains("\"Send Chips\" [TeenPatti/TableList/JoinTable] (disabled)", board);
			Assert.Contains("received send chip gift {\"buddyFeedId\":-1,\"toUserId\":\"1000\"}", server.Log);
			ravi.Do("click 470 68");

			asha.WaitFor("NEW LEVEL : 2", 40);
			// Skips the level panel, opens online friends and invites ravi, who then accepts and
			// takes seat 2 with 2000 chips.
			asha.Do("click 524 192\nwait 1\nclick 810 435\nwait 1\nclick 1180 420");
			Assert.Contains("\"invited you to join table\"", ravi.WaitFor("invited you to join table"));
			ravi.Do("click 364 236");
			ravi.WaitFor("\"Asha\"");
			Assert.Contains("received take seat {\"seatNo\":2,\"noOfChips\":2000}", server.Log);
			Assert.Contains("\"Ravi\"", asha.WaitFor("\"Ravi\""));

			// The lobby chip count taken before the gift is accepted is the baseline for the final
			// +1000 check.
			long chips = Players.Chips(asha.Do(BackToLobby));
			Assert.Contains("\" sents you 1000 Chip gifts\"", asha.Do("click 927 602\nwait 1"));
			Assert.Contains("\"Accepted\" [TeenPatti/TableList/JoinTable] (disabled)", asha.Do("click 1180 420\nwait 1"));
			string feeds = asha.Do("click 685 375\nwait 1");
			Assert.Contains("Label (613,417,520,32) \"Ravi sent chip gift to Asha\"", feeds);
			// Once accepted, the gift no longer appears in mail, and the feed also shows asha's
			// new level.
			Assert.DoesNotContain("sent chip gift", asha.Do("click 1180 420\nwait 1"));
			Assert.Contains("\"Asha has unlocked Beginner Level 2\"", asha.Screen);
			Assert.Equal(chips + 1000, Players.Chips(asha.Do("click 470 68")));
		}
	}

	[Fact]
	public void APrivateTableIsSavedWithItsBigBlindAndSpeedJoinedAndABuddyInvitedToIt()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", TableTests.Bottom, true))
		using (Player ravi = Players.Seated(server, "Ravi", TableTests.TopRight, true))
		{
			MakeBuddies(asha, ravi);
			ravi.Do(BackToLobby);
			asha.WaitFor("NEW LEVEL : 2", 40);
			asha.Do("click 524 192\n" + BackToLobby);

			// The private table dialog starts at a boot of 100, and dragging the slider raises it
			// to 500.
			Assert.Contains("\"Boot Amount: 100\"", asha.Do("click 810 350\nwait 1"));
			Assert.Contains("\"Boot Amount: 500\"", asha.Do("drag 362 422 385 422"));
			// Choosing fast and saving sends the config; opening the table and buying in then
			// seats asha at 3 with 10000 chips.
			asha.Do("click 522 302\nclick 242 572\nwait 1");
			Assert.Contains("received change private table config {\"bigBlind\":500,\"speed\":\"fast\"}", server.Log);
			Assert.Contains("\"Private Table\"", asha.Do("click 602 572\nwait 2"));
			asha.Do("click " + TableTests.Bottom + "\nwait 1\nclick 479 336");
			Assert.Contains("received take seat {\"seatNo\":3,\"noOfChips\":10000}", server.Log);

			asha.Do("click 810 435\nwait 1\nclick 1180 420");
			ravi.WaitFor("invited you to join table");
			ravi.Do("click 364 236");
			Assert.Contains("\"Private Table\"", ravi.WaitFor("\"Asha\""));
			Assert.Contains("\"Ravi\"", asha.WaitFor("\"Ravi\""));

			// A pot of 1000 means a hand is under way before ravi leaves; asha's entry on the
			// friends leaderboard then reads 1200.
			ravi.WaitFor("\"1000\" [TeenPatti/InGame/total_pot]");
			string board = ravi.Do(BackToLobby + "\n" + FriendsLeaderboard);
			Assert.Contains("Label (728,495,60,60) \"Asha\"\nLabel (933,495,60,60) \"1200\"", board);
		}
	}
}
