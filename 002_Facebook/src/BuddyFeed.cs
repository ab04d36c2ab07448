/*
 * Maps one entry of a friends' activity feed from parsed JSON: who produced it (name, ids,
 * avatar), what kind it is, its payload and whether chips were already sent back. The payload
 * stays a raw string for the caller to parse according to feedType. Both builders read the same
 * eight keys. The dictionary version skips missing ones, and the LitJson version reads every one
 * unconditionally.
 */
using System.Collections.Generic;
using LitJson;

public class BuddyFeed
{
    public long feedId;
    //when user generat the feed, this are sender info
    public string userName;
    public string userId;
    public string facebookId;
    public int playerAvtarId;
    //feed data
    public string feedType;
    /// <summary>
    /// Filled from the JSON key "data1", not "jsonString", by both builders.
    /// </summary>
    public string jsonString;
    public bool chipsGiftSent;
    
    public static BuddyFeed fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;

        BuddyFeed buddyFeed = new BuddyFeed();

        if (jsonData.ContainsKey ("feedId"))
            buddyFeed.feedId = (long)jsonData ["feedId"];
        if (jsonData.ContainsKey ("userName"))
            buddyFeed.userName = (string)jsonData ["userName"];
        if (jsonData.ContainsKey ("facebookId"))
            buddyFeed.facebookId = (string)jsonData ["facebookId"];
        if (jsonData.ContainsKey ("userId"))
            buddyFeed.userId = (string)jsonData ["userId"];
        // Unboxed as long before narrowing to int, matching how the dictionary boxes integers.
        if (jsonData.ContainsKey ("playerAvtarId"))
            buddyFeed.playerAvtarId = (int)(long)jsonData ["playerAvtarId"];
        if (jsonData.ContainsKey ("feedType"))
            buddyFeed.feedType = (string)jsonData ["feedType"];
        if (jsonData.ContainsKey ("data1"))
            buddyFeed.jsonString = (string)jsonData ["data1"];
        // A missing key leaves this false; a present key holding JSON null makes the bool unbox
        // throw.
        if (jsonData.ContainsKey ("chipsGiftSent"))
            buddyFeed.chipsGiftSent = (bool)jsonData ["chipsGiftSent"];

        return buddyFeed;
    }

    public static BuddyFeed fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        
        return new BuddyFeed() {
                feedId = (long)jsonData ["feedId"],
                userName = (string) jsonData ["userName"],
                facebookId = (string) jsonData ["facebookId"],
                userId = (string) jsonData ["userId"],
                playerAvtarId = (int) jsonData ["playerAvtarId"],
                feedType = (string) jsonData ["feedType"],
                jsonString = (string) jsonData ["data1"],
                chipsGiftSent = (bool) jsonData ["chipsGiftSent"]
            };
    }
}
