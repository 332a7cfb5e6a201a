/*
 * Shows a modal error box with the caller's caption as its title, and text chosen from fixed
 * multi-line messages, one for each ErrorCode value.
 */
using System.Windows.Forms;

namespace FontFactory
{
    class ErrorMessage
    {
        /// <summary>
        /// The codes carry explicit numbers starting at 1. This class only compares them as enum
        /// values and never uses the numbers.
        /// </summary>
        public enum ErrorCode
        {
            CharacterTooLarge = 1,
            UgfontcNotFound = 2,
            UgfontcFailed = 3,
            CharacterWrongPlace = 4,
            NoDollarAtEnd = 5,
            FileIsReadOnly = 6
        };

        public static void Show(string caption, ErrorMessage.ErrorCode code)
        {
            // Each code has a branch below that sets the message.
            string message = "";
            // The line variables are scratch pieces, and each branch assigns only the ones it
            // joins. Every piece ends in a newline, so the box shows them on separate rows.
            string line1;
            string line2;
            string line3;
            string line4;
            string line5;
            string line6;
            string line7;

            // The checks are separate ifs rather than else-if, but each code matches just one of
            // them. A value outside the enum matches none and leaves the message empty.
            if (code == ErrorMessage.ErrorCode.UgfontcNotFound)
            {
                line1 = "Sorry. Conversion using ugfontc failed.\n";
                line2 = "This is probably because FontFactory \n";
                line3 = "could not find either ugfontc or libsyss.dll.\n";
                line4 = "Maybe the problem arose because your UGII_ROOT_DIR\n";
                line5 = "environment variable is not set correctly.\n";
                message = line1 + line2 + line3 + line4 + line5;
            }

            if (code == ErrorMessage.ErrorCode.UgfontcFailed)
            {
                line1 = "Sorry. Conversion using ugfontc failed.\n";
                line2 = "ugfontc ran, but did not write the converted file.\n";
                line3 = "Saving in other formats will probably work OK.\n";
                message = line1 + line2 + line3;
            }

            // The stroke limit quoted in this text is only reported here; this method never counts
            // strokes.
            if (code == ErrorMessage.ErrorCode.CharacterTooLarge)
            {
                line1 = "Sorry. A problem arose because some characters in your\n";
                line2 = "font have more than 512 strokes, and the ugfontc\n";
                line3 = "conversion program cannot handle characters this large.\n";
                line4 = "You can investigate using Info -> Large Characters.\n";
                line5 = "If your font is filled, try increasing the\n";
                line6 = "fill spacing to reduce the number of strokes.\n";
                line7 = "Saving in other formats will probably work OK.\n";
                message =
                    line1 + line2 + line3 + line4 +
                    line5 + line6 + line7;
            }

            // The two corrupted-file messages share their first and last two lines and differ only
            // in the file position they describe.
            if (code == ErrorMessage.ErrorCode.CharacterWrongPlace)
            {
                line1 = "The font file is corrupted.\n";
                line2 = "The first character should begin at the  \n";
                line3 = "eleventh location in the file.\n";
                line4 = "Try creating a FNT file by running ugfontc,\n";
                line5 = "and then check it using a text editor.\n";
                message = line1 + line2 + line3 + line4 + line5;
            }

            if (code == ErrorMessage.ErrorCode.NoDollarAtEnd)
            {
                line1 = "The font file is corrupted.\n";
                line2 = "The last two characters in the file should\n";
                line3 = "be a dollar sign followed by a comma.\n";
                line4 = "Try creating a FNT file by running ugfontc,\n";
                line5 = "and then check it using a text editor.\n";
                message = line1 + line2 + line3 + line4 + line5;
            }

            if (code == ErrorMessage.ErrorCode.FileIsReadOnly)
            {
                line1 = "Can not save file.\n";
                line2 = "The file may be read-only.\n";
                line3 = "Try using the Save As function, instead.\n";
                message = line1 + line2 + line3;
            }


            // MessageBox.Show blocks until the user presses OK. The Hand icon is the standard stop
            // or error symbol.
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Hand;
            MessageBox.Show(message, caption, buttons, icon);
        }
    }
}
