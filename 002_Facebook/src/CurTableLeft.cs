/// <summary>
/// This class has got information about the table in which you left recently.
/// </summary>
public class CurTableLeft
{
	/// <summary>
	/// The chips in hand.
	/// </summary>
	public long chipsInHand;
}
