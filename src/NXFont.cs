using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// Width type of an NX font header: 1 fixed width, 2 variable width, 3 variable with overlaps.
/// </summary>
public enum WidthType { Fixed = 1, Variable = 2, Kerned = 3 };

/*
    Font class holding the header values and the characters of an NX font
 */

public class NXFont
{
    #region public fields

    public NXCharacter[] Characters;

    // header values, in the order of the .fnt file
    public int TotalHeight;
    public int Width;
    public int Descent;
    public int XHeight;
    public int WidthType;
    public int Shift1;
    public int Shift2;
    public int Shift3;
    public double LineSpacing;
    public double CharSpacing;

    // not stored in the file, but derived from TotalHeight
    public double GridSize;

    #endregion

    public NXFont(int nCharacters)
    {
        Characters = new NXCharacter[nCharacters];
    }

    #region reading and writing .fnt files

    /// <summary>
    /// Split .fnt text into tokens. Commas and white space separate tokens, '*' starts a comment
    /// that runs to the end of the line, and a quoted CHAR code is one token with its quotes.
    /// </summary>
    public static string[] GetTokens(string text)
    {
        List<string> tokens = new List<string>();
        int i = 0;
        while (i < text.Length)
        {
            char c = text[i];
            if (c == '*')
            {
                // skip the comment up to the end of the line
                while (i < text.Length && text[i] != '\n')
                    i++;
            }
            else if (c == '\'')
            {
                // the quoted code runs to the next apostrophe, whatever it holds
                int end = text.IndexOf('\'', i + 1);
                if (end < 0)
                    end = text.Length - 1;
                tokens.Add(text.Substring(i, end - i + 1));
                i = end + 1;
            }
            else if (c == ',' || Char.IsWhiteSpace(c))
            {
                i++;
            }
            else
            {
                int start = i;
                while (i < text.Length && text[i] != ',' && text[i] != '*' && !Char.IsWhiteSpace(text[i]))
                    i++;
                tokens.Add(text.Substring(start, i - start));
            }
        }
        return tokens.ToArray();
    }

    /// <summary>
    /// Read a .fnt file and build the font. A corrupted file is reported and gives null.
    /// </summary>
    public static NXFont BuildNXFont(string path)
    {
        string text = File.ReadAllText(path, Encoding.Default);
        string[] tokens = GetTokens(text);

        // the first character must follow the ten header values
        if (tokens.Length < 11 || tokens[10] != "CHAR")
        {
            FontFactory.ErrorMessage.Show("Unable to Open File", FontFactory.ErrorMessage.ErrorCode.CharacterWrongPlace);
            return null;
        }
        if (tokens[tokens.Length - 1] != "$")
        {
            FontFactory.ErrorMessage.Show("Unable to Open File", FontFactory.ErrorMessage.ErrorCode.NoDollarAtEnd);
            return null;
        }

        NXFont font = new NXFont(0);
        font.TotalHeight = Convert.ToInt32(tokens[0]);
        font.Width = Convert.ToInt32(tokens[1]);
        font.Descent = Convert.ToInt32(tokens[2]);
        font.XHeight = Convert.ToInt32(tokens[3]);
        font.WidthType = Convert.ToInt32(tokens[4]);
        font.Shift1 = Convert.ToInt32(tokens[5]);
        font.Shift2 = Convert.ToInt32(tokens[6]);
        font.Shift3 = Convert.ToInt32(tokens[7]);
        font.LineSpacing = Double.Parse(tokens[8], CultureInfo.InvariantCulture);
        font.CharSpacing = Double.Parse(tokens[9], CultureInfo.InvariantCulture);
        font.GridSize = 1.0 / font.TotalHeight;

        List<NXCharacter> characters = new List<NXCharacter>();
        for (int i = 10; i < tokens.Length; i++)
        {
            if (tokens[i] == "CHAR")
                characters.Add(NXCharacter.ParseCharacter(i, tokens));
        }
        font.Characters = characters.ToArray();
        return font;
    }

    /// <summary>
    /// Render the whole font in .fnt format: header, characters and the closing dollar sign.
    /// </summary>
    public static string GetFntString(NXFont font)
    {
        StringBuilder sb = new StringBuilder(100000);
        string cr = "\r\n";
        CultureInfo ci = CultureInfo.InvariantCulture;

        sb.Append("* Height, width, descent, x-height, width type" + cr);
        sb.Append(" " + font.TotalHeight + ", " + font.Width + ", " + font.Descent + ", " +
                  font.XHeight + ", " + font.WidthType + "," + cr);
        sb.Append("* Shifts, line spacing, character spacing" + cr);
        sb.Append(" " + font.Shift1 + ", " + font.Shift2 + ", " + font.Shift3 + ", " +
                  font.LineSpacing.ToString(ci) + ", " + font.CharSpacing.ToString(ci) + "," + cr);

        foreach (NXCharacter character in font.Characters)
            sb.Append(NXCharacter.GetFntString(character, font));

        sb.Append("$," + cr);
        return sb.ToString();
    }

    /// <summary>
    /// Get the CHAR code for a Unicode value, the inverse of NXCharacter.GetUnicodeFromCharString.
    /// </summary>
    public static string GetFntCharString(int unicode)
    {
        if (unicode == 36)
            return "$$";
        if (unicode >= 32 && unicode <= 126 && unicode != 39)
            return ((char)unicode).ToString();
        return "U+" + unicode.ToString("D4");
    }

    /// <summary>
    /// Glyph name for the Type 3 and SFD exports, e.g. uni0048 for H; null for code 0.
    /// </summary>
    public static string GetPostScriptName(string fntCharString)
    {
        int unicode = NXCharacter.GetUnicodeFromCharString(fntCharString);
        if (unicode == 0)
            return null;
        return "uni" + unicode.ToString("X4");
    }

    /// <summary>
    /// Tab-separated table of the characters, with a header row naming the columns.
    /// </summary>
    public static string GetTableString(NXFont font)
    {
        StringBuilder sb = new StringBuilder(100000);
        sb.Append("Decimal\tHex\tChar\tCHAR field\tWidth\tLeft SB\tRight SB\tStrokes\tUnicode name\r\n");
        foreach (NXCharacter character in font.Characters)
            sb.Append(NXCharacter.GetTableString(character, font));
        return sb.ToString();
    }

    #endregion

    #region font operations

    /// <summary>
    /// Generate a stand-alone clone of a font, header and characters.
    /// </summary>
    public static NXFont Copy(NXFont oldFont)
    {
        NXFont newFont = (NXFont)oldFont.MemberwiseClone();
        newFont.Characters = new NXCharacter[oldFont.Characters.Length];
        for (int i = 0; i < oldFont.Characters.Length; i++)
            newFont.Characters[i] = NXCharacter.Copy(oldFont.Characters[i]);
        return newFont;
    }

    /// <summary>
    /// Index of the first character with the given Unicode, or -1.
    /// </summary>
    public static int UnicodeToIndex(NXFont font, int unicode)
    {
        for (int i = 0; i < font.Characters.Length; i++)
        {
            if (font.Characters[i].Unicode == unicode)
                return i;
        }
        return -1;
    }

    public static NXCharacter UnicodeToNXChar(NXFont font, int unicode)
    {
        int index = UnicodeToIndex(font, unicode);
        return (index < 0) ? null : font.Characters[index];
    }

    /// <summary>
    /// Printable codes among the first 256 (32 to 126 and 160 to 255) that the font lacks.
    /// </summary>
    public static List<int> MissingAscii(NXFont font)
    {
        List<int> missing = new List<int>();
        for (int code = 32; code < 256; code++)
        {
            if ((code < 127 || code >= 160) && UnicodeToIndex(font, code) < 0)
                missing.Add(code);
        }
        return missing;
    }

    public static int AverageInkWidth(NXFont font)
    {
        int count = font.Characters.Length;
        if (count == 0)
            return 0;
        long sum = 0;
        foreach (NXCharacter character in font.Characters)
            sum += character.InkWidth;
        return (int)(sum / count);
    }

    /// <summary>
    /// The width that every character shares, or 0 if the widths differ.
    /// </summary>
    public static int GetFixedWidth(NXFont font)
    {
        if (font.Characters.Length == 0)
            return 0;
        int width = font.Characters[0].Width;
        foreach (NXCharacter character in font.Characters)
        {
            if (character.Width != width)
                return 0;
        }
        return width;
    }

    /// <summary>
    /// Scale from GraphicsPath units (points) to NX units for the TrueType font being imported,
    /// the factor Import.MapPathToNXStroke applies to coordinates.
    /// </summary>
    public static float PathToNXStrokeScale()
    {
        System.Drawing.Font nativeFont = MainProgram.myFontFactory.theTrueTypeFont;
        FontMetrics fontMetrics = FontMetrics.GetFontMetrics(nativeFont);
        float scale1 = FontMetrics.GetUnitsToPoints(nativeFont);
        return 8191f / ((fontMetrics.Descent + fontMetrics.CapHeight) * scale1);
    }

    #endregion
}
