/*
 * Holds one gift's id, name, price and GiftType, set through the four-argument constructor.
 */
using LitJson;

public class Gift
{
    
    public string name;
    public int giftId;
    public GiftType type;
    public long price;

    public Gift ()
    {
    }


    public Gift (int id, string name, long price, GiftType type)
    {
        this.giftId = id;
        this.type = type;
        this.price = price;
        this.name = name;
    }
}
