/*
 * Wraps a server reply listing newly earned achievements together with the player's resulting chip
 * count. Each list element is built by Achievement's matching builder, fromJson for dictionaries
 * and fromLitJson for JsonData.
 */
using System.Collections.Generic;
using LitJson;

public class NewAccomplishments
{
    public Achievement[] newAccomplishments;
    public long chipsInHand;

    public static NewAccomplishments fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
      
        NewAccomplishments newAccomplishment = new NewAccomplishments();

        if (jsonData.ContainsKey ("chipsInHand"))
            newAccomplishment.chipsInHand = (long)jsonData ["chipsInHand"];

        // An absent or null list leaves newAccomplishments null; an empty list gives a zero-length
        // array.
        if (jsonData.ContainsKey ("newAccomplishments") && jsonData ["newAccomplishments"] != null) {
            newAccomplishment.newAccomplishments = new Achievement[((List<object>)jsonData ["newAccomplishments"]).Count];
            for (int i = 0; i < newAccomplishment.newAccomplishments.Length; i++) {
                // Elements that are not objects become null through the as cast and
                // Achievement.fromJson's null check.
                newAccomplishment.newAccomplishments[i] = Achievement.fromJson (((List<object>)jsonData ["newAccomplishments"])[i] as Dictionary<string, object>);
            }
        }

        return newAccomplishment;
    }

    public static NewAccomplishments fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;

        NewAccomplishments newAccomplishment = new NewAccomplishments ();
        // chipsInHand is read without a check here, but the list is optional.
        newAccomplishment.chipsInHand = (long)jsonData ["chipsInHand"];
        
        if (jsonData.ContainsKey ("newAccomplishments") && jsonData ["newAccomplishments"] != null) {
            newAccomplishment.newAccomplishments = new Achievement[jsonData ["newAccomplishments"].Count];
            for (int i = 0; i < newAccomplishment.newAccomplishments.Length; i++) {
                newAccomplishment.newAccomplishments[i] = Achievement.fromLitJson(jsonData ["newAccomplishments"][i]);
            }
        }
        return newAccomplishment;
    }
}
