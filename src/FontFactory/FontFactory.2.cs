using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Microsoft.Win32;
using System.Text;			// StringBuilder
using System.Runtime.InteropServices;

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

		
		// KeyValue 65 to 90 are the letter keys. Shift gives the uppercase code and no shift adds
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

	// Each missing code is shown as the character itself, two-digit hex and decimal, separated by
	// tabs.
	foreach (int i in NXFont.MissingAscii(fnt))
		{
		cp = i;
		ch = (char) cp;
		sb.Append(ch);
		sb.Append(midfix);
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
	for (int i=0; i<list.Length-1; i++)
		{
		// Sorting by Unicode puts duplicates next to each other, so each pair of equal neighbours
		// is reported once at its second entry. At most 20 rows are listed.
		if (limit<20 && list[i].Unicode == list[i+1].Unicode)
			{
			int number = Array.IndexOf(chars, list[i]) + 1;
			s2 = "  ";
			// Pads the 1-based index to line up the glyph column. 100 overrides 99, so indices
			// below 100 get three spaces and larger ones get two.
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
		// A character with fewer than two strokes counts as empty here, so one stroke is still
		// listed.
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
	// The threshold is the eleventh-largest stroke count. Only characters strictly above it are
	// shown, so ties at the threshold drop out. With ten or fewer characters the limit is -1 and
	// every character is listed.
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

// Clipboard

class Clipboard 
	{
	public const uint CF_ENHMETAFILE = 14U;	// constant lifted from win_user.h
	
	// Wrapper Imports
	// Declare the external functions with PInvoke attributes.
	[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
	public static extern IntPtr GetClipboardData(uint format);

	[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
	public static extern bool IsClipboardFormatAvailable(uint format);

	[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
	static extern bool OpenClipboard(IntPtr hWndNewOwner);

	[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
	static extern bool EmptyClipboard();

	[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
	static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

	[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
	static extern bool CloseClipboard();

	[DllImport("gdi32.dll")]
	static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, IntPtr hNULL);   

	[DllImport("gdi32.dll")]
	static extern bool DeleteEnhMetaFile(IntPtr hemf);

	private static bool CopyMetafile(IntPtr hWnd, Metafile mf)
		{
		bool success = false;
		IntPtr hEMF;
		// GetHenhmetafile leaves mf unusable for drawing or saving, so this must be the last use
		// of the managed metafile.
		hEMF = mf.GetHenhmetafile();    // invalidates mf
		if (!hEMF.Equals(new IntPtr(0)))
			{
			// The clipboard takes ownership of the handle it is given, so a separate copy goes
			// there and the original handle is deleted below whatever happens.
			IntPtr hEMFClipboard = CopyEnhMetaFile(hEMF, new IntPtr(0)); 
			if (!hEMFClipboard.Equals(new IntPtr(0)))
				{ 
				if (OpenClipboard(hWnd))
					{
					if (EmptyClipboard())
						{
						IntPtr hRes = SetClipboardData(CF_ENHMETAFILE, hEMFClipboard);
						// SetClipboardData returns the handle it stored; any other value,
						// including zero, counts as failure.
						success = hRes.Equals(hEMFClipboard);
						}
					CloseClipboard();
					}
				// The clipboard owns the copy only when it stored it.
				if (!success)
					DeleteEnhMetaFile(hEMFClipboard);
				}
			DeleteEnhMetaFile(hEMF);
			}
		return success;
		}
	
	/// <summary>
	/// Copy sample pane graphics to metafile clipboard
	/// </summary>
	public static void CopySampleGraphics()
		{
		// Copy existing graphics to clipboard

		FontFactory ff = MainProgram.myFontFactory;
		NXFont fnt = ff.theFont;
		string sample = ff.SampleText;
		
		// Get drawing graphics

		// In Visual Studio 2005, the graphics retrieved in Paint does not
		// have the EMF compatability required to draw to a metafile. 
		// To fix the problem a metafile is drawn and then the canvas is
		// drawn returning a canvas with the proper EMF compatibility


		// Create the drawing canvas with the proper drawing compatibility

		Graphics g1 = Graphics.FromHwnd(IntPtr.Zero);
		IntPtr h = g1.GetHdc();	
		// EmfOnly records GDI commands only, so any program that reads enhanced metafiles can use
		// the clipboard data.
		Metafile tmp = new Metafile(h, EmfType.EmfOnly);
		g1.ReleaseHdc(h);
		g1.Dispose();

		// Draw the Sample pane to the temporary metafile

		Graphics g2 = Graphics.FromImage(tmp);
		// With no font loaded, an empty metafile is still put on the clipboard.
		if (ff.theFont != null)
			DrawSamplePane.DrawSample(g2, fnt, sample);
		g2.Dispose();

		// Copy the metafile to the clipboard

		CopyMetafile(ff.Handle, tmp);
		tmp.Dispose();
		}
	
	/// <summary>
	/// Copy character pane graphics to metafile clipboard
	/// </summary>
	public static void CopyCharacterGraphics()
		{
		// Copy graphics to metafile

		FontFactory ff = MainProgram.myFontFactory;
		NXFont fnt = ff.theFont;
		int c = ff.CharacterIndex;

		// Get drawing graphics

		// In Visual Studio 2005, the graphics retrieved in Paint does not
		// have the EMF compatability required to draw to a metafile. 
		// To fix the problem a metafile is drawn and then the canvas is
		// drawn returning a canvas with the proper EMF compatibility

		// Create the drawing canvas with the proper drawing compatibility

		Graphics g1 = Graphics.FromHwnd(IntPtr.Zero);
		IntPtr h = g1.GetHdc();	
		Metafile tmp = new Metafile(h, EmfType.EmfOnly);
		g1.ReleaseHdc(h);
		g1.Dispose();

		// Draw the Character pane to the temporary metafile

		Graphics g2 = Graphics.FromImage(tmp);
		if (ff.theFont != null)
			DrawPane.DrawCharacter(g2, fnt, c);
		g2.Dispose();

		// Copy the metafile to the clipboard

		CopyMetafile(ff.Handle, tmp);
		tmp.Dispose();
		}
	
	// Paste the metafile clipboard, if one exists

	public static Metafile PasteGraphics()
		{
		Metafile ret = null;

		FontFactory ff = MainProgram.myFontFactory;

		if (OpenClipboard(ff.Handle))
			{
			// The clipboard must stay open until the handle is wrapped, and then be closed whether
			// or not a metafile was found.
			if (IsClipboardFormatAvailable(CF_ENHMETAFILE))
				{
				IntPtr hEMF = GetClipboardData(CF_ENHMETAFILE);
				if (!hEMF.Equals(new IntPtr(0)))
					{
					// The clipboard still owns the handle, so the Metafile must not delete it.
					ret = new Metafile(hEMF, false);
					}
				}
			CloseClipboard();		
			}
		return ret;
		}
	
	public static void EditCopy()
		{
		FontFactory ff = MainProgram.myFontFactory;
		int ch = ff.CharacterIndex;
		NXCharacter theChar = ff.theFont.Characters[ch];

		// Copy current character

		NXCharacter cpyChar = NXCharacter.Copy(theChar);
		
		// When a selection exists in the current character, only its strokes are copied. Otherwise
		// the whole character is copied.
		if (ch == ff.Selection.CharIndex) 
			{
			// Copy Selected Strokes
		
			cpyChar.fntCharString = "U+0000"; 	// Null name

			List<Stroke> cList = new List<Stroke>();

			foreach (int i in ff.Selection.StrokeIndices)
				{
				cList.Add(theChar.Strokes[i]);
				}

			cpyChar.Strokes = cList.ToArray();
			}

		string result = NXCharacter.GetFntString(cpyChar, ff.theFont);

		System.Windows.Forms.Clipboard.SetText(result);
		}

	public static void EditClear()
		{
		FontFactory ff = MainProgram.myFontFactory;
		int ch = ff.CharacterIndex;
		NXCharacter theChar = ff.theFont.Characters[ch];

		// Clear current character

		if (ch == ff.Selection.CharIndex) 
			EditClearStrokes();
		else
			EditClearCharacter();
		}

	public static void EditClearStrokes()
		{
		FontFactory ff = MainProgram.myFontFactory;
		int ch = ff.CharacterIndex;
		NXCharacter theChar = ff.theFont.Characters[ch];
		
		// Clear Selected Strokes

		theChar.Strokes = Stroke.DeleteStrokes(theChar.Strokes, ff.Selection.StrokeIndices);
		ff.Selection.Clear();
		}

	public static void EditClearCharacter()
		{
		FontFactory ff = MainProgram.myFontFactory;
		int ch = ff.CharacterIndex;

		NXCharacter[] newArray = NXCharacter.DeleteCharacter(ff.theFont.Characters, ch);
		ff.theFont.Characters = newArray;

		// Deleting the last character would leave the index past the end, so it is clamped to the
		// new last slot.
		if (ff.CharacterIndex > newArray.Length - 1)
			{
			ff.CharacterIndex = newArray.Length - 1;
			}

		// Keeps the scrollbar range in step with the character count, one down per deletion.
		ff.characterScroll.Maximum--;

		ff.Selection.Clear();
		ff.RedrawAll();
		}

	public static void EditCut()

		{
		EditCopy();
		// Must follow EditCopy, because clearing removes the selected strokes or the character
		// that EditCopy reads.
		EditClear();
		}

	public static void EditPaste()
		{
		if (System.Windows.Forms.Clipboard.ContainsText())
			{
            string s = System.Windows.Forms.Clipboard.GetText();
			string[] tokens = NXFont.GetTokens(s);

			FontFactory ff = MainProgram.myFontFactory;

			NXCharacter sourceChar = NXCharacter.ParseCharacter(0, tokens);

			// Text copied from a stroke selection carries the null name and is added to the
			// current character. Any other name pastes a whole new character.
			if (sourceChar.fntCharString == "U+0000") 
				{
				EditPasteStrokes(sourceChar);
				}
			else
				{
				EditPasteCharacter(sourceChar);
				}
			}

		MainProgram.myFontFactory.RedrawAll();
		}
	
	public static void EditPasteCharacter(NXCharacter sourceChar)
		{
		FontFactory ff = MainProgram.myFontFactory;
		int ch = ff.CharacterIndex;
		
		NXCharacter[] newArray = NXCharacter.InsertCharacter(ff.theFont.Characters,
			ch, sourceChar);

		ff.theFont.Characters = newArray;
		// Both fonts share the same array after a paste.
		ff.baseFont.Characters = newArray;
		ff.characterScroll.Maximum++;

		if (ff.CharacterIndex > newArray.Length + 1)
			{
			ff.CharacterIndex = newArray.Length + 1;
			}
		}
	
	public static void EditPasteStrokes(NXCharacter sourceChar)
		{
		FontFactory ff = MainProgram.myFontFactory;
		int ch = ff.CharacterIndex;
		
		NXCharacter theChar = ff.theFont.Characters[ch];

		List<Stroke> strokes = new List<Stroke>(theChar.Strokes);
		
		int oldSize = theChar.Strokes.Length;

		// The pasted strokes become the new selection. Their indices start at oldSize because they
		// are appended after the existing strokes.
		ff.Selection.Clear();

		for (int i=0; i<sourceChar.Strokes.Length; i++)
			{
			strokes.Add(sourceChar.Strokes[i]);
			ff.Selection.Add(oldSize + i);
			}

		theChar.Strokes = strokes.ToArray();
		}
	}

}
