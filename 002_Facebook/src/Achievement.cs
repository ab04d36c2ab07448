/*
 * Turns one parsed JSON achievement object into an Achievement, from either a string-to-object
 * dictionary or a LitJson JsonData tree. fromJson copies only the keys it finds, so absent ones
 * stay 0 or null. fromLitJson reads all four keys without checking for them first.
 */
using System.Collections.Generic;
using LitJson;

public class Achievement
{
    public int no;
    public string name;
    public string type;
    public long reward;

    public static Achievement fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
        
        Achievement newAccomplishment = new Achievement ();

        if (jsonData.ContainsKey ("no"))
            newAccomplishment.no = (int)(long)jsonData ["no"];

        if (jsonData.ContainsKey ("name"))
            newAccomplishment.name = (string) jsonData ["name"];

        if (jsonData.ContainsKey ("type"))
            newAccomplishment.type = (string)jsonData ["type"];

        if (jsonData.ContainsKey ("reward"))
            newAccomplishment.reward = (long)jsonData ["reward"];

        return newAccomplishment;
    }

    public static Achievement fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;

        return new Achievement () {
                no = (int) jsonData ["no"],
                name = (string) jsonData ["name"],
                type = (string) jsonData ["type"],
                reward = (long) jsonData ["reward"]
            };
    }
}
