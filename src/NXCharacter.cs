using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

/*
    Glyph class to represent one vector character within a font
 */

public class NXCharacter
{
    #region public fields

    // Hershey glyph number, or 0 if not a Hershey glyph
    public int HersheyCode;

    // Unicode index number
    public int Unicode;

    // character code as used in .fnt file (2 ASCII characters equating to Unicode number)
    public string fntCharString;

    // character width as used in .fnt file
    public int Width;

    public int LeftOverlapType;

    public int RightOverlapType;

    // path created on memory from Glyph stroke coordinates.
    // used when rendering glyphs in-place in various contexts
    public GraphicsPath Path;

    // Line segments defining the character's design
    public Stroke[] Strokes;

    #endregion

    #region fields and methods for measurement

    /// <summary>
    /// Get the extreme points that define the rectangular perimeter of the character's design
    /// </summary>
    public Point[] InkBox
    {
        // Recomputed from the strokes on every access, so InkXmiddle and InkWidth each scan the
        // strokes twice.
        get { return GetInkBox (this ); }
    }

    // class-wide function to get the perimeter box of a design
    private static Point[] GetInkBox(NXCharacter character)
    {
        // The sentinels start outside the coordinate range the editor uses, so the first stroke
        // end point replaces them. Only stroke end points count, and Move and Draw strokes are
        // treated alike.
        int xmin = 20000;
        int xmax = -10000;
        int ymin = 20000;
        int ymax = -10000;
        foreach ( Stroke stroke in character.Strokes)
        {
            if (stroke.endX < xmin) xmin = stroke.endX;
            if (stroke.endY < ymin) ymin = stroke.endY;
            if (stroke.endX > xmax) xmax = stroke.endX;
            if (stroke.endY > ymax) ymax = stroke.endY;
        }
        // if no strokes, everything is zero
        if (character.Strokes.Length == 0)
        {
            xmin = 0;
            ymin = 0;
            xmax = 0;
            ymax = 0;
        }
        // make the perimeter box
        Point pMin = new Point(xmin, ymin);
        Point pMax = new Point(xmax, ymax);
        Point[] box = { pMin, pMax };
        return box;
    }

    /// <summary>
    /// Get the X-coordinate of resulting design's left point in font units
    /// </summary>
    public int InkXmin
    {
        get { return InkBox[0].X; }
    }

    /// <summary>
    /// Get the X-coordinate of resulting design's right point in font units
    /// </summary>
    public int InkXmax
    {
        get { return InkBox[1].X; }
    }
    /// <summary>
    /// Get the X-coordinate of resulting design's center point in font units
    /// </summary>
    public int InkXmiddle
    {
        get { return (InkXmin + InkXmax) / 2; }
    }

    /// <summary>
    /// Get the overall width of resulting design's left-right dimension in font units
    /// </summary>
    public int InkWidth
    {
        get { return (InkXmax - InkXmin); }
    }

    /// <summary>
    /// Get an array of the character's left and right side bearings, proportional to other glyphs
    /// </summary>
    public int[] SideBearings
    {
        // Example: InkXmin 5, InkXmax 40 and Width 50 give bearings {5, 10}. For a fixed-width font
        // the font's Width replaces the glyph's own.
        get 
        {
            // the curve's left bearing is its left extreme
            int leftSB = InkXmin;

            // the curve's right bearing is its inkbox right coordinate minus its effective width
            int w = Width;

            // if all glyphs share the font's width, use that width
            NXFont f = MainProgram.myFontFactory.theFont;
            if (f.WidthType == (int)WidthType.Fixed)
            {
                w = f.Width;
            }

            // right side bearing is the difference
            int rightSB = w - InkXmax;

            // pack them both in an array of two Int
            int[] sb =  {leftSB, rightSB};
            return sb;
        }
    }

    /// <summary>
    /// Get the left side bearing of the Glyph relative to its default width
    /// </summary>
    public int LeftSideBearing
    {
        get { return SideBearings[0]; }
    }

    /// <summary>
    /// Get the right side bearing of the Glyph relative to its default width
    /// </summary>
    public int RightSideBearing
    {
        get { return SideBearings[1]; }
    }
    #endregion

    /// <summary>
    /// Generate a stand-alone clone of a character, including all the design and metrical data.
    /// </summary>
    /// <param name="oldChar"> The original instance of the Character</param>
    /// <returns> The new instance of the Character</returns>
    public static NXCharacter Copy(NXCharacter oldChar)
    {
        // make a brand new, standalone Character
        NXCharacter newChar = new NXCharacter();

        // start copying all the attributes
        newChar.HersheyCode = oldChar.HersheyCode;
        newChar.Unicode = oldChar.Unicode;
        newChar.fntCharString = oldChar.fntCharString;
        newChar.Width = oldChar.Width;
        newChar.LeftOverlapType = oldChar.LeftOverlapType;
        newChar.RightOverlapType = oldChar.RightOverlapType;
        
        // Path is cloned only when present; otherwise the copy's Path stays null.
        if (oldChar.Path != null)
        {
            newChar.Path = (GraphicsPath)oldChar.Path.Clone();
        }

        // traverse the array of Strokes, copying each one into the new instance
        int nStrokes = oldChar.Strokes.Length;
        // Each Stroke is copied, so Scale and Move can change the copy's coordinates without
        // touching the original.
        Stroke[] newStrokeArray = new Stroke[nStrokes];
        for (int i = 0; i < nStrokes; i++)
            newStrokeArray[i] = Stroke.Copy(oldChar.Strokes[i]);
        newChar.Strokes = newStrokeArray;
        return newChar;
    }


    /// <summary>
    /// Scale the x and/or y dimensions of a character by a given ratio, with a row/column as a fixed point
    /// </summary>
    /// <param name="oldChar"> The original instance of the Character</param>
    /// <param name="xScale"> The X-dimension ratio</param>
    /// <param name="yScale"> The Y-dimension ratio</param>
    /// <param name="origin"> The fixed-point on which to scale outward from</param>
    /// <returns> The new, scaled instance of the Character</returns>
    public static NXCharacter Scale(NXCharacter oldChar, double xScale, double yScale, Point origin)
    {
        double x;
        double y;
        double newX;
        double newY;

        // store the origin coordinates as doubles
        double bx = origin.X;
        double by = origin.Y;

        // start with an identical copy of the Character
        NXCharacter newChar = Copy(oldChar);

        // iterate through all its Strokes
        for (int i = 0; i < oldChar.Strokes.Length; i++)
        {
        
            // get the stroke coordinates
            x = oldChar.Strokes[i].endX;
            y = oldChar.Strokes[i].endY;
            
            // figure the new stroke coordinates
            // based on how far they are from the origin
            // along each dimension, multiplied by the scale factor
            newX = bx + xScale * (x - bx);
            newY = by + yScale * (y - by);
            
            // The cast truncates toward zero. Example: origin X 10, xScale 0.5 and endX 30 give 10
            // + 0.5 * 20 = 20, and a result of -2.5 becomes -2.
            newChar.Strokes[i].endX = (int)newX;
            newChar.Strokes[i].endY = (int)newY;
        }
        return newChar;
    }


    /// <summary>
    /// Move the vector of all the coordinates in a Curve by a delta-X and delta-Y
    /// </summary>
    /// <param name="oldChar"> The original instance of the Character</param>
    /// <param name="dx"> The X-distance moved</param>
    /// <param name="dy"> The Y-distance moved</param>
    /// <returns> The new, moved instance of the Character</returns>
    public static NXCharacter Move(NXCharacter oldChar, double dx, double dy)
    {
        double x;
        double y;
        double newX;
        double newY;
        NXCharacter newChar = Copy(oldChar);

        for (int i = 0; i < oldChar.Strokes.Length; i++)
        {
            // get stroke coordinates
            x = oldChar.Strokes[i].endX;
            y = oldChar.Strokes[i].endY;
            
            // add the delta values to the original coordintes
            newX = x + dx;
            newY = y + dy;
            
            // Fractional deltas are truncated per coordinate, so a move by 0.5 leaves a coordinate
            // of 3 at 3.
            newChar.Strokes[i].endX = (int)newX;
            newChar.Strokes[i].endY = (int)newY;
        }
        return newChar;
    }


    /// <summary>
    /// scale a character instance to take single-pixel designs in a font up to a given thickness,
    /// in such a way that it keeps the glyph's overall dimensions.
    /// </summary>
    /// <param name="oldChar"> The original instance of the Character</param>
    /// <param name="baseHeight"> The baseline height.  Note this is an absolute font unit parameter,
    /// not relative to the glyph design itself </param>
    /// <param name="width"> The font-unit width of the glyph to become</param>
    /// <returns> The new, scaled instance of the Character</returns>
    public static NXCharacter AdjustForThickness(NXCharacter oldChar, double baseHeight, double width)
    {
        // make an identical copy instance of the Character
        NXCharacter newChar = Copy(oldChar);

        // compute the new dimensions as a ratio to the old ones
        Point[] box = GetInkBox(oldChar);
        // The box's lower corner is replaced by (InkXmin, baseHeight), so the height is measured
        // from the baseline rather than from the lowest ink.
        Point basePoint = new Point(box[0].X, (int)baseHeight);
        box[0] = basePoint;
        double oldWidth = box[1].X - box[0].X;
        double oldHeight = box[1].Y - box[0].Y;
        double paneScale = DrawPane.FontToPaneScale();
        // The target thickness is converted from pane units into font units.
        double newWidth = width / paneScale;
        // Example: oldWidth 100 and newWidth 10 give xScale 0.9. The glyph shrinks by the
        // thickness, so a stroke that wide stays within the old box.
        double xScale = (oldWidth - newWidth) / oldWidth;
        double yScale = (oldHeight - newWidth) / oldHeight;
        // A negative ratio would mirror the glyph. It is clamped to a tiny positive value, so the
        // glyph collapses toward the base point instead. Ink of no extent at no thickness gives
        // 0/0, which is clamped the same way, since any ratio leaves that ink where it is.
        if (xScale<0.0 || double.IsNaN(xScale))
        {
            xScale = 0.0001;
        }
        if (yScale < 0.0 || double.IsNaN(yScale))
        {
            yScale = 0.0001;
        }

        // scale it from Base point
        NXCharacter newCurve1 = Scale(newChar, xScale, yScale, box[0]);

        // move it halfway up and over to make it centered
        NXCharacter newCurve = Move(newCurve1, newWidth / 2, newWidth / 2);

        // Shifting by half the thickness on both axes centres the result. Ink spanning 0..90 after
        // scaling moves to 5..95, so a stroke 10 wide covers 0..100.
        return newCurve;
    }


    #region creation from fnt file data

    /// <summary>
    /// Create a Character instance from tokenized input within an fnt file
    /// </summary>
    /// <param name="tokenIndex">The current point-of-focus in the list of tokens</param>
    /// <param name="tokens">The complete list of tokens</param>
    /// <returns>The complete, built Character</returns>
    public static NXCharacter ParseCharacter(int tokenIndex, string[] tokens)
    {
        // tokenIndex is passed by value, so the caller's position is not advanced. It must point
        // at the token just before the quoted code.
        NXCharacter c = new NXCharacter();

        // the next token will be the Unicode string for the Character
        tokenIndex++;

        // get that token as a String
        string ts0 = tokens[tokenIndex];

        // strip out the quotation marks
        int length0 = ts0.Length;
        // Drops the last and then the first character, the enclosing quotes, so 'AB' becomes AB.
        ts0 = ts0.Remove(length0 - 1, 1);
        string ts1 = ts0.Remove(0, 1);

        // fntCharString is the quote-block of 2 Unicode chars
        c.fntCharString = ts1;

        // store the Unicode version
        c.Unicode = GetUnicodeFromCharString(ts1);

        // When the token after the code is LM or LD, the width line was omitted, as GetFntString
        // does for fixed-width fonts. Width and both overlap types then stay 0.
        tokenIndex++;

        // next token will be either LM or other Fnt width parameter
        string ts2 = tokens[tokenIndex];

        // ignore the width comparison since some fonts don't comply
        if ((ts2 != "LM") && (ts2 != "LD"))
        {
            // this token is the width in font units
            string ts3 = tokens[tokenIndex];
            // Otherwise three numbers follow, in the order width, left overlap, right overlap.
            // Convert.ToInt32 throws FormatException on a token that is not numeric.
            c.Width = System.Convert.ToInt32(ts3);
            tokenIndex++;

            // the next token indicates the type of overlap with previous glyph
            string ts4 = tokens[tokenIndex];
            c.LeftOverlapType = System.Convert.ToInt32(ts4);
            tokenIndex++;

            // the final token is the rith overlap type
            string ts5 = tokens[tokenIndex];
            c.RightOverlapType = System.Convert.ToInt32(ts5);
            tokenIndex++;
        }

        // begin to get the Strokes making up the Character
        c.Strokes = GetCharacterStrokes(tokenIndex, tokens);

        return c;
    }


    /// <summary>
    /// Create an indexed array of stroke objects based on an array of fnt-file tokens and a start point
    /// </summary>
    /// <param name="currentIndex">where we are in the token array</param>
    /// <param name="tokens">the token array</param>
    /// <returns>the built array of Stroke objects</returns>
    public static Stroke[] GetCharacterStrokes(int currentIndex, string[] tokens)
    {
        // keep track of how many strokes we get
        int nStrokes = 0;

        // use an open-ended sized array to collect the strokes
        // as-yet unknown size array
        Stroke[] collectStrokes = new Stroke[512];

        // Strokes are gathered in the 512-slot buffer above and then trimmed to the count found,
        // so one glyph holds at most 512 strokes here.
        int tokenCount = tokens.Length;
        int x;
        int y;

        bool done = false;

        // since the current token should be the word LM, we start immediately in a loop
        if (currentIndex >= tokenCount)
        {
            done = true;
        }

        while (!done)
        {
            // Each pass reads one LM or LD keyword plus its X and Y. Any other token, such as the
            // next CHAR, ends the loop without being consumed.
            done = true;
            string coordString = tokens[currentIndex];
            if ((coordString == "LM") || (coordString == "LD"))
            {
                done = false;

                // we get at least one Stroke
                Stroke curStroke = null;
                if (coordString =="LM")
                {
                    curStroke = new Stroke(Stroke.StrokeType.Move );
                }
                if (coordString =="LD")
                {
                    curStroke = new Stroke(Stroke.StrokeType.Draw);
                }

                currentIndex++;

                // get the X coordinate from the next token
                string xString = tokens[currentIndex];
                x = Convert.ToInt32(xString);
                curStroke.endX = x;
                currentIndex++;

                // get the Y coordinate from the next token
                string yString = tokens[currentIndex];
                y = Convert.ToInt32(yString);
                curStroke.endY = y;
                collectStrokes[nStrokes] = curStroke;
                nStrokes++;
                // Stopping at the last token keeps the index from running past the array when the
                // file ends with a glyph.
                if (currentIndex == (tokenCount - 1))
                {
                    done = true;
                }
                else
                {
                    done = false;
                    currentIndex++;
                }
            }
        }

        // now make a normal-sized array based on the array's size when closed
        // Copy the closed-array's Characters into it.

        Stroke[] resizedStrokes = new Stroke[nStrokes];
        
        // close the Glyphs array and return it
        for (int i = 0; i < nStrokes; i++)
        {
            resizedStrokes[i] = collectStrokes[i];
        }
        return resizedStrokes;
    }
    #endregion

    #region Character Operations


    /// <summary>
    /// Set the left and right side bearings of a Character by scaling
    /// </summary>
    /// <param name="character">The Character instance to set</param>
    /// <param name="left">The desired SB</param>
    /// <param name="right">the desired RSB</param>
    /// <returns>The adjusted charater</returns>
    public static NXCharacter SetSideBearings(NXCharacter character, int left, int right)
    {
        // get Character's current ink width
        int ox = character.InkXmin;
        // Example: InkXmin 12, InkWidth 30, left 5 and right 7 give dx -7 and Width 42. The design
        // is only moved, never scaled.
        int w = character.InkWidth;

        // calculate how much space that will take up w/ the new bearings
        int newWidth = w + left + right;

        //  calculate how many units to move towards CSB=0
        int dx = left - ox;

        // make the move
        NXCharacter newChar = NXCharacter.Move(character, dx, 0);

        // set the Width
        newChar.Width = newWidth;

        // the font now carries individual glyph widths
        MainProgram.myFontFactory.theFont.WidthType = (int)WidthType.Variable;

        // Because the whole font was switched to variable width, every glyph's own Width now
        // applies, including glyphs never set this way.
        return newChar;
    }
    #endregion
    #region string rendering functions

    /// <summary>
    /// Render Character in fnt-file format
    /// </summary>
    /// <param name="character"> The Character to convert into a string</param>
    /// <returns> The string</returns>
    public static string GetFntString(NXCharacter character, NXFont font)
    {
        // build the string using a StringBuilder
        StringBuilder sb = new StringBuilder(10000);
        string comma = ",";
        string cr = "\r\n";
        string apostrophe = "'";

        if (character != null)
        {
            sb.Append("CHAR, ");
            sb.Append(apostrophe + character.fntCharString + apostrophe + comma );
            // The cast keeps only the low 16 bits, so codes above U+FFFF show a different
            // character in this annotation.
            sb.Append("  *Character:  " + ((char)character.Unicode).ToString());
            sb.Append(cr);
            // This must match ParseCharacter. A fixed-width font writes no width line, and the
            // reader recognises that by a stroke keyword coming straight after the code.
            if (font.WidthType != (int)WidthType.Fixed)
            {
                sb.Append(" " + character.Width + comma);
                sb.Append(character.LeftOverlapType + comma);
                sb.Append(character.RightOverlapType + comma);
                sb.Append(cr);
            }

            // A glyph without strokes still gets one move to the origin, so its block holds a
            // stroke keyword. Reading it back yields one stroke at 0,0 rather than none.
            if (character.Strokes.Length < 1)
            {
                string s = " LM, 0, 0,";
                sb.Append(s);
                sb.Append(cr);
            }

            foreach (Stroke stroke in character.Strokes)
            {
                sb.Append(Stroke.CreateFntString(stroke));
                sb.Append(cr);
            }
        }
        return sb.ToString();
    }


    /// <summary>
    /// Builds one tab-separated line: decimal code, hex code, the character, fnt code, width, both
    /// side bearings, stroke count and Unicode name. A null character gives an empty string.
    /// </summary>
    public static string GetTableString(NXCharacter character, NXFont font)
    {
        StringBuilder sb = new StringBuilder(300);
        string t = "\t";
        string cr = "\r\n";

        if (character != null)
        {
            int c;
            char ch;
            string s;

            c = character.Unicode;
            sb.Append(c.ToString() + t);
            // X4 pads to at least four hex digits, so 72 gives 0048.
            sb.Append(c.ToString("X4") + t);
            ch = (char)c;
            s = ch.ToString();
            sb.Append(s + t);
            s = character.fntCharString;
            sb.Append(s + t);
            sb.Append(character.Width + t);
            sb.Append(character.LeftSideBearing + t);
            sb.Append(character.RightSideBearing + t);
            sb.Append(character.Strokes.Length + t);
            sb.Append(FontFactory.Unicode.GetName(c));
            sb.Append(cr);

        }
        return sb.ToString();
    }

    /// <summary>
    /// The first cell is a one-based row number. A null slot in Characters yields a null row, which
    /// callers must handle.
    /// </summary>
    public static object[] GetInfoTableRow(int index, NXFont font)
    {
        object[] row = null;

        NXCharacter character = font.Characters[index];

        if (character != null)
        {
            int c = character.Unicode;
            row = new object[] { index + 1, c, c.ToString("X4"), ((char)c).ToString(),
                character.fntCharString, character.Width, character.LeftSideBearing,
                character.RightSideBearing, character.Strokes.Length, FontFactory.Unicode.GetName(c) };
        }
        return row;
    }


    /// <summary>
    /// Same layout as GetInfoTableRow, but with only the editable columns. A null slot again gives
    /// a null row.
    /// </summary>
    public static object[] GetEditTableRow(int index, NXFont font)
    {
        object[] row = null;

        NXCharacter character = font.Characters[index];

        if (character != null)
        {
            int c = character.Unicode;
            row = new object[] { index + 1, ((char)c).ToString(), character.fntCharString,
                character.Width, character.LeftSideBearing, character.RightSideBearing };
        }

        return row;
    }

    public static string GetType3String(NXCharacter character, NXFont font)
    {
        StringBuilder sb = new StringBuilder(10000);
        string cr = "\r\n";
        string n = (character == null) ? null : NXFont.GetPostScriptName(character.fntCharString);

        //
        //Type 3 Font glyph example:
        //
        //        /uni0048 { 867 0 0 0 1000 1000 setcachedevice
        //0   0     moveto
        //0   1339  lineto           1646 1339     lineto
        //        1646 0   lineto      1292 0          lineto
        //        1292 665   lineto      558 665          lineto
        //        558 0    lineto      354 0          lineto
        //        stroke
        //} bind def
        //
        //where \u0048 is Unicode index 72 : the letter H

        if (character != null && n != null)
        {
            sb.Append("/" + n);

            #region common parameters
            // get the ratio of points-to-pixels for the current font
            double height = font.TotalHeight;
            // Scales the font height to a 1000-unit em. Example: TotalHeight 32 gives 31.25; with
            // Width 20 and spacing 4, w is (20 + 4) * 31.25 = 750, truncated to an integer.
            double ratio = 1000 / height;

            // compute the space between characters
            double spacing = font.CharSpacing * (font.TotalHeight - font.Descent);
            // find out how long in pixels the glyph character is
            double rightExtremeX = character.Width + spacing;

            // convert to font units by how many times the pixel height fits into 1000
            int w = (int)(rightExtremeX * ratio);
            #endregion

            // write out the method for constructing this glyph
            sb.Append(" { " + w + " 0 0 0 1000 1000 setcachedevice");
            sb.Append(cr);
            // The setcachedevice operands are advance width w, vertical advance 0 and a fixed 0 0
            // 1000 1000 bounding box. The strokes then build one path that the closing stroke
            // operator paints.
            foreach (Stroke stroke in character.Strokes)
            {
                sb.Append(Stroke.CreateType3String(stroke));
                sb.Append(cr);
            }

            sb.Append("stroke" + cr);
            sb.Append("} bind def" + cr);
        }
        return sb.ToString();
    }

    //
    //Glyph info in SFD format
    // Object name (BeginChar)
    // UNICODE / CodePage index (Try lowercase encoding first)
    // Width
    // PoleList
    // End Char

    // StartChar: one
    // Encoding: 49 49 3
    // Width: 909
    // Fore
    // SplineSet
    // 250 1411 m 1
    // 253 1411 l 1
    // 573 0 l 1
    // 360 0 l 1
    // 250 1411 l 1
    // 782 1300 m 1
    // 696 1382 643 1411 523 1411 c 0
    // 396 1411 l 1
    // 769 0 l 1
    // 557 0 l 1
    // 185 1411 l 1
    // 458 1411 l 2
    // 631 1411 711 1470 782 1300 c 1
    // EndSplineSet
    // EndChar

    public static string GetSfdString(NXCharacter character, NXFont font)
    {
        StringBuilder sb = new StringBuilder(10000);
        string cr = "\r\n";
        string sp = " ";
        string n = (character == null) ? null : NXFont.GetPostScriptName(character.fntCharString);

        if (character != null && n != null)
        {

            sb.Append("StartChar: " + n + cr);

            //write out the character's Unicode and CodePage indices
            int u = character.Unicode;
            // The Unicode value is written twice, once as the encoding index and once as the
            // Unicode value.
            sb.Append("Encoding: " + (u + sp) + (u + cr));

            #region common parameters
            // get the ratio of points-to-pixels for the current font
            double height = font.TotalHeight;
            // Width is computed exactly as in GetType3String, so both exports give the same
            // advance.
            double ratio = 1000 / height;

            // compute the space between characters
            double spacing = font.CharSpacing * (font.TotalHeight - font.Descent);
            // find out how long in pixels the glyph character is
            double rightExtremeX = character.Width + spacing;

            // convert to font units by how many times the pixel height fits into 1000
            int w = (int)(rightExtremeX * ratio);
            #endregion

            // write out the width parameter
            sb.Append("Width: " + w + cr);
            sb.Append("Fore" + cr);
            sb.Append("SplineSet" + cr);

            foreach (Stroke stroke in character.Strokes)
            {
                sb.Append(Stroke.CreateSfdString(stroke));
                sb.Append(cr);
            }
            sb.Append("EndSplineSet" + cr);
            sb.Append("EndChar" + cr);

        }
        return sb.ToString();
    }

    #endregion

    #region character arrays

    // Character arrays occur as state data within the fonts
    //and as temporary used to render strings and such, which
    //data gets applied to the state data.


    /// <summary>
    /// Delete a chosen character from an array
    /// </summary>
    /// <param name="chars"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public static NXCharacter[] DeleteCharacter(NXCharacter[] chars, int index)
    {
        // create a new, shorter array
        int l = chars.Length;
        // Example: 5 items and index 2 give 4 items, with old items 3 and 4 moved to 2 and 3.
        // index must lie in 0..Length-1, and for an empty array the runtime rejects the negative
        // size.
        NXCharacter[] newArray = new NXCharacter[l - 1];

        // copy up to but not including the index
        for (int i = 0; i < index; i++)
        {
            newArray[i] = chars[i];
        }

        // copy the rest, skipping by one
        for (int i = index; i < (l - 1); i++)
        {
            newArray[i] = chars[i + 1];
        }
        return newArray;
    }

    /// <summary>
    /// Insert a given Character into an array
    /// </summary>
    /// <param name="oldChars"> The original array</param>
    /// <param name="index"> The index location for the insertion</param>
    /// <param name="newChar"> The additional character</param>
    /// <returns> The new array </returns>
    public static NXCharacter[] InsertCharacter(NXCharacter[] oldChars, int index, NXCharacter newChar)
    {
        // index may range over 0..Length; an index equal to Length appends at the end.
        int l = oldChars.Length;

        // add one element
        NXCharacter[] newArray = new NXCharacter[l + 1];

        // copy one by one up to the index position
        for (int i = 0; i < index; i++)
        {
            newArray[i] = oldChars[i];
        }

        // copy the rest forward by one position
        for (int i = index + 1; i < (l + 1); i++)
        {
            newArray[i] = oldChars[i - 1];
        }

        // insert the new character at the index position
        newArray[index] = newChar;

        return newArray;
    }
    #endregion

    #region methods to support rendering functions

    /// <summary>
    /// get the Unicode number from a string of 2 ASCII characters
    /// </summary>
    /// <param name="fntCharString"> the string</param>
    /// <returns> The Unicode</returns>
    public static int GetUnicodeFromCharString(string fntCharString)
    {
        // This is a tad tricky, since each 2-char string represents a byte or word.
        int u=0;
        int g = fntCharString.Length;
        // Length 1 means the character itself is the code. Length 2 gives 0, except "$$", which
        // gives 36. For longer strings the first two characters are dropped and the rest is read
        // as a decimal number, so "ab123" gives 123.
        if (g == 1)
        {
            u = fntCharString[0];
        }
        if (g == 2)
        {
            u = 0;
        }
        if (fntCharString=="$$")
        {
            u = 36;
        }
        if (g > 2)
        {
            string t = fntCharString.Remove(0, 2);
            u = Convert.ToInt32(t);
        }
        return u;
    }



    /// <summary>
    /// Utility function to find the closest glyph vertex to a given point
    /// </summary>
    /// <param name="c"> the Character</param>
    /// <param name="p"> the point</param>
    /// <returns> The vertex</returns>
    public static Point GetClosestPoint(NXCharacter c, Point p)
    {
        // Squared distances are compared, so no square root is needed; the start value equals
        // 20000 squared. With no strokes, or none nearer than that, the result is (20000, 20000).
        // On ties the earlier stroke wins.
        double minDist = 400000000.0;
        double currentDist, x, y, xDiff,yDiff;
        int xNearest = 20000;
        int yNearest = 20000;

        double px = p.X;
        double py = p.Y;

        foreach (Stroke s in c.Strokes)
        {
            x = s.endX;
            y = s.endY;
            xDiff = x - px;
            yDiff = y - py;
            currentDist = (xDiff * xDiff) + (yDiff * yDiff);
            if (currentDist < minDist)
            {
                xNearest = (int)x;
                yNearest = (int)y;
                minDist = currentDist;
            }
            
        }
        return new Point(xNearest, yNearest);
    }


    #endregion



}
