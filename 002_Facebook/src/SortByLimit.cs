using System.Collections;
using System.Collections.Generic;

public class SortByLimit:IComparer<Table>
{
		
	public SortByLimit ()
	{
	}
	#region IComparer<Table> implementation

	/// <summary>
	/// Orders by smallBlind first, then by potLimit when the small blinds are equal.
	/// </summary>
	public int Compare (Table a, Table b)
	{
		if (a.smallBlind > b.smallBlind)
			return 1;
		else if (a.smallBlind < b.smallBlind)
			return -1;
		else if (a.potLimit > b.potLimit)
			return 1;
		else if (a.potLimit < b.potLimit)
			return -1;
		return 0;
	}
	#endregion	
}
