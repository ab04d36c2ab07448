/*
 * Builds a static catalogue of dealer chat lines for a poker table: one PhraseCategory per game
 * event or hand shape, a 32-row table of phrase numbers per avatar, and a set of static tests that
 * classify hands. initialize must run first. It fills avtarPhraseNos and then calls initWins,
 * initLoses and initOtherPhrases, which assign every static category field; until then those
 * fields are null and resetShownFlag would throw. There are two families of tests. The win tests
 * read a hand-description string plus winning-card codes whose first character is the rank. The
 * Card2 tests read the array that getSortedCards builds by merging hand and community cards and
 * sorting them by val. Each category carries a shown flag, and resetShownFlag clears it on all of
 * them at once.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Linq.Expressions;

/// <summary>
/// Each instance pairs a description with an ordered phrase list and a shown flag. All instances in
/// use live in the static fields below, so the type also serves as its own registry.
/// </summary>
public class PhraseCategory {
	/// <summary>
	/// One Random shared by every caller of the class. System.Random is not thread-safe, so calls
	/// from several threads at once need outside locking.
	/// </summary>
	public static System.Random random = new System.Random ();
	
	/// <summary>
	/// Row count for avtarPhraseNos. initialize makes one row per avatar, and the stored values run
	/// from 1 to 32.
	/// </summary>
	public static readonly int noOfAvtars = 32;
	private string description;
	/// <summary>
	/// Held by reference: the constructor stores the caller's array without copying it, so later
	/// edits to that array show through here. The init methods put string.Empty in slot 0 of each
	/// list they pass in.
	/// </summary>
	private string[] phrases;
	/// <summary>
	/// Starts false, as bool fields do. resetShownFlag sets it back to false on every category, and
	/// no other method in this class writes it.
	/// </summary>
	public bool shown;

	/// <summary>
	/// Jagged table of 32 rows by 3 columns, null until initialize runs. Each row holds three
	/// phrase numbers in 1..32 that step forward from the row's position and wrap past 32 back to
	/// 1.
	/// </summary>
	public static int[][]  avtarPhraseNos;

	/// <summary>
	/// Win categories, created by initWins. Most have a matching string test further down, such as
	/// fullhouseAceWin with fullHouseAceWin, that decides whether a finished hand fits.
	/// </summary>
	public static PhraseCategory bluffWin;
	public static PhraseCategory threeInARowWin;
	public static PhraseCategory twoInARowWin;
	public static PhraseCategory allInWin;
	public static PhraseCategory fullhouseAceWin;
	public static PhraseCategory aceHighWin;
	public static PhraseCategory twoPairsAceWin;
	public static PhraseCategory pairAceWin;
	public static PhraseCategory straightAceLowWin;
	public static PhraseCategory straightAceHighWin;
	public static PhraseCategory pairKingWin;
	public static PhraseCategory twoPairAcesEightWin;
	public static PhraseCategory flushWin;
	public static PhraseCategory fourOfAKindWin;
	public static PhraseCategory pairQueenWin;
	public static PhraseCategory straightFlushAceHighWin;
	public static PhraseCategory straightFlushAceLowWin;
	public static PhraseCategory straightWin;
	public static PhraseCategory straightFlushWin;
	public static PhraseCategory threeOfAKindTenWin;
	public static PhraseCategory threeOfAKindWin;
	public static PhraseCategory twoPairsWin;

	/// <summary>
	/// Loss categories, created by initLoses. None of the tests in this class chooses among them.
	/// </summary>
	public static PhraseCategory allInLoss;
	public static PhraseCategory millionLoss;
	public static PhraseCategory straightLoss;
	public static PhraseCategory threeOfAKindLoss;
	public static PhraseCategory threeInARowLoss;
	public static PhraseCategory allRoundsBetLoss;
	public static PhraseCategory tenthHandLoss;
	public static PhraseCategory firstRoundFoldLoss;
	public static PhraseCategory lastRoundFoldLoss;

	/// <summary>
	/// Hand-state and betting-round categories, created by initOtherPhrases. The hand-state ones
	/// line up with the Card2 tests near the end, for example fourOfAKind with isFourOfAKind.
	/// </summary>
	public static PhraseCategory fourOfAKind;
	public static PhraseCategory threeTens;
	public static PhraseCategory threeOfAKind;
	public static PhraseCategory twoPairsAcesAndEight;
	public static PhraseCategory twoPairs;
	public static PhraseCategory fourConsecutiveCardsForStraight;
	public static PhraseCategory fourCardsWhichRequire1CardInTheMiddleForStraight;
	public static PhraseCategory fourCardsOfSameSuit;
	public static PhraseCategory pairOfAces;
	public static PhraseCategory pairOfKings;
	public static PhraseCategory pairOfQueens;
	public static PhraseCategory pairOfSevens;
	public static PhraseCategory pairOfThrees;
	public static PhraseCategory pairOfFives;
	public static PhraseCategory pairOfTwos;
	public static PhraseCategory pair;
	public static PhraseCategory kingAndJack;
	public static PhraseCategory flop;
	public static PhraseCategory bigBlind;
	public static PhraseCategory smallBlind;
	public static PhraseCategory fiveSecsLeft;
	public static PhraseCategory checked5Times;

	/// <summary>
	/// Table, gift, chat and achievement events, also created by initOtherPhrases.
	/// </summary>
	public static PhraseCategory leavesTable;
	public static PhraseCategory takesSeatAndDoesntHaveToWait;
	public static PhraseCategory takesSeatWhenHandIsInPlay;
	public static PhraseCategory joinsTable;
	public static PhraseCategory receiveGift;
	public static PhraseCategory sendGift;
	public static PhraseCategory buy2OrMoreGits;
	public static PhraseCategory speak10orMoreTimes;
	public static PhraseCategory newAchievement;

	/// <summary>
	/// Stores both arguments as given, without copying or checking them; shown stays at its default
	/// of false.
	/// </summary>
	public PhraseCategory(string description, string[] phrases) {
		this.description = description;
		this.phrases = phrases;
	}

	public string getPhrase(int dealerAvtarId) {
		return null;
	}
	
	/// <summary>
	/// Must run before any category field or avtarPhraseNos is read. Calling it again builds fresh
	/// instances, and because new objects start with shown false, that also clears every flag.
	/// </summary>
	public static void initialize() {

		// One row per avatar. Each row is allocated separately inside the loop because this is an
		// array of arrays.
		avtarPhraseNos = new int[noOfAvtars][];

		for (int i = 0; i < noOfAvtars; i++) {
			avtarPhraseNos[i] = new int[3];

			// Row i starts one past its index, so column 0 of row 0 holds 1 and column 0 of row 31
			// holds 32.
			avtarPhraseNos[i][0] = i + 1;

			// Avatar Nos start from 1 and end at 32
			avtarPhraseNos[i][1] = i + 2;
			// Columns 1 and 2 continue the run, so row 0 becomes {1, 2, 3} and row 10 becomes {11,
			// 12, 13}.
			avtarPhraseNos[i][2] = i + 3;

			// Row 30 would reach 33 in column 2; wrapping it to 1 gives {31, 32, 1}.
			if (i == noOfAvtars - 2) {
				avtarPhraseNos[i][2] = 1;
			}
			// Row 31 would reach 33 and 34; wrapping gives {32, 1, 2}. With both fixes every
			// stored value stays in 1..32, so slot 0 of the phrase arrays is never among them.
			if (i == noOfAvtars - 1) {
				avtarPhraseNos[i][1] = 1;
				avtarPhraseNos[i][2] = 2;
			}
		
		}

		// The three init calls assign disjoint sets of fields, so swapping their order would not
		// change the result.
		initWins();
		initLoses();
		initOtherPhrases();
	

	}
	
	/// <summary>
	/// Creates the win categories, one new PhraseCategory per field, replacing any earlier
	/// instances. Each list opens with string.Empty in slot 0, outside the 1..32 range stored in
	/// avtarPhraseNos. The lines carry a #name# token that nothing in this class replaces.
	/// </summary>
	public static void initWins () {
		// Matched by isBluffWin, which asks for an all-in or a pot above the minimum buy-in,
		// together with a hand strength under 36. The description ranks this above the other wins,
		// but isBluffWin itself knows nothing of the other categories.
		bluffWin = new PhraseCategory (
			"If player wins with a Bluff (Takes priority over all wins) ",
			new string[] {
			string.Empty, // for No dealer 
			"Hmmm, #name#, do you think they know? Let's try it again.",
			"Now that... Yeah, that was tricky, #name#.",
			"#name#, I think they thought that you knew they thought they knew what your hand was. Whatever, worked out in the end.",
			"You've got guts, #name#. I'll give you that.",
			"You sly devil, you. Never saw you coming #name#.",
			"And you looked your opponent right in the eye too, #name#.",
			"And to think, #name#, they'll never know how close it was.",
			"Look at 'em all, #name#. They think you actually had them beat.",
			"Chips for nothing #name#. Always a good feeling.",
			"The illusion of success is as good as the real thing #name#. Sometimes...",
			"Feels better than winning on a high hand, doesn't it #name#?",
			"You could tell them #name#. It wouldn't be nice, but you could let them know if you wanted.",
			"I guess they don't know your tell #name#. Not yet anyway.",
			"Bluffing your way to victory? A winning strategy #name#.",
			"It's fun isn't it #name#. Winning without actually winning.",
			"Beating your opponent doesn't mean beating their cards. But you already know this #name#.",
			"You're devious #name#.",
			"Goes to show you, anyone can win any hand, right #name#?",
			"The best players are the best liars #name#.",
			"Bluffing is an art. It seems you're an artist #name#.",
			"I could barely keep it together #name#. You did though. You did.",
			"No idea #name#. It's best when they have no idea.",
			"Bluffed into an oblivion of doubt. Look at them struggle #name#.",
			"You're just out of their league #name#. Way out.",
			"It's almost unfair #name#. They're letting you know you can beat them anytime you want.",
			"Who even needs a good hand? Apparently not you, #name#.",
			"Cards mean nothing when it's all in the bluff. But you knew that already #name#..",
			"You should've been an actor #name#. That was an inspired performance.",
			"Manufacturing a win does the job just as well #name#.",
			"I'm not even sure you would've won the high card on that one #name#.",
			"Delightful work #name#. Your opponents defeated themselves",
			"I don't really ever bluff #name#. Usually I shouldn't even talk. Why do I talk so much?"
			
		});
		
		// Paired with isThreeInARowWin. That test takes no arguments, so this category cannot
		// depend on the cards of the current hand.
		threeInARowWin = new PhraseCategory (
			"When the player wins three hands in a row ",
			new string[] {
			string.Empty, // for No dealer 
			"Lucky, lucky, lucky, #name#. Or not.",
			"You've got a secret, don't you #name#?",
			"Only a loser calls that luck, #name#.",
			"Now, now, #name#, maybe it's time to hold back, for strategy's sake. Don't want to get ahead of yourself.",
			"You're salivating, you know. Three in a row's good #name#, but not worth losing your spit over.",
			"Three in a row #name#! It's more than a trend now. It's a streak.",
			"Three in a row. It can't be luck anymore #name#.",
			"Three. Pretty good, but you can keep going, right #name#?",
			"I think you may be enjoying this streak more than your opponents are, #name#.",
			"This competition is stale. Isn't it #name#?",
			"Let's just keep taking their money #name#.",
			"Alright #name#, I'm a believer now. ",
			"Every hot streak goes cold #name#. Just remember that.",
			"Don't quit now! They can't stop you if they tried #name#!",
			"Like a rolling stone #name#.",
			"Not going the whole «low profile» route are we #name#?",
			"Don't get caught up in the win, #name#, even if it's three in a row.",
			"They're gunnin' for ya now #name#.",
			"People generally want their money back #name#. Especially when it's one person who keeps taking it. I say take some more.",
			"You're funny, #name#, the way you keep taking their money. I think it's funny anyway.",
			"Alright stop it, #name#, just stop it. You can't win every hand, can you?",
			"I say just keep throwing your chips in, #name#. But then I'm just the dealer.",
			"I swear I'm not doing anything (wink). Really #name#, you've won three in a row on your own (wink).",
			"Hallelujah, it's raining chips! Need an umbrella  #name#?",
			"Now, now #name#. Don't get ahead of yourself. Three in a row is good, but not that good.",
			"You're a real money making machine right now aren't you #name#?",
			"I can see the fire in your eyes after that third win in a row #name#.",
			"Hey #name#! Try not to scare all my players away.",
			"I'm afraid to deal you your next hand #name#. Every streak has to end.",
			"Maybe you should just quit while your ahead #name#. Nah, you're right, that's no fun.",
			"I'm just being easy on you #name#. Giving you a head start. Won't be so easy from now on.",
			"Okay, okay. That's impressive #name#. Color me rightfully impressed."
			
		});
		
		// Paired with isTwoInARowWin, which, like isThreeInARowWin, takes no arguments and so
		// reads no hand data.
		twoInARowWin = new PhraseCategory (
			"When the player wins two hands in a row ",
			new string[] {
			string.Empty, // for No dealer 
			"Should we try for three, #name#? I think we should try for three.",
			"Uh oh, watch out for that fella' across the table, #name#. Not looking happy.",
			"Don't press your luck, #name#. Or do. You never know.",
			"Two. Pretty good, let's go for three, #name#.",
			"That's a good step, now let's go on a roll, #name#.",
			"Nice, but don't get too excited #name#. Long night ahead.",
			"Two in a row #name#! It's a trend now.",
			"One and two. Good job #name#.",
			"Two in a row. Maybe you aren't just lucky, #name#.",
			"On a roll again #name#?",
			"I say it's still luck. I dare you to prove me wrong #name#.",
			"Anyone can win two in a row #name#. Win three now.",
			"Winning two in a row is like winning one in a row twice... in a row. I'm impressed #name#. ",
			"Okay, okay. Maybe you've got some chops #name#.",
			"Don't get too confident #name#. Larger streaks have been crushed. Most have, actually.",
			"Interesting. Two in a row #name#. A minor curiosity indeed.",
			"Two is good. Three is impressive. Get to three #name#.",
			"That's good #name#. They're watching you now though.",
			"Winning is definitely better than losing. Trust me, #name#, I know this for sure.",
			"Everyone's a winner! But #name# is more of a winner than everybody else right now.",
			"I've seen better #name#, but two in a row's nothing to yawn at.",
			"Is it too early to call it a streak #name#?",
			"You're on a roll #name#. Well, sort of. That's two in a row.",
			"Just don't forget your dealer when you rise in the ranks #name#.",
			"Not everybody wins two in a row #name#. Most do better at some point or another.",
			"#name#, you're now two hands undefeated. I wonder if there are takers.",
			"You've given them a challenge, #name#, winning two in a row.",
			"Yeah, yeah. Win three in a row now #name#.",
			"I'm happy for you #name#. Really. I am. Two in a row isn't bad.",
			"And the streak begins for #name#.",
			"I see a great future for you #name#. Well, it's at least a great future here at this tiny little poker table. Please don't leave me.",
			"Excellent work #name#. Two wins in a row was never a bad thing!"
			
		});
		
		// isBluffWin also treats an all-in as one of its two triggers, so a weak all-in win fits
		// both this list and bluffWin.
		allInWin = new PhraseCategory (
			"If player wins when a player bets all his/her chips",
			new string[] {
			string.Empty, // for No dealer 
			"Close call #name#!",
			"I knew you had it under control #name#.",
			"You were almost about to throw your keys in there too, weren't you #name#?",
			"Okay, okay. We, I mean you, can breathe again #name#.",
			"And there they go, the butterflies from your stomach, #name#.",
			"#name#! Put it all on the line, why don't you!",
			"Hey look! It isn't over after all, #name#!",
			"Honestly, I didn't think you were going to make it for a second there, #name#.",
			"Impressive. And crazy. But impressive too #name#.",
			"Second worst outcome in a possibility of two. Not bad #name#.",
			"I was sweating. Were you sweating #name#? Because I was sweating.",
			"Nobody ever got ahead without taking from another man. You took well #name#.",
			"Poker's all about give or take #name#. You made it through this round.",
			"This is where I quietly say 'live to fight another day,' and you, #name#, nod in silent respect of my wisdom.",
			"Well, things certainly were not boring there for a sec #name#.",
			"Who's the big player? YOU ARE! #name# IS! You're the big player!",
			"Is it rally time #name#? I think it's definitely rally time.",
			"Rolled the dice and came up lucky. #name#, you lucky duck, you.",
			"How insane it is you're still going #name#. Delectable even.",
			"See how that works #name#? You put it all in, now you have more money. Fun, right?",
			"It's always a genius move when it works out #name#. ",
			"Oh, sweet glorious payoff. I envy you #name#.",
			"I feared for you #name#. Now, it seems, you are to be feared.",
			"I think there's a metaphor here about a phoenix and some ashes or something. Who cares? You're rich #name#!",
			"Chips smell better in big piles, don't you think #name#?",
			"I think that means you're back in the game #name#.",
			"And exhale. Seriously #name#, exhale, you need to breath.",
			"Oh wow. I would've bet you couldn't survive that round #name#.",
			"What's better than living on the edge #name#? Am I right? Hello?",
			"I once bet all my chips #name#. Now I'm a dealer. A poor one.",
			"Try to imagine the sweet sight of a chip pile being raked in your direction #name#. But It's virtual poker. What're you going to do?",
			"Been a pretty boring game so far #name#. Thanks for that last hand."
			
		});
		
		// Matched by fullHouseAceWin: the description is "full house" and at least three
		// winning-card codes start with 'A'. A full house of two aces and three kings does not
		// count.
		fullhouseAceWin = new PhraseCategory (
			"full house with three aces and any pair",
			new string[] {
			string.Empty, // for No dealer 
			"Aces full. Not bad #name#.",
			"It's always good to have a hand full of aces #name#.",
			"Three aces are better than three of anything else. But you knew that already #name#.",
			"A+++. Best grade I ever saw #name#.",
			"Three bullets leaves three in the chamber #name#.",
			"Aces full of, well, it doesn't really matter #name#. They're aces.",
			"Aces are fun, aren't they #name#?",
			"No full house is truly complete without the top of the deck #name#.",
			"Triple A is calling  and you certainly answered #name#.",
			"Aces full no strings to pull, courtesy of #name#.",
			"What's three aces plus a pair equal? Whatever you just raked in #name#. That's what.",
			"I like that hand #name#. It's a solid hand. Just think about it.",
			"You'd think trip aces was enough #name#, but aces full is definitely more comfortable.",
			"Ace plus ace plus ace plus pair. Nice combo #name#.",
			"#name#, I like how the pair just doesn't even matter. Doesn't matter what it is with aces in your back pocket.",
			"Ace up the sleeve #name#. And another one up your other sleeve. And another in your right pant leg. And then a pair of something else... in your left pant let. That'll do it.",
			"Aces full of this and that. Well done #name#.",
			"Every full house looks better with three aces to round it off #name#.",
			"Three of a kind is intimidating enough, but aces full #name#? Didn't stand a chance.",
			"Uncle Jesse would be proud of you #name#. That was a pop culture reference.",
			"Boat full of aces kept you afloat #name#.",
			"A house of aces makes for a happy ending, right #name#?",
			"A full house usually does it #name#, but aces full makes it all but guaranteed.",
			"Trip aces and a pair. I think that's usually a full house win #name#.",
			"That's one full house you've got there #name#. ",
			"Full house made even more crowded with aces. I think it's worth the compromise #name#. ",
			"Impressive hand #name#, aces full and everything.",
			"#name#, good thing you got three rockets to go along with that pair.",
			"Don't fire off your rockets without look for that extra pair. Good play #name#.",
			"Bullets to go with your pair #name#? Yes please.",
			"You've got a mean streak #name#, putting together an aces full like that.",
			"Aces full #name#? I'll allow it."
			
		});
		
		// Matched by isAceHighWin: the description is "high card" and any winning-card code starts
		// with 'A'.
		aceHighWin = new PhraseCategory (
			"Ace high",
			new string[] {
			string.Empty, // for No dealer 
			"Ace high does it for you #name#.",
			"Biggest card is enough for you #name#.",
			"#name#, you won it on an ace high play. Good stuff.",
			"Just a bit better than a bluff I suppose. I'm sure you agree #name#.",
			"Sometimes one card is enough #name#.",
			"One card at the top of the deck does it for you #name#.",
			"High card gets it done for you #name#.",
			"If an A is good enough for your teacher, it's good enough for your dealer too #name#.",
			"Ace high and nothing to bring it down. Good play #name#.",
			"#name#, your ace is just too high to catch.",
			"One card to rule them all. That's your card #name#, to be precise.",
			"Really? No one's gonna challenge your wee little ace #name#?",
			"One Ace. Like the tip of a mountain #name#.",
			"Ace high and not a challenger in sight. #name#, you got off easy.",
			"Playing an Ace high to the end is one of those stupid or brave things. In the end it's always both #name#.",
			"Hey, whatever does it, right #name#?",
			"In many ways, #name#, winning with one card is the most impressive way to do it.",
			"Color me impressed #name#. Ace high takes it home.",
			"No card is created equal #name#. Especially not the ace.",
			"After all that it was the ace high that did it #name#.",
			"Might as well have been a bluff #name#.",
			"Sometimes it just comes down to who's willing to do what with which card #name#. You proved worthy.",
			"Just a simple little ace to take it home. Expertly done #name#.",
			"Hands like that make poker more of a mind game #name#.",
			"One little ace in your expert hands #name#.",
			"Impressive use of an unimpressive hand #name#.",
			"One rocket can clearly do a lot of damage #name#.",
			"One bullet to take down an entire table #name#? Impressive.",
			"Firing off on all cylinders #name#, which in this case is just one cylinder.",
			"Sometimes, #name#, even when it doesn't line up, it lines up.",
			"Just a high card and your wits #name#. I couldn't have done it myself.",
			"Ace up high is better than nothing #name#, clearly."
			
		});
		
		// Matched by istwoPairsAceWin: "two pair" with at least two ace codes. Aces and eights
		// pass that test too, and they also pass isTwoPairAcesEightWin, so two win lists fit that
		// one hand.
		twoPairsAceWin = new PhraseCategory (
			"two pairs, one of which is Aces",
			new string[] {
			string.Empty, // for No dealer 
			"Aces up does it for you #name#.",
			"Aces up. A modest hand, #name#, but enough.",
			"Your regular old two pair is usually good enough #name#. Aces up is clearly better.",
			"If only you had another ace for a full house #name#. Then you would have won with even more fervor.",
			"Airlines up, #name#, high in the sky. I made that up myself.",
			"Rockets up, up and away is always a good play #name#.",
			"Well done with aces up #name#. A hand like that isn't a sure thing.",
			"Two pair is a common hand #name#. Aces up, less so. Nice.",
			"Anyone can get a two pair #name#. You came away with bullets up.",
			"The two pair, a common hand, and miles high better with two aces. I'm sure you agree #name#.",
			"Nice play on aces up #name#. Not as easy as you might think.",
			"Can't beat two aces, much less that with another pair. Good job #name#.",
			"I'm not even sure you needed that other pair #name#.",
			"The good thing about aces, #name#, is you don't even need to feign confidence.",
			"Nice aces up #name#.",
			"Takes skill to come away with a win on that hand #name#.",
			"Any two pair, even aces up, isn't a guarantee. Well done #name#.",
			"You handled those aces up well #name#.",
			"An average hand made slightly less average with aces. Well done #name#.",
			"Chips on aces up for you #name#.",
			"Bullets up. Easy win #name#.",
			"If you're gonna' have a two pair, might as well be aces up #name#.",
			"Two aces and another pair, not bad #name#.",
			"Well played #name#. Aces up isn't a guarantee.",
			"Two pair is pretty common #name#. Lucky you had some rockets to back you up.",
			"Good win on an average hand #name#.",
			"Aces up isn't a clear winner #name#. Risky play.",
			"Took a risk on a so-so hand. Worked out in the end #name#.",
			"You must know what you're doing #name#. Comes down to skill with a hand like that.",
			"I wouldn't have had the guts to go through with that hand. Good job #name#.",
			"I'm happy to see you win that one #name#. I wasn't sure for a little bit.",
			"Rockets and another pair. Not a bad combo #name#."
			
		});
		
		// Matched by isPairAceWin: the description is "pair" and there are two or more ace codes
		// among the winning cards.
		pairAceWin = new PhraseCategory (
			"Pair of Aces.",
			new string[] {
			string.Empty, // for No dealer 
			"So what did you do, #name#, before you started flying American Airlines?",
			"Only a sharpshooter can handle bullets like that #name#.",
			"If it's gonna' be a pair, might as well be bullets #name#.",
			"Hello, my name is #name#, and this is my first time at AA.",
			"Soarin' high on American Airlines are we #name#?",
			"Bullets are a deadly combination #name#.",
			"I do say #name#, you made good use of those rockets.",
			"It's rare to come away with a simple pair #name#. Good thing you had aces.",
			"Two As. Better than any report card I ever got #name#, but then I'm just a lowly dealer after all.",
			"Sometimes it's a simple high card pair that does it #name#. Well played.",
			"Even the smallest of hands are well suited to aces #name#. Good play.",
			"Nicely done #name#. A pair of bullets isn't a guaranteed win.",
			"Well done #name#, American Airlines isn't the easiest way to go.",
			"Well #name#, I've certainly had bumpier rides with American Airlines.",
			"#name#, your American Airlines came in for a smooth landing.",
			"You handled those bullets well #name#.",
			"Not every pair is made equal #name#. This much we know.",
			"That's quite a pair you've got there #name#, the cards I mean.",
			"You've got skills #name#, getting away with just a pair of aces.",
			"Pat yourself on the back for that one #name#, two aces isn't that great a hand.",
			"A pair, even a high pair like that is a tough win #name#. Nicely done.",
			"Any pair, even rockets, is a tough win #name#. I'm impressed.",
			"With just two cards in your favor you come away. Well done #name#.",
			"Two bullets is power enough. Take those chips #name#.",
			"Aces for chips #name#?",
			"Nobody could challenge your American Airlines #name#. Nobody.",
			"That's what it looks like when a player finagles a pot. Nicely done #name#.",
			"Just a pair of aces #name#? How did you pull that off?",
			"You played those bullets like a straight flush #name#. Impressive.",
			"It's about looking at a pair and thinking it can be a winner. You did that #name#.",
			"Getting' paid on aces. Nice work #name#.",
			"You won a pot on just two cards! That's skill #name#."
			
		});
		
		// Matched by isStraightAceLowWin: a "straight" whose winning cards include an ace and a
		// five, which among five-card straights happens only for A-2-3-4-5. isStraightWin accepts
		// the same hand.
		straightAceLowWin = new PhraseCategory (
			"straight that is  Ace low A-2-3-4-5.",
			new string[] {
			string.Empty, // for No dealer 
			"The bicycle is a rare pull #name#. Not as special as a broadway, but just as rare.",
			"Strollin' in on a bicycle. Always a good move #name#.",
			"The low straight rolls in the chips. Safe bet #name#.",
			"#name#! Rolling in on a bicycle like a champ.",
			"A straight's a straight now matter how low #name#.",
			"Pedaled your way to victory with that bicycle did you #name#?",
			"Something tells me you know what you're doing when you pull out a bicycle like that #name#.",
			"The low straight takes the cake for you #name#.",
			"#name#, you thief! Somebody's missing their bicycle.",
			"I'm impressed #name#, a bicycle is tough to put together.",
			"Nice ride #name#. A bicycle is hard to come by.",
			"The low straight. A devious hand #name#.",
			"It isn't common that a bicycle really comes together like that #name#.",
			"Big bet, big payoff with the bicycle #name#.",
			"Scared 'em away with your bicycle did you #name#?",
			"Ride the bicycle all the way to the bank #name#.",
			"Spin those wheels and take your bicycle home #name#.",
			"Looks like a ten-speed #name#.",
			"Oh wow, you pulled off that low straight #name#. I'm both surprise and impressed.",
			"That's ballsy #name#. Bicycle takes a lot of luck.",
			"Sometimes they just fall in place #name#. Your bicycle is proof of that.",
			"A straight topped out at five is impressive nonetheless #name#.",
			"I wouldn't have guessed you could pull of a bicycle #name#. I would tip my hat if I was given that function.",
			"A bicycle rarely pays off so well #name#. Well, it usually does in poker.",
			"Pedaled to victory, you and your bicycle. Nice hand #name#.",
			"I'm surprised #name#. You couldn't have known that would happen.",
			"Ridin' the bike all the way to the bank #name#?",
			"The bank is waiting #name#. Just hop on your bicycle and get there.",
			"Low straight is a bicycle, in case you didn't know. That's right, #name#, you came away with a bicycle and some chips.",
			"The bicycle gets a bad rap #name#. It's just about as good as a high straight.",
			"A lot of people don't see the bicycle coming #name#. You did and it paid off handsomely.",
			"Trading in your bicycle for the pot? Not a bad idea #name#."
			
		});
		
		// Matched by isStraightAceHighWin: a "straight" holding both an ace and a king, which
		// among straights only A-K-Q-J-10 does.
		straightAceHighWin = new PhraseCategory (
			"straight that is Ace high(A-K-Q-J-10)",
			new string[] {
			string.Empty, // for No dealer 
			"You're strolling down Broadway like a known thespian #name#. Okay, that was a stretch.",
			"You don't play around with your straights, do you #name#?",
			"One should always honor royalty when it lines up for you #name#.",
			"Lucky you #name#, with royalty at your fingertips.",
			"Got the family together #name#?",
			"Mamma, Papa and little baby jack all together once again. How did you do it #name#?",
			"Such a fancy hand, #name#, people call it a Broadway.",
			"#name#, you belong in a castle with that royally endowed straight.",
			"Too tough to lose with the royal crown at your side #name#.",
			"I'm impressed #name#, getting the family together like that.",
			"Might as well be a member of the royal family yourself #name#.",
			"Family reunions can be tough to put together #name#. What's your secret?",
			"Broadwaying it all the way to riches #name#?",
			"That's a Broadway #name#. You should be proud. And rich.",
			"The chips just fall down Broadway avenue #name#.",
			"A Broadway will definitely get you there #name#.",
			"Cashing in on a Broadway is always a good choice #name#.",
			"The pot awaits you #name#. That Broadway did well for you.",
			"I'd be more surprised if you'd lost with that Broadway #name#.",
			"There's a hand more involved with luck than skill #name#, but the pot's yours anyway.",
			"It's an impressive hand #name#, the Broadway. Hopefully you made the most of it.",
			"The win was guaranteed with that Broadway #name#. It's how much you won that matters.",
			"Broadway's got a nasty bite #name#.",
			"A hand like that is best for a rising pot #name#. Well played.",
			"Have you joined the royal ranks or something #name#? Nice hand.",
			"The King and Queen greet you kindly with their entourage #name#.",
			"Ideally, the Broadway lends you an opportunity to pile on the pot #name#.",
			"Every hand's made sweeter when royalty shows up #name#, especially when they all do.",
			"Did you make the most of that final betting round #name#?",
			"Gotta hand it to you #name#. Putting together a Broadway is no easy feat.",
			"A Broadway is only worth as much as the pot it serves you #name#.",
			"A pot served up on a platter by royalty. Doesn't get better than that #name#."
			
		});
		
		// Matched by isPairKingWin: the description is "pair" and two or more codes start with
		// 'K'.
		pairKingWin = new PhraseCategory (
			"Pair of Kings.",
			new string[] {
			string.Empty,
			"Cowboys often come away victorious #name#. Nice.",
			"Dueling Kings join forces for the win #name#.",
			"It's tough to beat two card Kings #name#, much less actual, real-life Kings.",
			"Cowboys standoff, side-by-side, to fell the crooked and corrupt #name#. All in the name of poker.",
			"Appropriate that cowboys should be such a devilish pair in poker, don't ya think #name#?",
			"I think the three wise men are missing a member #name#. Guess they didn't need him anymore.",
			"You almost had the night riders together #name#. Almost.",
			"Kings can't lose for you #name#.",
			"A pair of royal fidelity. Well played #name#.",
			"Two Kings of the high court simply can't lose #name#.",
			"Kings of the royal court win it for you #name#. Excellent.",
			"Leaders of the old realm together for one last fight. Alright #name#, I do get a little carried away sometimes.",
			"Two patriarchal royals together for the win. Nice job #name#.",
			"Nice work with those cowboys #name#.",
			"Cowboys will do it for ya #name#.",
			"Nothing beats royalty #name#.",
			"You belong on the throne with them #name#.",
			"Take your pick of the chips with the Kings at your side #name#.",
			"Your Kings delivered the pot on a platter #name#.",
			"Cowboys can't leave the pot untouched. They never do #name#.",
			"Two Kings of the high court. You couldn't have lost it if you wanted #name#.",
			"Cowboys. A more intimidating hand than it's worth #name#. Worked out I guess.",
			"I'm surprised to see you take those cowboys so far #name#.",
			"Pot's yours #name#. You can thank your cowboys for that.",
			"Even a royal pair isn't so easy to win with #name#. Nicely played.",
			"Sometimes their egos get in the way #name#. You handled them well. I'm referring to your kings by the way.",
			"Cowboys like to dust things up real dirty #name#. They rarely get away so clean.",
			"The chips are yours #name#. Kings have a way of making that happen.",
			"Consider yourself an honorary King #name#. ",
			"Couldn't find another pair to go with your Cowboys #name#? Oh well, worked out in the end.",
			"Cowboys have a way of tying it all up in the end #name#.",
			"With the confidence of two Kings at your side, I would have been surprised if you folded"
			
		});
		
		// Matched by isTwoPairAcesEightWin: "two pair" with at least two ace codes and at least
		// two eight codes. The in-hand counterpart is twoPairsAcesAndEight, which is tested on
		// Card2 values instead of codes.
		twoPairAcesEightWin = new PhraseCategory (
			"two pair of Aces and Eights ",
			new string[] {
			string.Empty,
			"You're looking at the last thing Wild Bill Hickok ever saw #name#. He never even got the chance to win the hand like you did.",
			"Ah, the Dead Man's Hand #name#. Don't worry, once you've won with it you're out of danger, as the legend goes.",
			"Normally it's no good to hold a dead man's cards. But this is poker #name#, everything's a little backwards.",
			"Just don't agitate your opponent like Wild Bill Hickok did #name#. It didn't end too well for him.",
			"Aces and eights. Rhymes as well as it fells your opponent #name#. ",
			"Can't have a dead man's hand without bullets I guess, Wild #name# Hickok.",
			"Well played #name#, if a little dangerous. Wild Bill never walked away from that hand.",
			"Never was a two pair more dangerous than aces and eights #name#. Risky move if you're the superstitious type.",
			"Bullets and snowmen only go so well together in a game of cards #name#.",
			"Well played #name#, the dead man's hand is no laughing matter.",
			"Aces and eights. Well-played #name#.",
			"A lot of history behind the dead man's hand #name#. Who cares though? You won some money!",
			"I'd tell you the story of Wild Bill Hickok #name#, seeing as how you won with his final hand, but I've got to deal.",
			"Aces and eights for the win. Nice #name#.",
			"How exciting #name#. You won with Wild Bill Hickok's final hand.",
			"Guess you better watch your back #name#_, with that dead man's hand.",
			"They'll write your name on Wild Bill's tombstone #name#.",
			"Wild Bill would be proud #name#.",
			"Ridin' with Wild Bill, are we #name#?",
			"Bullets on a Dead Man's Hand. Makes sense, don't it #name#_?",
			"Watch your back #name#, Wild Bill didn't survive this hand. ",
			"Big money in the shadow of Wild Bill, #name#.",
			"Dippin' in the dead man's hand for a win #name#? Risky.",
			"Aces and eights for riches, huh #name#?",
			"You've got a mean streak, #name#, playin' that hand. That's Wild Bill's dead man's hand.",
			"A dangerous two pair, aces and eights. Good win though #name#.",
			"A two pair like that is never guaranteed #name#. Good work.",
			"Raking in the chips with aces and eights. I like it #name#.",
			"Winning on a dead man's hand #name#? Are you superstitious at all?",
			"You've got gull, winning with that hand #name#.",
			"Bullets on the dead man's hand. Poetic, don't you think #name#?",
			"Winning on a two pair like that  #name#? You must know what you're doing."
			
		});
		
		// Matched by isFlushWin, which looks only at the description "flush" and ignores the
		// winning cards.
		flushWin = new PhraseCategory (
			"flush",
			new string[] {
			string.Empty, // for No dealer 
			"Flushed them away #name#. Get it?",
			"Such a simple kind of hand, the flush, yet so effective #name#.",
			"And with a flush, #name#, their hopes go down the drain.",
			"There are just so many puns that go along with this hand #name#, it's so tempting.",
			"It's real pretty when the colors line up like that #name#.",
			"Pink or blue, the flush will do it for ya #name#.",
			"Personally, #name#, I prefer a golf bag kind of flush, with clubs, but any kind works.",
			"Nice flush #name#, don't forget to wash your hands.",
			"Shapes and colors coming together like that, it's just like art class all over again #name#!",
			"Well played #name#. A flush is dangerous.",
			"Flushhhhhhhhed it away #name#.",
			"Flushed those chips right into your corner #name#.",
			"The most pun-worthy hand of all #name#, the flush. ",
			"I wasn't programmed to see color #name#, but I'll assume that was a nice flush.",
			"Was that a pink or blue flush #name#? I wasn't programmed to see color.",
			"You suited up #name#! Barney would be proud.",
			"Such pretty, matching colors. Don't you think #name#?",
			"Suited up and ready to rake in the chips. A good hand #name#.",
			"Same shape, check. Same color, check. That's definitely a flush #name#.",
			"A flush is part luck, part determination to draw that final card. You've showed determination #name#.",
			"Pot's all yours #name#, thanks to a handy flush.",
			"Good for you #name#. You found a flush in all that mess.",
			"Rake in those chips #name#. Your flush did it for you.",
			"Usually no challengers to the flush #name#.",
			"That's a tough one to beat #name#. Flush gets you the pot.",
			"A flush is rarely beaten #name#. Pot's yours.",
			"How did you manage to find that last matching card #name#? Always a surprise waiting.",
			"Flushed away the competition #name#. Easy money.",
			"Take the pot #name#. It's yours now thanks to that flush.",
			"Couldn't have planned it better myself #name#. Flush nets you the pot.",
			"Can't believe you worked out that flush #name#. ",
			"Excellent work #name#. A flush isn't so easily made."
			
		});
		
		// Matched by isFourOfAKindWin, again on the description "four of a kind" alone.
		fourOfAKindWin = new PhraseCategory (
			"Four of a kind",
			new string[] {
			string.Empty, // for No dealer 
			"Quads to quiet the competition, huh #name#?",
			"Winning on a quad #name#? Not a tough thing to do. But it's a win.",
			"#name#, four times whatever equals win Usually.",
			"When they start matching up like that #name#, it's an exciting time.",
			"Quintuplets! Let's celebrate #name#.",
			"Now that's a rare win #name#.",
			"One, two, three and four. Can't beat that #name#.",
			"Quintuplets! I'm pregnant with emotion #name#. That was a joke. I'm not really pregnant... with emotion. Or quintuplets.",
			"Can't beat quads even on the luckiest of days #name#. Good job.",
			"Four of anything is good #name#, especially in cards.",
			"Nice quads #name#. That's a sure thing.",
			"Nice four of a kind #name#. Sure thing indeed.",
			"You found all four cards #name#!",
			"Does this mean you get four times the chips #name#? One can dream.",
			"Nice quads #name#. I was talking about your cards, by the way.",
			"Somebody's lucky. Four of a kind is quite rare #name#.",
			"I knew that fourth card was hidden in there somewhere #name#.",
			"Your standard deck only has four of those #name#. You must feel lucky.",
			"Well played #name#, though it doesn't take much to win with quads.",
			"Look at that #name#. They all look the same. That's nifty.",
			"Separate suited quintuplets, all working for you #name#.",
			"Did you make the most of your quads #name#?",
			"That's a rare pull #name#. Four of a kind nets you the pot.",
			"Weirdly enough #name#, a four of a kind hand isn't all that exciting to me right now. But you did good. You did good.",
			"You're one of a kind #name#, with that four of a kind.",
			"Now might be an appropriate time to break the fourth wall with quads and all. Hey #name#, I can see your giant fingers! They're crushing me!",
			"Nice job #name#, you found that last matching card.",
			"For every card of the same face value, I think I deserve some bonus tip. What do you think #name#?",
			"What about five of a kind #name#? Couldn't pull that one out of a hat could you? I'm just kidding.",
			"It's a little surreal, seeing all those cards together, isn't it #name#?",
			"Every time a quad happens I like to kick back and reflect on my life. I'm doing it now #name#. I think I'm doing just fine.",
			"Honestly #name#, it's a little embarrassing for me to see someone win with quads. I may not have shuffled too well."
			
		});
		
		// Matched by isPairQueenWin: the description is "pair" and two or more codes start with
		// 'Q'.
		pairQueenWin = new PhraseCategory (
			"Pair of Queens",
			new string[] {
			string.Empty,
			"Ah, the ladies come through for you once again #name#.",
			"A royal pair of the fairer sex. Never a bad thing #name#.",
			"Q to the power of two. Easy win #name#.",
			"And the ladies come out on top for you once again #name#.",
			"In presence of such grace, you'd think other players would simply fold #name#.",
			"Yeehaw #name#! The cowgirls ride off in riches.",
			"It's a lady's prerogative, #name#, to take whatever they want. Good thing they were on your side.",
			"Only one royal pair is better #name#, but not even close to looking as good.",
			"To Queens in charge? That's a scary thought #name#.",
			"Two Qs to make your opponents rue the day. Well played #name#.",
			"The pretty ladies charmed their way into a win for ya #name#.",
			"Two Qs lit the fuse. Nice win #name#.",
			"Cowgirls riding into glory. Nice play #name#.",
			"The feminine touch gets it done once again. Couldn't have done it better myself #name#.",
			"A pair of Queens for the win. Never better #name#.",
			"Might as well be royalty yourself #name#.",
			"Cowgirls take the pot for you #name#.",
			"I'm impressed #name#. The ladies usually don't work so well together.",
			"Like a woman scorned #name#, or so they say.",
			"You had the ladies rake in those chips for you #name#? You devil, you.",
			"The royal matriarch and her twin sister. A domineering pair #name#.",
			"That's quite the talent #name#, getting the cowgirls together.",
			"You worked that pair well #name#. That's not so easy.",
			"Working a pair of Queens isn't as easy as it sounds #name#. Good job.",
			"Only skilled players can make a pair work like that #name#.",
			"You've got talent #name#, coming away with the pot on a pair of queens.",
			"With just the cowgirls #name#? Well played.",
			"Indeed, #name#, a royal win.",
			"Shall we call upon the steed to retire the ladies for the night #name#?",
			"Rake in those chips #name#, you played those queens well.",
			"It's tough, winning on just a pair. You and the ladies did well #name#.",
			"That's a solid win for the cowgirls #name#."
			
		});
		
		// Matched by isStraightFlushAceHighWin: "straight flush" with an ace and a king among the
		// winning cards, which singles out A-K-Q-J-10 of one suit. isStraightFlushWin accepts the
		// same hand.
		straightFlushAceHighWin = new PhraseCategory (
			"Straight flush with Ace high (A-K-Q-J-10) of the same suit",
			new string[] {
			string.Empty,
			"Unbelievable win #name#.",
			"Astronomical win #name#!",
			"What a nice feeling, #name#, to know you can't lose. ",
			"Now you get to tell people about this monumental day #name#.",
			"All praise you, #name#.",
			"Not even have I seen that before #name#!",
			"I'm giddy, #name#. Just giddy.",
			"Was that a royal flush #name#? That was a royal flush!",
			"The entire royal family draped in matching garments. Doesn't get better than that #name#.",
			"Was that your first time with a royal flush #name#? Because it was mine.",
			"Quite literally does not get better than that #name#.",
			"Yup, you we're unbeatable #name#.",
			"Seriously #name#, how did you do that?",
			"My mind is blown #name#.",
			"I think you should probably just retire after that hand #name#. Can it get any better?",
			"Did you make the most of your royal flush #name#? It's the chip count that matters.",
			"I hope you know what you just did #name#. That's a ridiculous hand.",
			"The planets have aligned and you're right at the center #name#.",
			"You know that was luck right? Pure luck #name#. I'm a little jealous.",
			"Which fountain did you throw your penny in today #name#?",
			"The best possible hand is also the luckiest #name#. Don't forget that as you rake in the pot.",
			"I'm impressed #name#. Not so much with your skill but with your luck. Sometimes that's much better.",
			"How did you do that #name#? Just... how?",
			"Excuse me one moment #name# while I plunge my head into a bucket of water.",
			"Somebody pinch me, because you're going to be rich #name#.",
			"Big time hand for a big time winner. How about that #name#?",
			"I'd quit now if I were you. Just don't forget to take your chips with you #name#.",
			"Ah, the royal flush. You must be loving this #name#.",
			"The royal family, together and color-coordinated. Rake in those chips #name#.",
			"If there was ever a hand to win on, that was it #name#.",
			"That wasn't a win #name#. That was a revelation.",
			"Was I just struck by lightning  #name#? Were you?"
		});
		
		// Matched by isStraightFlushAceLowWin: "straight flush" with both an ace and a five, as in
		// A-2-3-4-5 of one suit. isStraightFlushWin accepts it as well.
		straightFlushAceLowWin = new PhraseCategory (
			"Straight flush with a five high (A-2-3-4-5) of the same suit.",
			new string[] {
			string.Empty,
			"Steel wheelin' it straight to victory, are you #name#?",
			"Steel wheel is a contradictory kind of win #name#, low cards and such.",
			"Five high straight flush does it just as good as any other #name#.",
			"A straight flush, even one like that, is a clear winner #name#. But you knew that.",
			"The steel wheel for you, #name#. A favorite of mine, actually. I just like the name.",
			"Bicycle is good #name#, steel wheel is much, much better.",
			"Steel wheels for your bicycle #name#? I would think so!",
			"A steel wheel is almost as ridiculous as the fabled royal flush #name#. Excellent job.",
			"A straight flush of any variation is an absolute force of domination #name#, steel wheel included. Couldn't have played it better myself.",
			"Rolling over the competition with the confidence of a steel wheel. Never better #name#.",
			"Did you make the most of your steel wheel #name#? It's the chips that count.",
			"It only gets slightly better than that #name#, but rarely if ever.",
			"You've got the vision #name#. And the luck.",
			"Do you know what that's called #name#? It's a steel wheel, and it's a ridiculous hand.",
			"Excellent work #name#. Very few people have the gull to pull that off.",
			"Five high straight flush and never better #name#.",
			"Chips in with a low straight flush. Whatever gets it done #name#.",
			"Rake in the chips however you can #name#, low straight and all.",
			"An excellent play #name#, recognizing a low straight like that.",
			"The numbers don't matter much when they line up like that, do they #name#?",
			"Steel wheel's a tough one to wrangle up #name#. Impressive.",
			"You've got quite the knack for picking out cards #name#. Steel wheel out of nowhere.",
			"The pot is yours #name#. Steel wheel won it for you.",
			"Take those chips #name#. You couldn't have done it without that steel wheel.",
			"Once you've got a steel wheel #name#, it's all about making that pot grow.",
			"Well done #name#, steel wheel took it home.",
			"You must be a pro #name#. Not many could pull out a steel wheel like that.",
			"A steel wheel #name#! And with such grace.",
			"A flush. A straight. A straight flush. A steel wheel. Good work #name#.",
			"You could have asked for a better hand #name#. But then you'd be unnecessarily greedy, even in poker.",
			"What's the deal with you #name#? I've never even seen a steel wheel before!",
			"The chips are yours for the raking #name#. A steel wheel tends to make that happen."
			
		});
		
		// Matched by isStraightWin on the description "straight" alone, so it also fits the two
		// ace-ended straights that have their own lists.
		straightWin = new PhraseCategory (
			"straight",
			new string[] {
			string.Empty,
			"Five in a row is a victory straight home #name#.",
			"A simple straight to take the pot. Good play #name#.",
			"Nice straight #name#. Nice straight indeed.",
			"#name# plays it straight. Get it?",
			"A straight is like the bingo of poker #name#. So, Bingo!",
			"You're a straight shooter #name#.",
			"Count 'em #name#. Five cards in a row to take the pot.",
			"Oh! Look at that #name#, they go in order. How convenient for you.",
			"That's not your average hand #name#, that's a winner.",
			"You really know what you're doing, don't you #name#?",
			"That's too tough to beat #name#. Nice.",
			"A solid, old fashioned straight. I like it #name#.",
			"You've got a knack for this, don't you #name#?",
			"Fishing for a straight paid off for you #name#.",
			"Fishing for a straight is a big risk #name#. You did well.",
			"An elite hand no doubt #name#.",
			"How did you get that straight #name#? I'm impressed!",
			"Straight on home for the win. Good play #name#.",
			"Pulled together a straight for the win #name#? Wow.",
			"One, two, three, four and five. Yup, that's a straight #name#.",
			"That's a tough hand to beat #name#. The classic straight.",
			"A higher-than-average hand indeed #name#. The pot is all yours.",
			"You did well #name#, taking advantage of that straight.",
			"They never saw it coming straight at them #name#. That was a little bit of a joke.",
			"If I was an umpire I'd be yelling «Straight!» while throwing my hand back. To dream, #name#, to dream.",
			"Impressive work #name#. A straight isn't so easy to come by.",
			"I like your work #name#. An impressive hand.",
			"You deserve that pot #name#. Played that straight like a pro.",
			"Wait, let me check it again #name#. Yup, that's a straight.",
			"Worked that hand like a pro #name#.",
			"Well, #name#, it certainly wasn't a crooked hand. Get it?",
			"You straightened those cards out nice and steady #name#."
			
		});
		
		// Matched by isStraightFlushWin on "straight flush" alone; both ace-ended straight flushes
		// pass it as well.
		straightFlushWin = new PhraseCategory (
			"Straight flush",
			new string[] {
			string.Empty,
			"Straight flush gets it done for you #name#. A nice hand anywhere.",
			"A straight might have done it. A flush too. But a straight flush? No doubt #name#.",
			"An elite hand, no doubt #name#. Well played.",
			"Sometimes it all just falls into place #name#, and you are victorious for it.",
			"Trust me #name#, they're all shaking their heads in disbelief right now.",
			"Nobody gets a straight flush #name#! Nobody except you right now.",
			"Okay, five in order makes sense #name#. But five of the same color too?  Unbelievable.",
			"All I can say is well done #name#, and secretly wish I still played the game myself.",
			"That's a big-time hand #name#. Nobody messes with a straight flush.",
			"The game seems a bit easier when a straight flush is yours, doesn't it #name#?",
			"Straight flush #name#? Lucky and good.",
			"You could feel that straight flush coming in your gut, couldn't you #name#?",
			"I was hoping that would happen #name#.",
			"Straight flushed 'em all away #name#.",
			"Expertly played #name#. A straight flush is ridiculous.",
			"Where did that hand come from #name#?",
			"You've got mad skills #name#. Nice straight flush.",
			"Straight flush? Better to be lucky than good I guess #name#. Better to be both.",
			"You're good #name#, getting a straight flush like that.",
			"Five cards in a row, one suit, yup. That's a nice straight flush #name#.",
			"Okay #name#, that's a straight flush. Let's not ignore your luck right now.",
			"Impressive #name#. A straight flush.",
			"The planets have aligned #name#. Be thankful.",
			"I struggle to grasp how you managed to pull out a straight flush like that #name#.",
			"Straight flushhhhhed it away #name#.",
			"Take the pot #name#, straight flush won it for you.",
			"It's not too tough, winning on a straight flush. Did you make the most of it #name#?",
			"The excitement in your eyes, you did well to hide it #name#. ",
			"A flush of the straighter variation. High play indeed #name#.",
			"They can't compete with a straight flush #name#.",
			"Pot's all yours #name#, thanks to that cute little straight flush you've got there.",
			"Can't believe you really pulled off a straight flush #name#. That's awesome."
			
		});
		
		// isThree10s, a Card2 test near the end, counts exactly three cards of val 10. It is the
		// only check in the class that looks specifically at tens.
		threeOfAKindTenWin = new PhraseCategory (
			"\three of a kind with tens",
			new string[] {
			string.Empty,
			"Thirty mile long win #name#. Well fought.",
			"Thirty miles for a healthy pot. Good play #name#.",
			"Three times the highest number equals a win for #name#.",
			"Good win on high number triplets #name#.",
			"Thirty miles definitely gets you there #name#.",
			"Thirty miles ain't so bad when it's a pot of gold at the end #name#.",
			"Two tens? Okay. Three tens? That's a winner #name#.",
			"Can't always win with trips #name#. It helps when it's a thirty-mile hand.",
			"30's gonna' get you there a lot of the time #name#. Good play.",
			"A lot of chips and thirty miles down the road #name#. Good to know you're paying attention.",
			"Trips usually do it #name#. But thirty miles? No competition.",
			"Two tens might have done it #name#, but the thirty mile hand is a guarantee.",
			"Ten trips is a mighty fine hand #name#.",
			"Three tens, otherwise known as Thirty Miles, is as solid a hand as any #name#.",
			"Big winner on triple ten! Nice play #name#.",
			"Well played #name#, well played.",
			"Tips for trip tens #name#?",
			"That's an exciting hand, thirty miles they call it #name#. Well played though.",
			"Not every hand's a winner #name#. Thirty miles is.",
			"Three tens isn't a guarantee #name#. Nice hand. ",
			"Chips for trip tens, nicely played #name#.",
			"You'll do anything for chips, won't you #name#? Even the thirty-mile run.",
			"Trip tens gives you chips so you can give me tips, am I right? #name#?",
			"Trip tens. They call that thirty miles #name#. Not too clever, I know. ",
			"Somehow this hand got called thirty miles at some point #name#.",
			"The thirty-mile hand. Well done #name#.",
			"That's thirty miles worth of chips #name#. Get it? The hand, it's called Thirty Miles. Don't ask me why.",
			"Add up three tens and you get thirty miles #name#, and a whole lotta' chips.",
			"Triple tens. Maybe even triple the chips. Triple the tips #name#?",
			"Three tens nets some yen for you #name#. Well, back east anyways. It rhymed. That's what matters.",
			"Ten times three is thirty, Thirty Miles, right #name#?",
			"Three tens lends you a win #name#."
			
		});
		
		// isThreeOfAKind treats a longest run of exactly three equal values as three of a kind. A
		// full house therefore passes it, while four of a kind does not.
		threeOfAKindWin = new PhraseCategory (
			"Three of a kind",
			new string[] {
			string.Empty,
			"Trips for tips #name#?",
			"Three of a kind #name#. Better with cards than with kids. Triplets would be very confusing.",
			"Oh look #name#, triplets!  Good play.",
			"How cute #name#. Three of a kind.",
			"Now we know, #name#, every pair can at least get a little bit better.",
			"Took a trip and came back wealthy, didn't ya #name#?",
			"You're one of kind, #name#, with your three of a kind.",
			"Sometimes it's better to be three of a kind than one of a kind #name#. Sometimes.",
			"Chips for the triplets #name#?",
			"Awww, triplets. They even have the same shape and size #name#.",
			"Trips are gonna get you a long way a lot of the time #name#.",
			"Didn't need that fourth one in the end, did you #name#?",
			"Tricky trips gets it done for you #name#. Nice play.",
			"I prefer triplets in card form #name#. Pays off in the end.",
			"Triplets for you #name#? Nice.",
			"You played those trips well #name#.",
			"Three of a kind never looked so good #name#.",
			"Triplets made easy, by #name#.",
			"Most trips end broke #name#. Not this one.",
			"You've got a knack for this #name#, getting away with a hand like that.",
			"You've got skill #name#, winning so easily with trips.",
			"Interesting. I didn't think your trips were going to be enough #name#.",
			"Triplets well played #name#.",
			"One, two and three of a kind. Well done #name#.",
			"Sometimes it doesn't take much more than three of a kind #name#. But you knew that.",
			"You could've folded #name#, but you didn't. Trips aren't a guarantee.",
			"Trips for chips #name#, easy as that.",
			"I would've folded #name#. You're clearly the better player.",
			"Triplets for the win, huh #name#?",
			"A simple hand, triplets, but effective. I'm sure you'll agree #name#.",
			"Three of a kind never felt so kind #name#.",
			"Sweet pot for three of a kind #name#."
			
		});
		
		// isTwoPairs requires at least two pairs and no run longer than two, so a full house is
		// not counted as two pairs there.
		twoPairsWin = new PhraseCategory (
			"2 pairs",
			new string[] {
			string.Empty,
			"Two pair. A modest hand #name#, but a winner in this case.",
			"Whatever gets it done #name#. Two pairs withstanding.",
			"I was hoping for a full house #name#, but that does it.",
			"It's like a twin play date up in here #name#.",
			"If only it was two pairs of the same pair #name#. Oh well, worked out anyway.",
			"Something over something for some chips. Good play #name#.",
			"Well #name#, it's better than one pair.",
			"A modest hand does the job. Good job #name#.",
			"#name#, sometimes all you need are a couple of pairs.",
			"An average hand that, on average, wins the pot #name#. Good to know that you know.",
			"Always better than just one pair #name#. Nicely done.",
			"Didn't even need a full house to win it #name#.",
			"We see two pair a lot around here #name#. You played it well.",
			"When it comes to an average hand like that, you did better than expected #name#.",
			"Whatever gets the chips to fall #name#.",
			"Whatever works #name#.",
			"Not every two pair lands a pot #name#. You did well.",
			"Poker really comes down to those small hands in the end #name#.",
			"Those who can win on a two pair can win with anything #name#.",
			"A two pair is an opportunity to play the mental game #name#, and you played it well.",
			"Only a worthy player can handle a two pair like you did #name#.",
			"Being so close to a full house would be painful if it didn't matter in the end #name#.",
			"Winning on a two pair takes more than luck #name#. Nicely done.",
			"You played it like a royal flush #name#, good job.",
			"Chips just fall for whatever hand you've got, don't they #name#?",
			"Just goes to show you #name#, even an average hand can be a winner.",
			"Winner, winner! #name# pulls off a two pair.",
			"Two paired it to victory like a pro #name#.",
			"Luck's got nothing to do with a two pair win like that #name#.",
			"Pot's all yours #name#. Two pair wins it.",
			"I'm impressed #name#. A two pair takes some skill to win with.",
			"Not the best of hands, a two pair, but certainly capable of raking in those chips. But you know what I'm talking about, don't you #name#?"
			
		});
		

}
	
	/// <summary>
	/// Creates the loss categories, replacing any earlier instances. As with the wins, slot 0 of
	/// each list is string.Empty and the #name# token is left in the lines as written.
	/// </summary>
	public static void initLoses () {
		// Shares its all-in trigger with allInWin; the two lists differ only in the outcome of the
		// hand.
		allInLoss = new PhraseCategory ("If player loses when a player bets all his/her chips", 
			new string[] {
			string.Empty,
			"Just walk away, #name#, before you lose the house too.",
			"#name#, you had a great fall.",
			"What's it all about without a little risk anyway, #name#?",
			"At least it isn't real money, right #name#?",
			"Just a drop in the ocean in the end #name#.",
			"I'm laughing on the inside, maniacally, just so you know #name#. But I'm laughing for your eventual revenge.",
			"It's gone #name#. It's all gone! No biggie.",
			"Wasn't quite the comeback you were expecting, was it #name#?",
			"Couldn't have gone much worse than that #name#. It was fun though, right?",
			"Interesting strategy #name#.",
			"Out with a bang then a whimper then #name#.",
			"I'd weep for your loss #name#, but I sort of have to deal the next hand. ",
			"Well, #name#, we had a good run, didn't we?",
			"You could always get some more chips #name#.",
			"Honestly #name#, I'm not too good around people who've recently failed. I'm just going to sit here awkwardly, waiting for you to make your glorious comeback.",
			"You are the biggest loser! That's a good thing somewhere else #name#. I can't place it though.",
			"Buy more chips #name#. C'mon, just do it. Just buy some more chips. It won't hurt.",
			"I'll miss your chips too #name#. They were so colorful and full of life.",
			"Probably should have won that one #name#. Oh well.",
			"What more could you do #name#? So little, in the end.",
			"Swung for the fences and whiffed. It happens to the best of us #name#.",
			"One time I was in your very position #name#. Now I'm on the other side of the table. It's not so bad over here.",
			"Just try to recall that one moment full of hope before the cards turned over. Hold on to that moment #name#.",
			"You're not a loser #name#. Just a prizeless winner.",
			"Chips are for suckers anyway #name#. Who needs 'em?",
			"To think you were destined for this moment all along. What could you have done differently #name#?",
			"It's just a game #name#. A game with real-world consequences, no doubt, but a game nonetheless.",
			"I'm supposed to tell you to go get more chips and try to win it all back #name#. And that's all I'll say since I value my job more than your money.",
			"Every hand is the same excepting what's in the pot #name#. For you, that was most definitely not a good hand, but it wasn't the end of everything either.",
			"You don't owe any violent loan sharks any money do you #name#? You should probably stay and desperately try to win it all back if you do.",
			"Down to zero chips #name#. Any reason why you might want to go get some more?",
			"Egos and chip pile sizes go hand in hand #name#. Unless you've got style of course."
			
		});
		
		// The million threshold appears only in the description; no value in this class is
		// compared against it.
		millionLoss = new PhraseCategory ("If the player loses and the hand value is over a million", 
			new string[] {
			string.Empty,
			"If you need to throw up, #name#, please don't do it on the merchandise.",
			"All that money, #name#, flushed away. Ain't nothing.",
			"To think #name#. You could have left the table before that hand. But then we wouldn't be having so much fun.",
			"That was just amazingly unfortunate #name#. Gotta' make the big call sometime though.",
			"#name#! A million dollars down the drain!",
			"I weep for your millions #name#.",
			"Eh. What's a million dollars in digital money anyhow? Right #name#?",
			"It's silly, but I feel like I should say something for your loss #name#.",
			"Millions come and go, #name#, but losing millions in poker burns for at least a little bit.",
			"Oh well #name#, it's not like it was a billion. Now that would be tragic.",
			"A million isn't that much when you think about it #name#. There's at least that many people who have lost more.",
			"Well, #name#, if I was even in a position to lose a million in chips I think I'd be happy enough.",
			"That was a lot of dough #name#. A lot... of... dough.",
			"I feel your loss #name#. But, probably not as much as you do. Sorry about that.",
			"Tough loss #name#. Just remember, I'm a dealer, not a bartender.",
			"I'm generally, ironically, not that great with counting. Is a million a lot #name#?",
			"A tear doesn't do your loss justice #name#. We can cry on the inside.",
			"Just so you know #name#, the you that had a million chips a second ago — I respected that version less. You've got character now.",
			"At least they don't let you go under zero in cards #name#. Wait a second; did you take out credit with us?",
			"At least somebody won a million chips. Does that help at all #name#?",
			"You're a giver #name#.",
			"Well #name#, nobody ever said there wouldn't be risk.",
			"#name#. Money comes and goes but your dealer is forever. As long as you tip.",
			"If chips were numbers#name#, you would have lost a lot of zeroes right there. But you didn't lose it all.",
			"Just think of it as buying that nice fella' a very expensive gift #name#.",
			"Probably should have just given that money to charity before coming here #name#, but we can still win it back.",
			"To think of all the things you could have done with a million in chips #name#. Let's win it back.",
			"I could hear the gulp through the screen when you lost those chips #name#. I sympathize.",
			"Moving on to the next hand after a loss like that is like trying to get over the flu #name#. With a flu shot that costs a million chips of course.",
			"You still have some chips left right? Every mountain started as a rock #name#.",
			"Let's make smaller bets for a little while #name#. Just to catch our breath.",
			"You bet big and you lost big #name#. But at least you went big."
			
		});
		
		// Losing counterpart of straightWin; resetShownFlag clears it with the other losses.
		straightLoss = new PhraseCategory ("If a player has a straight and they loose", 
			new string[] {
			string.Empty,
			"Losing on a straight. Must hurt #name#.",
			"Even I felt the pain in that one #name#.",
			"Such promise, #name#, pulverized in an instant. Too bad.",
			"Should've been a great hand #name#.",
			"Oh well, #name#, have to get back up no matter how great the fall.",
			"What! How did your opponent pull that one #name#?",
			"An unlikely turnout, #name#, said the retrospective know-it-all behind the table.",
			"Man, #name#, you had to feel that one in your gut too. I did.",
			"Straight. Down the toilette. Like a flush! #name#, live to fight another day.",
			"And hand like that doesn't come along that often. That was a bum draw #name#.",
			"You were dealt a tough hand #name#. Not literally, metaphorically. I probably shouldn't use that as a metaphor anymore.",
			"Five in a row with nowhere to go. Can't win 'em all #name#.",
			"I would've bet on you #name#.",
			"Not every hand's a winner #name#. That one usually is, granted, but not every time.",
			"Usually when they line up like that it's a winner. Oh well #name#.",
			"You had your ducks in a row and everything #name#.",
			"Let's not sulk over squandered potential #name#. Let's move on with pride.",
			"There's always that sly possibility of a better hand, isn't that right #name#?",
			"You can't be happy about that #name#. What're the odds? Wait, I should probably know the answer to that.",
			"Couldn't have asked for a better hand #name#. A better outcome probably, but not a better hand.",
			"Straight... down the tubes. Oh well #name#.",
			"Good thing it wasn't me #name#. It would've gone all in.",
			"Now that's just unfair #name#. Unfair.",
			"That's a cosmic sucker punch if I ever saw one #name#.",
			"Don't blame me #name#, I'm just the dealer.",
			"I probably could have done something about that #name#. But that would be cheating.",
			"There's only one perfect hand #name#, and that was not it. Should've been a winner though.",
			"Every once and a while a straight doesn't win it. This was one of those times #name#. I prefer to state the obvious.",
			"Are you okay #name#? Your hand is shaking a little bit. I'd be frustrated too.",
			"Oh c'mon! Even I thought you had that one #name#.",
			"Just try and keep your cool, then move on #name#.",
			"For every good hand there is usually a better one #name#, but most of the time they don't happen around the same time."
			
		});
		
		// The tests in this class classify live cards or winning hands, not losing ones.
		// isThreeOfAKind reads a Card2 array rather than a showdown result.
		threeOfAKindLoss = new PhraseCategory ("If the player loses and the card strength is higher than two pairs", 
			new string[] {
			string.Empty,
			"Good hand #name#. Get 'em next time.",
			"That usually does it #name#. Maybe not this time though.",
			"Can't believe you were beat all that time #name#.",
			"Take a name, #name#, get 'em next time.",
			"Interestingly, #name#, I sort of saw that coming. Wouldn't have been very fair to tell you though.",
			"Nothing is guaranteed #name#. Especially with a hand like that.",
			"Not the strongest hand ever #name#. Not weakest either, by my astute calculations.",
			"Could've gone either way by my count #name#.",
			"Turns out your hand was a dud #name#. Oh well.",
			"I was bored with that hand anyway #name#. Moving on!",
			"At least you were in the fight #name#. It's never boring then.",
			"Maybe you should have rethought that move #name#. Next time.",
			"Playing fast and loose with a hand like that #name#? We're having fun, aren't we?",
			"Sometimes you just gotta' throw down some chips #name#, even when the hand is middle-ground material.",
			"A lukewarm hand usually gets you in trouble like that #name#, but it could've gone either way.",
			"Tough loss #name#. Not too surprising, but tough anyway.",
			"Some odds aren't that great #name#, but you're aware of that right now, aren't you?",
			"Not every hand's a winner #name#.",
			"That ground between a great bluff and a great hand is tough to find sometimes #name#.",
			"Take the loss like a champ and move on #name#. Wasn't that great a hand anyway.",
			"You've got have confidence to take that hand to the end. I'll give you that #name#.",		
			"You did your best with the hand you were dealt. Literally and figuratively. How often does that happen #name#?",
			"I'll say well played #name#, and pat you on the back. Choose your battles wisely.",
			"I think we can learn from this experience together #name#. Not every decent hand is a winner.",
			"If you knew you had a winner then poker wouldn't be the mind-boggler that it is #name#.",
			"Well, could've been a winner #name#, but nothing is guaranteed.",
			"Don't rush it #name#. Patience is key.",
			"Let's go for a bluff this time and just ignore what's in your hand #name#.",
			"The merit of your cards is only half the battle #name#. You need to make them think you have a winner.",
			"A delicate hand indeed #name#.",
			"It's about waiting for the time to strike #name#, not necessarily striking whenever it feels right. Next time.",
			"The wisest players play every hand exactly the same until that one moment when it counts. Think about that next time #name#."
			

		});
		
		// One of two fold categories kept with the losses, alongside lastRoundFoldLoss.
		firstRoundFoldLoss = new PhraseCategory ("If a player folds in the first round", 
			new string[] {
			string.Empty,
			"Biding our time are we #name#?",
			"Good move, #name#.",
			"It's all about the long game #name#.",
			"Keeping a low profile #name#?",
			"Well, #name#, that was a smart, if a bit boring, play.",
			"You never know, #name#, could have worked out in your favor. Maybe not though.",
			"It's sit back and spectate time I guess. Right #name#?",
			"Let's watch them tear each other apart #name#.",
			"Holding those chips close this round #name#?",
			"Yeah, you're probably better off sitting this one out #name#.",
			"Nothing to lose now I guess #name#.",
			"See you next round, #name#.",
			"How very passive of you, #name#_.",
			"I'll tame the wolves as you tend the flock then #name#.",
			"You might be missing out on a big payday #name#. You might be avoiding a big loss too.",
			"I like it #name#. Play it cool.",
			"Not a big risk taker right now, are you #name#?",
			"I suppose you could twiddle your thumbs for the rest of the round #name#. I've gotta deal though.",
			"Oops. Bad choice #name#, dealer knows all. Just kidding.",
			"Good choice #name#. That would have probably ended poorly.",
			"The house doesn't appreciate just an audience #name#, but then the house just wants you to spend all your money.",
			"Never a bad move, #name#, to sit a round out.",
			"No tempt to destiny this round #name#?",
			"You're right #name#, that could have gone badly.",
			"Yeah #name#, I'd take a pass on this round too. Cards seem cold.",
			"Ugly, ugly hand #name#. Good choice. Definitely a good choice.",
			"Let's let the table duke it out this time #name#.",
			"Bowing out on the first round is a move for the level-headed #name#.",
			"Now you get to see how I see the table #name#. As a bunch of ravenous, silent dogs.",
			"#name#, sitting this one out? Let's see what they do to each other in your absence.",
			"Poor cards. They never had a chance, did they #name#?",
			"You could respond to some texts or maybe browse the web while you wait #name#."
			
		});
		
		// The late-fold counterpart of firstRoundFoldLoss; resetShownFlag clears both.
		lastRoundFoldLoss = new PhraseCategory ("If the player folds on the last round of betting", 
			new string[] {
			string.Empty,
			"That one had you for a loss #name#. Good move, stepping back like that.",
			"Nah #name#. You had it.",
			"Well#name#, might as well cut your losses I guess.",
			"All's well that doesn't end in complete disaster #name#.",
			"That one broke you #name#. You could've had it I think.",
			"The lion roared and you froze up #name#. Get 'em next time.",
			"To falter at such a late stage #name#. Maybe it was the right move.",
			"Sometimes you need to reel it in at the last second #name#.",
			"Live to fight another day #name#. Or so they say.",
			"A game of ins and outs. I get it #name#.",
			"And you went so far #name#. Get them when it really counts. Like, really counts.",
			"And in the ninth inning, two outs, #name#  doesn't even swing the bat. You'll get it next time.",
			"Such a pity #name#. I prefer it when a pot gets like a volcano and rises until the final possible moment.",
			"Such a tease #name#. Such a tease.",
			"Well that hand sort of just puttered out, didn't it #name#? Oh well.",
			"#name# could, go, all, the... nope, never mind. You're waiting for better chances, I get it.",
			"Just don't let them take you down to the last round again #name#.",
			"I'm pretty sure you could've won that one #name#. Pretty sure. Not entirely sure.",
			"You've empowered the competition #name#. They'll want to take away from your chip pile more than ever. Don't let them.",
			"You let them push you #name#. You don't need to let that happen.",
			"There's fight in you yet #name#. I believe it.",
			"Why don't you return the favor next round #name#?",
			"Just don't ask if it was a bluff #name#. He'll enjoy the win even more.",
			"Could've been a bluff #name#, but I guess we'll never know.",
			"There's a lot you can do later on when the opponent thinks you're easy to stare down #name#.",
			"I was really looking forward to a showdown there #name#. I feel oddly empty right now.",
			"A little anxious #name#?",
			"Could've been bluffing you #name#. You never know.",
			"The only way you could have found out if your hand was better, #name#, was to take it all the way. Sometimes that's not worth the risk.",
			"You lost #name#. But probably not as badly as if you kept going. ",
			"Just don't regret it and let's move on #name#.",
			"Things might have turned out better #name#. But you're right, they might have turned out worse."
			
		});
		
		// Losing-streak mirror of threeInARowWin. This class keeps no count of consecutive losses.
		threeInARowLoss = new PhraseCategory ("When the player loses three in a row ", 
			new string[] {
			string.Empty,
			"Maybe sit the next one out, #name#. Maybe not.",
			"A predator only strikes when the game is on the line, #name#.",
			"Let's just say we're biding our time #name#.",
			"Humpty dumpty. Don't let that be you, #name#.",
			"Is it quitting time #name#? I don't think so.",
			"#name#, I'll miss your money too.",
			"One, two and three in a row now. Time for a curveball #name#.",
			"Swing and a miss. That's three in a row #name#.",
			"Luck has abandoned you for the moment #name#.",
			"I'm at a loss #name#. No wait; you're the one at a loss right now. I'm just plain'.",
			"Shall we ignore the pattern #name#_, or try to make an adjustment?",
			"Interesting strategy #name#. They'll never see you coming when decide to start winning.",
			"Chips are whittling away #name#. Time for a turnaround?",
			"Look, #name#, I don't really care who wins, but I'm betting you do. I'd suggest trying something new.",
			"Eh, no worries #name#, it's only virtual, internet money.",
			"You couldn't possibly lose four in a row, could you #name#? No fun not finding out.",
			"Next hand will be better. Next hand will be better. Just keep saying it #name#.",
			"I think there's a saying about failing a bunch of times before you succeed. Yeah, think of that #name#.",
			"The cards are not falling in your favor #name#. ",
			"Bad luck can only happen so many times in a row #name#. It'll turn around.",
			"Good thing about poker is you can keep losing and keep buying more chips. That is a good thing, right #name#?",
			"Well #name#, at least you're on some sort of streak. You're right, that didn't sound good at all.",
			"Here's to losing like a champ #name#.",
			"Somebody else has to get colder than you at some point #name#. That's just the way it works.",
			"Just play this cold streak out #name#. It'll turn around.",
			"A person without loss is a world without change #name#.",
			"Play it cool and wait for the right hand to turn things around #name#.",
			"It's all about picking your battles #name#. Start picking them a little better.",
			"I could try and deal you a winner #name#, but then I would probably get fired and we would both go to jail. I break easily. Just ask the person I'm married to.",
			"Three losses in a row #name#. It's not like it's four losses in a row, yet.",
			"Watch yourself #name#. You're on a cold streak.",
			"Do whatever you need to do to recalibrate #name#. Then come back, ready to go."

		});
		
		// Covers a loss after betting in every round. This class keeps no tally of rounds bet.
		allRoundsBetLoss = new PhraseCategory ("When the player loses after they bet each of the available rounds", 
			new string[] {
			string.Empty,
			"Ouch. Tough go #name#.",
			"Let's, maybe, rethink our strategy #name#.",
			"Careful now, #name#, you look like bait.",	
			"Not every snowball stays strong as it rolls down the hill, #name#, some wise guy once said.",
			"Just don't blame it on bad luck, #name#.",
			"You really thought you were going to win that one, didn't you #name#? I did.",
			"That guy had your number the whole time, #name#. Or are you just playing the long game, Bond style?",
			"There's always next round, #name#.",
			"Only one can rise a winner #name#. This time it wasn't you. Could be next time though.",
			"What do they always say #name#? The grass is always greener? Next hand, next hand.",
			"Did we really need to stretch that one out #name#? Retrospect, right?",
			"I look back on that drawn out hand with newfound insight. You should too #name#.",
			"It's not really the chip loss that gets you on those ones #name#. It's the psychological loss.",
			"That was... a lot of betting #name#.",	
			"Let's say the payoff was in building some character #name#.",	
			  "It's times like these when you remember that every chip counts #name#. Especially the ones you've still got.",
			"Risk is a part of the game #name#. ",
			"Every big risk exists at a precipice #name#.",
			"You peered over the cliff and tripped to your demise #name#. Get back up and keep going.", 
			"So how long do you think your opponent knew you were beat #name#?",
			"At least you stuck to it #name#. Even if that meant losing a healthy sum.",
			"You didn't back down #name#. Especially when the stakes were highest. There's nobility in that.",
			"Rationally, you probably should have folded. Competitively, never give the opponent the satisfaction when you don't have to #name#.",
			"What is it they say #name#? It's all about the journey, not the destination? Corny, I know.",
			"Could've gone either way #name#.",
			"Coming up empty after a grueling hand like that? Just keep looking ahead #name#.",
			"#name#, you could over think every round of betting or you could just move on to the next hand.",
			"Luck falls away with every betting round #name#. You can't blame that one on bad luck, but you can make a rightful adjustment.",
			"When a hand comes down to the line like that, it's best you play it out #name#. Show them you've got the guts.",
			"A player reveals himself when the betting is almost done. You did good #name#, even if you lost.",
			"Even a tough loss can be your ally down the road #name#, if you play it right.",
			"They know you'll take it to the last card now #name#. That's a good thing."
			
		});
		
		// The every-tenth-hand rhythm appears only in the description; this class keeps no counter
		// of hands.
		tenthHandLoss = new PhraseCategory ("Every tenth hand lost, then general statement", 
			new string[] {
			string.Empty,
			"Can't win 'em all #name#. But you could probably next hand.",
			"Not every hand is a winner #name#.",
			"Pick it up, do it again #name#.",
			"Alright #name#, that last hand didn't really happen.",
			"Moving on, #name#.",
			"Maybe it's time to make a move #name#. Get aggressive and all that.",
			"Winning isn't everything #name#. Just most things.",
			"That was on purpose, right #name#?",
			"You've got 'em right where you want 'em #name#. At least, that's what I choose to believe.",
			"Softening them up for a big fall. I like it #name#.",
			"Well, at least you'll be considered charitable in the end #name#.",
			"#name#. A giver and a lover.",
			"#name#, poker is about winning money, but losing it gracefully plays into the larger game.",
			"A torrent of cash flow, just in the wrong direction #name#.",
			"Alright #name#, it's gonna turn around right now.",
			"Next hand's a winner #name#. I can feel it buddy.",
			"You're all winners in my heart #name#. Just some a little more than others.",
			"At least you're rich with character #name#.",
			"My condolences for your loss #name#.",
			"A loss is just an opportunity to regain more #name#.",
			"Positive thinking #name#. Positive thinking prevails",
			"You look a bit down #name#. It's all about that next hand.",
			"Try not to watch the chips slide away #name#. Try to imagine your pile growing after the next hand.",
			"It's all gonna turn around soon #name#. I've seen it happen too many times not to know.",
			"Persevere and you will be rewarded #name#. I'd bet on it.",
			"If not this hand #name#, then the next.",
			"Losing isn't so bad #name#. It's only the last loss that counts.",
			"Statistically speaking, you have to win at some point #name#. Those are my words of encouragement anyway.",
			"Why not go for a bluff next time #name#?",
			"The earlier you recognize you can't win a hand, #name#, the better.",
			"It's my fault #name#. It's all about which cards I give you ya know.",
			"Don't quit until you've at least gained it back #name#."
			
		});
		
	}
	
	/// <summary>
	/// Creates the remaining categories: table and gift events, chat and achievement events,
	/// hand-state lists checked by the Card2 tests, and betting-round events. The hand-state lists
	/// are not created together, but each statement assigns its own field, so the creation order
	/// has no effect.
	/// </summary>
	public static void initOtherPhrases () {
		// One of three gift categories, with sendGift and buy2OrMoreGits.
		receiveGift = new PhraseCategory ("When you receive a gift",
			new string[] {
			string.Empty,
			"They're trying to buy your loyalties #name#. Don't let 'em, but take that gift anyway.",
			"Aww, how nice. Now crush them #name#.",
			"That's cute, isn't it #name#?",
			"That's not a peace treaty #name#. That's a declaration of war!", 
			"Nifty little prize you've got there #name#.",
			"Don't open it #name#. It's a trap!",
			"Cute. Moving on then #name#.",
			"Gifts are a funny thing in a game of deceit. Don't you think so #name#?",
			"That's... interesting. Playing on, #name#.",
			"A gift is an offering #name#. But of peace or war, we cannot know.",
			"When you squeeze it does it squeak #name#?",
			"A trinket for your troubles #name#?",
			"#name#, you got a gift. Open it, open it, open it! ",
			"Nobody ever gives me a gift. That was a hint #name#, by the way.",
			"You should try to hide the glee on your face #name#. It's not poker-ready.",
			"You look like a kid in holiday mode #name#. You should see it.",
			"You've got a friend #name#. Well, a poker friend, which isn't really a friend at all.",
			"That's a road to your loyalty #name#. Be careful.",
			"You've got some fans out there #name#. ",
			"Somebody wants to be on your good side #name#.",
			"Cute toy #name#. Let's get back to work.",
			"Every gift is a request in disguise #name#. Be wary my friend.",
			"Poker friendships are always temporary #name#. Make the most of it.",
			"So colorful it is#name#.",
			"How come the dealer never gets a gift #name#?",
			"I'd prefer a big pile of chips myself, #name#.",
			"What's it mean #name#?",
			"Does it make you feel giddy #name#?",
			"#name# has a secret admirer. Well, not so secret I guess.",
			"A gift is not a bond #name#, just a plea for one.",
			"You accept this gift #name#, but do you really accept it?",
			"#name#, is that a peace treaty or something?"
			
		});
		
		// Some lines hold #name# twice, as in "Nice choice #name#. #name# will like it."
		sendGift = new PhraseCategory ("When you send a gift",
			new string[] {
			string.Empty,
			"Oooh #name#. You're a big spender now.",
			"Somebody's gonna be happy #name#.",
			"Nice choice #name#. #name# will like it.",
			"Trying to buy somebody over #name#? Might work.",
			"You're just teasing them, aren't you #name#?",
			"I don't think that's going to win you a hand #name#. Just some good will. Oh, I get it now.",
			"A prize for the big winner #name#?",
			"Can't buy a win, #name#. Just a friend.",
			"Toys are games #name#, poker is competition. That was my tough guy act.",
			"Spend money to make money. Right #name#?",
			"#name#! What's #name# got that I don't?",
			"None for me? I'd be offended if it wouldn't get me fired #name#.",
			"Somebody's lucky you're feeling lucky #name#.",
			"Give a gift, get a friend #name#.",
			"Investing in someone else's happiness #name#? Nice move. Let's see how it pays off.",
			"Personally, I prefer to use my winnings on myself #name#. I guess I'm just selfish that way.",
			"Just know why you're giving it when you do #name#. Otherwise you're a victim to your own charity.",
			"That gift could be better spent on the table #name#. But that's not my money, is it?",
			"You just love to give, don't you #name#?",
			"How very eloquent of you #name#.",
			"You would make quite the gracious host #name#.",
			"Someone's feeling charitable today. I'm talking about you #name#.",
			"Where's your focus at #name#? Eye on the prize, baby.",
			"Sometimes poker is all about giving and taking away. Right now, you're a giver #name#.",
			"Every gift is a debt #name#. Well played.",
			"You're playing the nice guy right now, aren't you #name#?",
			"Yeah, I think you chose that gift right #name#.",
			"Can it open like a jack-in-the-box? That would be fun #name#.",
			"Digital gifts are easily the best #name#. You can't lose what doesn't actually exist!",
			"You think you're sending a cute little gift #name#, all I see is a line of code and an automated response. Oh, the life of a digital dealer. End message.",
			"Gift sent. Well done #name#. Now what?",
			"How do you think they'll react #name#? Not every gift is received as well as you'd hope ya know."
			
		});
		
		// The "more than one gift" condition appears only in the description; no purchase count is
		// kept here.
		buy2OrMoreGits = new PhraseCategory ("When you buy more than one gift at the same game table",
			new string[] {
			string.Empty,
			"Uh oh #name#, you're a big spender now.",
			"Try not to spend it all at once #name#.",
			"Two gifts. Somebody's got a pal in you #name#.",
			"Don't be too gracious #name#. They might smell weakness.",
			"Total waste of money #name#. But I guess wasting is what it's for.",
			"Yeah! Spend it all #name#!",
			"It's raining happy up in here #name#!",
			"You just want them to love you, don't you #name#?",
			"Spreading the wealth. I respect that #name#.",
			"Why not spend it all #name#?",
			"I guess all this throwing money around has made you quite the big spender #name#.",
			"The luckier a person is the luckier those around that person are. You seem lucky today #name#.",
			"Are you giving #name#? Or are you just making a sly purchase? I have my suspicions.",
			"Since when is gift-giving your style #name#?",
			"Happy holidays! You're on a roll #name#!",
			"One gift is nice #name#. Two is enticing.",
			"You've got a trick up your sleeve with all these gifts, don't you #name#?",
			"Spreading the wealth. Good for the soul #name#.",
			"You're a natural giver #name#. They're all gonna' love you.",
			"They're all gonna love you now #name#.",
			"Trust in poker can only be bought #name#. And you're spending in spades.",
			"No point in winning if you can't spend it #name#.",
			"That's two gifts now #name#. What're you up to?",
			"#name#, there wasn't a poker player who didn't like to spend money I guess.",
			"Just don't spend it all at once #name#.",
			"You just wanna look like the rich guy, don't you #name#?",
			"There you go #name#, all about the giving.",
			"If you played poker as well as you gave gifts, well #name#, you'd be able to give even more gifts!",
			"Gift giving is a talent #name#. A talent grown by the size of your chip pile.",
			"Showoff. You've got a talent for it #name#.",
			"For every gift you give, #name#, another one awaits buying.",
			"It's gift giving galore from your corner #name#. You feeling okay?"
			
		});
		
		// The count of ten messages appears only in the description; this class keeps no message
		// counter.
		speak10orMoreTimes = new PhraseCategory ("If you speak more than 10 times",
			new string[] {
		    string.Empty,
			"Why don't you put your money where your finger-typing is #name#?",
			"That's a whole lotta' chitchat #name#.",
			"We've got ourselves a Chatty Kathy in you, don't we #name#?",
			"Somebody (cough, #name#, cough) likes an audience.",
			"Well #name#, at least we know you can talk the talk. Then there's that whole walking thing.",
			"I can't here your bet over the sound of that typing #name#. Don't worry, we've got time.",
			"Such a social butterfly #name#.",
			"Chattin' up the competition are we #name#?",
			"I see too many letters, not enough numbers #name#, well, for my taste anyway.",
			"Confounding them with chit chat #name#? Good play, good play.",
			"Hey #name#. Watchya talking about? Don't leave me out of it.",
			"So #name#, what's the talk of the talk?",
			"Anything interesting in the world of #name#?",
			"You're talking about me, aren't you #name#?",
			"No secrets at my table #name#! Not unless you include me. And everyone else.",
			"You know, #name#, I can read lips. That would really help if you weren't typing everything.",
			"#name#, is this a poker game or (insert your favorite social network here)?",
			"I'd roll my eyes at your chitchat if I'd been programmed to #name#. As it stands I just have to enjoy it.",
			"Are you flirting with the competition #name#?",
			"If poker wasn't half communication and half luck, I'd say you were hurting your chances by talking so much #name#.",
			"Some players like to put earbuds in #name#_, others like you prefer to chat it up.",
			"Seems like you would like to know everything about everybody #name#. I've got a whole life story I could tell you.",
			"Chattin' up a storm are we #name#?",
			"Where is all this talk coming from #name#? I thought we were playing poker.",
			"You've got a real knack for conversation there #name#.",
			"Might as well be ones and zeroes to me #name#, all those words you're typing up.",
			"I'm not sure your opponents appreciate your sense of conversation #name#. At least, not as much as you and I do.",
			"Just don't forget to play poker while you're here #name#.",
			"Is it social hour at the table you #name#?",
			"You're agitating the other players #name#. I say good move sir.",
			"#name#, you've got something important to say?",
			"We've all got our two cents to put in #name#, but you more than most."
			
		});
		
		// Many lines use #name# more than once within a single sentence, and nothing in this class
		// tells those occurrences apart.
		newAchievement = new PhraseCategory ("When the player gets a new achievement ",
			new string[] {
		    string.Empty,
			"Hey #name#_, nice job, you're a #name#.",
			"Hey everybody! #name# is a #name# now! He's real, real proud of himself!",
			"What a proud moment #name#. You're now a #name#. You can cry tears of joy if you want.",
			"You're a #name# now #name#! Are those tears? Wow, those are tears...",
			"You're a #name# now. In-game achievements are better, I think at least, than real world achievements. I do live in here though, so I might be biased.",
			"You're a #name# now? How much of this game have you played?",
			"Wait a second, you're a #name# now? Have you played poker before?",
			"I didn't think poker actually existed outside of this game, but it must because you're a #name#_ now. That happened way to quick.",
			"How did you get to #name# so fast #name#? I've been in here for eternity and I haven't won anything!",
			"How does it feel to be a #name# now #name#? Does it feel good?",
			"Excellent work #name#. You've graduated to #name# status. You can make fun of anybody who isn't a #name# now.",
			"By my calculations, you are a #name#, which means you've officially overcome my own level of expertise. I'm not going to lie. I like you a little less now.",
			"Nice job on gaining #name# status. You're excelling at a ridiculous rate! However, I'm not sure if that's a ridiculously slow or ridiculously fast rate. I was just told to say 'Ridiculous!' and smile.",
			"I'm jealous #name#. You're a #name# now.",
			"How did you do that so quickly? You've graduated to #name# status.",
			"Wait a second, that can't be right. Apparently you're a #name# now, which means I have to answer to your every command. I think I'm quitting this gig.",
			"Apparently you're pretty good at this game #name#. The society of tiny fantasy creatures that secretly runs this game has found it appropriate to grant you #name# status.", 
			"You're too good #name#! You're #name# status now. Seriously, you're making me look bad, but I'm not allowed to be mad at you!",
			"How did you get so good at this game #name#? You're a #name# now. I know that knowledge didn't come from me.",
			"Did you hack this game #name#? It says you're a #name#.",
			"#name#! You're the first person in history to be granted #name# status! Just kidding. You're like the millionth guy.",
			"Let's see here. I'm getting a message from the chief programmer. Yup, you've got #name# status now. Congrats.",
			"Did you hear the news #name#? You're a #name# now!",
			"Try not to gloat or anything #name#, but you've become a #name#. ",
			"You must've bribed someone #name#, because apparently you're a #name# now.",
			"Nice work at the tables #name#. You're now a #name#.",
			"You must be cleaning up at the tables #name#, you've been granted #name# status.",
			"Guess what #name#? You've earned #name# status! Only X amount of people have done that. Oh wait, I'm supposed to put a number there.",
			"Where is all this talent coming from #name#? You're a #name#!",
			"Did you study poker as an infant #name#? You must've, because you're already a #name#.",
			"In record time, you're a #name#. Well done #name#.",
			"Nice job #name#. I'd give you a present for becoming a #name#, but I don't have a physical body or the means to grant you in-game items right now. Sorry bud."
			
		});
		
		// One of three arrival lists, with takesSeatWhenHandIsInPlay and
		// takesSeatAndDoesntHaveToWait.
		joinsTable = new PhraseCategory ("When the player starts playing/Joins the games",
			new string[] {
		    string.Empty,
			"Hey there #name#, the table awaits.",
			"#name#. I missed you. And the table missed your money.",
			"Ready to throw it all away for the fun of it #name#?",
			"Sitting down to tempt your fate once again #name#?",
			"Back for more #name#?",
			"The cards await #name#, but you knew that already.",
			"Is this a warm-up round or are we jumping right into the heavy stuff #name#?",
			"#name#! I like your style. You're always welcome at my table.",
			"What's the mood #name#? I think it's time to spend big.",
			"You here for big game or just a good time #name#?",
			"Welcome to the circus #name#. Clowns are usually situated right where you are now.",
			"Hello #name#, the tables are primed and ready.",
			"You're in for a night #name#. I can tell.",
			"Kept the seat warm for you #name#. ",
			"Let's try and start off hot #name#.",
			"As I recall #name#, you seem to have some money you need regaining.",
			"Let's forget last time #name#, you can still break even in the long run.",
			"And the excitement begins #name#. Try to keep your cool.",
			"Don't make me take your money #name#. That's up to you.",
			"Think positive #name#, and positive things just might happen. I'd say the chances are fifty/fifty.",
			"Get your head straight #name#. You're in for a long one.",
			"Don't forget to pick your battles #name#. Don't want to close out early, do you?",
			"Wise men generally don't play poker #name#. Wise men generally don't have any fun either.",
			"Let's lose some money #name#!",
			"Tonight is a lucky night #name#. Well, that's what they pay me to say anyway. Every night's a lucky night.",
			"Time to forget the world and play with money like you were meant to #name#.",
			"Chips and cards, #name#, chips and cards.",
			"Every chip won is a chip lost. Remember that #name#, as the night rolls on.",
			"You're a special kind of crazy to keep coming back #name#.",
			"Poker is like the weekend, isn't it #name#? Think about it when it's coming, can't remember anything else when it's there.",
			"#name#, I find great solace in the fact that people are so willing to play with money. It's a dealer thing I guess.",
			"Sit back in a comfortable chair, sip on your favorite beverage and bet to your heart's content #name#. The night is young."
			
		});
		
		// Arrival while a hand is under way; takesSeatAndDoesntHaveToWait covers the other timing.
		takesSeatWhenHandIsInPlay = new PhraseCategory ("When the player joins and the hand is in play",
			new string[] {
		    string.Empty,
			"You're gonna' have to wait your turn #name#. It won't be long now.",
			"Don't worry #name#. You'll get your chance.",
			"Watch the pot grow in envy #name#. Your turn is coming.",
			"Patience, #name#. Patience.",
			"Use this time to scope out the competition #name#. It could be useful.",
			"You okay #name#? Your hands are trembling. It won't be long until the next hand, I promise.",
			"Perhaps get a cocktail while you wait #name#?",
			"Hold on just a sec' #name#. We're just getting through a hand here.",
			"Ah, you're back #name#. Take a moment while we finish up this hand.",
			"Take a seat #name#, take a seat. Your hand is coming up.",
			"The hand's been dealt #name#. Take a load off.",
			"Quiet #name#. Don't want to start badgering your opponents before you even start.",
			"The game doesn't wait for you #name#. Just a sec' now.",
			"You've made your presence known #name#. We're just gonna' finish up this hand.",
			"Tactically speaking, this down time is great for getting to know the competition #name#.",
			"The flip side to getting here a little late, #name#, is you get to watch and learn for a hand.",
			"Sorry #name#, we couldn't wait for you.",
			"Despite the look you're giving me #name#, I don't regret starting this hand without you.",
			"Odd timing #name#. Spying on the competition?",
			"I was signaling you to get in on this hand #name#. You didn't see?",
			"For all we know, this was your million dollar hand #name#. ",
			"If only you had gotten here sooner #name#. Such a pity.",
			"I was thinking of stretching my legs before dealing this hand. To bad I didn't do that, right #name#?",
			"You've got a curious sense of timing, #name#, getting here only now.",
			"Now's not the best time #name#. Let me get through this hand.",
			"It seems the world doesn't turn on your watch #name#. Give us a second to catch up.",
			"Fashionably late was so last year #name#.",
			"I think you should go after whoever wins this hand #name#. Just for fun.",
			"#name#, you can only ever be so late in poker. Next hand's coming up soon.",
			"You must've been the class clown #name#, showing up late to everything.",
			"No harm #name#, just a little waiting.",
			"Anything else you could do while you wait #name#?"
			
		});
		
		// Arrival between hands, the counterpart of takesSeatWhenHandIsInPlay.
		takesSeatAndDoesntHaveToWait = new PhraseCategory ("When the player sits down right away and doesn't have to wait",
			new string[] {
		    string.Empty,
			"#name#! Impeccable timing as always.",
			"Ah, #name#. You caught us just at the right time.",
			"Here we go #name#. First hand of the night is up.",
			"You missed a good hand #name#. Let's just say somebody isn't very happy. And somebody else is.",
			"I hope you're ready to throw down #name#. It's happening right now.",
			"No time to spare #name#. First hand is up.",
			"#name#. Good to see you, we needed some fresh meat.",
			"I'd make with the gracious conversational greeting #name#, but I should probably just deal the hand.",
			"The stars have aligned and you have entered my table just as I we closed out a hand #name#.",
			"It seems this table was meant for you #name#. I'm dealing out a hand right now.",
			"#name#, every new player a new challenge, I always say.",
			"You must've been eyeing this table for a while #name#, we're just about to start a new hand.",
			"Keepin' me on my toes #name#? I was just about to deal without you.",
			"Couldn't start the hand without you #name#.",
			"Excellent timing #name#, getting here when you did. Hand is about to start.",
			"Never without a timely entrance. Let's do this #name#.",
			"#name#, the table is set for you, apparently.",
			"Good timing #name#, luck must be in your favor tonight.",
			"And to think #name#, I almost dealt this hand without you.",
			"Couldn't have dealt the next hand without you #name#. My waiting was not in vain.",
			"Fashionably on time #name#? Groovy.",
			"I just got off break #name#. We were meant to start the night together.",
			"Just in time to lose your chips #name#.",
			"The cosmos got you here at just the right time #name#. That's how I look at it anyway.",
			"The cards were just about to go out #name#. Good to see you got here on time.",
			"A moment later and you might've been sitting this one out #name#.",
			"Just in time to lose it all #name#. With style.",
			"I like a player with a good sense of timing #name#. You're gonna' do well here.",
			"#name#, you must be the teacher's pet, always on time. I'm just playin' with you.",
			"You must own a watch 'cuz you're right on time #name#. Cell phone timekeepers never get it right.",
			"That kind of timing can net you a lot of chips #name#, if you use it right.",
			"Right on time #name#. I have to say, I'm sort of suspicious and sort of intrigued."
			
		});
		
		// Departure list, cleared by resetShownFlag along with the other table events.
		leavesTable = new PhraseCategory ("When the player leaves the table",
			new string[] {
		    string.Empty,
			"#name#, you're out? And without saying goodbye to your tablemates?",
			"Leaving so soon #name#?",
			"Peace out #name#. Good playing.",
			"I'll miss you #name#. I'm not sure how the rest of them feel.",
			"#name#, you're gone and with all the money you'll ever need.",
			"Goodbye #name#. Good game, fellow.",
			"The table won't be the same without you #name#.",
			"#name#, you've departed, silent in victory or loss.",
			"An empty chair is only a chair waiting to be filled again, I always say. Can chairs actually wait though? Or do they just sit there #name#?",
			"My table's emptiness is my own emptiness, #name#.",
			"Well, my tip goes with you #name#.",
			"So long #name#. Your journey is far and wide as a river on the horizon, unknown to us.",
			"#name#, you were a valiant player, full of promise, quick to abandon your loyal dealer.",
			"Good playing #name#. Your fellow competitors will enjoy the chips you left behind, but I will always have enjoyed your smile.",
			"See ya #name#. That next hand could have been your greatest. Or your worst. We'll never know. Probably neither.",
			"Excellent play #name#. Excellent play indeed.",
			"All voids are filled one day #name#. But not before realizing an emptiness.",
			"It's been fun #name#. Not revelatory or anything, but a good time in the end.",
			"Don't you run off to another dealer now #name#.",
			"I'll always remember the way you left my table #name#. With pride. Glorious and with pride.",
			"You were a brave warrior in the field of battle #name#. Brave indeed.",
			"You'd just leave us like that #name#? With no warning or a chance for me to change your mind?",
			"Your chair grows cold as it is still #name#.",
			"But who will I talk to now #name#? The dolt on the other side of the table?",
			"I am overcome with the loss of your presence #name#.",
			"Getting out while the gettin's good. #name#, you've bid your adieu. I'm not really sure how it goes.",
			"Leavin' 'em high 'n dry #name#? Good choice.",
			"Yeah, you should probably eat a little #name#. It's been quite a while.",
			"I'm happy to say our time together was a time to remember #name#. I'll miss you more than you could know.",
			"#name#, you just up and leave without a word? That's cold.",
			"See you next time #name#. They always come back to me.",
			"This isn't goodbye, #name#, it's see you later. Don't think you can just quit the game like that."
			
		});
		
		// Checked by isPairOfTwos, which needs exactly two cards of val 2 across hand and
		// community; a third two makes it false.
		pairOfTwos = new PhraseCategory ("If the player has a pair of Twos in his hand",
			new string[] {
		    string.Empty,
			"Ducks for you #name#, not ugly.",
			"Quack quack. Looks good #name#.",
			"Sleeper agents aren't the worst hand possible #name#. Just the worst hand that isn't a single card.",
			"Better than an ace, ducks are, but not by much #name#.",
			"Swans in the pond, #name#, looking for a good river.",
			"Only the flop can save you now #name#.",
			"Duck and a swan is just a duck and a duck in my world #name#.",
			"Ducks. Any takers on the ducks #name#?",
			"Ducks. Tough sell, but not impossible #name#.",
			"Ducks. Goes in a full house nicely, doesn't it #name#?",
			"Shall we fish for another pair #name#?",
			"Maybe not the best pair in the world #name#, but it definitely goes well with another one.",
			"Maybe another two will show up on the table somewhere #name#.",
			"Let's see #name#, what can we do with two pips.",
			"That's a weak pair #name#. Doesn't mean it's not a winner.",
			"Play those ducks like it's aces #name#. ",
			"You've just got to pretend they're a royal pair or something #name#. Good things can happen.",
			"Maybe it's time for a solid bluff #name#.",
			"Ducks aren't so bad #name#. They aren't so good, but they aren't so bad either.",
			"What to do, what to do #name#, with just a pair of twos.",
			"Gotta scheme for something better or just fold out #name#.",
			"Gotta say #name#, I'm not too confident in your hand. ",
			"Two twos. You're a regular old ballerina #name#.",
			"There's always room for a bluff #name#, if this pair isn't working out.",
			"Well, you probably won't win on the merit of your cards #name#. Time for a bluff?",
			"I'd forget those ducks if I were you #name#.",
			"Ducks aren't known for their pot-winning qualities #name#.",
			"There are worse hands #name#. I think.",
			"No hand is unwinnable #name#.",
			"At least you got a pair #name#. A pair is good.",
			"Only a fool shakes a head at ducks #name#. A lot of potential there.",
			"Not every pot is won on a killer hand #name#.", 
			string.Empty
		});
		
		// Checked by isTwoPairAcesAndEight: at least two cards of val 1 and at least two of val 8.
		// The same cards also satisfy isPairOfAces when there are exactly two aces, and isTwoPairs
		// when no value repeats three times.
		twoPairsAcesAndEight = new PhraseCategory ("If player has two pair - Aces and Eights in his hand",
			new string[] {
		    string.Empty,
			"You're holding the dead man's hand #name#, be careful with it.",
			"Chips can fall on a dead man's hand #name#, just you watch.",
			"Aces and eights can put chips on your plate #name#.",
			"The dead man's hand is no guarantee #name#, but it can be a winner.",
			"Watch your back #name#. That's the dead man's hand.",
			"Wild Bill Hickok didn't survive through his aces and eights, #name#, hence the name dead man's hand.",
			"Aces and eights could net you some steaks #name#. I hope you like steaks.",
			"A quaint hand, aces and eights, but you could win with it #name#.",
			"No dead man's hand exists without some bullets #name#. Ironic or poetic? I think both.",
			"That's not just a two pair #name#, that's a dead man's hand. Good luck.",
			"Some see the dead man's hand as bad luck #name#. I see it as an opportunity.",
			"Aces and eights. Rhymes well #name#. But is it a winner?",
			"Bullets and snowmen, a deadly combination #name#.",
			"There's a story behind the dead man's hand #name#, but I'm guessing you'd rather just play the hand.",
			"Watch your back #name#, Wild Bill didn't survive this hand.",
			"Looking for a win with the dead man's hand #name#?",
			"Looking to rake in those chips with aces and eights #name#?",
			"That's no ordinary two pair #name#. That was the last thing Wild Bill Hickok ever saw.",
			"Watch your back while you hold that dead man's hand #name#.",
			"Rockets and snowmen, aces and eights. What can they do for you #name#?",
			"What can the dead man's hand do for you #name#?",
			"I'd say it's a good time to go for a full house #name#.",
			"You're playing in the shadow of Wild Bill with that hand #name#.",
			"What can we do with aces and eights #name#?",
			"Could go either way with the dead man's hand #name#.",
			"Dipping into the dead man's hand is a dangerous move #name#.",
			"Interesting hand, aces and eights. Could go either way #name#.",
			"That's no guarantee #name#.",
			"Those chips aren't yours just yet #name#. Dead man's hand is no guarantee.",
			"I'd say push the bet up #name#, that's a solid hand.",
			"Pair of aces. Pair of eights. You've got a lot to work with #name#.",
			"Uh oh. The dead man's hand. Careful now #name#."
			
		});
		
		// Checked by isPairOfKings: exactly two cards of val 13 in the merged cards.
		pairOfKings = new PhraseCategory ("If player has Two Kings in his hands",
			new string[] {
		    string.Empty,
			"Cowboys to pave your way #name#.",
			"King Kong in your hands #name#.",
			"There's a lot you can do with a pair of kings #name#.",
			"Them cowboys look ready for a fight, don't they #name#?",
			"One King is good #name#, but two? You've got a lot to work with.",
			"I'd push the bet with two kings #name#.",
			"Those cowboys look hungry #name#. Feed them.",
			"King Kong looks hungry #name#. Feed him.",
			"That's royalty at your finger tips #name#.",
			"Cowboys are quick to deliver #name#. Play them well.",
			"It might be time to up the bet #name#. Kings play well.",
			"Riding high with the cowboys #name#?",
			"The pot needs growing #name#. The kings will get you there.",
			"That's some high royal fidelity #name#.",
			"Pair o' Kings. A lot you can do there #name#.",
			"Kings of the high court at your hand #name#.",
			"Who needs the royal family when you've got two kings #name#?",
			"That's power at your fingertips #name#. Wield it well.",
			"Dueling kings have joined forces #name#. Make the most of it.",
			"Kings can deliver the pot on a platter if you let them #name#.",
			"Handling kings is a matter of handling their egos #name#. Even in cards.",
			"Climbing the empire state with a King Kong pair are we #name#?",
			"With a King Kong like that it comes down to swatting those pesky planes away. It's your call, #name#, on what that actually means.",
			"#name#, nothing beats royalty. You can count on that.",
			"I'd feel pretty confident with two kings in my corner #name#.",
			"Let those kings make you wealthy #name#. ",
			"It's in their power, those kings, to make you wealthy #name#.",
			"Those cowboys hunger for a big win #name#.",
			"Kings are quick to find the wealth #name#.",
			"I'd bet on those kings #name#. They've got the power.",
			"A pair of kings can be a fun time #name#. ",
			"Cowboys generally find a way to win #name#."
			
		});
		
		// Checked by isPairOfAces: exactly two cards of val 1 in the merged cards.
		pairOfAces = new PhraseCategory ("If player has a pair of Aces in his hands",
			new string[] {
		    string.Empty,
			"You've got bullets there #name#. A promising start.",
			"Flying American Airlines #name#? Let's see how far you can get.",
			"You've got pocket rockets #name#, now find a target.",
			"Even an ace high is a good start #name#, but a pair? You've got it good.",
			"Uh oh #name#, I can smell the chips coming in.",
			"Doesn't get much better than pocket rockets #name#. ",
			"That's a fine pair of aces you've got there #name#, let's see what you can do.",
			"I always enjoy some pocket rockets #name#_, makes it an easy go.",
			"With a hand like that the confidence shows in your face #name#. Don't make it too obvious.",
			"Aces up and the hand is just going #name#? There's work to do yet.",
			"Two aces and maybe more to come, #name#. Play it well.",
			"You could ride those pocket rockets to victory if you had the gall #name#.",
			"Rarely a bumpy flight with American Airlines #name#. Up the bet.",
			"#name#, I think it's time to play aggressive. Bullets are no laughing matter.",
			"I think we should look for another ace. How about you #name#?",
			"You can get paid on aces quite nicely if you play it right #name#.",
			"Any pair can win it #name#, especially the one you've got right now.",
			"Everything trickles down from aces #name#. Time to up the ante.",
			"Not every pair is made equal #name#, this much we know.",
			"A high card pair can get you far #name#.",
			"Bullets are a deadly combination #name#.",
			"Soarin' high on American Airlines #name#?",
			"You don't even have to know what you're doing with a pair like that #name#.",
			"That's quite a pair #name#. I'm talking about the cards.",
			"You've got to be a sharpshooter to handle bullets like that #name#.",
			"Time to buck up and bet big #name#. You've got rockets.",
			"Those two bullets can travel quite far #name#.",
			"Can you handle the power of American Airlines #name#?",
			"I'd bet big #name#. A pair of aces is an opportunity.",
			"I can see those chips moving in your direction #name#, thanks to those aces you've got there.",
			"That pot could be yours with aces like that #name#.",
			"It's time to make good use of those rockets #name#."
			
		});
		
		// Checked by isFourCardsOfSameSuit: exactly four cards share a suit letter. Five in one
		// suit, a completed flush, returns false.
		fourCardsOfSameSuit = new PhraseCategory ("If a player has four cards in his hand of the same suit and is hoping to draw a fifth to make a flush.",
			new string[] {
		    string.Empty,
			"Looking for that flush draw #name#? It's in there somewhere.",
			"So close #name#. So close.",
			"Just one little card to complete the flush #name#. Cross your fingers.",
			"To which poker god do we plead #name#?",
			"Time to get lucky #name#. The flush isn't easy to put together.",
			"Time to flush 'em away if you can #name#.",
			"That's a big risk #name#, going for the flush.",
			"Try not to assume the flush is going to happen #name#. It rarely does. Then again, it could...",
			"You'd really like that last card, wouldn't you #name#?",
			"Time to match up that last card #name#. You can do it.",
			"Suit up #name#!",
			"Twenty five percent chance here #name#. I think...",
			"Every fourth card is the one you're looking for #name#.",
			"So much to gain #name#. So much to lose too.",
			"Four isn't enough #name#. You only need one more.",
			"You need that last card #name#.",
			"A flush is five cards #name#, not four.",
			"One of these cards is not like the others #name#.",
			"Think you can match it up in time #name#?",
			"Are you betting on the flush #name#? Risky.",
			"I couldn't take the risk #name#. I'd just fold. But I'm not you.",
			"You only rake in those chips with that last card #name#. I'm anxious here.",
			"I hope you know what you're doing #name#, looking for that last card.",
			"A flush isn't so easy to put together #name#.",
			"You're almost there #name#.",
			"I say just go all in and hope for the best #name#. But I'm just a dealer.",
			"You'd be wise to hold your chips close #name#, until you get that last card.",
			"I'm pretty sure you need all the cute little shapes to be the same for a flush #name#.",
			"Completing a flush takes risk #name#. You up for it?",
			"You haven't flushed it all away just yet #name#.",
			"That pot isn't yours until your flush is complete #name#.",
			"You look ready to bet it all #name#. Patience."
			
		});
		
		// Checked by isFourOfAKind: a run of four equal vals in the sorted array.
		fourOfAKind = new PhraseCategory ("If player has four of a kind in his hand",
			new string[] {
		    string.Empty,
			"I say just push the bet up as high as it can go #name#. Doesn't get much better than this.",
			"Quads! Quads #name#! Bet it all.",
			"Quintuplets and the hand isn't even over #name#? Let's win big.",
			"You're dangerous right now #name#. Real dangerous.",
			"How did you pull of a quad like that #name#?",
			"Look at 'em all #name#, sittin' pretty like it's normal to match up like that.",
			"Can we get a five of a kind #name#? I think we should try, even if it might not be possible.",
			"That pot is as good as yours #name#. Bet big.",
			"I think it's time to bet real big #name#.",
			"Maybe fold? Just kidding #name#. Bet it all baby!",
			"You must feel pretty good right now #name#. Those quads give you complete control.",
			"Those quads just quiet the competition #name#.",
			"Quads are as close to a sure thing as you're going to get #name#.",
			"You found all four #name#!",
			"Quintuplets for you #name#!",
			"You'd better make the most of those quads #name#. You'll regret it if you don't.",
			"Rare pull #name#. Now make the most of it.",
			"How did you get those quads #name#?",
			"It's time to dole out some punishment #name#.",
			"We always knew there were four of them #name#.",
			"The only question now, #name#, is how many chips can you get?",
			"Quads are a moment for reflection #name#. And for winning.",
			"You're basically guaranteed a win right now #name#.",
			"I'd bet it all #name#. ",
			"Just hold on to that poker face #name#. Quads are no good if you can't.",
			"I'm thinking we can buy a boat after you win it all with these quads #name#.",
			"Four of a kind? Ridiculous luck #name#!",
			"Who did you pay off #name#? Oh, that would be me in this case, wouldn't it?",
			"High percentage chance to win on a low percentage hand #name#. That's how it works.",
			"Four of a kind? I don't think I've ever actually said that out loud #name#.",
			"Four of a kind? That's just silly #name#.",
			"So much potential in a hand like that #name#. I can see the chips falling now."
			
		});
		
		// Checked by the test of the same name. It allows one step of two inside a four-card run,
		// such as 4-5-7-8, and retries with an ace moved to the top.
		fourCardsWhichRequire1CardInTheMiddleForStraight = new PhraseCategory ("If a player has Four cards which require another between the top and the bottom card to complete a straight",
			new string[] {
		    string.Empty,
			"If there were dice #name#, you'd be metaphorically rolling them right now.",
			"An inside straight's not so easy to pull #name#. Careful.",
			"Just keep it easy with your bets #name#. An inside straight is a tough pull.",
			"This is where risk comes in #name#. Big risk.",
			"Don't be hasty #name#. That inside straight isn't just going to show up because you need it to.",
			"Think you can slip in a straight here #name#?",
			"I think a straight isn't out of the question #name#. ",
			"Let's just will that card to show it's face together #name#.",
			"You never know #name#, somebody else might be holding the very card you need.",
			"That's a big risk #name#, waiting for that one special card.",
			"I say just bet it all and hope for the best #name#. What's the worst that could happen?",
			"You've got a real talent for getting into sticky situations #name#. It's exciting.",
			"This is where poker gets exciting #name#, waiting for that savior of a card.",
			"Only one kind of card can save you now #name#.",
			"I'll bet that card is close #name#. You've just got to find it.",
			"The inside straight is tricky business #name#. Careful now.",
			"My advice: fold. This could spell disaster #name#. Could spell glorious riches too, though.",
			"You're a good kid #name#, but this straight might not happen. I'm pullin' for ya.",
			"You're really pulling for that inside draw #name#, but I won't hold my breath.",
			"Don't hold your breath #name#. Your chances are slim.",
			"Poker wouldn't be any fun without the risk. I say let it ride #name#.",
			"This is a big time play #name#. You up for the risk?",
			"Big risk, big reward #name#. Or a very big fall.",
			"Inside straight draw? You're playing with fire #name#.",
			"I think it's about a one in thirteen chance #name#, depending on what's been played.",
			"For all you know the draw you're looking for is already played out #name#. Then again, maybe not.",
			"Screw it. Bet it all #name#. Who cares if you pull the inside draw?",
			"You could play it safe and bet small until you draw the inside straight #name#. Or you could go big and blow it out right now.",
			"I'd prefer you just fold and alleviate us both of this anxiety #name#.",
			"Please #name#, just let it go. This won't end well. Who am I kidding? Bet it all!",
			"How exciting! Bet big #name#. That draw is coming, I can feel it.",
			"Trying to draw an inside straight #name#? You're crazier than I thought."
			
		});
		
		// Checked by isKingAndJack: exactly one king (val 13) and one jack (val 11). A second king
		// or jack makes it false.
		kingAndJack = new PhraseCategory ("If a player has a hand that contains a K-J.",
			new string[] {
		    string.Empty,
			"King and Jack for a Kojak #name#.",
			"Kay Jay to save your day #name#?",
			"The father-son package deal. Not bad #name#.",
			"Let's see what you can do with a Kojak #name#.",
			"Kojak is a tricky hand #name#. Let's see what you can do.",
			"Papa and son want to take the cake #name#.",
			"Kojak's got a mean streak #name#. Play it well.",
			"A lot can happen with those two cards #name#. Play it out?",
			"I don't know #name#, you might want to fold.",
			"A Kojak might not be immediately fruitful #name#, but it can grow into some of the best hands.",
			"A lot of potential in a Kojak #name#, for both gains and losses.",
			"You could lose a lot or gain even more if you keep going with a King and Jack #name#.",
			"The best players know when a hand can't get any better #name#. This one could.",
			"Is there potential in a Kojak #name#?",
			"I'm not sure we can win with this one #name#. What do you think?",
			"Betting big on just a Kojak is a dangerous investment #name#.",
			"Is the investment worth it #name#?",
			"You've got a way of turning hands like a Kojak into something special #name#.",
			"There's a lot to lose in a disparate hand like that #name#.",
			"You're letting fate take it by betting on a Kojak #name#.",
			"Great highs are accompanied by great lows when it comes to a Kojak #name#.",
			"The King and Jack combo is among the most unstable #name#.",
			"The tower can teeter either way with a King and a Jack #name#. Careful now.",
			"Right now all you've got is a King high #name#. That can change quickly though.",
			"You've got spirit #name#, I'm sure you can turn this into gold. ",
			"That pot is alluring #name#, your hand has potential too.",
			"Don't let the gravity of the situation suck you in #name#. The Kojak is not a sure winner, but it can do wonders in the end.",
			"You sure about betting on a Kojak #name#? I'm a little anxious.",
			"That's a tricky hand #name#. Could go either way.",
			"Eh. Just bet it all and hope for the best #name#.",
			"Don't be such a chicken #name#. Throw down some chips and let it ride.",
			"King and Jack on the attack. Is this a good bet #name#?"
			
		});
		
		// Checked by isPairOfQueens: exactly two cards of val 12.
		pairOfQueens = new PhraseCategory ("If a player has Two Queens.",
			new string[] {
		    string.Empty,
			"Those are a couple of pretty ladies you've got there #name#.",
			"Two queens in one kingdom #name#? Dangerous combo.",
			"Two Qs to light the fuse #name#.",
			"Making a play with those cowgirls #name#?",
			"Ah, the feminine touch. A lot can happen #name#.",
			"A pair made stronger by the feminine touch, don't you think #name#.",
			"I'd bet it all right now #name#, but I'm just a lowly dealer.",
			"That's a strong start #name#. Let's see what you can do with those Queens.",
			"Queued up for a win #name#? ",
			"Them cowgirls now how to wrangle a pot #name#.",
			"Ladies put you in a good position #name#. Make it count.",
			"It's tough to lose with two Queens on your side #name#.",
			"That's a strong pair #name#. Make it count.",
			"Can a pair of the fairer sex come through for you #name#?",
			"It's a lady's prerogative to win at all costs #name#, Queens included.",
			"A domineering pair to boot #name#.",
			"A pair of Queens to bring in the pot #name#? We shall see.",
			"I'd start upping the bet about now #name#. Queens are a solid pair.",
			"You've got a solid pair in those Queens #name#.",
			"A royal party no doubt #name#.",
			"Can you pull through with a couple of cowgirls #name#?",
			"Queens often come away with the win #name#.",
			"That pot is yours for the taking #name#, granted you handle the ladies with care.",
			"A royal win in our future #name#?",
			"Let's just hope a matching pair of Kings doesn't reside in the hands of another player #name#.",
			"The ladies have style #name#, I'll give them that.",
			"Not every pair is created equal #name#, especially the royal kind.",
			"That's an upper-echelon kind of pair #name#.",
			"You can go far with a pair of ladies #name#.",
			"Queens all the way #name#?",
			"I'm not sure about those Queens #name#. They look devious.",
			"A good pair #name#, but can the Queens win you the pot?"
			
		});
		
		// Checked by isFourConsecutiveForStraight: four distinct consecutive vals, with J-Q-K plus
		// an ace counted as well.
		fourConsecutiveCardsForStraight = new PhraseCategory ("If the player has four consecutive cards whereby one additional (consecutive) card is needed at either end to make a straight.",
			new string[] {
		    string.Empty,
			"Looking for an outside straight draw #name#? Good luck.",
			"Up and down draw is at least a little better than one on the inside #name#.",
			"That's called a bobtail #name#, when you're looking for two kinds of cards. I don't really get it either.",
			"That's nerve-wracking #name#, when you've got four in a row like that.",
			"Well, it's better than looking for an inside draw, don't ya think #name#?",
			"Statistically speaking #name#, this is twice as good as looking for an inside draw.",
			"You could end up with nothing if you don't pull the right card #name#.",
			"Fishing for that outside draw is always a risk #name#.",
			"This is a risky hand #name#.",
			"I'd just bet it all and hope for the best #name#.",
			"Two in every thirteen cards spells your victory #name#. Is it worth the bet?",
			"Hold ground and wait for that outside draw #name#.",
			"I'd just fold. These kinds of hands make people crazy #name#.",
			"I'm anxious #name#. Are you anxious? I am. I said that already.",
			"A lot rides on that outside draw #name#. But you knew that.",
			"Not many people would bet on drawing the straight #name#.",
			"Drawing the straight, even on the outside, is unlikely #name#. You can do it though.",
			"You're so close #name#. One more card.",
			"One more card to glory #name#.",
			"That outside draw is just begging to be found #name#.",
			"Eight cards can save you #name#.",
			"Where's the outside draw #name#?",
			"I'm confused. Are we waiting for something to happen here #name#?",
			"I take pills for the kind of anxiety associated with sitting and waiting #name#.",
			"You're a daredevil #name#, waiting for that outside draw.",
			"How can you stand it #name#, waiting for that outside draw?",
			"Just don't go betting the house while you wait for the draw #name#.",
			"A lot can go wrong while you wait for the outside draw #name#.",
			"Bet big and hope for the best #name#.",
			"The outside draw is an elusive beast #name#.",
			"Like searching in the dark with a laser pointer #name#.",
			"I'd prefer to already have the straight lined up #name#, before making any big bets."
			
		});
		
		// Checked by isPair: the longest run of equal vals is exactly two, so three of a kind
		// fails but two pairs pass.
		pair = new PhraseCategory ("If player has Two cards of the same face or number value.",
			new string[] {
		    string.Empty,
			"Nice #name#, a pair. Always a good start.",
			"You're sittin' pretty with matching cards #name#.",
			"Matching cards can get you far #name#.",
			"The chips line up for matching cards #name#.",
			"Most pairs find a way to get better #name#. Keep a lookout.",
			"Don't go betting the house just yet #name#. It's just a pair.",
			"A lot can happen with a solid pair like that #name#.",
			"So many possibilities with a pair #name#.",
			"I think we can raise the bet a bit now #name#.",
			"No point in bowing out just yet #name#. That pair is solid.",
			"Let's try to find another pair in the pile #name#.",
			"Another pair would go nicely with this one #name#.",
			"Maybe a trip awaits you to make the full house #name#.",
			"Oh yeah #name#, bet it all baby!",
			"I wouldn't bet the house just yet #name#. Maybe a kid or two, but not the house.",
			"Keep a low profile #name#. That pair could turn out big.",
			"Play it like it's the best pair possible #name#. That's confidence.",
			"How does it feel to you #name#? You could just fold.",
			"A good old pair. Not a bad way to be #name#.",
			"Every pair has a silver lining #name#. It's up to you to find out what it is.",
			"How many chips you got there #name#? I say just bet 'em all on that pair.",
			"Just a pair #name#? Could be worse I guess.",
			"You're not gonna' bet it all on that pair are you #name#? You crazy.",
			"I'd bet it all on that pair #name#, but I'm just a little drunk right now.",
			"I'll give you a hint #name#. A pair is a good thing. You owe me for that hint.",
			"Not the most exciting hand in the world, granted, but it could be a winner #name#.",
			"What's up with you #name#? Just let loose and bet it all.",
			"Play it cautious #name#. A pair is only a good start.",
			"Every once and a while a pair nets you the pot #name#. But not that often.",
			"You can do it #name#. Rake in the chips on your pair alone.",
			"Your pair is... cute. Yeah, I'll just call it cute and leave it at that #name#.",
			"It's no royal flush #name#, but it could work."
			
		});
		
		// Checked by isPairOfFives: exactly two cards of val 5.
		pairOfFives = new PhraseCategory ("When the player has a pair of fives.",
			new string[] {
		    string.Empty,
			"Speed limit's 55 right now #name#. You're cruisin'.",
			"Two fives makes a pair #name#, let's see what you can do.",
			"Cruisin' at 55 #name#? That's a speed limit pair you've got there.",
			"Not the greatest pair ever #name#, but not the worst.",
			"A good old American speed limit. Good luck #name#.",
			"Good luck with those fivers #name#. I wouldn't bet the Lambo.",
			"If only you could combine a pair into one card #name#. I'd take a ten over two fives any day.",
			"Two fives is the speed limit pair #name#. Doesn't make it any better though.",
			"I say just trade 'em both in and start fresh #name#.",
			"Eh. Fold. Speed limit's rarely worth it #name#. Well, maybe not.",
			"Bet the house! Bet the house #name#!",
			"Oh yeah #name#. Go all in on that speed limit!",
			"I'd take that 55 and chuck it #name#. But that's just me.",
			"I'm thinking that one is not a winner #name#. I'd move on.",
			"I say just fold and take a break #name#.",
			"A pair of fives #name#? And you're excited about that? Yeah, I would be too.",
			"Speed limit is, by definition, pretty boring #name#. Maybe we should fold.",
			"Who wants to go the speed limit? Turn in that five pair #name#.",
			"I'd just fold the hand and find a drink or something #name#.",
			"Bet it all #name#! Speed limit's the best hand this side of Kentucky!",
			"Speed limit, frankly, is just not a strong hand #name#. But do whatever you feel you must.",
			"You feel good with a pair of fives #name#?",
			"How does a pair of fives feel #name#? Worth betting on?",
			"Is there a better hand out there #name#?",
			"Going the speed limit never got anyone very far #name#, but it may just get you to the finish line.",
			"55 speed limit is a rule #name#. We need to break that rule.",
			"You want to win #name#? Break the speed limit and find something better.",
			"Nobody got on the fast track while going the speed limit #name#.",
			"I'd forget this hand #name#, and move on. But maybe that's not your style.",
			"It's not the strongest hand in the world #name#. It's not the worst.",
			"Vroom, vroom. It's time to break the speed limit #name#.",
			"Two fives is not a particularly impressive hand #name#. But you never know, it could be a winner."
			
		});
		
		// Checked by isThree10s: exactly three cards of val 10. isThreeOfAKind also accepts such
		// cards, so both this list and threeOfAKind fit them.
		threeTens = new PhraseCategory ("If a player has three tens in their hand",
			new string[] {
		    string.Empty,
			"What can we do with three tens #name#? That's a thirty miles hand.",
			"Thirty miles and the rest of the hand to go #name#.",
			"Trips are good #name#. Thirty miles is better.",
			"Interesting hand #name#. Thirty miles can go pretty far.",
			"Thirty miles #name#! You can go the distance! Let's write a song about it.",
			"Going for a thirty-mile-long win #name#? I can see it.",
			"Thirty miles to the pot #name#. Hunker down.",
			"Thirty miles is a long way to the pot #name#.",
			"Triplet tens? You could do worse #name#.",
			"Let's find a pair and make a full house with those tens #name#.",
			"Thirty miles goes well with a speed limit #name#, metaphorically and in the game of poker!",
			"You've got a long road ahead #name#, thirty miles and all.",
			"Not your average hand #name#. Not a clear winner either.",
			"Bet it all #name#! I love this hand!",
			"Three of a kind and more to go #name#. Not a bad place to be.",
			"You could do big things with three tens like that #name#.",
			"Let's do some damage with this thirty miles hand #name#.",
			"I'm excited at the prospect of a full house #name#. The prospect.",
			"I say push the bet with those thirty miles you've got there #name#.",
			"I think you should lay low #name#, wait for a full house before making a move.",
			"Raise the bet #name#. They won't see it coming.",
			"Aww, you've got triplet tens #name#. They match!",
			"You can get tricky with those trips if you're good #name#.",
			"One, two and three tens in total #name#. What to do next..?",
			"You could fold with those thirty miles #name#. Nobody would even know.",
			"You're keen on those thirty miles, aren't you #name#? They can get you in trouble.",
			"Uh, oh. I bet there's a fourth ten somewhere in the pile #name#.",
			"Screw it, let's just go for a quad and bet the house #name#.",
			"I say just go all in and pray for that final ten to show up #name#.",
			"Here's an idea #name#. Fold and forget this hand ever happened. I've seen thirty miles go bad too many times.",
			"You can win easy with trips #name#. You can win big with quads though.",
			"Bet like it's a four of a kind #name#, even though we know better. That's a silly kind of bluff, but I like it."
			
		});
		
		// Checked by isThreeOfAKind: the longest run of equal vals is exactly three.
		threeOfAKind = new PhraseCategory ("If a player has three cards of the same number or face value",
			new string[] {
		    string.Empty,
			"Sitting sweet with your trips #name#_.",
			"Sitting sweet with your three of a kind #name#_.",
			"Trips can go a long way #name#.",
			"Three of a kind can go a long way #name#.",
			"Let's go searching for a fourth one, how about it #name#?",
			"Take a trip and come back wealthy #name#.",
			"Trips can lead to chips #name#.",
			"I say we look for a full house #name#, while you've already got trips.",
			"Trips can be tricky #name#, be careful.",
			"Three of a kind #name#? Fine hand.",
			"That's a decent hand #name#. It could be better.",
			"Let's lay low and wait for a good moment to strike #name#.",
			"Triplets already #name#?",
			"A lot to gain from triplets #name#.",
			"The pot can only grow from here #name#. Use those trips wisely.",
			"Don't overplay your hand #name#. Trips aren't invincible. They are pretty good though.",
			"Be cautious #name#. For every trip there's a possible straight waiting to take you down.",
			"Three of a kind's not bad #name#.",
			"Let's bet the house while we look for a full house #name#.",
			"You could have a lot riding on those trips #name#, if you wanted.",
			"Three of a kind is never a bad hand #name#. It's never a great one either.",
			"You're kind of sitting on middle ground here #name#, with those trips.",
			"Could go either way #name#.",
			"Three of a kind for a one of a kind guy! That's you, #name#!",
			"I'll slip you the fourth card if you promise to cut me in on the pot #name#. No takers?",
			"Trips? I say we go for the quad #name#.",
			"Nobody ever one a million bucks on three of a kind #name#. Well, that's probably not true. I'm just trying to motivate here!",
			"Three of a kind isn't the most stylish hand #name#, but it can get the job done.",
			"Not the most exciting hand in the world, trips are, but they can do the job. Let's make a moderate bet #name#.",
			"I'd be happy with trips #name#.",
			"What are you thinking #name#? Go for the quad?",
			"Trips are good #name#. Four of a kind is much, much more impressive."
			
		});
		
		// Checked by isPairOfThrees: exactly two cards of val 3.
		pairOfThrees = new PhraseCategory ("If the player has a pair of threes",
			new string[] {
		    string.Empty,
			"Pair of threes #name#? We call those treys.",
			"Treys can go a long way #name#.",
			"Treys to take you all the way #name#.",
			"Treys for chips #name#?",
			"What can you do with treys #name#?",
			"That's one lowly pair #name#. You sure you want to bet on it?",
			"I'd fold #name#. I'd just fold.",
			"You want a reroll #name#? Well that's not actually a thing.",
			"I'd give you a mulligan if I could #name#.",
			"Trade in those treys and start anew #name#.",
			"You can do better than that #name#. Fold or trade those treys in.",
			"You could do something really crazy and just go all in #name#. Maybe they'll all fold.",
			"Treys are a laughable pair #name#. But it is a pair, I can't argue that.",
			"If we were playing hearts I'd be congratulating you right now #name#.",
			"I'd keep checking #name#. That's your best move right now.",
			"With those treys your best prospect is a full house #name#. It's pretty unlikely.",
			"If you can find another three in the pile then you may be able to salvage the hand #name#.",
			"Hey #name#, maybe you'll draw another pair of threes. You never know.",
			"You're not fighting with the sharpest weapons right now #name#.",
			"You could do better than treys #name#.",
			"Treys aren't so good #name#. They could be a good start though.",
			"Well, there's only one worse pair than treys #name#.",
			"I'd just quit the hand and take a well-deserved break #name#.",
			"That's an ugly hand #name#.",
			"I think I'd actually rather have ducks #name#. At least the slang is funny.",
			"So, are triplets a possibility #name#? Three threes is not a bad hand.",
			"You've got a long way to go to make that hand worth it #name#.",
			"Hey, one little three could turn those treys around #name#.",
			"I wouldn't bet on another three coming around to change your chances #name#.",
			"This is an unlucky hand #name#. I'd move on.",
			"Don't get hung up on this dud of a hand #name#. ",
			"Don't hang yourself up on those treys #name#. Or do. You never know."
			
		});

		// Checked by isTwoPairs: two or more pairs and no run of three or more.
		twoPairs = new PhraseCategory ("If a player has a hand consisting of two different pairs",
			new string[] {
		    string.Empty,
			"You've got a two pair going #name#. I say we look for a full house.",
			"Got it in you to complete the full house #name#?",
			"Two pair. Not a bad hand #name#.",
			"Let's see what you can do with a two pair #name#.",
			"Better than one pair, right #name#? ",
			"Well #name#, that's a good start anyway.",
			"Somebody's probably got something better than a two pair #name#.",
			"It's all about what it turns into #name#.",
			"I say raise the bet and pretend like you've already got a full house #name#.",
			"Two pair's a modest hand #name#.",
			"Hey #name#, a two pair can get it done under certain conditions.",
			"It's the small hands like this that matter #name#. Make it count.",
			"Well #name#, it's not a mind-blowing hand or anything, but it can get the job done.",
			"A couple of pairs can raise the bet a couple of chips at least #name#.",
			"Don't be too aggressive with a two pair #name#.",
			"There's a full house waiting in there somewhere #name#.",
			"You could trade in a low pair for a three of a kind #name#. ",
			"You've got to concentrate on what the other players have in a situation like this #name#.",
			"You're not the goliath right now with a two pair #name#. You're not really David either.",
			"Some hands aren't meant to be blowouts #name#.",
			"What to do #name#, what to do with a two pair?",
			"Much good has come from the most modest of hands #name#.",
			"A simple, productive hand, the two pair. You'd be wise to regard it well #name#.",
			"Look upon the two pair as a healthy starting point #name#.",
			"The two pair is often the seed of a great hand #name#.",
			"One pair isn't enough for you #name#! You need two!",
			"Don't get greedy now #name#. A two pair is a good place to start.",
			"Well, you didn't expect a royal flush right off the bat did you #name#?",
			"I'd have hoped for trips at least #name#, but we can deal with this.",
			"A small raise won't, well, raise suspicions #name#.",
			"Just keep a low profile till you've improved your hand #name#.",
			"Some hands aren't meant to be a sure thing #name#."
			
		});
		
		// Checked by isPairOfSevens: exactly two cards of val 7.
		pairOfSevens = new PhraseCategory ("If a player has a pair of Sevens in their hand",
			new string[] {
			string.Empty,
			"Walking sticks? Not a bad hand to start #name#.",
			"A lot of good things can happen with two sevens #name#.",
			"Two tasty candy canes. Not bad #name#.",
			"Don't get too violent with those hockey sticks, okay #name#?",
			"Two sevens. Those can be lucky #name#.",
			"Walking sticks seems more lucky than good #name#. Don't let those slot machines fool you.",
			"Don't let the slot machines fool you #name#, hockey sticks aren't any better than your average pair. Actually, they basically are your average pair.",
			"Just an average pair #name#. There's potential in it though.",
			"Sevens find themselves in plenty of straights #name#, if you wanted to get ambitious.",
			"It's time to make something out of nothing #name#.",
			"You could just fold and hope for a better hand next time #name#.",
			"A lot can happen with two sevens #name#. Granted, not as much as with two aces, but beggars can't be choosers.",
			"Walking sticks aren't too impressive #name#, in name or scoring position. But they aren't bad either.",
			"Use those hockey sticks the best you can #name#.",
			"Skating along with hockey sticks #name#? Funny, right?",
			"Candy canes aren't meant to sound too stable #name#. They aren't, physically.",
			"You could do better #name#. Either check or fold, I say.",
			"It could turn out better than it looks right now #name#.",
			"You're working with walking sticks #name#?",
			"Sevens aren't so special in poker #name#. It is a pair though.",
			"A pair of sevens #name#? Not the best jumping point ever. Not the worst.",
			"I'd just trade those in and start fresh #name#.",
			"You're working with hockey sticks #name#?",
			"You could go for a real slap shot with those hockey sticks #name#. Teehee.",
			"Well, there's always the chance of a third seven finding its way into the mix #name#.",
			"You're working with candy canes #name#?",
			"As pretty as those candy canes might be, they aren't worth your time #name#. Plus I think they'll just taste like paper.",
			"Triplet candy canes sounds much better than what you're working with now #name#.",
			"I'd keep a low profile with those candy canes #name#.",
			"I'd just bow out if the betting gets too intense #name#.",
			"Walking sticks are rarely worth their trouble #name#.",
			"A candy cane hand like that falls apart pretty easily #name#. Stay cautious."
			
		});
		
		// The every-fifth-check rhythm appears only in the description; this class keeps no
		// counter of checks.
		checked5Times = new PhraseCategory ("Every 5th time they check",
			new string[] {
			string.Empty,
			"Waiter, #name# will take the check now.",
			"Just goin' with the flow #name#?",
			"I like it #name#. Low profile. Attack when the time is right.",
			"You're like a raft in a river, #name#. Sticking with the current.",
			"Just don't be lazy about it #name#. Checking only gets you so far.",
			"Funny. I thought you were more aggressive than this #name#.",
			"Your hand remains a total mystery #name#. Mission accomplished.",
			"Giving them the slow drip #name#?",
			"Nike would be proud #name#. Checking and all.",
			"Are you waiting for something #name#? Or do you just like staying in the game.",
			"Stubborn #name#. Very stubborn.",
			"Whoa, #name#, don't do anything too hasty now.",
			"Don't be too casual #name#. You may forget to make a move.",
			"You know, you're still losing just as much money as everybody else #name#. I dare you to push the pot.",
			"Interesting tactic #name#. You could bore them into submission.",
			"Checking. The life insurance policy of poker. Don't cash in too late #name#.",
			"A bit passive aggressive there #name#, but it could work.",
			"I guess you don't see the point in unnecessary risk #name#.",
			"I enjoy watching you play #name#. It's like watching a basketball player only take lay-ups. At least you're gonna hit every shot.",
			"Sometimes, #name#, being the least interesting player is the most effective play.",
			"Not even gonna' throw a little in the pile #name#?",
			"The waiting game is such a bore #name#. I think you should just go all in and force a more exciting hand. For me.",
			"A passive move for sure #name#. ",
			"Is this a long term strategy thing or are you just biding your time #name#?",
			"I'd bet you're waiting for the opportune time to strike. Am I right #name#?",
			"If you don't do it #name#, somebody else is going to raise the stakes.",
			"Checking. The sit and wait. Holding back for something #name#?",
			"Slinking into the shadows as everyone else fights over the scraps. Sly move #name#.",
			"Tension rises as the pot does ever so slowly #name#.",
			"I'm still waiting for something exciting to happen #name#.",
			"You going to bore them out of their hand #name#?",
			string.Empty
			
		});

		// Timer event. The five-second mark is not measured anywhere in this class.
		fiveSecsLeft = new PhraseCategory ("When the timer has 5 seconds left",
			new string[] {
			string.Empty,
			"Tick, tock, #name#.",
			"Five seconds now, #name#, make a move.",
			"Make a move, #name#.",
			"We're all waiting here, #name#.",
			"C'mon now, you can do it #name#.",
			"At least I cleared my schedule for the rest of the night #name#.",
			"Don't worry about it, #name#; we've got nothing better to do.",
			"Cobwebs are forming in my ears, #name#, but don't worry about it, take your time.",
			"Five seconds left, #name#, now's the time.",
			"Hello? #name#? Anybody home?",
			"#name#? You there buddy?",
			"The anticipation. It's killing me #name#.",
			"If I had a very loud watch I bet we would all be hearing it tick right now #name#.",
			"By the time you finish reading this there are probably only three seconds left #name#.",
			"Taking it down to the wire #name#?",
			"Five seconds left #name#. I know because my brain is attached to this game.",
			"Five seconds left to make your move #name#. Now four. Maybe three.",
			"Timing is everything #name#. Making a move before it runs out is important too.",
			"Take your time #name#, you've got a whole five seconds left.",
			"#name#, the earth is turning at a rate of five seconds left to go.",
			"I'd play the Jeopardy theme song here but I don't have musical capabilities #name#.",
			"Time's almost up #name#. You nervous about something?",
			"Have you abandoned the game #name#? I don't think I could take the rejection.",
			"I'll be quiet #name#. You must be in deep thought while heavily considering your move.",
			"Time is only apparent when it is running out #name#. It should be apparent right now.",
			"Two things are counting down right now #name#. The timer and your chances on this hand.",
			"If I wasn't programmed to know exactly how long you had left I wouldn't really care that it was just five seconds #name#.",
			"Everybody's waiting on you #name#. Everybody.",
			"You'd better make a move soon #name# or you'll be stuck with what we make you do.",
			"Do you want me to make the move for you #name#? Just let the clock go five more seconds and I will.",
			"Seconds to go and you're still undecided #name#? It must be something important.",
			"Don't make me make your move for you #name#. I'll do it and you certainly won't like it."
			
		});
		
		// Blind-posting event, paired with bigBlind.
		smallBlind = new PhraseCategory ("Small blind",
			new string[] {
			string.Empty,
			"Hey #name#, c'mon it's not that much money.",
			"Small blind's up #name#. That's you.",
			"Hey #name#, let's get this thing going, huh?",
			"Baby blind up to bat #name#.",
			"Everybody's gotta' chip in #name#. Get it?",
			"Afraid of a lil' old small blind #name#?",
			"#name#. Your turn to start the round.",
			"It's your turn to start us off #name#.",
			"Throw it in #name#. Get it back in just a moment.",
			"Small blind ain't nothing, #name#.",
			"Money makes the world go 'round #name#. Yours is that money right now.",
			"You'll get your chance to get it back in just a moment #name#. I promise.",
			"Small blinds aren't so bad #name#. Just a small price to pay to steal everybody else's money later on.",
			"Gotta' start the round somehow #name#. This time it's on you.",
			"You look coolest throwing in your small blind when you do it with the least hesitation #name#.",
			"#name#, you're up to start off the hand. Hooray #name#.",
			"Our humble little game requires a similarly humble small blind #name#.",
			"It's called a small blind for a reason #name#. Chip in with little loss.",
			"#name#, it's not too much to ask. You're the initiator here.",
			"Somebody's got to start the pot. Might as well be you this time #name#.",
			"#name#. The master of the small blind. Efficient and willing.",
			"The small blind is motivation for the large blind #name#. In turn the large blind gives us all a reason to play.",
			"#name#, the small blind is the foot soldier who leads us into battle.",
			"Inspire me, #name#, with your devotion to our little game.",
			"You signed up for this #name#. You have no choice.",
			"Small blind primes the round #name#.",
			"Get us going with a small blind #name#. I'd appreciate it.",
			"Sow the seed that nets you a big win #name#.",
			"Imagine that little sum turning into an enviable pot #name#. It looks good I bet.",
			"One or two chips isn't gonna hurt you #name#. You can do it.",
			"Every chip counts, #name#. Even the littlest of small blinds.",
			"Initiation is the key to any aggressive act #name#. Be aggressive."
			
		});
		
		// Counterpart of smallBlind for the larger blind.
		bigBlind = new PhraseCategory ("Large blind",
			new string[] {
			string.Empty,
			"#name#, it's only a little more than the other guy.",
			"Take the dive #name#, everyone's gotta' do it.",
			"Afraid of the big blind #name#?",
			"Large blind time #name#. Win it back if you can.",
			"Throw it in the pot #name#. Ain't nothing in the end.",
			"Big blind's not so bad, #name#.",
			"Nothing happens without at least a little bit in the pot #name#.",
			"Flip 'em in and win them back #name#.",
			"A little for a lot #name#, if you're the optimistic kind.",
			"With luck, #name#, you'll see it back in your pile in just a bit.",
			"A large blind is like a license to steal your opponent's chips later on #name#.",
			"Every pot needs a large blind #name#. Especially the ones you plan on winning yourself.",
			"#name#, casually throw in the large blind like it'll be back where it belongs in no time.",
			"The pot needs your large blind #name#_. It needs it like a lawyer needs criminals.",
			"#name#, pay your debt to the pot and the pot will pay back, if you're lucky.",
			"What's one teensy weensy large blind when you could win the whole thing back in an instant #name#?",
			"Pay your debt to the almighty poker gods, #name#, and in all likelihood they may pay you back. They rarely do though.",
			"#name#, you are hereby mandated to submit to the table your large blind.",
			"#name#, think of it as an investment on the future health of our little game here.",
			"You're doing a good deed #name#. A good deed.",
			"Everybody's gotta' put in the large blind at some point #name#. Your turn.",
			"Card games don't work without a starter pot #name#. Make it happen.",
			"Give the table a reason to play #name#.",
			"It wouldn't be poker if you didn't have to throw in a dime now and again #name#.",
			"A small sacrifice for a potentially large payoff #name#.",
			"The faster you get this part over with the faster you can try and win it back #name#.",
			"A tiny little pot for you to fawn over #name#. Every pot grows at least a little.",
			"Let go of a small sum for the chance at a big return #name#.",
			"Let's get this hand going #name#.",
			"Large blinds are an essential element to the game every poker player needs to accept. That includes you #name#, right now.",
			"The large blind really isn't that large #name#, especially when you consider just how large that pot can get.",
			"Turn that measly sum over and we can get the real games started #name#."
			
		});
		
		// Unlike the other lists, these lines carry no #name# token, even though the description
		// mentions one.
		flop = new PhraseCategory ("First three cards dealer shows (didn't have #name# spots in the sample)",
			new string[] {
			string.Empty,
			"Here comes the flop. My favorite part, personally.",
			"I've got this neat trick where everybody's money is on the line and it's the cards I show that matters.",
			"Three cards to change your fate.",
			"Were they what you wanted? What about needed?",
			"Flip 'em then love 'em or hate 'em. Your choice, really.",	
			"It's fun right? Finding out if you stand a chance.",
			"Wouldn't be an exciting game if there wasn't an exciting moment now and again.",
			"I love seeing your faces after this part.",
			"Uh oh. Somebody's not so happy.",
			"For everybody to see, I give you these three.",
			"My big moment.",
			"These are the three most important cards of the whole hand. Well, except for the ones you already have. ",
			"Every time I do this it's like a brand new day. Opportunity is here, my friends.",
			"Opportunity abound, people.",
			"Heads up now, your future success rests on these cards",
			"Such apprehension, such fear. The flop is out.",
			"I can feel your eyes on the screen. These cards are really important aren't they?",
			"Destiny in three cards my friends.",
			"On the flop it isn't necessarily the cards that can help you win. It's how everyone else looks at them.",
			"Your cards don't mean anything without mine.",
			"Every time I do this a little 'ta-da' sound effect goes off in my head.",
			"These are the cards that really matter. They're the ones you can see everybody else has.",
			"The flop brings players together like wild animals at a floundering oasis.",
			"Keep your eyes on the players. These cards aren't going anywhere.",
			"Luck and mystery in one little set of three.",
			"Plop goes the flop says the juvenile poet wrangling around inside me.",
			"Concern turns to hope or dismay in an instant. Where do you fall now?",
			"Was the flop exactly what you needed it to be? It always is for the dealer.",
			"Common ground in a game of deceit is the most fertile place to be.",
			"Hey, I just deal the cards. I don't determine if they fall in your favor.",
			"Table cards are good predictive tool as any other kind. It's just a more immediate kind of prediction.",
			"Kerplunk, your future fortunes laid out for everyone to see."
			
		});

	}
	
	
	/// <summary>
	/// Clears shown on every category field in the class, grouped the same way as the declarations.
	/// Call it only after initialize: before that the fields are null, and the first assignment
	/// throws NullReferenceException. A category field added to the class needs its own line here,
	/// since nothing walks the fields automatically.
	/// </summary>
	public static void resetShownFlag() {
		bluffWin.shown = false;
		threeInARowWin.shown = false;
		twoInARowWin.shown = false;
		allInWin.shown = false;
		fullhouseAceWin.shown = false;
		aceHighWin.shown = false;
		twoPairsAceWin.shown = false;
		pairAceWin.shown = false;
		straightAceLowWin.shown = false;
		straightAceHighWin.shown = false;
		pairKingWin.shown = false;
		twoPairAcesEightWin.shown = false;
		flushWin.shown = false;
		fourOfAKindWin.shown = false;
		pairQueenWin.shown = false;
		straightFlushAceHighWin.shown = false;
		straightFlushAceLowWin.shown = false;
		straightWin.shown = false;
		straightFlushWin.shown = false;
		threeOfAKindTenWin.shown = false;
		threeOfAKindWin.shown = false;
		twoPairsWin.shown = false;

		// Loss group. It is listed in a different order from its creation, which makes no
		// difference to a plain reset.
		allInLoss.shown = false;
		millionLoss.shown = false;
		straightLoss.shown = false;
		threeOfAKindLoss.shown = false;
		firstRoundFoldLoss.shown = false;
		lastRoundFoldLoss.shown = false;
		threeInARowLoss.shown = false;
		allRoundsBetLoss.shown = false;
		tenthHandLoss.shown = false;
		
		// Hand-state and betting-round group.
		fourOfAKind.shown = false;
		threeTens.shown = false;
		threeOfAKind.shown = false;
		twoPairsAcesAndEight.shown = false;
		twoPairs.shown = false;
		fourConsecutiveCardsForStraight.shown = false;
		fourCardsWhichRequire1CardInTheMiddleForStraight.shown = false;
		fourCardsOfSameSuit.shown = false;
		pairOfAces.shown = false;
		pairOfKings.shown = false;
		pairOfTwos.shown = false;
		pairOfSevens.shown = false;
		pairOfThrees.shown = false;
		pairOfFives.shown = false;
		pairOfQueens.shown = false;
		pair.shown = false;
		kingAndJack.shown = false;
		flop.shown = false;
		bigBlind.shown = false;
		smallBlind.shown = false;
		fiveSecsLeft.shown = false;
		checked5Times.shown = false;
		
		// Table, gift, chat and achievement group.
		leavesTable.shown = false;
		takesSeatAndDoesntHaveToWait.shown = false;
		takesSeatWhenHandIsInPlay.shown = false;
		joinsTable.shown = false;
		receiveGift.shown = false;
		sendGift.shown = false;
		buy2OrMoreGits.shown = false;
		speak10orMoreTimes.shown = false;
		newAchievement.shown = false;
	}
	
	/// <summary>
	/// Decides a bluff from the stakes and hand strength alone, without looking at the cards.
	/// Example: allIn false, chipsInPot 5000, minBuyIn 2000 and handStrength 20 give true. The same
	/// pot with handStrength 36 gives false, and a pot of 2000 with allIn false gives false
	/// whatever the strength.
	/// </summary>
	public static bool isBluffWin(bool allIn, long chipsInPot, long minBuyIn, float handStrength) {
		// The pot must be strictly larger than minBuyIn unless the player is all in; a pot equal
		// to it does not qualify.
		if (allIn || chipsInPot > minBuyIn) {
			// The cutoff is strict: 35.9 passes and 36 does not.
			if (handStrength < 36f) {
				return true;
			}
		}
		return false;
	}
	
	public static bool isThreeInARowWin()
	{
		return false;
	}
	
	public static bool isTwoInARowWin()
	{
		return false;
	}
	
	/// <summary>
	/// Reads a showdown result: handDescription names the made hand, and winningCards are codes
	/// whose first character is the rank. Example: "Full House" with {"As","Ad","Ah","9c","9d"}
	/// counts three aces and returns true. With {"Ks","Kd","Kh","As","Ad"} it counts two and
	/// returns false.
	/// </summary>
	public static bool fullHouseAceWin(string handDescription, string[] winningCards) {
		// A null for either input means no match, so callers do not need to guard before asking.
		if (handDescription == null || winningCards == null) {
			return false;
		}
		// Lowercasing first lets "Full House" and "FULL HOUSE" match; any other wording, such as
		// "fullhouse", does not.
		if (handDescription.ToLower().Equals("full house")) {
			int aceCount = 0;
			foreach (string winningCard in winningCards) {
				// Only the first character is read, so "As" and "Ah" both count. An empty string
				// here throws IndexOutOfRangeException, and a null element throws
				// NullReferenceException.
				if (winningCard[0] == 'A') {
					aceCount++;
				}
			}
			// Three aces make the hand aces full; a pair of aces under three of another rank falls
			// short.
			return aceCount >= 3;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Same shape as fullHouseAceWin, with "high card" and a single ace. Example: "High Card" with
	/// {"Ah","Jd","9s","6c","3h"} returns true, while a high-card hand led by a king finds no 'A'
	/// and returns false.
	/// </summary>
	public static bool isAceHighWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("high card")) {
			int aceCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'A') {
					aceCount++;
				}
			}
			// One ace anywhere among the winning cards is enough; the order of the codes does not
			// matter.
			return aceCount >= 1;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Requires "two pair" and two or more ace codes, so aces with any second pair pass, aces and
	/// eights included. Example: {"Ad","Ac","4s","4h","Jc"} counts two aces and returns true.
	/// </summary>
	public static bool istwoPairsAceWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("two pair")) {
			int aceCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'A') {
					aceCount++;
				}
			}
			return aceCount >= 2;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// "pair" with at least two ace codes. Example: {"As","Ah","Kd","9c","3s"} returns true;
	/// {"Ks","Kh","Ad","9c","3s"} counts one ace and returns false.
	/// </summary>
	public static bool isPairAceWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("pair")) {
			int aceCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'A') {
					aceCount++;
				}
			}
			return aceCount >= 2;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Tells A-2-3-4-5 apart from other straights by the presence of both an ace and a five.
	/// Example: "Straight" with {"Ad","2c","3s","4h","5d"} returns true.
	/// </summary>
	public static bool isStraightAceLowWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("straight")) {
			int aceCount = 0, fiveCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'A') {
					aceCount++;
				}
				if (winningCard[0] == '5') {
					fiveCount++;
				}
			}
			// Both ranks must appear. A-K-Q-J-10 has no five, so it fails here and passes
			// isStraightAceHighWin instead; 5-6-7-8-9 has no ace and fails too.
			return aceCount >= 1 && fiveCount >= 1;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Tells A-K-Q-J-10 apart by holding both an ace and a king. K-Q-J-10-9 lacks the ace and
	/// A-2-3-4-5 lacks the king, so neither passes.
	/// </summary>
	public static bool isStraightAceHighWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("straight")) {
			int aceCount = 0, kingCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'A') {
					aceCount++;
				}
				if (winningCard[0] == 'K') {
					kingCount++;
				}
			}
			// Both counts must be at least one; for a valid five-card straight each rank appears
			// once.
			return aceCount >= 1 && kingCount >= 1;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// "pair" with two or more king codes. Example: {"Kd","Ks","Qh","7c","2d"} returns true.
	/// </summary>
	public static bool isPairKingWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("pair")) {
			int kingCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'K') {
					kingCount++;
				}
			}
			return kingCount >= 2;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// "two pair" with at least two ace codes and at least two eight codes. Example:
	/// {"As","Ac","8d","8h","Kc"} returns true, while aces and nines return false.
	/// </summary>
	public static bool isTwoPairAcesEightWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("two pair")) {
			int aceCount = 0, eightCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'A') {
					aceCount++;
				}
				if (winningCard[0] == '8') {
					eightCount++;
				}
			}
			// Both conditions must hold. Aces and eights also pass istwoPairsAceWin, so both
			// checks accept this hand.
			return aceCount >= 2 && eightCount >= 2;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Only the description decides, so winningCards may be null here without making the result
	/// false.
	/// </summary>
	public static bool isFlushWin(string handDescription, string[] winningCards) {
		if (handDescription == null) {
			return false;
		}
		return handDescription.ToLower().Equals("flush");
	}
	
	/// <summary>
	/// Decided by the description alone; the winning cards are not read and may be null.
	/// </summary>
	public static bool isFourOfAKindWin(string handDescription, string[] winningCards) {
		if (handDescription == null) {
			return false;
		}
		return handDescription.ToLower().Equals("four of a kind");
	}
	
	/// <summary>
	/// "pair" with two or more queen codes. Example: {"Qd","Qs","9h","5c","2d"} returns true.
	/// </summary>
	public static bool isPairQueenWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("pair")) {
			int queenCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'Q') {
					queenCount++;
				}
			}
			return queenCount >= 2;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Same ace-and-king test as isStraightAceHighWin, but on the description "straight flush". The
	/// suit is not checked here; it is taken from the description.
	/// </summary>
	public static bool isStraightFlushAceHighWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("straight flush")) {
			int aceCount = 0, kingCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'A') {
					aceCount++;
				}
				if (winningCard[0] == 'K') {
					kingCount++;
				}
			}
			return aceCount >= 1 && kingCount >= 1;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Same ace-and-five test as isStraightAceLowWin, but on "straight flush", singling out
	/// A-2-3-4-5 of one suit.
	/// </summary>
	public static bool isStraightFlushAceLowWin(string handDescription, string[] winningCards) {
		if (handDescription == null || winningCards == null) {
			return false;
		}
		if (handDescription.ToLower().Equals("straight flush")) {
			int aceCount = 0, fiveCount = 0;
			foreach (string winningCard in winningCards) {
				if (winningCard[0] == 'A') {
					aceCount++;
				}
				if (winningCard[0] == '5') {
					fiveCount++;
				}
			}
			return aceCount >= 1 && fiveCount >= 1;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Accepts any straight, including the two that the ace-ended tests single out. "straight
	/// flush" does not equal "straight", so straight flushes fail here.
	/// </summary>
	public static bool isStraightWin(string handDescription, string[] winningCards) {
		if (handDescription == null) {
			return false;
		}
		return handDescription.ToLower().Equals("straight");
	}
	
	/// <summary>
	/// Accepts any straight flush by description, the ace-high and ace-low ones included.
	/// </summary>
	public static bool isStraightFlushWin(string handDescription, string[] winningCards) {
		if (handDescription == null) {
			return false;
		}
		return handDescription.ToLower().Equals("straight flush");
	}
	
	/// <summary>
	/// Merges the hand's card codes and the community codes into one Card2 array, sorted by val,
	/// which is the form every Card2 test below expects. Example: hand cards with vals 13 and 1 and
	/// community vals 5, 5, 12 come out as 1,5,5,12,13. The Card2 tests read val 1 as an ace and 11
	/// to 13 as jack to king.
	/// </summary>
	public static Card2[] getSortedCards(String[] hand, String[] community) {
		int handLen = 0, communityLen = 0;
		// A null hand or community counts as zero cards. If both are null the result is an empty
		// array, and each Card2 test returns false for it.
		if (hand != null)
		{
			handLen = hand.Length;
		}
		if (community != null)
		{
			communityLen = community.Length;
		}
		Card2[] cards = new Card2[handLen + communityLen];
		
		// j is the shared write position: hand cards fill the front and community cards follow.
		int j = 0;
		for (int i = 0; i < handLen; i++) {
			cards[j++] = new Card2(hand[i]);
		}
			
		for (int i = 0; i < communityLen; i++) {
			cards[j++] = new Card2(community[i]);
		}
		
		// Sorting is what lets the run-based tests find equal and consecutive vals as neighbours.
		sort(cards);
		return cards;
	}
	
	/// <summary>
	/// Exchange sort, ascending by val, done in place on the caller's array. Each outer pass leaves
	/// the smallest remaining val at position i; for seven cards that is 21 comparisons. A swap
	/// with a smaller card can carry one card past its twin, so cards of equal val may end up in a
	/// different order from the input.
	/// </summary>
	public static void sort(Card2[] cards) {
		for (int i = 0; i < cards.Length - 1; i++) {
			for (int j = i + 1; j < cards.Length; j++) {
				// The comparison is strict, so two cards of equal val are never swapped with each
				// other.
				if (cards[i].val > cards[j].val) {					
					Card2 temp = cards[i];
					cards[i] = cards[j];
					cards[j] = temp;
				}
			}
		}
	}
	
	/// <summary>
	/// Walks the sorted array, measuring runs of equal val and keeping the longest. Example: vals
	/// 2,5,5,5,9 give run lengths 1,2,3,1, so the longest is 3 and the result is true. 5,5,5,5,9
	/// reach 4 and give false. Arrays of zero or one card skip the loop and return false.
	/// </summary>
	public static bool isThreeOfAKind(Card2 []sortedCards) {
		// count is the length of the run ending at i+1 and starts at 1 for the first card.
		// maxCount starts at 0, so a one-card array stays below 3.
		int count = 1;
		int maxCount = 0;
		for (int i = 0; i < sortedCards.Length - 1; i++) {
			if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
				count++;
			}
			else {
				// A change of value starts a new run with the next card as its only member.
				count = 1;
			}
			if (maxCount < count) {
				maxCount = count;
			}
		}
		// Exactly three: a full house such as 3,3,3,9,9 passes, but four of a kind does not.
		return maxCount == 3;
	}
	
	/// <summary>
	/// Looks for five distinct consecutive vals in the sorted array. It then checks the ace-high
	/// case separately, because an ace sorts first with val 1. Repeated vals are stepped over, so
	/// 3,4,4,5,6,7 counts 3-4-5-6-7 and returns true.
	/// </summary>
	public static bool isStraight(Card2 []sortedCards) {
		int count = 1;
			
		for (int i = 0; i < sortedCards.Length - 1; i++) {
			if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
				// Duplicates neither extend nor break the run. Skipping the count check is
				// harmless because count did not change.
				continue;
			}
			else if ((sortedCards[i+1].val - sortedCards[i].val) == 1) {
				count++;
			}
			else {
				// Any gap larger than one restarts the run at the next card.
				count = 1;
			}
			// Returns as soon as a run reaches five, so a six-card run stops at its fifth card.
			if (count == 5) {
				return true;
			}
		}
		// Ace-high case: tried only when the lowest card is an ace (val 1) and the highest a king
		// (13), both of which 10-J-Q-K-A needs.
		if ((sortedCards.Length > 0) && ((sortedCards[0].val == 1) && (sortedCards[sortedCards.Length - 1].val == 13))) {
			count = 1;
			// Starts after the ace at index 0. There is no early exit, so count ends as the length
			// of the run that finishes at the last card, the king.
			for (int i = 1; i < sortedCards.Length - 1; i++) {
				if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
					continue;
				}
				else if ((sortedCards[i+1].val - sortedCards[i].val) == 1) {
					count++;
				}
				else {
					count = 1;
				}
			}
			// Four consecutive values ending at the king mean 10-J-Q-K, which with the ace makes
			// the straight. Example: 1,4,10,11,12,13 resets at 4 and at 10, then counts
			// 10,11,12,13 to 4 and returns true. A run from 9 to K would already have returned in
			// the first loop.
			if (count == 4) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Returns true once four neighbouring sorted cards share a val. Example: 7,9,9,9,9 resets
	/// after the 7, then counts the nines up to 4.
	/// </summary>
	public static bool isFourOfAKind(Card2 []sortedCards) {
		int count = 1;
		for (int i = 0; i < sortedCards.Length - 1; i++) {
			if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
				count++;
			}
			else {
				count = 1;
			}
			// Early return; the remaining cards are not examined.
			if (count == 4) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Counts val 10 across the whole array, so sorting is not needed here. Exactly three is
	/// required, and a fourth ten makes it false.
	/// </summary>
	public static bool isThree10s (Card2 []sortedCards) {
		int coun = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 10) {
				coun++;
			}
		}
		return coun == 3;
	}
	
	/// <summary>
	/// Counts runs of equal vals that reach length two, and rejects outright any run longer than
	/// two. Example: 3,3,7,7,9 gives two pairs and true, and 3,3,3,7,7 reaches a run of three and
	/// returns false. Seven cards with three pairs, such as 2,2,5,5,9,9,K, count three and return
	/// true.
	/// </summary>
	public static bool isTwoPairs(Card2[] sortedCards) {
		int count = 1;
		int pairCount = 0;
		for (int i = 0; i < sortedCards.Length - 1; i++) {
			if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
				count++;
			}
			else {
				count = 1;
			}
			// Each run adds one at the moment it reaches two, so each pair is counted once.
			if (count == 2) {
				pairCount++;
			} else if (count > 2) {
				// A run of three or more ends the check at once, even if other pairs were already
				// counted.
				return false;
			}				
		}
		// Two or more, so a third pair among seven cards still passes.
		return pairCount >= 2;
	}
	
	/// <summary>
	/// Counts aces (val 1) and eights (val 8) anywhere in the array. Two or more of each is enough,
	/// so A,A,A,8,8 also returns true.
	/// </summary>
	public static bool isTwoPairAcesAndEight(Card2[] sortedCards) {
		int aceCount = 0;
		int eightCount = 0;
		foreach (Card2 card in sortedCards)
		{		
			if (card.val == 1) {
				aceCount++;
			}	
			if (card.val == 8) {
				eightCount++;
			}
		}
		return aceCount >= 2 && eightCount >= 2;
	}
	
	/// <summary>
	/// Same walk as isStraight, but with a threshold of four distinct consecutive vals. Example:
	/// 5,6,6,7,8 reaches 4 on the 8 and returns true. Five consecutive vals also pass, since the
	/// count hits four on the way.
	/// </summary>
	public static bool isFourConsecutiveForStraight (Card2 []sortedCards) {
		int count = 1;
			
		for (int i = 0; i < sortedCards.Length - 1; i++) {
			if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
				// Duplicates are stepped over without touching the count.
				continue;
			}
			else if ((sortedCards[i+1].val - sortedCards[i].val) == 1) {
				count++;
			}
			else {
				count = 1;
			}
			// First run of four wins; later cards are not examined.
			if (count == 4) {
				return true;
			}
		}
		// Ace-high case for J-Q-K-A: the lowest card must be an ace and the highest a king.
		if ((sortedCards.Length > 0) && ((sortedCards[0].val == 1) && (sortedCards[sortedCards.Length - 1].val == 13))) {
			count = 1;
			// Measures the run that ends at the king, starting after the ace at index 0.
			for (int i = 1; i < sortedCards.Length - 1; i++) {
				if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
					continue;
				}
				else if ((sortedCards[i+1].val - sortedCards[i].val) == 1) {
					count++;
				}
				else {
					count = 1;
				}
			}
			// Three consecutive values ending at the king, J-Q-K, plus the ace make four. Example:
			// 1,2,11,12,13 finds no four in the first loop, then counts 11,12,13 to 3 and returns
			// true. A run from 10 to K would have returned earlier.
			if (count == 3) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Looks for four cards that would form a straight with one rank filled in between them,
	/// allowing a single step of two inside a run. Example: 4,5,7,8 counts 2 on the 5, 3 on the 7
	/// using the gap, and 4 on the 8, returning true. Four consecutive values such as 5,6,7,8 reach
	/// four without the gap and pass too.
	/// </summary>
	public static bool isFourCardsWhichRequire1CardInTheMiddleForStraight (Card2 []sortedCards) {
		int count = 1;
		// Set to 1 once the current run has used its one allowed gap; cleared whenever the run
		// restarts.
		int oneCardMissingFlag = 0;
		for (int i = 0; i < sortedCards.Length - 1; i++) {
			if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
				// Duplicates are stepped over without touching count or the flag.
				continue;
			}
			else if ((sortedCards[i+1].val - sortedCards[i].val) == 1) {
				count++;
			}
			else if ((sortedCards[i+1].val - sortedCards[i].val) == 2 && (oneCardMissingFlag == 0)) {
				// A gap of exactly two is bridged once per run, and the card after the gap still
				// counts as a member.
				count++;
				oneCardMissingFlag = 1;
			} 
			else {
				// A larger gap, or a second gap of two, restarts at count 1 with the gap allowance
				// restored. For 3,5,7,8 the 5-to-7 step lands here, and the run from 7 only
				// reaches 2.
				count = 1;
				oneCardMissingFlag = 0;
			}
			// Returns on the first run that reaches four, whether or not the gap was used.
			if (count == 4) {
				return true;
			}
		}
		// When an ace sits at the front with val 1, the check runs again with the ace moved to the
		// top as 14. That lets runs such as 10-J-K-A or 10-Q-K-A be seen.
		if ((sortedCards.Length > 0) && (sortedCards[0].val == 1)) {
			// Reassigns only the local parameter. sortForAceHigh returns a new array, so the
			// caller's array is left as it was.
			sortedCards = sortForAceHigh(sortedCards);
			
			// Both the count and the gap allowance start afresh for the second pass.
			count = 1;
			oneCardMissingFlag = 0;
			for (int i = 0; i < sortedCards.Length - 1; i++) {
				if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
					continue;
				}
				else if ((sortedCards[i+1].val - sortedCards[i].val) == 1) {
					count++;
				}
				else if ((sortedCards[i+1].val - sortedCards[i].val) == 2 && (oneCardMissingFlag == 0)) {
					count++;
					oneCardMissingFlag = 1;
				} 
				else {
					count = 1;
					oneCardMissingFlag = 0;
				}
			}
			// Unlike the first pass there is no early exit, so only the run ending at the ace
			// counts. Example: 1,10,11,13 becomes 10,11,13,14 and counts 2, 3 (using the gap) and
			// 4, giving true.
			if (count == 4) {
				return true;
			}
		}
		return false;
	}
	
	private static Card2 aceHighCard;
	
	/// <summary>
	/// Returns a new array: the element at index 0 is dropped, the other elements shift down one
	/// place, and aceHighCard is put at the end. Example: vals 1,10,11,13 become 10,11,13,14. Only
	/// index 0 moves, so with two aces the second one, still val 1, becomes the new first element.
	/// Callers must pass a non-empty array, because a length of zero would make the final store use
	/// index -1.
	/// </summary>
	private static Card2[] sortForAceHigh(Card2[] sortedCards) {
		if (aceHighCard == null) {
			aceHighCard = new Card2("As");
			// Built from the code "As" and then given val 14, one above the king's 13, so it sorts
			// after every other card. Its suit comes from "As", whatever the suit of the ace it
			// stands in for.
			aceHighCard.val = 14;
		}
		// Same length as the input: one card removed, one appended.
		Card2 []newSortedCards = new Card2[sortedCards.Length];
		// Starts at 1 to leave out the ace at index 0.
		for (int i = 1; i < sortedCards.Length; i++) {
			newSortedCards[i-1] = sortedCards[i];
		}
		newSortedCards[newSortedCards.Length - 1] = aceHighCard;
		return newSortedCards;
	}
	
	/// <summary>
	/// Tallies suits by the letters s, d, h and c; any other suit character is ignored. Exactly
	/// four in one suit returns true, so five in one suit fails, and so does a spread of three per
	/// suit. The order of the cards does not matter here.
	/// </summary>
	public static bool isFourCardsOfSameSuit(Card2 []sortedCards) {
		// One slot per suit letter, in the order s, d, h, c.
		int []count = new int[4];
		for (int i = 0; i < sortedCards.Length; i++) {
			switch (sortedCards[i].suite) {
			case 's':
				count[0]++;
				break;
			case 'd':
				count[1]++;
				break;
			case 'h':
				count[2]++;
				break;
			case 'c':
				count[3]++;
			break;
			}
		}
		for (int i = 0; i < 4; i++) {
			// Exactly four, so a made flush of five or more in one suit is not reported here.
			if (count[i] == 4) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Counts val 1 over the whole array rather than adjacent runs, and needs exactly two, so three
	/// aces return false. The other isPairOf tests share this shape and differ only in the val
	/// compared.
	/// </summary>
	public static bool isPairOfAces(Card2 []sortedCards) {
		int aceCount = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 1) {
				aceCount++;
			}
		}
		return aceCount == 2;
	}
	
	/// <summary>
	/// Exactly two cards of val 13; a third king returns false.
	/// </summary>
	public static bool isPairOfKings(Card2[] sortedCards) {
		int kingCount = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 13) {
				kingCount++;
			}
		}
		return kingCount == 2;
	}
	
	/// <summary>
	/// Exactly two cards of val 2; a third two returns false.
	/// </summary>
	public static bool isPairOfTwos(Card2[] sortedCards) {
		int count = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 2) {
				count++;
			}
		}
		return count == 2;
	}

	/// <summary>
	/// Exactly two cards of val 7; a third seven returns false.
	/// </summary>
	public static bool isPairOfSevens(Card2[] sortedCards) {
		int count = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 7) {
				count++;
			}
		}
		return count == 2;
	}
	
	/// <summary>
	/// Exactly two cards of val 3; a third three returns false.
	/// </summary>
	public static bool isPairOfThrees(Card2[] sortedCards) {
		int count = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 3) {
				count++;
			}
		}
		return count == 2;
	}

	/// <summary>
	/// Exactly two cards of val 5; a third five returns false.
	/// </summary>
	public static bool isPairOfFives(Card2[] sortedCards) {
		int count = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 5) {
				count++;
			}
		}
		return count == 2;
	}

	/// <summary>
	/// Exactly two cards of val 12; a third queen returns false.
	/// </summary>
	public static bool isPairOfQueens(Card2[] sortedCards) {
		int queenCount = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 12) {
				queenCount++;
			}
		}
		return queenCount == 2;
	}
	
	/// <summary>
	/// Same longest-run walk as isThreeOfAKind, but accepting a longest run of exactly two.
	/// Example: 4,4,9,9,13 gives true, because two pairs still peak at two, while 4,4,4,9 peaks at
	/// three and gives false.
	/// </summary>
	public static bool isPair (Card2 []sortedCards) {
		int count = 1;
		int maxCount = 0;
		for (int i = 0; i < sortedCards.Length - 1; i++) {
			if ((sortedCards[i+1].val - sortedCards[i].val) == 0) {
				count++;
			}
			else {
				count = 1;
			}
			if (maxCount < count) {
				maxCount = count;
			}
		}
		// Zero- and one-card arrays leave maxCount at 0 and return false.
		return maxCount == 2;
	}
	
	/// <summary>
	/// Needs exactly one king (13) and exactly one jack (11) anywhere in the merged cards, so K,K,J
	/// or K,J,J returns false. Sorting is not needed for this count.
	/// </summary>
	public static bool isKingAndJack(Card2[] sortedCards) {
		int kingCount = 0, jackCount = 0;
		for (int i = 0; i < sortedCards.Length; i++) {
			if (sortedCards[i].val == 13) {
				kingCount++;
			}
			if (sortedCards[i].val == 11) {
				jackCount++;
			}
		}
		return (kingCount == 1 && jackCount == 1);
	}
}
