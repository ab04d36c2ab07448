/*
 * Sorts tables by ascending entryFee, so the lowest fee comes first; tables with equal fees
 * compare as 0.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Sort by fee.
/// </summary>
public class SortByFee:IComparer<Table>
{
	public SortByFee()
	{
	}
	#region IComparer implementation

	public int Compare (Table a, Table b)
	{
		if(a.entryFee>b.entryFee)
			return 1;
		else if(a.entryFee<b.entryFee)
			return -1;
		return 0;
	}
	#endregion
}
