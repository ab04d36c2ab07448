/*
 * Parses gift-related server messages. UserGift is one user's list of gift ids. GiftRecieved is a
 * gift sent from one user to another plus a list of UserGift entries. GiftDetail names the giver
 * and recipient of a gift. The dictionary builders check each key and leave absent ones at
 * defaults. The LitJson builders read scalar keys unconditionally and only the arrays are
 * optional. Nested UserGift entries are built by handing each list element to UserGift's matching
 * builder.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// gifts stays null when no list is present, so callers must check it before reading its length.
/// </summary>
public class UserGift
{
    public string userId;
    public int[] gifts;


    public static UserGift fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
        

        UserGift newAccomplishment = new UserGift();

        if (jsonData.ContainsKey ("userId"))
            newAccomplishment.userId = (string)jsonData ["userId"];

        // The key must exist and hold a non-null list; any other non-list value makes the List
        // cast throw.
        if (jsonData.ContainsKey ("gifts") && jsonData ["gifts"] != null) {
            newAccomplishment.gifts = new int[((List<object>)jsonData ["gifts"]).Count];
            for (int i = 0; i < newAccomplishment.gifts.Length; i++) {
                // Each element is a boxed long, unboxed before narrowing to int; e.g. the list [3,
                // 7] becomes {3, 7}.
                newAccomplishment.gifts[i] = (int)(long)((List<object>)jsonData["gifts"])[i];
            }
        }
        return newAccomplishment;
    }

    public static UserGift fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;        
        
        UserGift userGift = new UserGift ();
        userGift.userId = (string)jsonData ["userId"];
        
        // This builder reads the ids from "userGifts", while fromJson reads them from "gifts".
        if (jsonData.ContainsKey ("userGifts") && jsonData ["userGifts"] != null) {
            userGift.gifts = new int[jsonData ["userGifts"].Count];
            for (int i = 0; i < userGift.gifts.Length; i++) {
                userGift.gifts[i] = (int)jsonData ["userGifts"][i];
            }
        }

        return userGift;
    }
}

public class GiftRecieved
{
    public string fromUserId;
    public string fromUserName;
    public string toUserId;
    public int giftId;
    public long price;
    public UserGift[] userGifts;
    

    public static GiftRecieved fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;

        GiftRecieved giftRecieved = new GiftRecieved ();

        if (jsonData.ContainsKey ("fromUserId"))
            giftRecieved.fromUserId = (string)jsonData ["fromUserId"];
        if (jsonData.ContainsKey ("fromUserName"))
            giftRecieved.fromUserName = (string)jsonData ["fromUserName"];
        if (jsonData.ContainsKey ("toUserId"))
            giftRecieved.toUserId = (string)jsonData ["toUserId"];
        if (jsonData.ContainsKey ("giftId"))
            giftRecieved.giftId = (int)(long)jsonData ["giftId"];
        if (jsonData.ContainsKey ("price"))
            giftRecieved.price = (long)jsonData ["price"];
                
        // An empty list yields a zero-length array; an absent or null list leaves userGifts null.
        if (jsonData.ContainsKey ("userGifts") && jsonData ["userGifts"] != null) {
            giftRecieved.userGifts = new UserGift[((List<object>)jsonData ["userGifts"]).Count];
            for (int i = 0; i < giftRecieved.userGifts.Length; i++) {
                // The as cast yields null for an element that is not an object, and
                // UserGift.fromJson then returns null, so that slot stays null instead of
                // throwing.
                giftRecieved.userGifts[i] = UserGift.fromJson (((List<object>)jsonData ["userGifts"])[i] as Dictionary<string, object>);
            }
        }

        return giftRecieved;
    }

    public static GiftRecieved fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        GiftRecieved giftRecieved = new GiftRecieved ();
        giftRecieved.fromUserId = (string)jsonData ["fromUserId"];
        giftRecieved.fromUserName = (string)jsonData ["fromUserName"];
        giftRecieved.toUserId = (string)jsonData ["toUserId"];
        giftRecieved.giftId = (int)jsonData ["giftId"];
        giftRecieved.price = (long)jsonData ["price"];

        // Unlike the scalar fields above, the nested list is optional here.
        if (jsonData.ContainsKey ("userGifts") && jsonData ["userGifts"] != null) {
            giftRecieved.userGifts = new UserGift[jsonData ["userGifts"].Count];
            for (int i = 0; i < giftRecieved.userGifts.Length; i++) {
                giftRecieved.userGifts[i] = UserGift.fromLitJson (jsonData ["userGifts"][i]);
            }
        }
        return giftRecieved;
    }
}

/// <summary>
/// Price is an int here, whereas GiftRecieved keeps it as long.
/// </summary>
public class GiftDetail
{
    public int giftId;
    public int price;
    public string fromUserName;
    public string toUserName;

    public static GiftDetail fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;

        GiftDetail tournamentReward = new GiftDetail();

        if (jsonData.ContainsKey ("giftId"))
            tournamentReward.giftId = (int)(long)jsonData ["giftId"];
        // A price beyond int range is narrowed after unboxing, not rejected.
        if (jsonData.ContainsKey ("price"))
            tournamentReward.price = (int)(long)jsonData ["price"];
        if (jsonData.ContainsKey ("toUserName"))
            tournamentReward.toUserName = (string) jsonData ["toUserName"];
        if (jsonData.ContainsKey ("fromUserName"))
            tournamentReward.fromUserName = (string) jsonData ["fromUserName"];

        return tournamentReward;
    }

    public static GiftDetail fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        return new GiftDetail() {
                giftId = (int) jsonData ["giftId"],
                price = (int) jsonData ["price"],
                toUserName = (string) jsonData ["toUserName"],
                fromUserName = (string) jsonData ["fromUserName"],
            };
    }

}
