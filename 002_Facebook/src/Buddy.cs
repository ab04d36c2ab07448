/*
 * Holds a friend's record (ids, name, chip count, avatar, picture, weekly winnings) and builds it
 * from parsed JSON. The two constructors fill only part of it for callers that create buddies
 * locally. fromJson copies whichever of its seven keys are present. fromLitJson reads six keys
 * without checking for them, and weeklyWinnings is not among them.
 */
using System.Collections.Generic;
using LitJson;

public class Buddy
{
    public string userId;
    public string name;
    public long chipsInHand;
    public string profilePicture, facebookId;
    public int playerAvtarId;
    public long weeklyWinnings;
    
    public Buddy ()
    {
    }
    
    public Buddy (string userId, string name, long chipsInHand)
    {
        this.userId = userId;
        this.name = name;
        this.chipsInHand = chipsInHand;
    }
    
    /// <summary>
    /// profilePicture and weeklyWinnings are left unset here, as null and 0.
    /// </summary>
    public Buddy (string userId, string name, long chipsInHand, int playerAvtarId, string facebookId)
    {
        this.userId = userId;
        this.name = name;
        this.chipsInHand = chipsInHand;
        this.facebookId = facebookId;
        this.playerAvtarId = playerAvtarId;
    }

    public static Buddy fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
        
        Buddy buddy = new Buddy();
        
        if (jsonData.ContainsKey ("userId"))
            buddy.userId = (string)jsonData ["userId"];
        if (jsonData.ContainsKey ("name"))
            buddy.name = (string)jsonData ["name"];
        // A present key whose value is JSON null makes this unbox throw, unlike the string fields,
        // which just become null.
        if (jsonData.ContainsKey ("chipsInHand"))
            buddy.chipsInHand = (long)jsonData ["chipsInHand"];
        if (jsonData.ContainsKey ("profilePicture"))
            buddy.profilePicture = (string)jsonData ["profilePicture"];
        if (jsonData.ContainsKey ("playerAvtarId"))
            buddy.playerAvtarId = (int)(long)jsonData ["playerAvtarId"];
        if (jsonData.ContainsKey ("facebookId"))
            buddy.facebookId = (string)jsonData ["facebookId"];
        if (jsonData.ContainsKey ("weeklyWinnings"))
            buddy.weeklyWinnings = (long)jsonData ["weeklyWinnings"];
        
        return buddy;
    }

    public static Buddy fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        
        // weeklyWinnings is not read here, so a buddy built this way keeps 0 for it. Each of the
        // six keys read is expected in the input.
        return new Buddy() {
            userId = (string) jsonData ["userId"],
            name = (string) jsonData ["name"],
            chipsInHand = (long) jsonData ["chipsInHand"],
            profilePicture = (string) jsonData ["profilePicture"],
            playerAvtarId = (int) jsonData ["playerAvtarId"],
            facebookId = (string) jsonData ["facebookId"],
        };
    }
}
