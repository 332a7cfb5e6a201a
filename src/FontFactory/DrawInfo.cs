/*
 * Builds the text of two information labels on the main window from the shared FontFactory
 * instance reached through MainProgram.myFontFactory. Both methods have paint-handler signatures
 * but use neither sender nor the event arguments. Each starts from padded headings, adds values
 * only when a font is loaded, then joins the lines with "\n" into the label's Text. A fixed-width
 * font shows its font-wide width in place of each character's own width.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace FontFactory
{
    /// <summary>
    /// Writes character and font information into the main window's labels.
    /// </summary>
    internal class DrawInfo
    {
        #region Public methods

            /// <summary>
            /// Reads the character at CharacterIndex in the current font and writes six lines into
            /// characterInfo; with no font loaded the label shows the headings alone.
            /// </summary>
            public static void DrawCharacterInfo(object sender, System.Windows.Forms.PaintEventArgs e)
            {
                FontFactory mfe = MainProgram.myFontFactory;

                // These padded headings are also the fallback text, so the label keeps its
                // six-line layout when theFont is null.
                string numberLine = "Character Number:     ";
                string charFieldLine = "CHAR field:           ";
                string unicodeLine = "Unicode (hex):        ";
                string widthLine = "Width:                ";
                string sideBearingsLine = "Side-bearings:        ";
                string strokesLine = "Number of strokes:    ";
                string c = "";

                if(mfe.theFont != null)
                {
                    int ch = mfe.CharacterIndex;
                    NXCharacter character = mfe.theFont.Characters[ch];
                    // The shown number is one-based: index 0 appears as "Character Number: 1".
                    numberLine = "Character Number:     " + (ch+1);
                    c = character.fntCharString;
                    // A Windows Forms label treats a single ampersand as a mnemonic prefix, so it
                    // is doubled to display a literal "&".
                    if(c == "&")
                        c = "&&";
                    charFieldLine = "CHAR field:           " + c;
                    // "X4" gives at least four uppercase hex digits, so 65 is shown as "0041".
                    unicodeLine = "Unicode (hex):        " + character.Unicode.ToString("X4");
                    Int32 w = character.Width;
                    // In a fixed-width font the font's Width replaces the character's own width,
                    // so every character reports the same value.
                    if(mfe.theFont.WidthType == (Int32)WidthType.Fixed)
                        w = mfe.theFont.Width;
                    widthLine = "Width:                " + w;
                    Int32 left = character.LeftSideBearing;
                    Int32 right = character.RightSideBearing;
                    sideBearingsLine = "Side-bearings:        " + left + "," + right;
                    strokesLine = "Number of strokes:    " + character.Strokes.Length;
                }

                mfe.characterInfo.Text =
                    numberLine
                    + "\n"
                    + charFieldLine
                    + "\n"
                    + unicodeLine
                    + "\n"
                    + widthLine
                    + "\n"
                    + sideBearingsLine
                    + "\n"
                    + strokesLine;
            }

            /// <summary>
            /// Writes ten lines of font-wide settings from the current font into fontInfo; with no
            /// font loaded only the headings appear.
            /// </summary>
            public static void DrawFontInfo(object sender, System.Windows.Forms.PaintEventArgs e)
            {
                FontFactory      mfe = MainProgram.myFontFactory;
                NXFont               f = mfe.theFont;

                string h =      "Height:               ";
                string w =      "Width:                ";
                string d =      "Descent:              ";
                string x =      "X-height:             ";
                string wt =     "Width Type:           ";
                string shifts = "Shifts:               ";
                string ls =     "Line Spacing:         ";
                string cs =     "Character Spacing:    ";
                string gs =     "Grid Size:            ";
                string numChar= "Number of characters: ";

                if(mfe.theFont != null)
                {
                    h = "Height:               " + f.TotalHeight;
                    // Only fixed-width fonts have one width for the whole font, so variable and
                    // kerned fonts show "----".
                    String sWidthNum = "----";
                    if(mfe.theFont.WidthType == (Int32)WidthType.Fixed)
                        sWidthNum = mfe.theFont.Width.ToString();
                    w = "Width:                " + sWidthNum;
                    d = "Descent:              " + f.Descent;
                    x = "X-height:             " + f.XHeight;
                    // The three shift values are shown in order, separated by ", ", for example
                    // "Shifts: 1, 2, 3".
                    String shiftStr = f.Shift1 + ", " + f.Shift2 + ", " + f.Shift3;
                    shifts = "Shifts:               " + shiftStr;
                    ls = "Line Spacing:         " + ((System.Int32)(f.LineSpacing));
                    cs = "Character Spacing:    " + ((System.Int32)(f.CharSpacing));
                    gs = "Grid Size:            " + ((System.Int32)(f.GridSize));
                    numChar = "Number of characters: " + f.Characters.Length;
                    // The numeric width type is shown with its name; a value matching none of the
                    // three known types leaves the heading with no value.
                    Int32 i = f.WidthType;
                    if(i == (Int32)WidthType.Fixed)
                        wt = "Width Type:           " + i + " (Fixed)";
                    if(i == (Int32)WidthType.Variable)
                        wt = "Width Type:           " + i + " (Variable)";
                    if(i == (Int32)WidthType.Kerned)
                        wt = "Width Type:           " + i + " (Kerned)";
                }

                // The order of the lines here sets the order in which they appear in the label.
                mfe.fontInfo.Text =
                    h
                    + "\n"
                    + w
                    + "\n"
                    + d
                    + "\n"
                    + x
                    + "\n"
                    + wt
                    + "\n"
                    + shifts
                    + "\n"
                    + ls
                    + "\n"
                    + cs
                    + "\n"
                    + gs
                    + "\n"
                    + numChar;
            }

        #endregion
    }
}
