using System;
using System.Collections.Generic ;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq ;
using System.Windows.Forms;

namespace FontFactory
{
// Imports a .ttf font, and converts to an NX font
	internal class Import
	{

// Imports a .ttf font, and converts to an NX font
		public static void FileImport( ImportFontForm FontDialog )
		{
			FontFactory MyFontFactory = MainProgram.myFontFactory ;

 		// Get font values from font selection form

			string	FontFamilyName	= (string) FontDialog.FontList.SelectedItem;
			// Order matches the style choices in fontTypeBox, so its SelectedIndex indexes this
			// array directly; an index of -1 or past 3 throws.
			FontStyle[] FontStyles = { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic } ;

			int FontTypeIndex		= FontDialog.fontTypeBox.SelectedIndex ;
			FontStyle FontType = FontStyles[ FontTypeIndex ] ;


 		// Create this font

			Font TrueTypeFont = new Font( FontFamilyName, 300, 
			                         FontType, GraphicsUnit.Point );

			// Set before conversion because MapPathToNXStroke reads theTrueTypeFont to scale every
			// point.
			MyFontFactory.theTrueTypeFont = TrueTypeFont;

			int[] codeList	      = FontDialog.characterList;
			float flatness = System.Convert.ToSingle( MyFontFactory.Flatness );

			// The 300 here must match the size passed to AddString, since both feed the same
			// point-to-box scale.
			NXFont nxFont = GetNXFontFromWinFont(TrueTypeFont, codeList, flatness);

			MyFontFactory.theFont = nxFont;
			MyFontFactory.theFontFileType = FontFactory.FontFileType.TTF;

			MyFontFactory.theSavePath = FileOperations.GetNxFontFolderPath() + FontFamilyName;
			MyFontFactory.Text = "FontFactory -- " + FontFamilyName + ".ttf";

			// Keeps an untouched copy of the imported font apart from the edited theFont.
			MyFontFactory.baseFont = NXFont.Copy( MyFontFactory.theFont );

		// Set up scrollbar and image panel, robustly

			MyFontFactory.characterScroll.Maximum = MyFontFactory.theFont.Characters.Length - 1;
			MyFontFactory.characterScroll.Value = Math.Min( MyFontFactory.characterScroll.Value, MyFontFactory.characterScroll.Maximum );
			// Maximum is Length - 1, so an empty character list leaves it at -1.
			MyFontFactory.RedrawAll();

			UIControl.UIState = UIState.OpenButNotEditing;
		}

// Gets a NXFont object from a system font
		public static NXFont GetNXFontFromWinFont( Font winFont, int[] charCodes, float flatness)
		{
			ProgressForm progressForm = new ProgressForm();
			FontFactory fontFactory = MainProgram.myFontFactory;

	 // Dimension work

			int n = charCodes.Length ;

	 // Progress Bar management

			progressForm.Left		 = fontFactory.Left + 330;
			progressForm.Top		 = fontFactory.Top + 30;
			progressForm.Show();
			progressForm.conversionProgressBar.Maximum = n;
			progressForm.conversionProgressBar.Value = 0;

	 // Font name

			string name = winFont.Name;
			progressForm.fontName = name;

			FontStyle fontStyle = winFont.Style; 
			FontFamily fontFamily = winFont.FontFamily; 

	 // Get font metrics, normalize to character height

			FontMetrics fontMetrics = FontMetrics.GetFontMetrics( winFont );
			float capHeight			= fontMetrics.CapHeight;
			float descent			= fontMetrics.Descent;
			// Maps descent plus cap height onto the 8191-unit box; for example descent 400 and cap
			// height 1400 give 8191 / 1800, about 4.55 units per font unit.
			float heightMultiplier  = 8191f / ( descent + capHeight );

			PointF    charOrigin = new PointF(0.0F, 0.0F);
			StringFormat format	 = StringFormat.GenericTypographic;

			string[] characters = new string[n];

			// Each code is cast to a single UTF-16 char, so codes above 0xFFFF are truncated
			// rather than producing surrogate pairs.
			for (int i = 0; i < n; i++) 
				characters[i] = ( (char) charCodes[i] ).ToString() ;

		// Make list of NX characters

			List<NXCharacter> cList = new List<NXCharacter> (n);

			NXCharacter nxChar ;

			for (int i = 0; i < n; i++)
			{
				string theString = characters[i];
				
				GraphicsPath gPath = new GraphicsPath();
		
				// Each character gets its own path at 300, at the same origin and typographic
				// format, so every glyph is traced in the same coordinate space.
				gPath.AddString(theString, fontFamily, (int) fontStyle, 300, charOrigin, format);
				
				nxChar = CharacterFromPath(gPath, flatness);

		// Adjust widths into NX format

				float strWidth			= FontMetrics.GetStringWidth( theString, winFont) ;
				float unitsPer			= FontMetrics.GetUnitsToPoints( winFont ); 
				float pointWidth		= strWidth * unitsPer;
				float normScaleFactor	= NXFont.PathToNXStrokeScale() ;
				float normWidth			= pointWidth * normScaleFactor ;
			
				// Truncation can give 0 for glyphs such as combining marks; the width is kept at
				// least 1.
				nxChar.Width			= Math.Max( (int) normWidth, 1 ) ;  // But never zero width

				int uniCode				= theString[0];
				nxChar.Unicode			= uniCode;
				nxChar.fntCharString	= NXFont.GetFntCharString( uniCode );

		// Update progress bar
				if (i % 10 == 0)
				{
					progressForm.characterNumber = i ;
					progressForm.Invalidate();
					progressForm.Update();
				}

	 // Add this character to the list

				cList.Add( nxChar );
			}

	// Construct the font

			NXCharacter[] fontCharacters	  = cList.ToArray();
			int nCharacters					  = fontCharacters.Length ;

			NXFont font = new NXFont( nCharacters );

			font.Characters = fontCharacters ;

			// The box height is fixed at 8191 to match the scale used for heightMultiplier and
			// MapPathToNXStroke.
			font.TotalHeight	  = 8191 ;  // Descent height + cap height
			font.Width			  = 6000 ;  
			font.Descent		  = (int)( heightMultiplier * descent );
			// The x-height is estimated as 60% of the scaled cap height, not read from the font.
			font.XHeight		  = (int)( .60 * heightMultiplier * capHeight );  // Try to make a guess
			font.WidthType		  = (int)WidthType.Variable;

		// If fixed pitch, set the width

			if (NXFont.GetFixedWidth( font ) > 0)
			{
				font.WidthType = (int)WidthType.Fixed ;
				// Under fixed pitch, the font width is taken from the first character.
				font.Width = font.Characters [0].Width ;
			}
					
			font.LineSpacing        = 0.5 ;
			font.CharSpacing        = 0.0 ;
			font.GridSize		    = 0.0001221;  

			// The form is only closed on the normal path; an exception in the loop leaves it open.
			progressForm.Close();

			return font;
		}


// Convert a MANAGED path to a character with fit line strokes
		public static NXCharacter CharacterFromPath( GraphicsPath path, float flatness )
		{
			NXCharacter character = new NXCharacter();
			
			character.Path		  = path;					// save the path
			character.Strokes	  = StrokesFromPath( path, flatness);

			return character;
		}

// Converts a MANAGED path to a Stroke[] 
		public static Stroke[] StrokesFromPath( GraphicsPath path, float flatness )
		{
			
			Matrix identity = new Matrix() ;

			// Flatten changes the path in place, so it works on a clone and the path kept on the
			// character stays curved.
			GraphicsPath clonedPath = (GraphicsPath)path.Clone();   

			clonedPath.Flatten( identity, flatness);

			OpenTypeFont.PathString[] flattenPathStrings ;
			flattenPathStrings = OpenTypeFont.GetPathStrings( clonedPath );
			clonedPath.Dispose();
			identity.Dispose();

			List<Stroke> strokeList = new List<Stroke>();
			PointF stringEndpoint = new PointF() ;
			
			foreach (OpenTypeFont.PathString pathString in flattenPathStrings)
			{
				// Mono's GDI+ can end a glyph's path with a lone start point, which draws nothing
				// and has no segment.
				if (pathString.points.Length < 2)
					continue;

				// The flattened path has only lines; a count of 3 applies only to curved segments.
				PointF[] stringPoints = GetStringPoints( pathString, 3 );
				
				// First point is a move

				PointF startPoint = stringPoints[0];
				// Each contour opens with a Move to its first point, and the loop below then draws
				// to every point including the first again, so the contour starts with a
				// zero-length Draw.
				Stroke stringStart = new Stroke(Stroke.StrokeType.Move, Stroke.StrokeRole.Outline);

				stringEndpoint = MapPathToNXStroke( startPoint );
				stringStart.endX = (int) stringEndpoint.X;
				stringStart.endY = (int) stringEndpoint.Y;

                strokeList.Add(stringStart);

                foreach (PointF p in stringPoints ) 
				{
					Stroke stroke = new Stroke(Stroke.StrokeType.Draw, Stroke.StrokeRole.Outline);

					stringEndpoint = MapPathToNXStroke(p) ;
					stroke.endX= (int) stringEndpoint.X;
					stroke.endY= (int) stringEndpoint.Y;

					strokeList.Add(stroke);
				}
		     }

			return strokeList.ToArray();
		}

// Converts a path string (elements contiguous, last = first) into a point list ( at least 2 points)
		public static PointF[] GetStringPoints(OpenTypeFont.PathString pathString, int n )
		{
			List<PointF> pointList = new List<PointF>();

			OpenTypeFont.PathSegment[] segments = OpenTypeFont.GetStringSegments( pathString );

			// Get points for first segment (endpoints and control points)

			PointF[] segmentPoints = GetSegmentPoints( segments[0], n ) ;

			// The first segment adds all its points; later segments skip their first point, which
			// equals the previous segment's end.
			foreach ( PointF p in segmentPoints ) pointList.Add( p );

			// Get points for all segments

			for (int i = 1, n1 = segments.Length; i < n1; i++ )
				{
					// A string with no segments throws at segments[0].
					segmentPoints = GetSegmentPoints( segments[i], n ) ;

				int count = 0 ;
				    foreach ( PointF p in segmentPoints ) 
						if ( count++ > 0 ) pointList.Add( p );	// Don't repeat points
		        }

				return pointList.ToArray() ;
		}


// Maps a point in System.Drawing.Drawing2D.GraphicsPath coordinate space to 
// a point in NXStroke space

// Directions: to scale a path-space point into a "Character 300 high", 
// you simply scale the point by 300 / (EmHeight in path space) = 300/2048 
// = .1464844. To translate this point coordinate into Character Box space, 
// ( which is based on point size of the font -- eg Ascent/Descent of 10 point font 
// sums to 4096 expressed in character units), you simply have to scale it further, 
// based on point size. If you have a 10 point font, and thus the font renders at 10 
// units of inter-descent distance, the further scale factor to take you to character 
// space is  683.0 / 10.0 = 68.3.

		public static PointF MapPathToNXStroke ( PointF pathCoords )
		{
			Font nativeFont			= MainProgram.myFontFactory.theTrueTypeFont;
			FontFamily nativeFamily = nativeFont.FontFamily;
			FontStyle nativeStyle	= nativeFont.Style ;
			float nativeSizeInPoints = nativeFont.SizeInPoints;
			float emHeight          = nativeFamily.GetEmHeight( nativeStyle ) ; //  in Font space
			float scale1			= nativeSizeInPoints / emHeight ;
			
			FontMetrics fontMetrics = FontMetrics.GetFontMetrics( nativeFont ) ;
			float ascent			= fontMetrics.Ascent ;
			float descent			= fontMetrics.Descent ;  
			float capHeight			= fontMetrics.CapHeight ;
			float ptAscent			= ascent *scale1 ;
			float ptDescent			= descent * scale1 ;
			float ptCapHeight		= capHeight * scale1 ;

			float xp				= pathCoords.X ;
			float yp				= pathCoords.Y ;
			float nxCharBox			= 8191f ;
			// Y is flipped and shifted so the baseline-relative box runs upward from the bottom of
			// the descent; the scale matches heightMultiplier, converted to points.
			float yn				= - (nxCharBox / (ptDescent + ptCapHeight) ) * ( yp - (ptAscent+ptDescent) );
			float xn				= ( nxCharBox / (ptDescent + ptCapHeight) ) * xp ;
			
			PointF nxStrokeCoords	= new PointF (xn, yn );
			return nxStrokeCoords;
		}

// Gets a sequence of segment endpoints and evaluates Bezier points (at set distances) 
// for the curved segment
		public static PointF[] GetSegmentPoints(OpenTypeFont.PathSegment segment, 
			int n )
		{
			if ( segment.Type == OpenTypeFont.PathSegment.SegmentType.Line )
			{
				PointF sp0 = segment.sp0;
				PointF sp1 = segment.sp1;

				// Straight line -- return endpoints

				PointF[] dps0 = { sp0, sp1 } ;
				return dps0 ;
			}

		// Bezier curve:

			PointF[] pntList = new PointF[(n + 1)];
			PointF[] allpoints = { segment.sp0, segment.spa, segment.spb, segment.sp1 };

			// n steps give n + 1 samples including both ends; with n = 3, t = 0, 1/3, 2/3, 1.
			double dt = 1.0 / n;

			for (int i = 0; i <= n; i++)
			{
				float t = (float)(i * dt);
				PointF P = EvaluateBezier(allpoints, t);
				pntList[i] = P;
			}

			return pntList;
		}

// Given the four control points of a cubic Bezier,
// evaluates a point

		public static PointF EvaluateBezier(PointF[] poles, float t)
		{
			float omt = 1 - t;

			// Bernstein weights of a cubic; b3 applies to poles[0] and b0 to poles[3], so t = 0
			// gives the start point.
			float b3 = (omt * omt * omt);
			float b2 = (3 * omt * omt * t);
			float b1 = (3 * omt * t * t);
			float b0 = (t  * t  * t );

			PointF p = new PointF( b3 * poles[0].X + b2 * poles[1].X + b1 * poles[2].X + b0 * poles[3].X,
			                       	      b3 * poles[0].Y + b2 * poles[1].Y + b1 * poles[2].Y + b0 * poles[3].Y );

			return p;
		}

	} // End class

} // End Namespace
