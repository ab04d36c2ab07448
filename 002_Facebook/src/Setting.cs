/*
 * Holds the user's settings as static booleans shared by the whole program and overwrites them
 * from parsed JSON. Nothing is returned: each builder writes straight into the shared fields, so a
 * later call replaces earlier values.
 */
using System.Collections.Generic;
using LitJson;

public class Setting
{
    /// <summary>
    /// Neither builder sets isFacebookImage, so it changes only through direct assignment.
    /// </summary>
    public static bool dailyBonus, freeChipGifts, friendsActivity, chatBubble, sound, handStrengthMeter, vibrate, isFacebookImage, pushNotifications;
    /// <summary>
    /// Neither builder touches these two flags.
    /// </summary>
    public static bool isFull, isEmpty;

    /// <summary>
    /// Only the keys present are written; absent settings keep whatever value an earlier call or
    /// assignment left. So calling this with {"sound": false} changes sound alone.
    /// </summary>
    public static void fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return;

        if (jsonData.ContainsKey ("dailyBonus"))
            dailyBonus = (bool)jsonData ["dailyBonus"];
        if (jsonData.ContainsKey ("freeChipGifts"))
            freeChipGifts = (bool)jsonData ["freeChipGifts"];
        if (jsonData.ContainsKey ("friendsActivity"))
            friendsActivity = (bool)jsonData ["friendsActivity"];
        if (jsonData.ContainsKey ("chatBubble"))
            chatBubble = (bool)jsonData ["chatBubble"];
        if (jsonData.ContainsKey ("sound"))
            sound = (bool)jsonData ["sound"];
        if (jsonData.ContainsKey ("vibrate"))
            vibrate = (bool)jsonData ["vibrate"];
        if (jsonData.ContainsKey ("handStrengthMeter"))
            handStrengthMeter = (bool)jsonData ["handStrengthMeter"];
        if (jsonData.ContainsKey ("pushNotifications"))
            pushNotifications = (bool) jsonData["pushNotifications"];
    }

    /// <summary>
    /// Writes seven settings and expects each key; pushNotifications is not read here and keeps its
    /// previous value.
    /// </summary>
    public static void fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return;

        dailyBonus = (bool)jsonData ["dailyBonus"];
        freeChipGifts = (bool)jsonData ["freeChipGifts"];
        friendsActivity = (bool)jsonData ["friendsActivity"];
        chatBubble = (bool)jsonData ["chatBubble"];
        sound = (bool)jsonData ["sound"];
        vibrate = (bool)jsonData ["vibrate"];
        handStrengthMeter = (bool)jsonData ["handStrengthMeter"];
    }
}
