/*
 * Parses chip-gift messages. NewChipGift carries one incoming ChipGift plus a count. ChipGift is
 * the gift itself, with sender details, amount and accepted flag. ChipGiftAccepted reports a gift
 * id with updated gift count and chip total. NewChipGift delegates its nested object to ChipGift's
 * builder of the same kind. The dictionary builders skip missing keys, and the LitJson builders
 * read every key.
 */
using System.Collections.Generic;
using LitJson;

public class NewChipGift
{
    
    
    /// <summary>
    /// Null when the message has no "chipGift" object.
    /// </summary>
    public ChipGift chipGift;
    /// <summary>
    /// An int count, read from a boxed long in the dictionary form.
    /// </summary>
    public int newChipGifts;

    public static NewChipGift fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;

        NewChipGift newChip = new NewChipGift();

        // If the value is not a dictionary, the as cast gives null and ChipGift.fromJson returns
        // null rather than throwing.
        if (jsonData.ContainsKey ("chipGift"))
            newChip.chipGift = ChipGift.fromJson ((jsonData ["chipGift"] as Dictionary<string, object>));
        if (jsonData.ContainsKey ("newChipGifts"))
            newChip.newChipGifts = (int)(long)jsonData ["newChipGifts"];
        
        return newChip;
    }

    public static NewChipGift fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        
        // The nested builder is handed jsonData["chipGift"] directly, so the key is expected; a
        // JSON null there yields a null chipGift.
        return new NewChipGift() {
            chipGift = ChipGift.fromLitJson (jsonData ["chipGift"]),
            newChipGifts = (int) jsonData ["newChipGifts"]
            };
    }
}

public class ChipGift
{
    public long chipGiftId;
    public string fromUserId, fromUserName, fromFacebookId;
    public int fromPlayerAvtarId;
    public long amt;
    public bool accepted;
    
    public ChipGift ()
    {
    }

    public static ChipGift fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;

        ChipGift chipGift = new ChipGift();

        if (jsonData.ContainsKey ("chipGiftId"))
            chipGift.chipGiftId = (long)jsonData ["chipGiftId"];
        if (jsonData.ContainsKey ("fromUserId"))
            chipGift.fromUserId = (string)jsonData ["fromUserId"];
        if (jsonData.ContainsKey ("fromUserName"))
            chipGift.fromUserName = (string)jsonData ["fromUserName"];
        if (jsonData.ContainsKey ("fromFacebookId"))
            chipGift.fromFacebookId = (string)jsonData ["fromFacebookId"];
        // Unboxed as long before narrowing, as the dictionary stores integers as long.
        if (jsonData.ContainsKey ("fromPlayerAvtarId"))
            chipGift.fromPlayerAvtarId = (int)(long)jsonData ["fromPlayerAvtarId"];
        if (jsonData.ContainsKey ("amt"))
            chipGift.amt = (long)jsonData ["amt"];
        // Missing means false, so an absent key reads as a gift not yet accepted.
        if (jsonData.ContainsKey ("accepted"))
            chipGift.accepted = (bool)jsonData ["accepted"];
        
        return chipGift;
    }

    public static ChipGift fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        return new ChipGift() {
            chipGiftId = (long) jsonData ["chipGiftId"],
            fromUserId = (string) jsonData ["fromUserId"],
            fromUserName = (string) jsonData ["fromUserName"],
            fromFacebookId = (string) jsonData ["fromFacebookId"],
            fromPlayerAvtarId = (int) jsonData ["fromPlayerAvtarId"],
            amt = (long) jsonData ["amt"],
            accepted = (bool) jsonData ["accepted"]
        };
    }

}

/// <summary>
/// Holds the state after a chip gift is accepted: which gift, the remaining gift count and the chip
/// total.
/// </summary>
public class ChipGiftAccepted
{
    public long chipGiftId;
    public int newChipGifts;
    public long chipsInHand;

    public ChipGiftAccepted ()
    {
    }

    public static ChipGiftAccepted fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;

        ChipGiftAccepted chipGiftAccepted = new ChipGiftAccepted();

        // A present key holding JSON null makes this unbox throw.
        if (jsonData.ContainsKey ("chipGiftId"))
            chipGiftAccepted.chipGiftId = (long)jsonData ["chipGiftId"];
        if (jsonData.ContainsKey ("newChipGifts"))
            chipGiftAccepted.newChipGifts = (int)(long)jsonData ["newChipGifts"];
        if (jsonData.ContainsKey ("chipsInHand"))
            chipGiftAccepted.chipsInHand = (long)jsonData ["chipsInHand"];
        
        return chipGiftAccepted;
    }

    public static ChipGiftAccepted fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        
        return new ChipGiftAccepted() {
            chipGiftId = (long) jsonData ["chipGiftId"],
            newChipGifts = (int) jsonData ["newChipGifts"],
            chipsInHand = (long) jsonData ["chipsInHand"]
        };
    }
}
