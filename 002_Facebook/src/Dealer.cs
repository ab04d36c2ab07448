/*
 * Keeps a shared table of per-dealer display values (a horizontal position and two flags) and
 * plain Dealer records. initDealerPosition must run before the table is read. It fills female
 * entries at keys 0 to n-1 and male entries after them, with n being the female name count from
 * BRIVETO_MainMenu. Dealer itself is a plain data holder filled by its constructor.
 */
using System.Collections.Generic;

public class DealerPosition{
	
	/// <summary>
	/// Static and shared by all callers. It is keyed by dealer index, with female dealers first and
	/// male dealers offset by the female count.
	/// </summary>
	public static Dictionary<int, DealerPosition> dealerPositions = new Dictionary<int, DealerPosition> ();
	
	public int xPos;
	public bool isThreeBack;
	public bool isFourBack;
	
	public DealerPosition ()
	{
	}

	public DealerPosition(int xPos, bool isThreeBack, bool isFourBack)
	{
		this.xPos = xPos;
		this.isThreeBack = isThreeBack;
		this.isFourBack = isFourBack;
	}

	/// <summary>
	/// Each hard-coded array has 16 entries, so the loops assume neither name list is longer than
	/// 16; a longer one would index past the arrays.
	/// </summary>
	public static void initDealerPosition ()
	{
		// Runs once: a second call returns here, which also keeps Dictionary.Add from throwing on
		// keys that already exist.
		if (DealerPosition.dealerPositions.Count > 0)
			return;
		
		DealerPosition dealerPosition = null;

		//for Female
		int[] xPos = new int[] {
			407, 405, 380, 405, 394, 394, 392, 394, 394, 394, 394, 394, 394, 405, 394, 394
		};

		bool[] isThreeBack = new bool[] {
			true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true
		};

		bool[] isFourBack = new bool[] {
			true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true
		};
		
		// Female dealer i goes under key i.
		for (int i = 0; i < BRIVETO_MainMenu.femaleDealerName.Length; i++) {
			dealerPosition = new DealerPosition (xPos[i], isThreeBack[i], isFourBack[i]);
			DealerPosition.dealerPositions.Add (i, dealerPosition);
		}
		
		//for Male
		xPos = new int[] {
			396, 396, 396, 396, 396, 396, 396, 398, 400, 402, 396, 396, 396, 396, 391, 396
		};

		isThreeBack = new bool[] {
			true, true, true, true, false, false, true, true, true, true, true, true, true, true, true, true
		};

		isFourBack = new bool[] {
			true, true, true, true, false, false, false, true, false, true, true, true, true, true, true, true
		};
		
		for (int i = 0; i < BRIVETO_MainMenu.maleDealerName.Length; i++) {
			dealerPosition = new DealerPosition (xPos[i], isThreeBack[i], isFourBack[i]);
			// Male keys are shifted past the female ones; with 16 female names, male index 0 is
			// stored under key 16.
			DealerPosition.dealerPositions.Add (i + BRIVETO_MainMenu.femaleDealerName.Length, dealerPosition);
		}
	}
}

public class Dealer
{
	public string name;
	public int price;
	public bool isFree, isPurchased, isMale;
    public int dealerId;

	public Dealer ()
	{
	}
    
	public Dealer (int dealerId, string name, int price, bool isFree, bool isPurchased, bool isMale)
	{
        this.dealerId = dealerId;
		this.name = name;
		this.price = price;
		this.isFree = isFree;
		this.isPurchased = isPurchased;
		this.isMale = isMale;
	}
}
