using System.Collections;
using System.Collections.Generic;

public class SortByLimit:IComparer<Table>
{
		
	public SortByLimit ()
	{
	}
	#region IComparer<Table> implementation

	/// <summary>
	/// The first check uses smallBlind and the second potLimit, so the order mixes two fields.
	/// </summary>
	public int Compare (Table a, Table b)
	{
		if (a.smallBlind > b.smallBlind)
			return 1;
		else if (a.potLimit < b.potLimit)
			return -1;
		return 0;
	}
	#endregion	
}
