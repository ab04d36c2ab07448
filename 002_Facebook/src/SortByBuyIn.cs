/*
 * Sorts tables by ascending minBuyIn, so the cheapest buy-in comes first; tables with equal
 * buy-ins compare as 0.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Sort by buy in.
/// </summary>
public class SortByBuyIn:IComparer<Table>
{
	public SortByBuyIn()
	{
	}
	#region IComparer implementation
	public int Compare (Table a, Table b)
	{
		if(a.minBuyIn>b.minBuyIn)
			return 1;
		else if(a.minBuyIn<b.minBuyIn)
			return -1;
		return 0;
	}
	#endregion
}
