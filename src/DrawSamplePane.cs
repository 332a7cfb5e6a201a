using System;
using System.Drawing;
using System.Drawing.Drawing2D;

class DrawSamplePane
{
    public static void DrawSample(Graphics g, NXFont font, string sample)
    {
        // Draw the base line 
        DrawBaseLine(g, font);
        // Draw the sample characters
        int x = 0;
        int unicode;
        NXCharacter sampleChar = null;
        // Spacing scales with the height above the baseline; for example, with TotalHeight 30,
        // Descent 6 and CharSpacing 0.25, the gap is (int)(0.25*24) = 6 units.
        int inkHeight = font.TotalHeight - font.Descent;
        int spacing = (int)(font.CharSpacing * inkHeight);
        for (int j = 0; j < sample.Length; j++)
        {
            char c = sample[j];
            unicode = c;
            sampleChar = NXFont.UnicodeToNXChar(font, unicode);
            if (sampleChar != null)
            {
                DrawCharacter(g, sampleChar, x, 0);
                x = x + sampleChar.Width + spacing;
            }
            else
            {
                // An unmapped character is drawn as a crossed red box and takes one average ink
                // width, with no extra spacing added.
                DrawMissingCharacter(g, font, x, 0);
                x = x + NXFont.AverageInkWidth(font);
            }
        }
    }
    //-----------------------------------------------------
    public static void DrawCharacter(Graphics g, NXCharacter c, int dx, int dy)
    {
        // draw a character on the pane, each pass starting at the character's origin
        int lastX = dx;
        int lastY = dy;
        int currentX, currentY;
        // Draw the fills
        int nStrokes = c.Strokes.Length;
        Stroke stroke;
        Stroke.StrokeType draw = Stroke.StrokeType.Draw;
        Stroke.StrokeRole outline = Stroke.StrokeRole.Outline;
        Stroke.StrokeRole fill = Stroke.StrokeRole.Fill;
        // Fills are drawn first so the outlines drawn afterward sit on top of them.
        bool fillIsChecked = MainProgram.myFontFactory.fillCheckBox.Checked;
        for (int j = 0; j < nStrokes; j++)
        {
            stroke = c.Strokes[j];
            currentX = dx + stroke.endX;
            currentY = dy + stroke.endY;
            Stroke.StrokeType type = stroke.Type;
            Stroke.StrokeRole role = stroke.Role;
            // Move strokes are never drawn, but they still update lastX/lastY, so the next draw
            // starts from the point moved to.
            if (type == draw && role == fill)
            {
                if (fillIsChecked)
                {
                    DrawFontLine(g, lastX, lastY, currentX, currentY, 
                                    Color.Blue, 0);
                }
            }
            // The position is tracked across all roles, so a fill segment starts wherever the
            // previous stroke of any role ended.
            lastX = currentX;
            lastY = currentY;
        }
        // Draw the outlines
        lastX = dx;
        lastY = dy;
        for (int j = 0; j < nStrokes; j++)
        {
            stroke = c.Strokes[j];
            currentX = dx + stroke.endX;
            currentY = dy + stroke.endY;
            Stroke.StrokeType type = stroke.Type;
            Stroke.StrokeRole role = stroke.Role;
            // This second pass restarts at the character's origin, as the fill pass did.
            if (type == draw && role == outline)
            {
                DrawFontLine(g, lastX, lastY, currentX, currentY, 
                                Color.Blue, 0.5f);
            }
            lastX = currentX;
            lastY = currentY;
        }
    }
    //-----------------------------------------------------
    public static void DrawCharacter(Graphics g, NXFont font, int index, 
                                                         int dx, int dy)
    {
        // Draw character with specified index onto the pane
        if (font == null)
        {
            return;
        }
        // index must be in range of font.Characters; only a null font is guarded.
        NXCharacter c = font.Characters[index];
        DrawCharacter(g, c, dx, dy);
    }
    //---------------------------------------------------------------------
    public static void DrawMissingCharacter(Graphics g, NXFont font, int dx, int dy)
    {
        // The box spans the middle 90% of the average ink width, leaving 5% free on each side.
        int x0 = dx + (int)(0.05 * NXFont.AverageInkWidth(font));
        int y0 = dy + font.Descent;
        int x1 = dx + (int)(0.95 * NXFont.AverageInkWidth(font));
        int y1 = dy + font.TotalHeight;
        DrawFontLine(g, x0, y0, x0, y1, Color.Red, 0.5f);
        DrawFontLine(g, x1, y0, x1, y1, Color.Red, 0.5f);
        DrawFontLine(g, x0, y0, x1, y0, Color.Red, 0.5f);
        DrawFontLine(g, x0, y1, x1, y1, Color.Red, 0.5f);
        DrawFontLine(g, x0, y0, x1, y1, Color.Red, 0.5f);
        DrawFontLine(g, x0, y1, x1, y0, Color.Red, 0.5f);
    }
    //-----------------------------------------------------
    public static void DrawBaseLine(Graphics g, NXFont font)
    {
        // The line uses the font shown in the main form, not the font argument.
        int y0 = MainProgram.myFontFactory.theFont.Descent;
        Color color = Color.LightGray;
        DrawFontLine(g, 0, y0, 1000, y0, color, 1.0f);
    }
    //-----------------------------------------------------
    public static void DrawFontLine(Graphics g, int x0, int y0, int x1, int y1, 
                            Color color, float width)
    {
        // Map the font points to the sample pane
        Point loc0 = new Point(x0, y0);
        Point loc1 = new Point(x1, y1);
        PointF dloc0 = MapToPane(loc0);
        PointF dloc1 = MapToPane(loc1);

        // Make a pen and use it to draw on the sample pane
        Pen pen = new Pen(color, width);
        pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        g.DrawLine(pen, dloc0, dloc1);
        pen.Dispose();
    }
    //----------------------------------------------------------
    public static PointF MapToPane(Point fontPoint)
    {
        // Map a font coordinate point to a point on the graphics pane.
        // Font points are measured from 0 at the lower left corner of the char.
        // Pane points are measured from 0 at the upper left corner.

        // Convert to doubles
        double fx = fontPoint.X;
        double fy = fontPoint.Y;

        // The font height to display is measured on the font.
        // The font uses as a base measurement the height of an OTF point.
        // The font height is the 'PPEM' height of the font.
        // Other fonts may have different design grids, 
        double fHeight = MainProgram.myFontFactory.theFont.TotalHeight;
        int paneHeight = MainProgram.myFontFactory.samplePane.Height;

        // Some numbers to compute how to fit the display into the sample pane.
        // These numbers are tuned to match it up with the sample text shadings.
        double yBottom = 0.16 * paneHeight;
        double xShift = yBottom;
        double yTop = 0.22 * paneHeight;

        // scale = (Height of Font to Display) / (Pixel Height on the Pane)
        double scale = (paneHeight - yTop - yBottom)/fHeight;

        // Translate and scale the font coordinates 
        // to match the dimensions of the sample pane
        float dx = (float) (xShift + scale * fx);
        // Y is flipped because font Y grows upward and pane Y grows downward.
        float dy = (float) (paneHeight - yBottom - scale * fy);
        PointF deviceLoc = new PointF(dx, dy);

        // Return the coutput value
        return deviceLoc;
    }
}
