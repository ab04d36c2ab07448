/// <summary>
/// This class has got information of not enough chips.
/// </summary>
public class NotEnoughChips
{
	/// <summary>
	/// The minimum amount to buy in.
	/// </summary>
	public long minBuyIn;
}
