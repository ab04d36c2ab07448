/*
 * Parses a side-show exchange between two players: who asked whom, whether it was accepted, both
 * hands as string arrays, and the winner with a hand description. Both builders treat each hand
 * list as optional and leave it null when absent. fromJson also skips missing scalar keys, while
 * fromLitJson reads the five scalars unconditionally.
 */
using System.Collections.Generic;
using LitJson;

public class SideShow
{
    public string fromUserId;
    public string toUserId;
    public bool accepted;
    /// <summary>
    /// Either hand array is null when the message has no list for it.
    /// </summary>
    public string[] fromUserHand;
    public string[] toUserHand;
    public string winnerUserId;
    public string winnerHandDescription;
    
    public static SideShow fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
        

        SideShow sideShow = new SideShow();

        if (jsonData.ContainsKey ("fromUserId"))
            sideShow.fromUserId = (string)jsonData ["fromUserId"];
        if (jsonData.ContainsKey ("toUserId"))
            sideShow.toUserId = (string)jsonData ["toUserId"];
        if (jsonData.ContainsKey ("accepted"))
            sideShow.accepted = (bool)jsonData ["accepted"];
        if (jsonData.ContainsKey ("winnerUserId"))
            sideShow.winnerUserId = (string)jsonData ["winnerUserId"];
        if (jsonData.ContainsKey ("winnerHandDescription"))
            sideShow.winnerHandDescription = (string)jsonData ["winnerHandDescription"];
        
        // The key must hold a list when present and non-null, or the List cast throws.
        if (jsonData.ContainsKey ("fromUserHand") && jsonData ["fromUserHand"] != null) {
            sideShow.fromUserHand = new string[((List<object>)jsonData ["fromUserHand"]).Count];
            for (int i = 0; i < sideShow.fromUserHand.Length; i++) {
                // Each element is cast to string; a JSON null element becomes null in the array.
                sideShow.fromUserHand[i] = (string)((List<object>)jsonData ["fromUserHand"])[i];
            }
        }

        if (jsonData.ContainsKey ("toUserHand") && jsonData ["toUserHand"] != null) {
            sideShow.toUserHand = new string[((List<object>)jsonData ["toUserHand"]).Count];
            for (int i = 0; i < sideShow.toUserHand.Length; i++) {
                sideShow.toUserHand[i] = (string)((List<object>)jsonData ["toUserHand"])[i];
            }
        }
        return sideShow;
    }

    public static SideShow fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        
        // The five scalar keys are read without checks, so each is expected in the input.
        SideShow sideShow = new SideShow ();
        sideShow.fromUserId = (string)jsonData ["fromUserId"];
        sideShow.toUserId = (string)jsonData ["toUserId"];
        sideShow.accepted = (bool)jsonData ["accepted"];
        sideShow.winnerUserId = (string)jsonData ["winnerUserId"];
        sideShow.winnerHandDescription = (string)jsonData ["winnerHandDescription"];
        
        // An empty list gives a zero-length array, not null.
        if (jsonData.ContainsKey ("fromUserHand") && jsonData ["fromUserHand"] != null) {
            sideShow.fromUserHand = new string[jsonData ["fromUserHand"].Count];
            for (int i = 0; i < sideShow.fromUserHand.Length; i++) {
                sideShow.fromUserHand[i] = (string)jsonData ["fromUserHand"][i];
            }
        }
        if (jsonData.ContainsKey ("toUserHand") && jsonData ["toUserHand"] != null) {
            sideShow.toUserHand = new string[jsonData ["toUserHand"].Count];
            for (int i = 0; i < sideShow.toUserHand.Length; i++) {
                sideShow.toUserHand[i] = (string)jsonData ["toUserHand"][i];
            }
        }
        return sideShow;
    }
}
