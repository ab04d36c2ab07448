/// <summary>
/// This class has got information about  joining table.
/// </summary>
public class JoinTable
{
	/// <summary>
	/// The casino number.
	/// </summary>
	public int casinoNo;

	/// <summary>
	/// Indicates whether the table is a sit and go table.
	/// </summary>
	public bool isSitNgo;

	/// <summary>
	/// Speed of the table(Normal/fast/Blitz).
	/// </summary>
	public string speed;

	/// <summary>
	/// The unique identifier of the table.
	/// </summary>
	public int tableId;

	/// <summary>
	/// The table name.
	/// </summary>
	public string tableName;

	/// <summary>
	/// The minimum amount to buy in.
	/// </summary>
	public long minBuyIn;

	/// <summary>
	/// The entry fee.
	/// </summary>
	public long entryFee;

	/// <summary>
	/// The table number.
	/// </summary>
	public int tableNo;

	/// <summary>
	/// The owner identifier.
	/// </summary>
	public string ownerId;

	/// <summary>
	/// Initializes a new instance of the <see cref="JoinTable"/> class.
	/// </summary>
	/// <param name="ownerId">Owner identifier.</param>
	public JoinTable(string ownerId)
	{
		// Every other field keeps its default here: zero numbers, false isSitNgo and null strings.
		this.ownerId = ownerId;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="JoinTable"/> class.
	/// </summary>
	/// <param name="isSitNgo">If set to <c>true</c> is sit ngo.</param>
	/// <param name="speed">Speed.</param>
	/// <param name="tableId">Table identifier.</param>
	/// <param name="tableNo">Table no.</param>
	/// <param name="tableName">Table name.</param>
	/// <param name="minBuyIn">Minimum buy in.</param>
	/// <param name="casinoNo">Casino no.</param>
	/// <param name="ownerId">Owner identifier.</param>
	public JoinTable(bool isSitNgo, string speed, int tableId, int tableNo, string tableName, long minBuyIn,
		int casinoNo, string ownerId)
	{
		// This overload sets no entry fee, so entryFee stays 0.
		this.isSitNgo = isSitNgo;
		this.speed = speed;
		this.tableId = tableId;
		// The parameter order differs from the field order: tableNo comes before tableName, and
		// casinoNo follows minBuyIn and entryFee.
		this.tableName = tableName;
		this.minBuyIn = minBuyIn;
		this.casinoNo = casinoNo;
		this.tableNo = tableNo;
		this.ownerId = ownerId;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="JoinTable"/> class.
	/// </summary>
	/// <param name="isSitNgo">If set to <c>true</c> is sit ngo.</param>
	/// <param name="speed">Speed.</param>
	/// <param name="tableId">Table identifier.</param>
	/// <param name="tableNo">Table no.</param>
	/// <param name="tableName">Table name.</param>
	/// <param name="minBuyIn">Minimum buy in.</param>
	/// <param name="entryFee">Entry fee.</param>
	/// <param name="casinoNo">Casino no.</param>
	/// <param name="ownerId">Owner identifier.</param>
	public JoinTable(bool isSitNgo, string speed, int tableId, int tableNo, string tableName, long minBuyIn, 
		long entryFee, int casinoNo, string ownerId)
	{
		// Same as the overload without a fee, but entryFee is set as well.
		this.isSitNgo = isSitNgo;
		this.speed = speed;
		this.tableId = tableId;
		this.tableName = tableName;
		this.minBuyIn = minBuyIn;
		this.entryFee = entryFee;
		this.casinoNo = casinoNo;
		this.tableNo = tableNo;
		this.ownerId = ownerId;
	}
}
