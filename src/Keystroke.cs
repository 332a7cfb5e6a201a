using System;
using System.Windows.Forms;

// Keystroke is a helper class that converts a keyevent to an equivalent unicode character. 
// Alphanumeric non-accented keys are mapped directly.
// Non-alphanumeric characters, accented characters, punctuation and other symbols are ignored.

class Keystroke 
	{
	public static int GetUnicode(KeyEventArgs e)
		{
		int result = -1; // no equivalent unicode char found, i.e do nothing

		// KeyCode rather than KeyValue, which under Mono also holds the modifier bits.
		int key = (int)e.KeyCode;

		
		// Key codes 65 to 90 are the letter keys. Shift gives the uppercase code and no shift adds
		// 32, so 'A' (65) becomes 'a' (97).
		bool upperCase = (key > 64) && (key < 91) && (e.Shift == true);
		bool lowerCase = (key > 64) && (key < 91) && (e.Shift == false);
		// Only unshifted top-row digits 48 to 57 are mapped. Shifted digits and every other key
		// return -1.
		bool numeric = (key > 47) && (key < 58) && (e.Shift == false);

		if (upperCase) result = key;
		if (lowerCase) result = key + 32;
		if (numeric) result = key;
		
		return result;
		}
	}
