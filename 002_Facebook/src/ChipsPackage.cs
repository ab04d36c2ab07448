/*
 * Describes purchasable store items and chip packages and builds them from parsed JSON.
 * StoreObject has only a dictionary builder and adds free, gender and purchased flags.
 * ChipsPackage has both a dictionary and a LitJson builder. Prices are normalised to double in
 * every builder so whole-number and fractional JSON prices both load.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// A missing flag key leaves that flag false.
/// </summary>
public class StoreObject
{
    public string productId;
    public string description;
    public double price;
    public long chipAmt;
    public long freeChips;
    public bool isFree,isMale, isPurchased;
    
    /// <summary>
    /// "price" is converted to double, so a whole-number price sent as a JSON integer, which
    /// arrives boxed as long, is accepted too.
    /// </summary>
    public static StoreObject fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
        
        StoreObject storeObject = new StoreObject();
        
        if (jsonData.ContainsKey ("productId"))
            storeObject.productId = (string)jsonData ["productId"];
        if (jsonData.ContainsKey ("description"))
            storeObject.description = (string)jsonData ["description"];
        if (jsonData.ContainsKey ("price"))
            storeObject.price = System.Convert.ToDouble (jsonData ["price"]);
        if (jsonData.ContainsKey ("chipAmt"))
            storeObject.chipAmt = (long)jsonData ["chipAmt"];
        if (jsonData.ContainsKey ("freeChips"))
            storeObject.freeChips = (long)jsonData ["freeChips"];
        if (jsonData.ContainsKey ("isFree"))
            storeObject.isFree = (bool)jsonData ["isFree"];
        if (jsonData.ContainsKey ("isMale"))
            storeObject.isMale = (bool)jsonData ["isMale"];
        if (jsonData.ContainsKey ("isPurchased"))
            storeObject.isPurchased = (bool)jsonData ["isPurchased"];

        return storeObject;
    }
}

/// <summary>
/// A chips package with price, base amount and bonus amount; unlike StoreObject, its dictionary
/// builder lowercases productId.
/// </summary>
public class ChipsPackage
{
    public string productId;
    public string description;
    public double price;
    public long chipAmt;
    public long freeChips;

    public static ChipsPackage fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;

        ChipsPackage chipsPackage = new ChipsPackage();

        // Only this builder lowercases; fromLitJson keeps the id's original case, so ids built the
        // two ways can differ, e.g. "Pack_A" versus "pack_a".
        if (jsonData.ContainsKey ("productId"))
            chipsPackage.productId = ((string)jsonData ["productId"]).ToLower ();
        if (jsonData.ContainsKey ("description"))
            chipsPackage.description = (string)jsonData ["description"];
        // Converted to double, so an integer-valued price in the JSON is accepted too.
        if (jsonData.ContainsKey ("price"))
            chipsPackage.price = System.Convert.ToDouble (jsonData ["price"]);
        if (jsonData.ContainsKey ("chipAmt"))
            chipsPackage.chipAmt = (long)jsonData ["chipAmt"];
        if (jsonData.ContainsKey ("freeChips"))
            chipsPackage.freeChips = (long)jsonData ["freeChips"];

        return chipsPackage;
    }

    public static ChipsPackage fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;

        // Every key is read without a presence check, so each is expected in the input.
        return new ChipsPackage() {

            productId = (string) jsonData ["productId"],
            description = (string) jsonData ["description"],
            price = jsonData ["price"].IsDouble ? (double) jsonData ["price"] : (long) jsonData ["price"],
            chipAmt = (long) jsonData ["chipAmt"],
            freeChips = (long) jsonData ["freeChips"],
        };
    }
    
}
