/*
 * Sorts tables by descending noOfSeatsTaken, so the fullest tables come first; tables with equal
 * counts compare as 0.
 */
using System.Collections;
using System.Collections.Generic;

public class SortByPlayer : IComparer<Table>
{
		
	public SortByPlayer ()
	{
	}
	#region IComparer<Table> implementation
	
	public int Compare (Table a, Table b)
	{
		if (a.noOfSeatsTaken > b.noOfSeatsTaken)
			return -1;
		else if (a.noOfSeatsTaken < b.noOfSeatsTaken)
			return 1;
		return 0;
	}
	
	#endregion
}
