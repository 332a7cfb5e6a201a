using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;

public class FontMetrics
{	public float BaseLine;  // always Ascent
	/// <summary>
	/// Measured in font design units, the same units as EmHeight.
	/// </summary>
	public float CapHeight; // height of the path bounds of an "H"
	public float EmHeight;
	public float Ascent;
	public float Descent;

	public static FontMetrics GetFontMetrics (Font font)
	{	FontStyle fst = font.Style;
		FontMetrics met = new FontMetrics();
		FontFamily fam = font.FontFamily;
		met.EmHeight = fam.GetEmHeight (fst);
		met.Ascent = fam.GetCellAscent (fst);
		// The baseline sits one ascent below the top of the cell.
		met.BaseLine = met.Ascent;
		met.Descent = fam.GetCellDescent (fst);
		met.CapHeight = GetCapHeight (font);
	return met;
	} // end GetFontMetrics

	private static float GetCapHeight (Font font)
	{
		FontStyle fst = font.Style;
		FontFamily fam = font.FontFamily;
		float EmHeight = fam.GetEmHeight (fst);
		// The path is built at the em size itself, so em 2048 gives the H height in design units.
		// A size 100 times larger is beyond what Mono's text engine draws, and gave no height.
		float bigFactor = 1;
		float bigEmSize = EmHeight * bigFactor;
		PointF origin = new PointF (0.0f, 0.0f);
		GraphicsPath path = new GraphicsPath();
		path.AddString ("H", fam, (int)fst, bigEmSize, origin,
							StringFormat.GenericTypographic);
		RectangleF bounds = path.GetBounds();
		path.Dispose();
		float bigCapHeight = bounds.Height;
		float invFactor = 1.0f / bigFactor;
		float CapHeight = bigCapHeight * invFactor;
		return CapHeight;
	} // end GetCapHeight

	public static float GetStringWidth (string text, Font font)
	{
		// Measure on a bitmap to get the text's metrics.
 		CharacterRange[] ranges = new CharacterRange[] { new CharacterRange(0, text.Length) };

        Bitmap bitmap = new Bitmap(1, 1);
        Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        // A clone is taken so the shared GenericTypographic instance is never changed.
        StringFormat stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
        stringFormat.Trimming = StringTrimming.None;
        // Trailing spaces count toward the width, and the text is kept on one line.
        stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
        stringFormat.SetMeasurableCharacterRanges(ranges);
        // The layout box is large enough that the text is not clipped.
        RectangleF rectangle = new RectangleF(0, 0, 100000, 100000);
        Region[] regions = graphics.MeasureCharacterRanges(text, font, rectangle, stringFormat);

        Region region = regions[0];
        RectangleF bounds = region.GetBounds(graphics);

        float pixelWidth = bounds.Width;

        float UnitsToPoints = GetUnitsToPoints (font);
        // Pixels per point at the bitmap's own resolution, at which Mono's text engine measures
        // whatever resolution is set.
        float pixelScale = graphics.DpiX / 72;

        // Pixels per design unit, so the result is in design units. For example, 12 pt with em
        // 2048 at 96 dpi gives 0.0078 pixels per unit, and 16 pixels then becomes 2048.
        float pixelsPerUnit = UnitsToPoints * pixelScale;
        float unitsPerPixel = 1/pixelsPerUnit;
	    float length = pixelWidth * unitsPerPixel;

        foreach (Region r in regions)
            r.Dispose();
        stringFormat.Dispose();
        graphics.Dispose();
        bitmap.Dispose();

        return length;
	} // end GetStringWidth

	/// <summary>
	/// Points per design unit. For example, 12 pt / 2048 = 0.00586.
	/// </summary>
	public static float GetUnitsToPoints (Font font)
	{	FontStyle sty = font.Style;
		float ptsize = font.SizeInPoints;
		float emHeight = font.FontFamily.GetEmHeight(sty);
		float result = ptsize / emHeight;
		return result;
	}

} // end of class FontMetrics
