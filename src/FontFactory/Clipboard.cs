using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Microsoft.Win32;
using System.Text;			// StringBuilder
using System.Runtime.InteropServices;

namespace FontFactory
{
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

