/*
 * Carries a user's login fields and converts them to and from JSON. toJson serializes the whole
 * object with LitJson's JsonMapper, while the two parsers rebuild only the Facebook id, name,
 * public key and profile picture.
 */
using System.Collections.Generic;
using LitJson;

public class LoginDetail {
    public string userId;
    public string facebookId;
    public string name;
    public string publicKey;
    public string profilePicture;
    public string brivetoEmailId;
    public string brivetoPswd;

    /// <summary>
    /// The parsers use this parameterless constructor and then fill the fields one by one.
    /// </summary>
    public LoginDetail() {
    }

    /// <summary>
    /// The parameters come in a different order from the fields, and url fills profilePicture.
    /// </summary>
    public LoginDetail(string facebookId, string name, string publicKey, string url, string userId, string brivetoEmailId, string brivetoPswd) {
        this.facebookId = facebookId;
        this.name = name;
        this.publicKey = publicKey;
        profilePicture = url;
        this.userId = userId;
        this.brivetoEmailId = brivetoEmailId;
        this.brivetoPswd = brivetoPswd;
    }

    /// <summary>
    /// Returns null for a null argument. Otherwise JsonMapper writes every public field, so userId,
    /// brivetoEmailId and brivetoPswd are included in the output.
    /// </summary>
    public static string toJson(LoginDetail loginD) {
        string jsonString = null;
        if (loginD == null) {
            return jsonString;
        }
        jsonString = LitJson.JsonMapper.ToJson(loginD);
        return jsonString;
    }

    /// <summary>
    /// Only facebookId, name, publicKey and profilePicture are read; userId, brivetoEmailId and brivetoPswd
    /// stay null.
    /// </summary>
    public static LoginDetail fromJson(Dictionary<string, object> jsonData) {
        if (jsonData == null) {
            return null;
        }
        LoginDetail loginDetail = new LoginDetail();
        if (jsonData.ContainsKey("facebookId")) {
            loginDetail.facebookId = (string)jsonData["facebookId"];
        }
        if (jsonData.ContainsKey("name")) {
            loginDetail.name = (string)jsonData["name"];
        }
        if (jsonData.ContainsKey("publicKey")) {
            loginDetail.publicKey = (string)jsonData["publicKey"];
        }
        if (jsonData.ContainsKey("profilePicture")) {
            loginDetail.profilePicture = (string)jsonData["profilePicture"];
        }
        return loginDetail;
    }

    public static LoginDetail fromLitJson(JsonData jsonData) {
        if (jsonData == null) {
            return null;
        }
        LoginDetail loginDetail = new LoginDetail();
        // All four keys are read without ContainsKey checks, so each must be present, unlike in
        // fromJson, where each is optional.
        loginDetail.facebookId = (string)jsonData["facebookId"];
        loginDetail.name =(string) jsonData["name"];
        loginDetail.publicKey = (string)jsonData["publicKey"];
        loginDetail.profilePicture = (string)jsonData["profilePicture"];
        return loginDetail;
    }
}
