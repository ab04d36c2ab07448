/*
 * Builds a Player, which holds one seat's table state and the player's profile statistics, from
 * JSON that has already been parsed. There are two entry points. fromJson reads a Dictionary of
 * boxed values, in which integers arrive as long and arrays as List<object>, and copies only the
 * keys it finds. fromLitJson reads a LitJson JsonData and indexes every scalar key directly, so
 * only the three array fields are optional there. Both return null for null input and leave any
 * field they do not fill at its default.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class Player 
{
    public string userId;
    public int seatNo;
    public string facebookId;
    public string name;
    public int playerAvtarId;
    public int dealerAvtarId;
    public long chipsOnTable;

    /// <summary>
    /// The card count is a separate field from hand and is filled independently, so it can be
    /// non-zero while hand is null.
    /// </summary>
    public int noOfCardsInHand;
    public long chipsInPot;
    public bool active;
    public bool folded;
    public string lastActionDesc;
    public int lastAmtBet;

    /// <summary>
    /// Array fields stay null unless the source has a non-null entry for their key; they are never
    /// set to an empty array by default.
    /// </summary>
    public string[] hand;
    public string profilePicture;

    // player instrumentation
    public int levelNo;
    public string levelName;
    public int xp;
    public int xpToUnlockNextLevel;
    public long chipsInhand;
    public int handsPlayed;
    public int handsWon;
    public int sitNGoPlayed;
    public int sitNGoWon;
    public long highestWin;
    public string[] highestHand;
    public int[] gifts;
    public bool isBot;
    public bool isBlind;

    /// <summary>
    /// Leaves every field at its default (0, false or null); the two factories fill the fields
    /// afterwards.
    /// </summary>
    public Player()
    {
    }

    /// <summary>
    /// Expects values in the boxed shapes a generic JSON parser produces: string, bool, long, or
    /// List&lt;object&gt; for arrays.
    /// </summary>
    public static Player fromJson(Dictionary<string, object> jsonData)
    {
        if(jsonData == null)
        {
            return null;
        }

        // A key that is absent leaves its field at the default, so a partial dictionary gives a
        // partially filled Player rather than an error.
        Player player = new Player();
    
        if(jsonData.ContainsKey("userId"))
        {
            player.userId = (string)jsonData["userId"];
        }

        if(jsonData.ContainsKey("seatNo"))
        {
            // Unboxing needs the exact boxed type, so the value must be a boxed long before it is
            // narrowed to int; a boxed 3L gives 3, but a boxed int or double throws
            // InvalidCastException.
            player.seatNo = (int)(long)jsonData["seatNo"];
        }

        if(jsonData.ContainsKey("facebookId"))
        {
            player.facebookId = (string)jsonData["facebookId"];
        }

        if(jsonData.ContainsKey("name"))
        {
            player.name = (string)jsonData["name"];
        }

        if(jsonData.ContainsKey("playerAvtarId"))
        {
            player.playerAvtarId = (int)(long)jsonData["playerAvtarId"];
        }

        if(jsonData.ContainsKey("dealerAvtarId"))
        {
            player.dealerAvtarId = (int)(long)jsonData["dealerAvtarId"];
        }

        if(jsonData.ContainsKey("chipsOnTable"))
        {
            player.chipsOnTable = (long)jsonData["chipsOnTable"];
        }

        if(jsonData.ContainsKey("noOfCardsInHand"))
        {
            player.noOfCardsInHand = (int)(long)jsonData["noOfCardsInHand"];
        }

        if(jsonData.ContainsKey("chipsInPot"))
        {
            player.chipsInPot = (long)jsonData["chipsInPot"];
        }

        if(jsonData.ContainsKey("active"))
        {
            // If the key is present with a null value, unboxing to bool throws
            // NullReferenceException, and so do the long and int fields; string fields accept
            // null.
            player.active = (bool)jsonData["active"];
        }
        
        if(jsonData.ContainsKey("folded"))
        {
            player.folded = (bool)jsonData["folded"];
        }

        if(jsonData.ContainsKey("lastActionDesc"))
        {
            player.lastActionDesc = (string)jsonData["lastActionDesc"];
        }

        if(jsonData.ContainsKey("lastAmtBet"))
        {
            player.lastAmtBet = (int)(long)jsonData["lastAmtBet"];
        }

        if(jsonData.ContainsKey("profilePicture"))
        {
            player.profilePicture = (string)jsonData["profilePicture"];
        }

        if(jsonData.ContainsKey("levelNo"))
        {
            player.levelNo = (int)(long)jsonData["levelNo"];
        }

        if(jsonData.ContainsKey("levelName"))
        {
            player.levelName = (string)jsonData["levelName"];
        }

        if(jsonData.ContainsKey("xp"))
        {
            player.xp = (int)(long)jsonData["xp"];
        }

        if(jsonData.ContainsKey("xpToUnlockNextLevel"))
        {
            player.xpToUnlockNextLevel = (int)(long)jsonData["xpToUnlockNextLevel"];
        }

        if(jsonData.ContainsKey("chipsInhand"))
        {
            player.chipsInhand = (long)jsonData["chipsInhand"];
        }

        if(jsonData.ContainsKey("handsPlayed"))
        {
            player.handsPlayed = (int)(long)jsonData["handsPlayed"];
        }

        if(jsonData.ContainsKey("handsWon"))
        {
            player.handsWon = (int)(long)jsonData["handsWon"];
        }

        if(jsonData.ContainsKey("sitNGoPlayed"))
        {
            player.sitNGoPlayed = (int)(long)jsonData["sitNGoPlayed"];
        }

        if(jsonData.ContainsKey("sitNGoWon"))
        {
            player.sitNGoWon = (int)(long)jsonData["sitNGoWon"];
        }

        if(jsonData.ContainsKey("highestWin"))
        {
            player.highestWin = (long)jsonData["highestWin"];
        }

        if(jsonData.ContainsKey("isBot"))
        {
            player.isBot = (bool)jsonData["isBot"];
        }

        if(jsonData.ContainsKey("isBlind"))
        {
            player.isBlind = (bool)jsonData["isBlind"];
        }

        // Both absence and a JSON null are skipped, leaving highestHand null. A list such as
        // ["As","Kd"] gives a string array of length 2, and any element that is not a string or
        // null throws InvalidCastException.
        if(jsonData.ContainsKey("highestHand") && jsonData["highestHand"] != null)
        {
            player.highestHand = new string[((List<object>)jsonData["highestHand"]).Count];
            for(int i = 0; i < player.highestHand.Length; i++)
            {
                player.highestHand[i] = (string)((List<object>)jsonData["highestHand"])[i];
            }

        }

        if(jsonData.ContainsKey("hand") && jsonData["hand"] != null)
        {
            player.hand = new string[((List<object>)jsonData["hand"]).Count];
            for(int i = 0; i < player.hand.Length; i++)
            {
                player.hand[i] = (string)((List<object>)jsonData["hand"])[i];
            }

        }

        if(jsonData.ContainsKey("gifts") && jsonData["gifts"] != null)
        {
            player.gifts = new int[((List<object>)jsonData["gifts"]).Count];
            for(int i = 0; i < player.gifts.Length; i++)
            {
                // Each gift element goes through the same unbox-to-long-then-narrow step as the
                // scalar ints, so every element must be a boxed long.
                player.gifts[i] = (int)(long)((List<object>)jsonData["gifts"])[i];
            }

        }

        // The returned Player is a new instance that shares no arrays with the dictionary, because
        // the string and int arrays are freshly allocated.
        return player;
    }

    /// <summary>
    /// Unlike fromJson, each scalar key is indexed without a ContainsKey check. A missing key
    /// therefore throws rather than leaving a default, and each cast relies on JsonData's explicit
    /// conversion for the stored JSON type.
    /// </summary>
    public static Player fromLitJson(JsonData jsonData)
    {
        if(jsonData == null)
        {
            return null;
        }

        Player player = new Player();
    
        player.userId = (string)jsonData["userId"];
        // Casts the JsonData straight to int, with no intermediate long step as in fromJson.
        player.seatNo = (int)jsonData["seatNo"];
        player.facebookId = (string)jsonData["facebookId"];
        player.name = (string)jsonData["name"];
        player.playerAvtarId = (int)jsonData["playerAvtarId"];
        player.dealerAvtarId = (int)jsonData["dealerAvtarId"];
        player.chipsOnTable = (long)jsonData["chipsOnTable"];
        player.noOfCardsInHand = (int)jsonData["noOfCardsInHand"];
        player.chipsInPot = (long)jsonData["chipsInPot"];
        player.active = (bool)jsonData["active"];
        player.folded = (bool)jsonData["folded"];
        player.lastActionDesc = (string)jsonData["lastActionDesc"];
        player.lastAmtBet = (int)jsonData["lastAmtBet"];
        player.profilePicture = (string)jsonData["profilePicture"];
        player.levelNo = (int)jsonData["levelNo"];
        player.levelName = (string)jsonData["levelName"];
        player.xp = (int)jsonData["xp"];
        player.xpToUnlockNextLevel = (int)jsonData["xpToUnlockNextLevel"];
        player.chipsInhand = (long)jsonData["chipsInhand"];
        player.handsPlayed = (int)jsonData["handsPlayed"];
        player.handsWon = (int)jsonData["handsWon"];
        player.sitNGoPlayed = (int)jsonData["sitNGoPlayed"];
        player.sitNGoWon = (int)jsonData["sitNGoWon"];
        player.highestWin = (long)jsonData["highestWin"];
        player.isBot = (bool)jsonData["isBot"];
        player.isBlind = (bool)jsonData["isBlind"];

        // Only these three array fields are optional here; when one is absent or null it stays
        // null, as in fromJson.
        if(jsonData.ContainsKey("highestHand") && jsonData["highestHand"] != null)
        {
            // Count on a JsonData array gives its number of elements, which sizes the new array
            // before the elements are copied one by one.
            player.highestHand = new string[jsonData["highestHand"].Count];
            for(int i = 0; i < player.highestHand.Length; i++)
            {
                player.highestHand[i] = (string)jsonData["highestHand"][i];
            }

        }

        if(jsonData.ContainsKey("hand") && jsonData["hand"] != null)
        {
            player.hand = new string[jsonData["hand"].Count];
            for(int i = 0; i < player.hand.Length; i++)
            {
                player.hand[i] = (string)jsonData["hand"][i];
            }

        }

        if(jsonData.ContainsKey("gifts") && jsonData["gifts"] != null)
        {
            player.gifts = new int[jsonData["gifts"].Count];
            for(int i = 0; i < player.gifts.Length; i++)
            {
                // Each gift element is converted with JsonData's int conversion rather than by
                // unboxing.
                player.gifts[i] = (int)jsonData["gifts"][i];
            }

        }

        return player;
    }

 }
