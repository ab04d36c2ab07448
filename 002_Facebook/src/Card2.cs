/// <summary>
/// Parses a two-character card code: the first character sets val (A=1, T=10, J/Q/K=11-13, a digit
/// its own value), the second sets suite.
/// </summary>
public class Card2 {

	public int val;
	public char suite;
	
	public Card2(string card) {
		switch(card[0]) {
		case 'A':
			val = 1;
			break;
		case 'T':
			val = 10;
			break;
		case 'J':
			val = 11;
			break;
		case 'Q':
			val = 12;
			break;
		case 'K':
			val = 13;
			break;
		default:
			val = (int) (card[0] - 48);
			break;
		}
		suite = card[1];
	}
}
