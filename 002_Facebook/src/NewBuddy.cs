/*
 * Holds a minimal buddy reference (user id and name) and builds it from parsed JSON. fromJson
 * skips missing keys, and fromLitJson reads both unconditionally.
 */
using System.Collections.Generic;
using LitJson;

public class NewBuddy
{
    public string userId;
    public string name;
   
    public NewBuddy ()
    {
    }
    
    public NewBuddy (string userId, string name)
    {
        this.userId = userId;
        this.name = name;
    }
    
    public static NewBuddy fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
        

        NewBuddy newBuddy = new NewBuddy ();

        if (jsonData.ContainsKey ("userId"))
            newBuddy.userId = (string)jsonData ["userId"];
        if (jsonData.ContainsKey ("name"))
            newBuddy.name = (string)jsonData ["name"];
        
        return newBuddy;
    }

    public static NewBuddy fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        
        // Both keys are expected in the input here.
        return new NewBuddy() {
            userId = (string) jsonData ["userId"],
            name = (string) jsonData ["name"]
        };
    }
}
