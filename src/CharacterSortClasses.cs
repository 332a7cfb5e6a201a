using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// Orders characters by code point, with unknown codes (0) at the far end. Any element that is
/// not an NXCharacter throws InvalidCastException.
/// </summary>
public class CharacterUnicodeSort : IComparer
{
    public int Compare(object x, object y)
    {
        NXCharacter c1 = (NXCharacter)x;
        int k1 = c1.Unicode;
        NXCharacter c2 = (NXCharacter)y;
        int k2 = c2.Unicode;
        if (k1 == 0) k1 = int.MaxValue;
        if (k2 == 0) k2 = int.MaxValue;
        // CompareTo avoids the overflow that a subtraction such as k1 - k2 could hit with extreme
        // values.
        return k1.CompareTo(k2);
    }
}

public class CharacterStrokeSort : IComparer
{
    public int Compare(object x, object y)
    {
        NXCharacter c1 = (NXCharacter)x;
        // A character whose Strokes is null throws here.
        int k1 = c1.Strokes.Length;
        NXCharacter c2 = (NXCharacter)y;
        int k2 = c2.Strokes.Length;
        return k1.CompareTo(k2);
    }
}

public class CharacterWidthSort : IComparer
{
    public int Compare(object x, object y)
    {
        NXCharacter c1 = (NXCharacter)x;
        int k1 = c1.Width;
        NXCharacter c2 = (NXCharacter)y;
        int k2 = c2.Width;
        return k1.CompareTo(k2);
    }
}
