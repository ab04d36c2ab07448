/*
 * Builds a Casino (number and name) from parsed JSON. fromJson tolerates missing keys and leaves
 * defaults, while fromLitJson reads both keys unconditionally.
 */
using System.Collections.Generic;
using LitJson;

public class Casino
{
      
    public int casinoNo;
    public string casinoName;

    public static Casino fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;

        Casino casino = new Casino();

        // Unboxes the boxed long before narrowing.
        if (jsonData.ContainsKey ("casinoNo"))
            casino.casinoNo = (int)(long)jsonData ["casinoNo"];
        if (jsonData.ContainsKey ("casinoName"))
            casino.casinoName = (string)jsonData ["casinoName"];

        return casino;
    }

    public static Casino fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;

        return new Casino() {
            casinoNo = (int) jsonData ["casinoNo"],
            casinoName = (string) jsonData ["casinoName"]
        };
    }
}
