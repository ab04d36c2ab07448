/*
 * Builds a DailyBonus from a parsed JSON object, copying day, chipsInHand and bonusValue when
 * their keys exist. A missing key keeps the field default, so day stays 1 and the chip counts stay
 * 0.
 */
using System.Collections.Generic;
using LitJson;

public class DailyBonus {
    public int day = 1;
    public long chipsInHand;
    public long bonusValue;

    public static DailyBonus fromJson(Dictionary<string, object> jsonData) {
        if (jsonData == null) {
            return null;
        }
        DailyBonus dailyBonus = new DailyBonus();
        if (jsonData.ContainsKey("day")) {
            dailyBonus.day = (int)((long)jsonData["day"]);
        }
        if (jsonData.ContainsKey("chipsInHand")) {
            dailyBonus.chipsInHand = (long)jsonData["chipsInHand"];
        }
        if (jsonData.ContainsKey("bonusValue")) {
            dailyBonus.bonusValue = (long)jsonData["bonusValue"];
        }
        return dailyBonus;
    }
}
