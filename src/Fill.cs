/*
 * Adds or removes hatch fill in stroke-font characters. FillFont and UnFillFont copy the font,
 * then replace each character with the result of FillCharacter or UnFillCharacter. FillCharacter
 * first drops every stroke whose role is Fill. It then sweeps vertical scan lines across the ink
 * box. For each line, GetIntersections finds where it crosses the character's draw segments, and
 * GetFillStrokes turns sorted crossing pairs into vertical move and draw fill strokes added after
 * the outline strokes.
 */
using System;
using System.Collections.Generic;

public class Fill
{
    //----------------------------------------------------------------
    public static NXFont FillFont(NXFont font, int pitch)
    {
        // Fill a font by adding line segments to each character
        int nChars = font.Characters.Length;
        NXFont newFont = NXFont.Copy(font);        
        for (int j = 0; j < nChars; j++) 
        {
            NXCharacter oldChar = font.Characters[j];
            NXCharacter newChar = FillCharacter(oldChar, pitch);
            newFont.Characters[j] = newChar;
        }
        return newFont;
    }
    //----------------------------------------------------------------
    public static NXFont UnFillFont(NXFont oldFont)
    {
        // UnFill a font by removing line segments
        NXFont newFont = NXFont.Copy(oldFont);
        for (int j = 0; j < oldFont.Characters.Length; j++)
        {
            NXCharacter oldChar = oldFont.Characters[j];
            NXCharacter newChar = UnFillCharacter(oldChar);
            newFont.Characters[j] = newChar;
        }
        return newFont;
    }
    //-----------------------------------------------------
    public static NXCharacter FillCharacter(NXCharacter oldChar, int pitch)
    {
        // Fill a character by adding line segments
        NXCharacter newChar = NXCharacter.Copy(oldChar);
        List<Stroke> newStrokes = new List<Stroke>(oldChar.Strokes);
        // Old fill strokes are removed first, so refilling with a new pitch replaces the hatching
        // instead of adding to it.
        newStrokes.RemoveAll(IsFillStroke);
        int xMin = oldChar.InkXmin;
        int xMax = oldChar.InkXmax;
        // Pitch must be positive, since zero throws DivideByZeroException. The j+1 scan lines
        // cover the ink width inclusively: xMin 10, xMax 35 and pitch 10 give j 2 and lines at
        // 10.5, 20.5 and 30.5.
        for (int j = (xMax - xMin)/pitch, k = 0; k < j + 1; k++)
        {
            // The half-unit offset keeps each scan line off integer stroke end points, so no
            // vertex lies exactly on it.
            double x = xMin + 0.5 + k*pitch;
            Stroke[] newFillStrokes = GetFillStrokes(oldChar, x, pitch);
            newStrokes.AddRange(newFillStrokes);
        }
        Stroke[] strokes = newStrokes.ToArray();
        newChar.Strokes = strokes;
        return newChar;
    }
    //-----------------------------------------------------
    public static NXCharacter UnFillCharacter(NXCharacter oldChar)
    {
        // Remove fill line segments from a character 
        NXCharacter newChar = NXCharacter.Copy(oldChar);
        List<Stroke> newStrokes = new List<Stroke>(oldChar.Strokes);
        newStrokes.RemoveAll(IsFillStroke);
        Stroke[] strokes = newStrokes.ToArray();
        newChar.Strokes = strokes;
        return newChar;
    }
    //---------------------------------------------
    private static bool IsFillStroke(Stroke stroke)
    {
        // return true if the stroke is a fill stroke
        if (stroke.Role == Stroke.StrokeRole.Fill)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    //-----------------------------------------------------
    private static int[] GetIntersections(NXCharacter character, double x)
    {
        List<int> inters = new List<int>();
        int strokeCount = character.Strokes.Length;
        // Each Draw stroke is a segment from the previous stroke's end to its own end. The first
        // stroke only supplies a start point, and Move strokes are skipped.
        for (int j = 1; j < strokeCount; j++)
        {
            Stroke currentStroke = character.Strokes[j];
            Stroke previousStroke = character.Strokes[j-1];
            if (currentStroke.Type == Stroke.StrokeType.Draw)
            {
                double currX = previousStroke.endX;
                double nextX = currentStroke.endX;

                double d0 = x - currX;
                double d1 = nextX - x;

                // The product is positive only when x lies strictly between the two end x values,
                // so vertical segments add no crossing.
                if (d0 * d1 > 0)
                {
                    // Segment crosses this line
                    double xdiff = nextX - currX;
                    double currY = previousStroke.endY;
                    double nextY = currentStroke.endY;
                    double ydiff = nextY - currY;
                    // Linear interpolation, truncated to int: from (0,0) to (10,20) at x 4.5 it
                    // gives 9.
                    double yLoc = currY + (ydiff/xdiff)*(x - currX);
                    inters.Add((int)yLoc);
                }
            }
        }
        // Sorting from bottom to top lets each consecutive pair of crossings bound one run inside
        // the outline.
        inters.Sort();
        int[] intersections = inters.ToArray();
        return intersections;
    }
    //-----------------------------------------------------
    private static Stroke[] GetFillStrokes(NXCharacter character, double x, int pitch)
    {
        int xInt = (int)x;
        int[] intersections = GetIntersections(character, x);
        // With an odd crossing count, the top crossing has no partner and is not used.
        int maxStrokes = intersections.Length/2;
        Stroke[] fillStrokes = new Stroke[2*maxStrokes];
        for (int j = 0; j < maxStrokes; j++)
        {
            // Create a move stroke to the first intersection
            Stroke startStroke = new Stroke(Stroke.StrokeType.Move,
                                        Stroke.StrokeRole.Fill);
            startStroke.endX = xInt;
            startStroke.endY = intersections[2*j]; 
            fillStrokes[2*j] = startStroke;

            // Create a draw stroke to the second intersection
            Stroke endStroke = new Stroke(Stroke.StrokeType.Draw,
                                        Stroke.StrokeRole.Fill);
            endStroke.endX = xInt;
            endStroke.endY = intersections[2*j + 1]; 
            fillStrokes[2*j + 1] = endStroke;
            // Do not fill a strokes shorter than the fill pitch
            int yInt = Math.Abs(endStroke.endY - startStroke.endY);
            // Example: crossings 3, 12, 20, 22 with pitch 5 draw from 3 to 12, but the 2-unit run
            // from 20 to 22 becomes a second move, so no ink is laid there.
            if (yInt < pitch)
            {
                fillStrokes[2*j + 1].Type = Stroke.StrokeType.Move;
            }
        }
        return fillStrokes;
    }

}
