using System.Drawing.Text;

namespace FontFactory
{
	internal partial class Unicode
	{
		// GetName returns the name of a glyph given its unicode decimal value.
		public static string GetName(int unicodeInt)
		{
			string	c = "Unknown character";
			// Only codes 1 through 65533 index UnicodeNames; zero, negatives and larger values
			// keep the fallback label.
			if (unicodeInt > 0 && unicodeInt < 65534)
			{
				c = UnicodeNames[unicodeInt];
			}
			return c;
		}
	}

}
