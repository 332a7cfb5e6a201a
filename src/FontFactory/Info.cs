/*
 * Reports on the current font in message boxes, and each method only reads
 * MainProgram.myFontFactory.theFont. The reports cover the codes NXFont.MissingAscii returns,
 * characters sharing a Unicode value, characters with fewer than two strokes and those with the
 * most strokes. MaxStrokes returns the largest stroke count instead. Rows give the character's
 * 1-based number in the font and its CHAR field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace FontFactory
{
class Info
	{
	public static void ASCIIGaps()
	{
	NXFont fnt = MainProgram.myFontFactory.theFont;

	int cp;
	char ch;
	string hex, dec;

	string midfix = "\t   ";

	StringBuilder sb = new StringBuilder();
	sb.Append("Char");
	sb.Append("\t  Hex");
	sb.Append("\t  Decimal\n");

	foreach (int i in NXFont.MissingAscii(fnt))
		{
		cp = i;
		ch = (char) cp;
		sb.Append(ch);
		sb.Append(midfix);
		// X2 pads to at least two hex digits, so code 9 shows as 09.
		hex = cp.ToString("X2");
		sb.Append(hex);
		sb.Append(midfix);
		dec = cp.ToString();
		sb.Append(dec);
		sb.Append("\n");
		}

	string s1 = sb.ToString();
	string s2 = "Missing ASCII Characters";
    MessageBox.Show(s1, s2);
	}

	public static void DuplicateCharacters()
	{
	NXCharacter[] chars = MainProgram.myFontFactory.theFont.Characters;
	NXCharacter[] list = (NXCharacter[])chars.Clone();

	CharacterUnicodeSort comparer = new CharacterUnicodeSort();
	// Sorts a copy, so the font keeps its order and each row gives the character's number in it.
	Array.Sort(list, comparer.Compare);

	string s2;

	StringBuilder sb = new StringBuilder();
	sb.Append("Char");
	sb.Append("     Glyph\n");
		
	int limit=0;	
	// Neighbours in the sorted copy are compared by Unicode, and each matching pair adds a row for
	// the first of the two. Three characters sharing a value therefore give two rows, and rows
	// stop after 20.
	for (int i=0; i<list.Length-1; i++)
		{
		if (limit<20 && list[i].Unicode == list[i+1].Unicode)
			{
			// The position in the font's own array, found by searching it for this entry of the
			// sorted copy.
			int number = Array.IndexOf(chars, list[i]) + 1;
			s2 = "  ";
			if (number < 10) s2 = "    ";
			if (number < 100) s2 = "   ";
			sb.Append(s2);
			sb.Append(number);
			sb.Append("  \t");
			sb.Append(list[i].fntCharString);
			sb.Append("\n");
			limit++;
			}
		}

	string s1 = sb.ToString();
	string s3 = "Duplicated Characters";
    MessageBox.Show(s1, s3);
	}

	public static void EmptyCharacters()
	{
	NXFont fnt = MainProgram.myFontFactory.theFont;

	int count = fnt.Characters.Length;

	string s2, s3;
	int j;
	NXCharacter theChar;

	StringBuilder sb = new StringBuilder();
	sb.Append("Char");
	sb.Append("     Glyph\n");

	for (int i=0; i<count; i++)
		{
		theChar = fnt.Characters[i];		
		j = theChar.Strokes.Length;
		s2 = theChar.fntCharString;
		// A character is listed when its Strokes array has fewer than two entries.
		if (j<2)
			{
			s3 = "  ";
			if (i+1 < 10) s3 = "    ";
			if (i+1 < 100) s3 = "   ";
			sb.Append(s3);
			sb.Append(i+1);
			sb.Append("  \t");
			sb.Append(s2);
			sb.Append("\n");
			}
		}

	string s1 = sb.ToString();
	string s4 = "Characters with no strokes";
    MessageBox.Show(s1, s4);
    }
	
	
	public static void LargeCharacters()
	{
	NXFont fnt = MainProgram.myFontFactory.theFont;

	int charCount = fnt.Characters.Length;
	
	List<int> elements = new List<int>(charCount);
	int sLen;
	NXCharacter theChar;
	
	for (int i=0; i<charCount; i++)
		{
		theChar = fnt.Characters[i];
		elements.Add(theChar.Strokes.Length);
		}

	elements.Sort();
	elements.Reverse(); // largest first

	int outliners = 10;
	int first = Math.Min(outliners, charCount);
	// elements runs largest first, so elements[10] is the eleventh largest count, and only counts
	// strictly above it are listed. With 10 or fewer characters, limit is -1 and every character
	// is listed; a tie between tenth and eleventh place gives fewer than ten rows.
	int limit = first < charCount ? elements[first] : -1;

	string s2, s3;

	StringBuilder theText = new StringBuilder();

	theText.Append("Char     Glyph         Strokes\n");

	
	for (int i=0; i<charCount; i++)
		{
		theChar = fnt.Characters[i];
		
		sLen = theChar.Strokes.Length;
		s2 = theChar.fntCharString;
		if (sLen > limit)
			{
			s3 = "  ";
			if (i+1 < 10) s3 = "    ";
			if (i+1 < 100) s3 = "   ";
			theText.Append(s3);
			theText.Append(i+1);
			theText.Append("  \t");
			theText.Append(s2);
			s3 = "  ";
			if (sLen < 1000) s3 = "   ";
			theText.Append("\t");
			theText.Append(s3);
			theText.Append(sLen);
			theText.Append("\n");
			}
		}

	string str1 = theText.ToString();
	string str4 = "Characters with many strokes";
    MessageBox.Show(str1, str4);
    }

	public static int MaxStrokes()
	{
	NXFont fnt = MainProgram.myFontFactory.theFont;
	
	// An empty font returns 0.
	int j, maxStrokes = 0;

	for (int i=0; i<fnt.Characters.Length; i++)
		{
		NXCharacter theChar = fnt.Characters[i];
		j = theChar.Strokes.Length;
		if (j > maxStrokes) maxStrokes = j;
		}

	return maxStrokes;
	}
	}
}
