/// <summary>
/// This class has got information of chips in hand.
/// </summary>
public class ChipsZero
{
	/// <summary>
	/// The chips in hand.
	/// </summary>
	public long chipsInHand;
}
