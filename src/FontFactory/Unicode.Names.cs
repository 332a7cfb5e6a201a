using System;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace FontFactory
{
	partial class Unicode
	{
		public Unicode ()
		{
		}
		/// <summary>
		/// Sized 0x10000-2 = 65534 entries, one per index; the elements start out null.
		/// </summary>
		static String[] UnicodeNames = new String [0x10000-2];

	} // end of class Unicode

} // end of namespace FontFactory
