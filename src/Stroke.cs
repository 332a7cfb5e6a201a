/*
 * Holds one pen step of a stroke-font character: a Move or Draw to an end point, tagged as outline
 * or fill. The static helpers return new or compacted arrays for deleting and inserting strokes,
 * and format one stroke as a text line for three output formats. CreateType3String and
 * CreateSfdString scale coordinates from the font held by the main form.
 */
using System;
using System.Text;
using System.Collections.Generic;

public class Stroke
{
    // stroke role
    public enum StrokeRole {Outline = 1, Fill = 2};
    // stroke type
    public enum StrokeType {Move = 1, Draw = 2};
    // stroke attributes
    public StrokeType Type;
    public StrokeRole Role;
    /// <summary>
    /// endX and endY are the stroke's end point in font coordinates. Its start is the previous
    /// stroke's end, so a stroke's meaning depends on its place in the array.
    /// </summary>
    public int endX;
    public int endY;

    //-----------------------------------------------------
    public Stroke()
    {
        // The parameterless constructor makes an outline draw stroke that ends at (0,0).
        this.Type = Stroke.StrokeType.Draw;
        this.Role = Stroke.StrokeRole.Outline;
    }
    //-----------------------------------------------------
    public Stroke(StrokeType type)
    {
        this.Type = type;
        this.Role = Stroke.StrokeRole.Outline;
    }
    //-----------------------------------------------------
    public Stroke(StrokeType type, StrokeRole role)
    {
        this.Type = type;
        this.Role = role;
    }
    //-----------------------------------------------------
    public Stroke(StrokeType type, StrokeRole role, int x, int y)
    {
        this.Type = type;
        this.Role = role;
        this.endX = x;
        this.endY = y;
    }
    //-----------------------------------------------------
    // Return a copy of the passed stroke object
    public static Stroke Copy(Stroke oldStroke)
    {
        // Builds a new Stroke field by field, so changing the copy leaves the original as it was.
        Stroke outStroke = new Stroke(oldStroke.Type, oldStroke.Role);
        outStroke.endX = oldStroke.endX;
        outStroke.endY = oldStroke.endY;
        return outStroke;
    }
    //-----------------------------------------------------
    // Delete a single stroke from an array of strokes
    public static Stroke[] DeleteStroke(Stroke[] strokes, int index)
    {
        // Index must lie in 0..Length-1, and the result is one shorter: [a,b,c] with index 1 gives
        // [a,c]. The input array is not changed.
        int count = strokes.Length;
        Stroke[] outStrokes = new Stroke[count - 1];
        for (int j = 0; j < index; j++)
        {
            outStrokes[j] = strokes[j];
        }
        for (int k = index; k < count - 1; k++)
        {
            outStrokes[k] = strokes[k+1];
        }
        return outStrokes;
    }
    //-----------------------------------------------------
    // Delete strokes contained in a list from an array of strokes
    public static Stroke[] DeleteStrokes(Stroke[] strokes, 
                            List<int> indices)
    {
        int count;
        for (count = 0; count < indices.Count; count++)
        {
            // Marks the listed positions by setting them to null in the caller's array, which
            // changes it in place. Duplicate indices do no harm, and any entry that was already
            // null is dropped too.
            strokes[indices[count]] = null;
        }
        List<Stroke> newstrokes = new List<Stroke>();
        foreach (Stroke stroke in strokes)
        {
            if (stroke != null)
            {
                newstrokes.Add(stroke);
            }
        }
        return newstrokes.ToArray();
    }
    //-----------------------------------------------------
    // Insert a single stroke into an array of strokes
    public static Stroke[] 
        InsertStroke(Stroke[] strokes, int index, Stroke newStroke)
    {
        // Index may range over 0..Length. The new stroke takes that slot and later strokes shift
        // up: [a,b] with index 1 and x gives [a,x,b].
        int count = strokes.Length;
        Stroke[] outStrokes = new Stroke[count + 1];
        for (int j = 0; j < index; j++)
        {
            outStrokes[j] = strokes[j];
        }
        for (int k = index + 1; k < count + 1; k++)
        {
            outStrokes[k] = strokes[k - 1];
        }
        outStrokes[index] = newStroke;
        return outStrokes;
    }
    //-----------------------------------------------------
    public static string CreateFntString(Stroke stroke)
    {
        // Create a string to be output in the fnt file
        StringBuilder sb = new StringBuilder(50);
        string comma = ",";
        // Output ends with a trailing comma: a Move to (3,7) gives "  LM, 3,7,".
        if (stroke.Type == Stroke.StrokeType.Move)
        {
            sb.Append("  LM, ");
        }
        if (stroke.Type == Stroke.StrokeType.Draw)
        {
            sb.Append("  LD, ");
        }
        sb.Append(stroke.endX + comma);
        sb.Append(stroke.endY + comma);
        string s = sb.ToString();
        return s;
    }
    //-----------------------------------------------------
    public static string CreateType3String(Stroke stroke)
    {
        // Create a string to be output
        StringBuilder sb = new StringBuilder(50);
        // Scaling reads the font held by the main form, not any other font, so that font must be
        // set before this runs.
        FontFactory.FontFactory myFontFactory = MainProgram.myFontFactory;
        NXFont theFont = myFontFactory.theFont;
        // ph = PPEM height = Pixel height at PPEM size
        double ph = theFont.TotalHeight;
        double descent = theFont.Descent;
        // The following is relevant only for Type 3 fonts
        double pemSize = 1000;   // unitsPerPixel=pemSize/PPEMsize = 1000/1 = 1000
        // Maps the font's total height onto 1000 output units, shifts x right by half the
        // character spacing, and moves y so the descent line becomes 0. Example: TotalHeight 20,
        // Descent 4 and CharSpacing 0.1 give 50 units per pixel and a 0.8 advance, so a Draw to
        // (10,4) prints "540  0  lineto". The int casts truncate toward zero.
        double unitsPerPixel = pemSize/ph;  // no space between chars
        double pixelSpace = theFont.CharSpacing * (theFont.TotalHeight - 
                                theFont.Descent);
        double xPixelAdvance = pixelSpace/2.0;
        int x = (int)(unitsPerPixel * (stroke.endX + xPixelAdvance));
        int y = (int)(unitsPerPixel * (stroke.endY - descent));
        sb.Append(x + "  ");
        sb.Append(y + "  ");
        if (stroke.Type == Stroke.StrokeType.Move)
        {
            sb.Append("moveto");
        }
        if (stroke.Type == Stroke.StrokeType.Draw)
        {
            sb.Append("lineto");
        }
        string s = sb.ToString();
        return s;
    }
    //-----------------------------------------------------
    public static string CreateSfdString(Stroke stroke)
    {
        // Create a string to be output
        StringBuilder sb = new StringBuilder(50);
        FontFactory.FontFactory myFontFactory = MainProgram.myFontFactory;
        NXFont theFont = myFontFactory.theFont;
        // ph = PPEM height = Pixel height at PPEM size
        double ph = theFont.TotalHeight;
        double descent = theFont.Descent;
        // The following is relevant only for Type 3 fonts
        // But we'll keep it here for expedience
        double pemSize = 1000;   // unitsPerPixel=pemSize/PPEMsize = 1000/1 = 1000
        // Uses the same scaling as CreateType3String, and only the suffix differs, so the same
        // Draw gives "540  0  l 1".
        double unitsPerPixel = pemSize/ph;  // no space between chars
        double pixelSpace = theFont.CharSpacing * (theFont.TotalHeight - 
                                theFont.Descent);
        double xPixelAdvance = pixelSpace/2.0;
        int x = (int)(unitsPerPixel * (stroke.endX + xPixelAdvance));
        int y = (int)(unitsPerPixel * (stroke.endY - descent));
        sb.Append(x + "  ");
        sb.Append(y + "  ");
        if (stroke.Type == Stroke.StrokeType.Move)
        {
            sb.Append("m 1");
        }
        if (stroke.Type == Stroke.StrokeType.Draw)
        {
            sb.Append("l 1");
        }
        string s = sb.ToString();
        return s;
    }
}
