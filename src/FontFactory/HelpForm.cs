/*
 * Shows a resizable help window that stays on top of other windows and displays the program's
 * usage notes as formatted rich text. The constructor first calls InitializeComponent, which
 * creates the only control, a rich text box, and sets the form's size and behaviour. Only after
 * that does it load one fixed RTF document into that box, so the order of those two calls matters.
 * Nothing is read from disk or computed, because all of the content is in an embedded string
 * literal. Dispose releases the designer's component container, when one exists, before the base
 * form disposes its child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace FontFactory {
	/// <summary>
	/// The form keeps no state beyond its two fields. Each new instance builds its own text box and
	/// parses the whole RTF document again, so opening help repeatedly creates independent windows
	/// rather than reusing one.
	/// </summary>
	public class HelpForm : System.Windows.Forms.Form {

		#region Instance Variables - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

		/// <summary>
		/// Designer container for non-visual components such as timers or tooltips.
		/// InitializeComponent never assigns it, so it stays null unless code elsewhere sets it,
		/// and Dispose checks for null before using it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The single visible control. It is created in InitializeComponent and stays null until
		/// that method runs, so every use of it, including the Rtf assignment in the constructor,
		/// must come after that call.
		/// </summary>
		private System.Windows.Forms.RichTextBox helpTextBox;

		#endregion


		#region Constructor and Destructor - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -


		/// <summary>
		/// Builds the controls, then fills them with content. Both steps run synchronously on the
		/// creating thread, which must be the UI thread, as Windows Forms requires for any control
		/// creation.
		/// </summary>
		public HelpForm() {
			// Must run before the next statement. Without it helpTextBox is still null and the Rtf
			// assignment would throw a NullReferenceException.
			InitializeComponent();
			// Setting Rtf parses the markup and replaces the empty Text set by the designer; the
			// setter throws ArgumentException if the string is not valid RTF. The verbatim literal
			// passes each backslash through unchanged, and quotation marks use \ldblquote and
			// \rdblquote because a bare quote would end the literal. The raw line breaks in the
			// literal only separate tokens; only \par starts a paragraph. \fs counts half-points,
			// so \fs28 headings are 14 point and \fs20 body text is 10 point. \cf1 selects the
			// first colour-table entry (0,0,255) because entry 0 is the automatic colour.
			helpTextBox.Rtf =
@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033\deflangfe1041
{\fonttbl{\f0\fswiss\fprq2\fcharset0 Arial;}
{\f1\froman\fprq2\fcharset0 Times New Roman;}
{\f2\fnil\fprq2\fcharset2 Wingdings;}
{\f3\fmodern\fprq1\fcharset128 MS Mincho;}}
{\colortbl ;\red0\green0\blue255;\red255\green0\blue0;\red0\green0\blue0;}
{\*\generator Msftedit 5.41.15.1507;}\viewkind4\uc1\pard\nowidctlpar

\cf1\b\f0\fs28 
Introduction\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

FontFactory is an application for working with NX fonts. Among other things, you can look at them, 
modify them, and convert them to and from other formats. These notes provide a very brief outline 
of its functions. An accompanying PDF file (FontFactoryDoc.pdf) provides a much better description, 
enhanced by pictures.\par
\par
\par

\cf1\b\f0\fs28 
Changes in Version 3.0 (April 2009)\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

I had to use FontFactory to do some real work, so lots of changes:\par
 (1) Display of Unicode character names\par
 (2) Display of cursor coordinates\par
 (3) A text sample, to show font appearance\par
 (4) A simple two-level Zoom function\par
 (5) Function to save a tabular summary of a font\par
 (6) Control of TrueType import via a text file\par
 (7) Selection of strokes by rectangle\par
 (8) Copy/paste/delete of selected collections of strokes\par
 (9) Editing of FNT text within FontFactory\par
(10) Editing a Character Table view of the font\par
(11) Three functions to sort characters within the font\par
(12) Info function for finding duplicate characters\par
(13) Info function for finding missing characters\par
(14) Functions to copy graphical data to the Clipboard\par
(15) Launching editing functions by double-clicking\par
(16) Better keyboard shortcuts\par
(17) Smarter character filling, which now omits tiny strokes\par
\par
\par

\cf1\b\f0\fs28 
Changes in Version 2.6 (September 2008)\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

A couple of small changes:\par
(1) Further improved handling of exotic characters (like ones in latin_extended.fnx)\par
(2) Nicer display of font and character info\par
(3) Fixed display of ampersand character in character info\par
(4) Documented the code, so I don't forget how it works\par
\par
\par

\cf1\b\f0\fs28 
Changes in Version 2.5 (June 2008)\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Changes in this version (Version 2.5) are fairly minor:\par
(1) Better handling of two-byte characters\par
(2) Places extra comments in FNT files, to improve readability\par
(3) In the Import TrueType function, added a Japanese character set option \par
(4) Fixed a bug in converting fixed to variable width fonts\par
\par
\par

\cf1\b\f0\fs28 
Changes in Version 2 (December 2007)\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Major changes in this version (Version 2) are as follows:\par
(1) Functions for changing font and character attributes\par
(2) Support for cut/paste of characters\par
(3) Some tools to help convert an NX font to a TrueType one\par
(4) Rudimentary tools for editing character strokes\par
(5) Assorted bug fixes\par
\par
\par

\cf1\b\f0\fs28 
The FontFactory Window\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

The FontFactory window provides:\par
(1) A display of the current character in the current font\par
(2) The Unicode name of the current character\par
(3) The cursor location, in the font coordinates system\par
(4) Some information about the current font\par
(5) Some information about the current character\par
(6) Some options to control the character display\par
(7) Controls to move from one character to another\par
(8) Some functions for controlling a sample of text\par
\par
\par

\cf1\b\f0\fs28 
The File Menu\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

\b\f0\fs22 Open\b0\f1\fs20\par
FontFactory allows you to open NX font files that are in either .FNT or .FNX format.\par
\par

\b\f0\fs22 Save\b0\f1\fs20\par
Saves your font file in the current format with the current name. 
You can save fonts in either .FNT or .FNX format. 
Files in the .FNX format are usually more useful, since 
these can immediately be used within NX. Save in .FNT format if you 
want to modify your file with a text editor.\par
\par

\b\f0\fs22 Save As\b0\f1\fs20\par
Allows you to choose a new name or format for the file .\par
In addition to the FNT and FNX formats, you can also save fonts in the SFD format. 
This is the file format used by a free-ware font editor named FontForge. 
You can then use FontForge to thicken strokes, edit in other ways, and save 
the font in TrueType format. This gives you a way to convert NX fonts to TrueType form.\par
\b\f0\fs12 \par\b0\f1\fs20
You can also save fonts in PostScript Type 3 (PT3) format. 
This is a not likely to be useful, though.\par
\b\f0\fs12 \par\b0\f1\fs20
Finally, you can save a Character Table text file. This is a tabular 
summary of the characters in your font, and their properties, in a 
form that is suitable for import into MS Word or MS Excel. 
This is essentially the same information you get in the Character Table 
function on the Info menu. \par
\par

\b\f0\fs22 Close\b0\f1\fs20\par
Closes the file you are working on.\par
\par
\b\f0\fs22 Import TrueType\b0\f1\fs20\par
Allows you to import a specified range of characters from a Windows TrueType font. 
You can then save the font in NX form. You can find out which characters are available by 
using the Windows Character Map accessory or the MS Office Insert Symbol function. 
These two tools both use hexadecimal (base 16) numbers to describe character positions, 
so FontFactory does the same, for consistency.\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Since dealing with hexadecimal codes is somewhat painful, some common ranges of 
characters can be selected from a menu on the dialog. \par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Only a few fonts include broad ranges of characters covering many different languages. 
Arial Unicode and Lucida Sans Unicode are two of the richest.\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

The most flexible way to specify a character set to be imported is to 
choose the Custom (from file) option. FontFactory will look for a text 
file called CustomCharacters.txt, and will use this to guide the import process. 
In this file, the first four characters of each line give the Unicode integer 
for a character you want to import, in hex format. If the first four characters 
can not be interpreted as a hex integer, the line is skipped. Any text beyond the 
first four characters is also ignored.\par
\par
\par

\cf1\b\f0\fs28 
The Edit Menu\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

The Clipboard-related functions on the Edit menu operate either on selected strokes, 
or on the entire current character (if no strokes are selected). To select strokes, 
drag a rectangle around them in the main character area. The selected strokes will 
be highlighted with orange circles at their end-points. 
To deselect all strokes, click in some vacant area.\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

When a character is placed on the Clipboard, it is represented as text, as it 
would appear in a FNT file. \par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Collections of strokes are also represented as text (wrapped in 
a \ldblquote fake\rdblquote  character). 
So, you can freely cut and paste stroke and character data between Fontfactory 
and text editors like 
Notepad or MS Word, in either direction. \par
\par

\b\f0\fs22 Cut\b0\f1\fs20\par
Moves the current character (or selected strokes) to the Windows Clipboard.\par
\par

\b\f0\fs22 Copy\b0\f1\fs20\par
Copies the current character (or selected strokes) to the Windows Clipboard. \par
\par

\b\f0\fs22 Paste\b0\f1\fs20\par
If the Clipboard contains strokes, these are inserted into the current character. 
If it contains an entire character, this is inserted into the font. \par
\par

\b\f0\fs22 Clear\b0\f1\fs20\par
Deletes the current character (or selected strokes). Note that nothing 
is placed on the Clipboard, and FontFactory does not have an Undo function, 
so things that you delete are gone forever.\par
\par

\b\f0\fs22 Edit Font\b0\f1\fs20\par
Allows you to edit the overall characteristics of the font as a whole, such 
as its x-height and character spacing. Also allows you to apply a common 
transformation to every character in the font. So, for example, you could 
slant every character or shrink them all horizontally.\par
\par

\b\f0\fs22 Edit Character\b0\f1\fs20\par
Allows you to edit the characteristics of the current character, such as its width or assigned 
keystroke(s). Also allows you to apply a transformation to the character, to move it 
or stretch it.\par
\par

\b\f0\fs22 Edit Character Strokes\b0\f1\fs20\par
Allows you to edit the individual strokes in the current character. 
You can select the strokes to edit either by 
dragging a rectangle around them or by using the Index field in the dialog.\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

The behavior of the function depends on whether you have selected one stroke or several.
If one stroke is selected, it is drawn in pink, and its end-point is marked with an orange circle. 
You can use the red arrows to move the selected point around, or you can position it precisely by 
entering X and Y values. The Insert button allows you to insert a new stroke (by dividing 
the current stroke into two).\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

If several strokes are selected, then the X and Y fields disappear from the dialog, 
so you can only move strokes incrementally. Also, the Insert button becomes inactive.\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

In either state, the center button with four arrows will return the selected strokes to their original positions, 
and the Delete button will delete them.\par
\par

\b\f0\fs22 Edit FNT Text\b0\f1\fs20\par
Allows you to edit the textual representation of a character, as it would appear in a FNT file. 
This is a very low level and tedious form of editing, but it is useful sometimes. 
The NX documentation has a good description of the FNT file format, which you should 
read before you begin.\par
\par

\b\f0\fs22 Edit Character Table\b0\f1\fs20\par
This function displays an editable table representing all the characters in your font.\par
You can not edit the first two columns, but you can edit the four on the right. 
This table is especially useful for editing the \ldblquote side-bearings\rdblquote  
of large numbers of characters. The side-bearings are the spaces between the \ldblquote ink\rdblquote  
of the character and the edges of its bounding box. Getting these values correct is important if you 
want your text to look nicely spaced.\par
\par
\par

\cf1\b\f0\fs28 
The Special Menu\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

\b\f0\fs22 Fill Characters\b0\f1\fs20\par
Allows you to fill the interior of the character outlines with vertical strokes. 
Typically you would do this after importing a TrueType font, to make it more legible 
within NX. The Line Pitch parameter controls the spacing of these vertical lines. 
The best spacing will depend on the size of characters you will use and the resolution 
of your printer/plotter. A high-resolution device will draw thinner fill lines, so they 
will have to be spaced more closely.\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Some TrueType fonts don\rquote t need to be filled at all; for example, at typical sizes, 
the Courier font generally looks fine without any filling. It\rquote s best to avoid filling, 
if you can, because it places a very heavy burden on NX display. 
Or, you might try using the Hershey fonts, which give you lightweight filling achieved through 
craftsmanship, rather than mathematical brute force.\par
\par

\b\f0\fs22 Thicken Strokes\b0\f1\fs20\par
Simulates thickening the strokes of characters. This thickening is one of the 
steps in converting a traditional NX font into a useful TrueType font. 
The thickening itself must be done in a font editor such as FontForge or FontLab, 
but this function allows you to see what the final results will look like. 
More importantly, it offsets the strokes so the subsequent thickening produces a 
character with the same overall size as the original one.\par
\par

\b\f0\fs22 Upgrade Resolution\b0\f1\fs20\par
Changes the resolution of the font to 8192. This does not change the 
size of the characters, it just changes the precision with which they are 
represented internally. You should always use Upgrade Resolution before you 
Slant a font -- the slanting operation will ruin the shape of low-precision fonts. 
In many cases, FontFactory upgrades resolution automatically, so you don\rquote t have to.\par
\par

\b\f0\fs22 Reduce Strokes\b0\f1\fs20\par
Eliminates some types of redundant strokes in the font. For example, two strokes 
that are almost collinear will be replaced by one.\par
\par

\b\f0\fs22 Change Chord Height\b0\f1\fs20\par
The characters in a TrueType font are made from Bezier curves. When the 
font is imported into FontFactory, these Bezier curves have to be approximated 
by straight lines. The chord height parameter controls how many lines (strokes) 
are used. A small chord height will produce a smooth character shape with a 
large number of strokes. A larger chord height will produce a rough shape with fewer strokes.\par
\par

\b\f0\fs22 Set Side-Bearings\b0\f1\fs20\par
Gives you a way to set side-bearings consistently in your font. 
Some fine-tuning will almost certainly be necessary, but this function can reduce the tedious work.\par
\par
\par


\cf1\b\f0\fs28 
The Sort Menu\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

\b\f0\fs22 By Stroke Count\b0\f1\fs20\par
Sorts characters according to how many strokes they have, from smallest to largest. 
The characters with the largest numbers of strokes will end up at the far end of your font, 
so you can easily check to see if any of them exceed the 512-stroke limit.\par
\par

\b\f0\fs22 By Unicode\b0\f1\fs20\par
Sorts characters according to their Unicode values, if known. Characters whose Unicode values 
are unknown to FontFactory will end up at the far end of the font, so you can easily find 
them and decide what to do with them.\par
\par

\b\f0\fs22 By Width\b0\f1\fs20\par
Sorts characters according to their width. This can be useful if you are 
trying to ensure that all the characters in some collection have the same 
widths. Like numerals, for example.\par
\par
\par

\cf1\b\f0\fs28 
The Info Menu\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

\b\f0\fs22 Large Characters\b0\f1\fs20\par
Provides a list of characters that have a large number of strokes. This is important since NX 
has a limit of 512 strokes per character. If your font contains characters that are too large, 
you can increase the chord height parameter (if it\rquote s a TrueType font), reduce the number 
of fill strokes, or delete individual strokes.\par
\par

\b\f0\fs22 Empty Characters\b0\f1\fs20\par
Finds characters that have no strokes.\par
\par

\b\f0\fs22 Duplicate Characters\b0\f1\fs20\par 
Finds duplicate characters. This function actually looks for duplicate Unicode values, 
which are, in turn, inferred from the contents of the CHAR fields. So, if you have two 
characters in your font, one having \ldblquote B\rdblquote  in its CHAR field, and the 
other having U+0066, these will be reported as duplicates, since \ldblquote B\rdblquote  
and \ldblquote U+0066\rdblquote  are the same Unicode character.\par
\par

\b\f0\fs22 Missing Characters\b0\f1\fs20\par
Finds cases where some of the first 256 \ldblquote common\rdblquote  characters are missing 
from your font. When you import a TrueType font, you should choose the \ldblquote European\rdblquote  
character set if you want to get all these characters. Using the \ldblquote English\rdblquote  character 
set will result in a large number of gaps.\par
\par

\b\f0\fs22 Character Table\b0\f1\fs20\par
Displays a large table giving you lots of information about the characters in your font. \par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

You can sort the table by clicking in the column headings. \par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Right-clicking in the table gives you access to Select All and Copy functions, which 
you can use to copy the table into Excel or other applications.\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

The characters in the fourth column are from the Arial Unicode font, so they may not 
look exactly like the characters in your font.\par
\par
\par

\cf1\b\f0\fs28 The Help Menu\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

\b\f0\fs22 Help\b0\f1\fs20\par
Displays these notes.\par
\par

\b\f0\fs22 About\b0\f1\fs20\par
Tells you about FontFactory and its author.\par
\par
\par

\cf1\b\f0\fs28 
Copying Graphics\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

If you right-click in either the main character area or the sample text area, a menu 
appears that provides a Copy Graphics function. The character strokes are copied 
to the Winodws ina graphical format, so you can then paste them into drawing
programs like Powerpoint. The graphics are represented in a vector format (not as bitmaps), 
so you scale them without impairing quality.\par
\par
\par

\cf1\b\f0\fs28 
Sample Text\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

The display along the bottom of the Fontfactory window shows you how some sample text 
will look when using your font. The display in NX won\rquote t be exactly the same, 
but it will be very similar. You can choose a sample text string from the drop-down menu, 
or you can add your own sample string by clicking on the Edit button.\par
\par
\par

\cf1\b\f0\fs28 
Keyboard Shortcuts\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

A few useful shortcuts are secretly hidden.\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

You can use the arrow keys instead of clicking on the \ldblquote Previous\rdblquote  
and \ldblquote Next\rdblquote  buttons. 
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Also, you can often move to a specific character 
by pressing the corresponding keys on your keyboard. So, pressing Shift+B will take you 
immediately to the B character. \par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

The arrow keys can also be used to move around strokes in the Edit Strokes function.\par
\par
\par

\cf1\b\f0\fs28 
Double-Clicking\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Several editing functions can be launched by double-clicking in some area of the FontFactory window:\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Double-clicking in the Character area launches the Edit Strokes function.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

Double-clicking in the Font Info area launches the Edit Font function.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

Double-clicking in the Character Info launches the Edit Character function.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

Double-clicking in the sample text area launches the Edit sample text function.\par
\par
\par

\cf1\b\f0\fs28 
Task 1: Rearranging Characters\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Within a single NX font, the positions (order) of characters doesn\rquote t matter. 
To transfer characters between fonts, run two copies of FontFactory, and copy/paste 
characters between them. After pasting a character into a font, you will probably 
have to adjust it\rquote s size and position using the Edit Character function.\par
\par
\par

\cf1\b\f0\fs28 
Task 2: TrueType to NX\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

To create an NX font from a TrueType font, proceed as follows:\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(1) Import the font into FontFactory using the File\~\f2\'e0\f1\~Import TrueType command.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(2) Assign keystrokes to the characters using the Edit Character command.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(3) Use the Special\~\f2\'e0\f1\~Change Chord Height command to get the right 
number of strokes. Be aware that using a very small chord height value will 
generate a large number of strokes, and you may exceed NX\rquote s 512 stroke limit.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(4) Fill the characters using the Special\~\f2\'e0\f1\~Fill Characters command\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(5) Save the file in FNX format\par
\par
\par

\cf1\b\f0\fs28 
Task 3: NX to TrueType\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

This is a much less frequent process, but there are times when it is useful. 
Proceed as follows:\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(1) Open the NX font file (usually a FNX file) in FontFactory.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(2) Offset the character strokes using the Special\~\f2\'e0\f1\~Thicken Strokes 
command. Typically, a thickness value of somewhere between 10 and 30 is suitable.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(3) Save the file in SFD format.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(4) Get a copy of the FontForge font editor, install it, and get it running. 
This is not easy on a Windows computer, since X-Windows is required. 
A Macintosh or Unix machine is easier.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(5) Open the SFD file in FontForge.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(6) Use the Element\~\f2\'e0\f1\~Expand Stroke command in FontForge to 
create an outline for each character in the font. The offset distance 
you use will not be the same as the one you used in FontFactory. 
I found that an offset of 20 in FontFactory is equivalent to a stroke width of 56 
in FontForge, but this may depend on screen resolutions.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(7) Using the Element\~\f2\'e0\f1\~FontInfo dialog, in the \ldblquote General\rdblquote  
section, uncheck the \ldblquote Stroked Font\rdblquote  button.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(8) Generally clean up the font using FontForge. The Remove Overlap command 
is useful here.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(9) Add hints using the AutoHint function.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(10) Use View\~\f2\'e0\f1\~Fill to see what the final font will look like.\par
\cf0\b0\f0\fs8 \par\b0\f1\fs20

(11) Save the font in TrueType format.\par
\par
\par

\cf1\b\f0\fs28 
Task 4: Creating New Characters\par
\cf0\b0\f0\fs10 \par\b0\f1\fs20

Creating new characters is hard work. Now that you can move around selected groups of 
strokes in FontFactory, character design is starting to become feasible, but it still 
requires a lot of effort. The best approach is usually to copy/paste pieces of existing characters. 
For example, it is easy to copy an accent from one character and paste it onto another one.\par
\par

Have fun\par
\par

\cf2\lang1041\b\f3\fs36 Taro\cf3\lang1033\b0\f1\fs32\par
\cf0\fs20\par
}";
		}

		/// <summary>
		/// Click handler that shuts the window. It is not attached to any control by
		/// InitializeComponent, so it runs only if some other code subscribes it to an event.
		/// </summary>
		private void closeButton_Click(object sender, EventArgs e) {
			// Close raises FormClosing and FormClosed. For a form shown modelessly with Show,
			// closing also disposes it, so the instance cannot be shown again afterwards. A form
			// shown with ShowDialog is only hidden and must be disposed by the caller.
			Close();
		}

		/// <summary>
		/// Standard dispose pattern. disposing is true when called through Dispose() and false when
		/// called from the finalizer, where other managed objects may already have been finalized
		/// and must not be touched.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Both conditions are needed. The disposing test keeps the finalizer path away from
			// managed objects, and the null test covers the normal case here, where the container
			// was never created.
			if (disposing && (components != null)) {
				// Disposes every component that was added to the container. The text box is not
				// among them, because it belongs to the form's Controls collection instead.
				components.Dispose();
			}
			// Must always run, whatever the value of disposing. The base Form releases the window
			// handle and disposes child controls, including helpTextBox, so skipping it would leak
			// the native window.
			base.Dispose(disposing);
		}


		#endregion


		#region Windows Forms Designer generated code - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

		/// <summary>
		/// Designer-generated setup that creates the text box, places it, and sets the form's
		/// properties. It runs once, from the constructor, before any content is loaded. Changes
		/// made here by hand can be overwritten if the form is reopened in the visual designer.
		/// </summary>
		private void InitializeComponent() {
			this.helpTextBox = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// helpTextBox
			// 
			this.helpTextBox.Anchor =
				((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)
							)));
			this.helpTextBox.Location = new System.Drawing.Point(12, 12);
			this.helpTextBox.Name = "helpTextBox";
			this.helpTextBox.Size = new System.Drawing.Size(500, 316);
			this.helpTextBox.TabIndex = 2;
			this.helpTextBox.Text = "";
			// 
			// HelpForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(524, 340);
			this.Controls.Add(this.helpTextBox);
			this.MinimumSize = new System.Drawing.Size(540, 376);
			this.Name = "HelpForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "FontFactory Help";
			this.TopMost = true;
			this.ResumeLayout(false);

		}


		#endregion

	}
}
