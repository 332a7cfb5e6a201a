using System;
using System.Collections.Generic ;
using System.Drawing;
using System.Linq ;

public class Transform
{

	public double ScaleX;    // scales x
	public double ScaleY;    // scales y
	public double SlantX;    // Shear transformation for italics
	public double SlantY;    // Not used currently
	public double Thickness; // No horizontal change but bolds at this pct of height
	public double MoveX;     // shift (in character coords)
	public double MoveY;     // shift (in character coords )
	public double OriginX;   // Fixed point from which transformation proceeds
	public double OriginY;   // Fixed point from which transformation procees
	public double WidthFactor; // Scales the width if needed to separate chars

// Main constructor

	public Transform (double originX, double originY )
	{			
		ScaleX		= 1 ;
		ScaleY		= 1 ;
		SlantX		= 0 ;
		SlantY		= 0 ;
		Thickness	= 0 ;
		MoveX		= 0 ;
		MoveY		= 0 ;
		WidthFactor	= 1 ;
		OriginX		= originX ;
		OriginY		= originY ;
	}

// Constructor from a font

	public Transform (NXFont font)
	{
		ScaleX		= 1 ;
		ScaleY		= 1 ;
		SlantX		= 0 ;
		SlantY		= 0 ;
		Thickness	= 0 ;
		MoveX		= 0 ;
		MoveY		= 0 ;
		WidthFactor	= 1 ;
		OriginX		= 0 ;
		OriginY		= font.Descent ;
	}

// Transforms a single character

	public static NXCharacter TransformCharacter (NXCharacter oldChar, Transform transform)
	{
		double originX	= transform.OriginX;
		double originY	= transform.OriginY;
		double moveX	= transform.MoveX;
		double moveY	= transform.MoveY;
		double scaleX	= transform.ScaleX;
		double scaleY	= transform.ScaleY;
		double slantX	= transform.SlantX;
		double slantY	= transform.SlantY; 
		double widthFac = transform.WidthFactor;

		double width	= oldChar.Width;

		double tanSlantX = Math.Tan(slantX * Math.PI/180);
		double tanSlantY = Math.Tan(slantY * Math.PI/180);

		NXCharacter result = NXCharacter.Copy(oldChar);

		for (int j = 0; j < oldChar.Strokes.Length; j++)
		{
			double oldX = oldChar.Strokes[j].endX;
			double oldY = oldChar.Strokes[j].endY;

			// Scaling is about the center of the width, then widthFac re-centers within the
			// widened box; slant shears relative to the baseline at originY.
			double newX = moveX + scaleX * oldX 
				- .5 * scaleX * width			// Move width to center of box
				+ .5 * scaleX * width * widthFac  // Compensate for eventual width increase
				+ tanSlantX * scaleY * (oldY - originY);

			double newY = moveY + scaleY * (oldY - originY) + originY + 
				tanSlantY * scaleX * (oldX - originX); 

			result.Strokes[j].endX = (int) newX;
			result.Strokes[j].endY = (int) newY;
		}

		// The width grows with both the horizontal scale and the width factor, which the
		// constructors set to 1.
		result.Width = (int) (widthFac * scaleX * oldChar.Width) ;

		return result;
	}

// Transforms an entire font 

	public static NXFont TransformFont (NXFont oldFont, Transform transform)
	{
		NXFont newFont	= NXFont.Copy(oldFont);
		// Each character pivots on its ink left edge and this font's descent.
		transform.OriginY		= oldFont.Descent;

		for ( int i	= 0; i < oldFont.Characters.Length; i++)
		{
			NXCharacter oldChar = oldFont.Characters[ i] ;
			transform.OriginX	= oldChar.InkXmin;

			NXCharacter newChar = TransformCharacter (oldChar, transform);

			newFont.Characters[i] = newChar;
		}

		// The font width grows as the characters' widths do.
		newFont.Width = (int) ( transform.WidthFactor * transform.ScaleX * oldFont.Width ) ;

		return newFont;
	}

// Sets the font's thickness -- bitmaps may require this
// Sets the width to that of old font
	public static NXFont AdjustForThickness (NXFont oldFont, double thickness)
	{
		NXFont returnFont = NXFont.Copy(oldFont);

		double originY    = oldFont.Descent;

		for (int i = 0; i < oldFont.Characters.Length; i++ )
		{
			NXCharacter thickChar = oldFont.Characters[i];
			returnFont.Characters[i] = NXCharacter.AdjustForThickness( thickChar, originY, thickness );

			// Thickening keeps the original advance width for every character.
			returnFont.Characters[i].Width = thickChar.Width ;
		}

		returnFont.Width = oldFont.Width ;

		return returnFont;
	}

// Up the resolution to 8191 x 8191 -- result has same width and height
	public static void UpgradeResolution (NXFont font)
	{

		double oldHeight	= font.TotalHeight;
		double newHeight	= 8191d;
		// Example: TotalHeight 4096 gives zoom about 2.0; every coordinate and metric scales by
		// it, truncated, and the height becomes 8191 itself.
		double zoomFactor	= newHeight / oldHeight;
		
	// Do individual characters

		int charCount		= font.Characters.Length;

	 //  Per character

		for (int i = 0; i < charCount; i++)
		{
			NXCharacter thisChar = font.Characters[i];

			// Set up ink for resolution

			int strokeCount      = thisChar.Strokes.Length;

			// Do individual Strokes

			for (int j = 0; j < strokeCount; j++)
			{
				int oldX					 = thisChar.Strokes[j].endX  ;
				int newX					 = (int) ( zoomFactor * oldX );
				thisChar.Strokes[j].endX	 = newX;
                      									 
				int oldY					 = thisChar.Strokes[j].endY  ;
				int newY					 = (int) ( zoomFactor * oldY );
				thisChar.Strokes[j].endY	 = newY;
			}

			// Set up metrics for resolution

			thisChar.Width			 = (int) ( zoomFactor * thisChar.Width );
		}

		font.TotalHeight = (int) newHeight;
		font.Width		 = (int) ( zoomFactor * font.Width );
		font.XHeight	 = (int) ( zoomFactor * font.XHeight );
		font.Descent	 = (int) ( zoomFactor * font.Descent );
	}

// Sets proportional widths (5% side bearings).
	public static void Refit (NXFont font)
	{
		font.WidthType = (int)WidthType.Variable ;
		double pad			= .05;
		int averageInkWidth	= NXFont.AverageInkWidth( font );
		// The bearing is 5% of the average ink width, the same for all characters; average ink
		// 1000 gives 50 on each side.
		int sideBearing		= (int) (pad * averageInkWidth);

		foreach (NXCharacter ch in font.Characters)
		{
			int Xmin	 = ch.InkXmin;
			int inkWidth = ch.InkWidth;

			foreach (Stroke s in ch.Strokes)
			{
				int orgX	 = s.endX;
				// Shifts ink so its left edge sits exactly one bearing from 0.
				int newX	 = orgX - Xmin + sideBearing;

				s.endX		= newX;
			}

			ch.Width		= inkWidth + 2 * sideBearing;
		}
	}

// Set side bearings for character metrics
	public static void SetSideBearings (NXFont font, int[] left, int[] right) 
	{
		for (int i = 0, n = font.Characters.Length; i < n; i++) 
		{		
			NXCharacter nxChar	= font.Characters[i];

			int uniCode			= nxChar.Unicode;

			// Only codes below 256 are adjusted; left and right must hold at least 256 entries.
			if (uniCode < 256)
			{
				int sideLeft	= left[uniCode];
				int sideRight	= right[uniCode];

				NXCharacter newChar = NXCharacter.SetSideBearings(nxChar, sideLeft, sideRight);

				font.Characters [i] = newChar ;
			}
		}
	}

// Removes noise strokes

	public static void ReduceStrokes( NXFont font )
	{
		// Each pass drops at most some strokes per window, so repeated passes remove runs; six
		// passes is a fixed count, not until stable.
		ReduceSomeStrokes( font );
		ReduceSomeStrokes( font );
		ReduceSomeStrokes( font );
		ReduceSomeStrokes( font );
		ReduceSomeStrokes( font );
		ReduceSomeStrokes( font );
	}

// Actually performs one iteration of ReduceStrokes
	private static void ReduceSomeStrokes( NXFont font )
	{
		bool emit = true ;
		// lastEmit carries over from the previous character's last stroke.
		bool lastEmit = false ; 
		
		foreach (NXCharacter ch in font.Characters)
		{
			int sn		 = ch.Strokes.Length;

			List<Stroke>  newStrokes = new List<Stroke>();
			double dist, chord;

		//	To find useless strokes, move throug all strokes, window size is 3

			for ( int i = 0; i < sn; i++ )
			{

				emit	= true;

				// The window skips the first two and last two strokes, so short strokes sequences
				// pass through untouched.
				if ( i > 1 && i < ( sn - 2 ) )
				{
					Stroke s0 = ch.Strokes[ i - 1 ] ;
					Stroke s1 = ch.Strokes[ i     ] ;
					Stroke s2 = ch.Strokes[ i + 1 ] ;

					// Two moves in a row -- skip

					bool s0_is_move = s0.Type == Stroke.StrokeType.Move ;
					bool s1_is_move = s1.Type == Stroke.StrokeType.Move ;
					bool s1_is_draw = ! s1_is_move ;
					bool s2_is_move = s2.Type == Stroke.StrokeType.Move ;
					bool s2_is_draw = ! s2_is_move ;

					if ( s1_is_move )
						if ( s2_is_move )
							emit = false ;

				// If none of the three is a move, might have a colinear guy to remove, when it lies
				// strictly between the other two

   					int x0 = s0.endX, x1 = s1.endX, x2 = s2.endX ;
					int y0 = s0.endY, y1 = s1.endY, y2 = s2.endY ;

					chord				= ChordHeight( x0, y0, x1, y1, x2, y2);
					bool small_chord	= chord < 1.0 && ( x1 - x0 ) * ( x2 - x1 ) + ( y1 - y0 ) * ( y2 - y1 ) > 0 ;

					if ( s1_is_draw )
						if ( s2_is_draw )
							if ( small_chord )
								if ( lastEmit ) emit = false ;

					dist = ( x1 - x0 ) * ( x1 - x0 ) + (y1 - y0) * (y1 - y0) ;

					// A squared distance below 0.5 on integer coordinates means the endpoint
					// repeats its predecessor.
					if ( dist < .5 ) emit = false;  //   -- works
				}

				bool at_end = i == ( sn - 1 );
				bool is_move = ch.Strokes[i].Type == Stroke.StrokeType.Move ;

				// A trailing Move draws nothing and is dropped.
				if ( at_end )
					if ( is_move ) emit = false ;


				if ( emit ) newStrokes.Add( ch.Strokes[i] );
				lastEmit = emit ;
			}

		// Now build back the replacement set of strokes

			ch.Strokes = newStrokes.ToArray();

		} // End each character
    }

// Given a triplet of point, finds the chord distance
    private static double ChordHeight( Point p0, Point p1, Point p2 )
    {
		double x0 = p0.X; 
		double y0 = p0.Y;

		double x1 = p1.X; 
		double y1 = p1.Y;

		double x2 = p2.X; 
		double y2 = p2.Y;

		return ChordHeight( x0, y0, x1, y1, x2, y2 ) ;
    }

// Find the cord height of a three point curve
		private static double ChordHeight(double x0, double y0, double x1, double y1, double x2, double y2)
		{
		//	Move to origin (0,0), p2 -> (a,b), p1 -> (c,d), p0 -> (0,0)

			double a = x2 - x0, c = x1 - x0;
			double b = y2 - y0, d = y1 - y0;

		// Find are in parallelogram with two sides as the two chords off the polygon

			double area			= a * d - c * b;

		// Height of triangle is half area of parallelogram
		// Width of parallelogram is length of polygon closure chord

			double triHeight	= Math.Abs( area ) / 2 ;
			// Coincident p0 and p2 give a zero width and an infinite or NaN result, which compares
			// false with 1.0.
			double closureChordWidth	= Math.Sqrt( a * a + b * b);

		// Chord height

			double chordHeight = 2 * triHeight / closureChordWidth;
			return chordHeight;
		}

} // End Class 
