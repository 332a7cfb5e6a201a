/*
 * Paints one character of a stroke font into a pane and converts points between font units and
 * pane pixels. DrawCharacter walks the character's stroke list in several passes, each drawing
 * only one kind of stroke, so later layers cover earlier ones: the grid, thickened outlines,
 * fills, the selected segment, moves, outlines, dots, selection rings and then the Unicode name.
 * Every drawing helper maps its points through FontToPaneTransform, which rereads the main form's
 * font height, pane height and zoom checkbox on each call. The main form's static instance is the
 * shared state: its checkboxes, Thickness and Selection decide what is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

class DrawPane
{
    /// <summary>
    /// index must be a valid position in font.Characters. A null font draws only a message and
    /// returns. The Graphics belongs to the caller; only the font and brush created here are
    /// disposed, and they are disposed on both paths.
    /// </summary>
    static public void DrawCharacter(Graphics g, NXFont font, int index)
    {
        int x0, y0;
        int x1, y1;
        
        
        // Checkbox states, Thickness and Selection are read while drawing, so each repaint shows
        // their current values.
        FontFactory.FontFactory mainForm = MainProgram.myFontFactory;
       
        // This font and brush serve only the two status messages, so they are disposed before any
        // stroke is drawn.
        Font f = new Font("Times New Roman", 18, FontStyle.Italic);
        Brush b = new SolidBrush(Color.LightGray);
        
        g.SmoothingMode = SmoothingMode.AntiAlias;           

        if (font == null)
        {
            g.DrawString("No font loaded", f, b, 30, 200);
            f.Dispose();
            b.Dispose();
            return;
        }

        NXCharacter ch = font.Characters[index];
        Stroke[] strokes = ch.Strokes;
        int strokeCount = strokes.Length;

        // An empty stroke array still gets its grid and name, because every loop below runs zero
        // times. The message appears for any blank character other than a space.
        if (strokeCount < 1)
        {
            // No strokes. Blank character?
            // If it's a space, i.e. HalfWidth(' '),  then nothing extra needs doing.
            // Strings of spaces are useful for testing.
            int unicode = ch.Unicode;
            if (unicode != ' ')
                g.DrawString("Blank character", f, b, 30, 200);
        }
        f.Dispose();
        b.Dispose();

        // Draw the character cell rectangle.
        DrawGrid(g, font, index);

        // Temporary: grovel the checkboxes to control drawing.            
        bool showMoves = mainForm.movesCheckBox.Checked;
        bool showFill = mainForm.fillCheckBox.Checked;

        Stroke.StrokeType move = Stroke.StrokeType.Move;
        Stroke.StrokeType draw = Stroke.StrokeType.Draw;
        Stroke.StrokeRole outline = Stroke.StrokeRole.Outline;
        Stroke.StrokeRole fill = Stroke.StrokeRole.Fill;

        // Initialize prior x,y to start-of-character.
        x0 = 0;
        // Each pass starts its previous point at the cell's top-left corner in font units, so a
        // leading Draw stroke is drawn from there. The previous point advances after every stroke
        // whatever its type or role, so a Move sets where the next Draw begins.
        y0 = font.TotalHeight;

        // Draw a border around the outlines.
        for (int n = 0; n < strokeCount; ++n)
        {
            bool showThick = mainForm.thickenCheckBox.Checked;
            // Thickness is truncated to whole pixels, e.g. 5.7 gives 5. The orange line lies under
            // the blue outline drawn later, so only its margin shows as a border.
            int width = (int)mainForm.Thickness;

            if (showThick && (width > 0))
            {
                Stroke s = strokes[n];
                x1 = s.endX;
                y1 = s.endY;

                Stroke.StrokeType st = s.Type;
                Stroke.StrokeRole sr = s.Role;

                if ((st == draw) && (sr == outline))
                {
                    DrawFontLine(g, x0, y0, x1, y1, Color.Orange, width);
                }

                x0 = x1;
                y0 = y1;
            }
        }

        // Remember start of character.
        x0 = 0;
        y0 = font.TotalHeight;

        // Draw the fills.
        for (int n = 0; n < strokeCount; ++n)
        {
            Stroke s = strokes[n];
            x1 = s.endX;
            y1 = s.endY;

            Stroke.StrokeType st = s.Type;
            Stroke.StrokeRole sr = s.Role;

            // Fills are drawn in pink at 4 px before the outlines, which are redrawn in blue on
            // top of them further down.
            if ((st == draw) && (sr == fill))
            {
                if (showFill)
                {
                   DrawFontLine(g, x0, y0, x1, y1, Color.Pink, 4);
                }
            }

            x0 = x1;
            y0 = y1;
        }

        // Make the selected line(s) look thicker.
        if (index == mainForm.Selection.CharIndex)
        {
            // Only a lone selected stroke gets a thick segment, running from the preceding
            // stroke's end to its own end, whatever its type. Stroke 0 has no preceding entry and
            // is skipped. For example, selection {3} draws strokes[2].end to strokes[3].end.
            if (mainForm.Selection.Count == 1)
            {
                int strokeIndex  = mainForm.Selection.StrokeIndices[0];
                if (strokeIndex > 0)
                {
                    x0 = strokes[strokeIndex - 1].endX;
                    y0 = strokes[strokeIndex - 1].endY;
                    x1 = strokes[strokeIndex].endX;
                    y1 = strokes[strokeIndex].endY;
                    DrawFontLine(g, x0, y0, x1, y1, Color.HotPink, 6);
                }
            }
        }

        // Remember start of character.
        x0 = 0;
        y0 = font.TotalHeight;
        
        // Draw the move lines.
        for (int n = 0; n < strokeCount; ++n)
        {
            Stroke s = strokes[n];
            x1 = s.endX;
            y1 = s.endY;

            Stroke.StrokeType st = s.Type;
            Stroke.StrokeRole sr = s.Role;

            // Move strokes are drawn as thin green 1 px lines, and only while the moves checkbox
            // is on.
            if ((st == move) && (sr == outline))
            {
                if (showMoves)
                {
                    DrawFontLine(g, x0, y0, x1, y1, Color.Green, 1);
                }
            }

            x0 = x1;
            y0 = y1;
        }

        // Remember start of character.
        x0 = 0;
        y0 = font.TotalHeight;

        // Draw the outlines again - they were covered by the fills.
        for (int n = 0; n < strokeCount; ++n)
        {
            Stroke s = strokes[n];
            x1 = s.endX;
            y1 = s.endY;

            Stroke.StrokeType st = s.Type;
            Stroke.StrokeRole sr = s.Role;

            if ((st == draw) && (sr == outline))
            {
                DrawFontLine(g, x0, y0, x1, y1, Color.Blue, 2);
            }
            x0 = x1;
            y0 = y1;
        }       

        // Draw the points.
        bool showDots = mainForm.dotsCheckBox.Checked;
        if (showDots)
        {
            // Draw small dots at all outline end points.
            for (int n = 0; n < strokeCount; ++n)
            {
                Stroke s = strokes[n];
                Stroke.StrokeRole sr = s.Role;
                // Every outline-role stroke, moves included, gets a red dot of radius 2 pixels at
                // its end point.
                if (sr == outline)
                {
                    x1 = s.endX;
                    y1 = s.endY;
                    DrawFontDot(g, x1, y1, 2, Color.Red);
                }
            }
        }

        // Make the selected dot(s) look bigger and different color.
        if (index == mainForm.Selection.CharIndex)
        {
            // Every selected stroke of this character gets a ring, so each index must lie within
            // this character's stroke array.
            foreach (int n in mainForm.Selection.StrokeIndices)
            {
                x1 = strokes[n].endX;
                y1 = strokes[n].endY;
                DrawCircle(g, x1, y1, 4, Color.HotPink);
            }
        }

        // Draw the unicode name, e.g. "LATIN CAPITAL LETTER A".
        DrawUnicodeName(g, font, index);
    }

    /// <summary>
    /// Far alignment on both axes makes (562, 22) the bottom-right corner of the text. The name
    /// therefore grows leftward from a fixed pane position that does not follow the font transform.
    /// </summary>
    static private void DrawUnicodeName(Graphics g, NXFont font, int index)
    {
        NXCharacter ch = font.Characters[index];
        int unicode = ch.Unicode;
        string name = FontFactory.Unicode.GetName(unicode);

        Font f = new Font("Times New Roman", 10, FontStyle.Regular);
        Brush b = new SolidBrush(Color.Black);

        StringFormat sf = new StringFormat();
        sf.Alignment = StringAlignment.Far;
        sf.LineAlignment = StringAlignment.Far;

        g.SmoothingMode = SmoothingMode.HighQuality;
        g.DrawString(name, f, b, 562, 22, sf);
        f.Dispose();
        b.Dispose();
        sf.Dispose();
    }

    /// <summary>
    /// All lines are in font units. The cell box spans x from 0 to width and y from 0 to
    /// totalHeight, the baseline sits at y = descent, and the origin dot at (0,0) is the cell's
    /// bottom-left corner.
    /// </summary>
    static private void DrawGrid(Graphics g, NXFont font, int characterIndex)
    {
        // Metrics come from the main form's font, not the font argument; a fixed-width font has
        // one shared width for all characters.
        int descent = MainProgram.myFontFactory.theFont.Descent;
        int totalHeight = MainProgram.myFontFactory.theFont.TotalHeight;
        int width = MainProgram.myFontFactory.theFont.Width;
        if (font.WidthType != (int)WidthType.Fixed)
            width = font.Characters[characterIndex].Width;

        // Draws a box around the character cell in light gray.
        Color gray = Color.LightGray;

        // Draw ticks for cell edges.
        DrawFontLine(g, 0, 0, width, 0, gray, 1);
        DrawFontLine(g, 0, 0, 0, totalHeight, gray, 1);
        DrawFontLine(g, width, 0, width, totalHeight, gray, 1);
        DrawFontLine(g, 0, totalHeight, width, totalHeight, gray, 1);

        // Draw a tick for the base line.
        DrawFontLine(g, 0, descent, width, descent, gray, 1);

        // Draw a dot for the character origin.
        DrawFontDot(g, 0, 0, 4, Color.Green);
    }

    /// <summary>
    /// Endpoints are in font units but the pen width is in pixels, so lines keep the same thickness
    /// at any zoom. Round caps let consecutive segments meet without gaps at corners.
    /// </summary>
    static private void DrawFontLine(Graphics g, int x0, int y0, int x1, int y1, Color color, int width)
    {
        Point p0 = new Point(x0, y0);
        Point p1 = new Point(x1, y1);

        PointF pf0 = MapFontToPaneF(p0);
        PointF pf1 = MapFontToPaneF(p1);

        Pen pen = new Pen(color, width);
        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;

        g.SmoothingMode = SmoothingMode.HighQuality;
        g.DrawLine(pen, pf0, pf1);
        pen.Dispose();
    }

    static private void DrawFontRectangle(Graphics g, Point p0, Point p1, Pen outlinePen)
    {
        PointF pf0 = MapFontToPaneF(p0);
        PointF pf1 = MapFontToPaneF(p1);

        int rectWidth = Math.Abs((int)(pf1.X - pf0.X));
        int rectHeight = Math.Abs((int)(pf1.Y - pf0.Y));

        g.DrawRectangle(outlinePen, pf0.X, pf0.Y, rectWidth, rectHeight);
    }
	
    /// <summary>
    /// r is a radius in pane pixels and is not scaled. The dot is filled and then ringed in 1 px
    /// black, so it stays visible on a line of the same color.
    /// </summary>
    static private void DrawFontDot(Graphics g, int x0, int y0, int r, Color color)
    {
        Point p0 = new Point(x0, y0);
        PointF pf0 = MapFontToPaneF(p0);

        float px = pf0.X;
        float py = pf0.Y;

        g.SmoothingMode = SmoothingMode.AntiAlias;
        Brush dotBrush = new SolidBrush(color);
        Pen thinPen = new Pen(Color.Black, 1);
        g.FillEllipse(dotBrush, px - r, py - r, 2 * r, 2 * r);
        g.DrawEllipse(thinPen, px - r, py - r, 2 * r, 2 * r);
        dotBrush.Dispose();
        thinPen.Dispose();
    }

    
    /// <summary>
    /// Draws an unfilled 2 px ring, so a red dot beneath it stays visible.
    /// </summary>
    private static void DrawCircle(Graphics g, int x0, int y0, int r, Color color)
    {
        Point p0 = new Point(x0, y0);
        PointF pf0 = MapFontToPaneF(p0);

        float px = pf0.X;
        float py = pf0.Y;

        g.SmoothingMode = SmoothingMode.AntiAlias;
        Pen pen = new Pen(color, 2);
        g.DrawEllipse(pen, px - r, py - r, 2 * r, 2 * r);
        pen.Dispose();
    }
    

    /// <summary>
    /// Returns scale, the left margin (which reuses the top fraction) and the pane y of font y = 0.
    /// It is recomputed on every call from the live pane height and zoom checkbox, so a resize or a
    /// zoom toggle takes effect at the next paint.
    /// </summary>
    static private Double[] FontToPaneTransform()
    {
        // Maps font coordinates to pane coordinates.
        double lineHeight = MainProgram.myFontFactory.theFont.TotalHeight;

        int paneHeight = MainProgram.myFontFactory.bigPane.Height;

        // Fraction of pane height to leave at the bottom (descent).
        double bottomFraction = 0.055;

        // Fraction of pane height to leave at the top (matches descent).
        double topFraction = 0.055;

        // The unit that locates the baseline.
        double baseLineFraction = 0.25;
        if (MainProgram.myFontFactory.zoomCheckBox.Checked)
            baseLineFraction = 0.05;

        // Calculate the actual scale factor.
        double basePixels = paneHeight * bottomFraction;
        double topPixels = paneHeight * topFraction;
        double baseLinePixels = paneHeight * baseLineFraction;

        // Font y = 0 lands basePixels above the pane bottom, and font y = TotalHeight lands
        // baseLinePixels below the top. Example: pane height 600 and TotalHeight 1000 give base
        // 33, a top gap of 150 and scale (600-150-33)/1000 = 0.417. With zoom on, the top gap is
        // 30 and the scale is 0.537.
        double scale = (paneHeight - baseLinePixels - basePixels) / (lineHeight);

      
        // Return the transform.
        double[] transform = new double[3];
        transform[0] = scale;
        transform[1] = topPixels;
        transform[2] = paneHeight - basePixels;
        return transform;
    }

    /// <summary>
    /// Returns pane pixels per font unit, recomputed on each call.
    /// </summary>
    static public double FontToPaneScale()
    {
        Double[] Trans = FontToPaneTransform();
        double scale = Trans[0];
        return scale;
    }

    /// <summary>
    /// Flips y, since font y grows upward and pane y grows downward; results truncate toward zero.
    /// In the 600-pixel example, font (0,0) maps to (33,567) and (0,1000) maps to (33,150).
    /// </summary>
    static public Point MapFontToPane(Point fontPoint)
    {
        double Xfont = fontPoint.X;
        double Yfont = fontPoint.Y;
        Double[] Trans = FontToPaneTransform();
        double scale = Trans[0];
        double XpaneOrigin = Trans[1];
        double YpaneOrigin = Trans[2];
        int paneX = (int)(XpaneOrigin + scale * Xfont);
        int paneY = (int)(YpaneOrigin - scale * Yfont);
        Point panePoint = new Point(paneX, paneY);
        return panePoint;
    }
    
    /// <summary>
    /// Same mapping without truncation, so antialiased drawing can use sub-pixel positions.
    /// </summary>
    static public PointF MapFontToPaneF(Point fontPoint)
    {
        double Xfont = fontPoint.X;
        double Yfont = fontPoint.Y;
        Double[] Trans = FontToPaneTransform();
        double scale = Trans[0];
        double XpaneOrigin = Trans[1];
        double YpaneOrigin = Trans[2];
        float paneX = (float)(XpaneOrigin + scale * Xfont);
        float paneY = (float)(YpaneOrigin - scale * Yfont);
        PointF panePoint = new PointF( paneX, paneY);
        return panePoint;
    }
    
    /// <summary>
    /// Inverse of MapFontToPane. The y value is truncated before it is negated, so both axes round
    /// toward zero in font units. With scale 0.417, pane (33,567) gives (0,0) and pane (75,500)
    /// gives (100,160).
    /// </summary>
    static public Point MapPaneToFont(Point panePoint)
    {
        double paneX = panePoint.X;
        double paneY = panePoint.Y;
        Double[] Trans = FontToPaneTransform();
        double scale = Trans[0];
        double XpaneOrigin = Trans[1];
        double YpaneOrigin = Trans[2];
        double invScale = 1.0 / scale;
        int fontX = (int)((paneX - XpaneOrigin) * invScale);
        int fontY = -(int)((paneY - YpaneOrigin) * invScale);
        Point fontPoint = new Point(fontX, fontY);
        return fontPoint;
    }
}
