/*
 * Stores a guest login record (ids, email, password, last login type, logged-in flag) and builds
 * it from parsed JSON. fromJson fills only the keys present. fromLitJson reads all six and expects
 * each to be there.
 */
using System.Collections.Generic;
using LitJson;

public class Guest
{
    public string userId, name, emailId, lastLoginType, password;
    public bool isLoggedIn;

    public Guest ()
    {
    }

    /// <summary>
    /// Note the parameter order: name comes before userId, and brivetoPswd is stored in password.
    /// </summary>
    public Guest (string name, string userId, string emailId, string brivetoPswd, string lastLoginType, bool isLoggedIn)
    {
        this.name = name;
        this.userId = userId;
        this.emailId = emailId;
        this.lastLoginType = lastLoginType;
        this.password = brivetoPswd;
        this.isLoggedIn = isLoggedIn;
    }

    public static Guest fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
        

        Guest guest = new Guest ();

        if (jsonData.ContainsKey ("userId"))
            guest.userId = (string)jsonData ["userId"];
        if (jsonData.ContainsKey ("name"))
            guest.name = (string)jsonData ["name"];
        if (jsonData.ContainsKey ("emailId"))
            guest.emailId = (string)jsonData ["emailId"];
        if (jsonData.ContainsKey ("lastLoginType"))
            guest.lastLoginType = (string)jsonData ["lastLoginType"];
        // A missing key leaves isLoggedIn false.
        if (jsonData.ContainsKey ("isLoggedIn"))
            guest.isLoggedIn = (bool)jsonData ["isLoggedIn"];
        if (jsonData.ContainsKey ("password"))
            guest.password = (string)jsonData ["password"];

        return guest;
    }

    public static Guest fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        return new Guest() {
            userId = (string) jsonData ["userId"],
            name = (string) jsonData ["name"],
            emailId = (string) jsonData ["emailId"],
            lastLoginType = (string) jsonData ["lastLoginType"],
            isLoggedIn = (bool)jsonData ["isLoggedIn"],
            password = (string) jsonData ["password"],
        };
    }
}
