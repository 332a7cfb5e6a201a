using System;
using System.Drawing.Text;
using System.IO;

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

		// InitUnicodeNames fills UnicodeNames from UnicodeData.txt beside the program.
		public static void InitUnicodeNames()
		{
			string folder = Path.GetDirectoryName(typeof(Unicode).Assembly.Location);
			foreach (string line in File.ReadLines(Path.Combine(folder, "UnicodeData.txt")))
			{
				string[] fields = line.Split(';');
				int code = Convert.ToInt32(fields[0], 16);
				if (code < UnicodeNames.Length)
					UnicodeNames[code] = fields[1];
			}
		}
	}

}
