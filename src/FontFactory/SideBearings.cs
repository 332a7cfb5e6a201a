/*
 * Builds two per-character spacing tables, left and right, each 9000 ints indexed by a char's
 * numeric code, from five width values passed to the constructor. Every entry starts at
 * upperLarge. The constructor then overwrites chosen letters, accented letters and punctuation
 * with one of the five values, so related characters share the same left and right entries.
 */
namespace FontFactory {
	
	public class SideBearings {
		/// <summary>
		/// Indexed by char code, so 'A' reads entry 65, and any char at 9000 or above throws
		/// IndexOutOfRangeException on access. The constructor replaces both arrays.
		/// </summary>
		public int[] left = new int[9000];
		public int[] right = new int[9000];

		/// <summary>
		/// The five arguments are the only spacing values stored, apart from the space character's
		/// 0 and 5 * upperLarge. Nothing checks their sign or size.
		/// </summary>
		public SideBearings(int small, int lowerMedium, int lowerLarge, int
			upperMedium, int upperLarge) {
			
			left = new int[9000];
			right = new int[9000];

			// Default fill: characters not named below, such as digits, '!' or '@', keep
			// upperLarge on both sides.
			for (int i = 0; i < 9000; i++) {
				left[i] = upperLarge;
			}
			
			for (int i = 0; i < 9000; i++) {
				right[i] = upperLarge;
			}
			
			// Space is asymmetric: nothing on its left and five times upperLarge on its right, so
			// with upperLarge = 4 the entries are 0 and 20.
			left[' '] = 0;
			right[' '] = 5 * upperLarge;
			
			// These equal the default fill, so they only matter if the loops above are changed to
			// fill with another value.
			left['H'] = upperLarge;
			right['H'] = upperLarge;
			
			left['M'] = upperLarge;
			right['M'] = upperLarge;
			
			left['N'] = upperLarge;
			right['N'] = upperLarge;
			
			// Accented forms are separate entries with no link to their base letter. A new
			// accented character that is not listed keeps the upperLarge default instead of its
			// base letter's values.
			left['Ñ'] = upperLarge;
			right['Ñ'] = upperLarge;
			left['Ń'] = upperLarge;
			right['Ń'] = upperLarge;
			
			left['U'] = upperLarge;
			right['U'] = upperLarge;
			
			left['Ù'] = upperLarge;
			right['Ù'] = upperLarge;
			left['Ú'] = upperLarge;
			right['Ú'] = upperLarge;
			left['Û'] = upperLarge;
			right['Û'] = upperLarge;
			left['Ü'] = upperLarge;
			right['Ü'] = upperLarge;
			left['Ũ'] = upperLarge;
			right['Ũ'] = upperLarge;
			left['Ů'] = upperLarge;
			right['Ů'] = upperLarge;
			
			left['I'] = upperLarge;
			right['I'] = upperLarge;
			
			left['Ì'] = upperLarge;
			right['Ì'] = upperLarge;
			left['Í'] = upperLarge;
			right['Í'] = upperLarge;
			left['Î'] = upperLarge;
			right['Î'] = upperLarge;
			left['Ï'] = upperLarge;
			right['Ï'] = upperLarge;
			left['Ĩ'] = upperLarge;
			right['Ĩ'] = upperLarge;
			
			// O, Q, C, G, S and their accented forms use upperMedium on both sides rather than
			// upperLarge.
			left['O'] = upperMedium;
			right['O'] = upperMedium;
			
			left['Ò'] = upperMedium;
			right['Ò'] = upperMedium;
			left['Ó'] = upperMedium;
			right['Ó'] = upperMedium;
			left['Ô'] = upperMedium;
			right['Ô'] = upperMedium;
			left['Õ'] = upperMedium;
			right['Õ'] = upperMedium;
			left['Ö'] = upperMedium;
			right['Ö'] = upperMedium;
			
			left['Q'] = upperMedium;
			right['Q'] = upperMedium;
			
			left['C'] = upperMedium;
			right['C'] = upperMedium;
			
			left['Ç'] = upperMedium;
			right['Ç'] = upperMedium;
			
			left['G'] = upperMedium;
			right['G'] = upperMedium;
			
			left['S'] = upperMedium;
			right['S'] = upperMedium;
			
			// Capitals from here differ by side. D and B take upperMedium on the right, and P and
			// R take lowerMedium there, while their left stays upperLarge.
			left['D'] = upperLarge;
			right['D'] = upperMedium;
			
			left['B'] = upperLarge;
			right['B'] = upperMedium;
			
			left['P'] = upperLarge;
			right['P'] = lowerMedium;
			
			left['R'] = upperLarge;
			right['R'] = lowerMedium;
			
			// A, T, V, W, Y, X, Z and the listed accented variants get small on both sides.
			left['A'] = small;
			right['A'] = small;
			
			left['À'] = small;
			right['À'] = small;
			left['Á'] = small;
			right['Á'] = small;
			left['Â'] = small;
			right['Â'] = small;
			left['Ã'] = small;
			right['Ã'] = small;
			left['Ä'] = small;
			right['Ä'] = small;
			left['Å'] = small;
			right['Å'] = small;
			
			left['T'] = small;
			right['T'] = small;
			
			left['V'] = small;
			right['V'] = small;
			
			left['W'] = small;
			right['W'] = small;
			
			left['Y'] = small;
			right['Y'] = small;
			left['Ŷ'] = small;
			right['Ŷ'] = small;
			left['Ý'] = small;
			right['Ý'] = small;
			left['Ÿ'] = small;
			right['Ÿ'] = small;
			left['Ỳ'] = small;
			right['Ỳ'] = small;
			left['Ỹ'] = small;
			right['Ỹ'] = small;
			
			left['X'] = small;
			right['X'] = small;
			
			left['Z'] = small;
			right['Z'] = small;
			
			// K, E, F and L keep upperLarge on the left but small on the right. J, at the end of
			// this group, instead takes lowerMedium left and upperLarge right.
			left['K'] = upperLarge;
			right['K'] = small;
			
			left['E'] = upperLarge;
			right['E'] = small;
			
			left['È'] = upperLarge;
			right['È'] = small;
			left['É'] = upperLarge;
			right['É'] = small;
			left['Ê'] = upperLarge;
			right['Ê'] = small;
			left['Ë'] = upperLarge;
			right['Ë'] = small;
			
			left['F'] = upperLarge;
			right['F'] = small;
			
			left['L'] = upperLarge;
			right['L'] = small;
			
			left['J'] = lowerMedium;
			right['J'] = upperLarge;
			
			// Lowercase entries mostly use the lowerMedium and lowerLarge values. Letters such as
			// b, d, h, k, l, p and q take upperLarge on one side or both.
			left['a'] = lowerMedium;
			right['a'] = lowerLarge;
			
			left['à'] = lowerMedium;
			right['à'] = lowerLarge;
			
			left['á'] = lowerMedium;
			right['á'] = lowerLarge;
			
			left['â'] = lowerMedium;
			right['â'] = lowerLarge;
			
			left['ã'] = lowerMedium;
			right['ã'] = lowerLarge;
			
			left['ä'] = lowerMedium;
			right['ä'] = lowerLarge;
			
			left['å'] = lowerMedium;
			right['å'] = lowerLarge;
			
			left['b'] = upperLarge;
			right['b'] = lowerMedium;
			
			left['c'] = lowerMedium;
			right['c'] = lowerMedium;
			
			left['ç'] = lowerMedium;
			right['ç'] = lowerMedium;
			
			left['d'] = lowerMedium;
			right['d'] = upperLarge;
			
			left['e'] = lowerMedium;
			right['e'] = lowerMedium;
			
			left['è'] = lowerMedium;
			right['è'] = lowerMedium;
			left['é'] = lowerMedium;
			right['é'] = lowerMedium;
			left['ê'] = lowerMedium;
			right['ê'] = lowerMedium;
			left['ë'] = lowerMedium;
			right['ë'] = lowerMedium;
			
			// f takes small on both sides, like t and v through z further down.
			left['f'] = small;
			right['f'] = small;
			
			left['g'] = lowerMedium;
			right['g'] = lowerMedium;
			
			left['h'] = upperLarge;
			right['h'] = lowerLarge;
			
			// The i family, including dotless ı, uses lowerLarge on both sides, as do m, n and u
			// and their accented forms.
			left['i'] = lowerLarge;
			right['i'] = lowerLarge;
			
			left['ì'] = lowerLarge;
			right['ì'] = lowerLarge;
			left['í'] = lowerLarge;
			right['í'] = lowerLarge;
			left['î'] = lowerLarge;
			right['î'] = lowerLarge;
			left['ï'] = lowerLarge;
			right['ï'] = lowerLarge;
			
			left['ĩ'] = lowerLarge;
			right['ĩ'] = lowerLarge;
			left['ı'] = lowerLarge;
			right['ı'] = lowerLarge;
			
			left['j'] = small;
			right['j'] = upperLarge;
			
			left['k'] = upperLarge;
			right['k'] = small;
			
			left['l'] = upperLarge;
			right['l'] = upperLarge;
			
			left['m'] = lowerLarge;
			right['m'] = lowerLarge;
			
			left['n'] = lowerLarge;
			right['n'] = lowerLarge;
			
			left['ñ'] = lowerLarge;
			right['ñ'] = lowerLarge;
			left['ń'] = lowerLarge;
			right['ń'] = lowerLarge;
			
			left['o'] = lowerMedium;
			right['o'] = lowerMedium;
			
			left['ò'] = lowerMedium;
			right['ò'] = lowerMedium;
			left['ó'] = lowerMedium;
			right['ó'] = lowerMedium;
			left['ô'] = lowerMedium;
			right['ô'] = lowerMedium;
			left['õ'] = lowerMedium;
			right['õ'] = lowerMedium;
			left['ö'] = lowerMedium;
			right['ö'] = lowerMedium;
			
			left['p'] = upperLarge;
			right['p'] = lowerMedium;
			
			left['q'] = lowerMedium;
			right['q'] = upperLarge;
			
			// r mixes two values: lowerLarge on the left and small on the right.
			left['r'] = lowerLarge;
			right['r'] = small;
			
			left['s'] = lowerMedium;
			right['s'] = lowerMedium;
			
			left['t'] = small;
			right['t'] = small;
			
			left['u'] = lowerLarge;
			right['u'] = lowerLarge;
			
			left['ù'] = lowerLarge;
			right['ù'] = lowerLarge;
			left['ú'] = lowerLarge;
			right['ú'] = lowerLarge;
			left['û'] = lowerLarge;
			right['û'] = lowerLarge;
			left['ü'] = lowerLarge;
			right['ü'] = lowerLarge;
			left['ũ'] = lowerLarge;
			right['ũ'] = lowerLarge;
			left['ů'] = lowerLarge;
			right['ů'] = lowerLarge;
			
			left['v'] = small;
			right['v'] = small;
			
			left['w'] = small;
			right['w'] = small;
			
			left['x'] = small;
			right['x'] = small;
			
			left['y'] = small;
			right['y'] = small;
			left['ý'] = small;
			right['ý'] = small;
			left['ÿ'] = small;
			right['ÿ'] = small;
			left['ŷ'] = small;
			right['ŷ'] = small;
			left['\u1E99'] = small;
			right['\u1E99'] = small;
			left['ỳ'] = small;
			right['ỳ'] = small;
			left['ỹ'] = small;
			right['ỹ'] = small;
			
			left['z'] = small;
			right['z'] = small;
			
			// Symbols and punctuation set here use upperLarge on both sides, matching the default,
			// except the brackets below.
			left['#'] = upperLarge;
			right['#'] = upperLarge;
			
			left['$'] = upperLarge;
			right['$'] = upperLarge;
			
			left['%'] = upperLarge;
			right['%'] = upperLarge;
			
			left['&'] = upperLarge;
			right['&'] = upperLarge;
			
			left['×'] = upperLarge;
			right['×'] = upperLarge;
			left['÷'] = upperLarge;
			right['÷'] = upperLarge;
			
			left['+'] = upperLarge;
			right['+'] = upperLarge;
			left['±'] = upperLarge;
			right['±'] = upperLarge;
			left['·'] = upperLarge;
			right['·'] = upperLarge;
			
			left['<'] = upperLarge;
			right['<'] = upperLarge;
			
			left['='] = upperLarge;
			right['='] = upperLarge;
			
			left['>'] = upperLarge;
			right['>'] = upperLarge;
			
			left['|'] = upperLarge;
			right['|'] = upperLarge;
			left['¦'] = upperLarge;
			right['¦'] = upperLarge;
			
			// Opening brackets take upperLarge left and small right, and the closing brackets that
			// follow mirror this.
			left['('] = upperLarge;
			right['('] = small;
			
			left['['] = upperLarge;
			right['['] = small;
			
			left['{'] = upperLarge;
			right['{'] = small;
			
			left[')'] = small;
			right[')'] = upperLarge;
			
			left[']'] = small;
			right[']'] = upperLarge;
			
			left['}'] = small;
			right['}'] = upperLarge;
			
			left[','] = upperLarge;
			right[','] = upperLarge;
			
			left['.'] = upperLarge;
			right['.'] = upperLarge;
			
			left[':'] = upperLarge;
			right[':'] = upperLarge;
			
			left[';'] = upperLarge;
			right[';'] = upperLarge;
						
		}
		
	}
	
}
