/// <summary>
/// The orders the table list can be sorted in.
/// </summary>
public enum Sort
{
	SORT_BY_NAME,
	SORT_BY_NO_OF_PLAYERS,
	SORT_BY_BUY_IN,
	SORT_BY_LIMIT,
	SORT_BY_FEE
}
