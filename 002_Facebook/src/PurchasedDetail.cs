/*
 * Records one purchase (where it was made, product id, time value in milliseconds) and builds it
 * from parsed JSON or directly through the constructor. fromJson skips missing keys, and
 * fromLitJson reads all three.
 */
using System.Collections.Generic;
using LitJson;

public class PurchasedDetail
{
    public string purchaseLocation;
   public string productId;
   public long purchaseTimeMillis;
   
   public PurchasedDetail ()
   {
   }
    
    /// <summary>
    /// Lets callers build a record locally with all three values at once.
    /// </summary>
    public PurchasedDetail (string purchaseLocation, string productId, long purchaseTimeMillis)
    {
        this.purchaseLocation = purchaseLocation;
        this.productId = productId;
        this.purchaseTimeMillis = purchaseTimeMillis;
    }
    
    public static PurchasedDetail fromJson (Dictionary<string, object> jsonData)
    {
        if (jsonData == null)
            return null;
        
        PurchasedDetail purchase = new PurchasedDetail ();
        
        if (jsonData.ContainsKey ("purchaseLocation"))
            purchase.purchaseLocation = (string)jsonData ["purchaseLocation"];
        if (jsonData.ContainsKey ("productId"))
            purchase.productId = (string)jsonData ["productId"];
        // Kept as long; a present key with a non-integer value makes this unbox throw.
        if (jsonData.ContainsKey ("purchaseTimeMillis"))
            purchase.purchaseTimeMillis = (long)jsonData ["purchaseTimeMillis"];

        return purchase;
    }

    public static PurchasedDetail fromLitJson (JsonData jsonData)
    {
        if (jsonData == null)
            return null;
        // Each of the three keys is expected in the input.
        return new PurchasedDetail() {
            purchaseLocation = (string) jsonData ["purchaseLocation"],
            productId = (string) jsonData ["productId"],
            purchaseTimeMillis = (long) jsonData ["purchaseTimeMillis"],
        };
    }
}
