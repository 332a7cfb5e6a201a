using System.Windows.Forms;

namespace FontFactory
{
    class ErrorMessage
    {
        public enum ErrorCode
        {
            CharacterTooLarge = 1,
            /// <summary>
            /// Numeric values are fixed, so existing codes keep their meaning if new ones are added
            /// at the end.
            /// </summary>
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
            string message0;
            string message8;
            string message7;
            string message6;
            string message5;
            string message4;
            string message3;

            if (code == ErrorMessage.ErrorCode.UgfontcNotFound)
            {
                message0 = "Sorry. Conversion using ugfontc failed.\n";
                message8 = "This is probably because FontFactory \n";
                message7 = "could not find either ugfontc or libsyss.dll.\n";
                message6 = "Maybe the problem arose because your UGII_ROOT_DIR\n";
                message5 = "environment variable is not set correctly.\n";
                message = message0 + message8 + message7 + message6 + message5;
            }

            if (code == ErrorMessage.ErrorCode.UgfontcFailed)
            {
                message0 = "Sorry. Conversion using ugfontc failed.\n";
                message8 = "ugfontc ran, but did not write the converted file.\n";
                message7 = "Saving in other formats will probably work OK.\n";
                message = message0 + message8 + message7;
            }

            if (code == ErrorMessage.ErrorCode.CharacterTooLarge)
            {
                message0 = "Sorry. A problem arose because some characters in your\n";
                // The 512-stroke limit belongs to the ugfontc converter, not to this program.
                message8 = "font have more than 512 strokes, and the ugfontc\n";
                message7 = "conversion program cannot handle characters this large.\n";
                message6 = "You can investigate using Info -> Large Characters.\n";
                message5 = "If your font is filled, try increasing the\n";
                message4 = "fill spacing to reduce the number of strokes.\n";
                message3 = "Saving in other formats will probably work OK.\n";
                message =
                    message0 + message8 + message7 + message6 +
                    message5 + message4 + message3;
            }

            if (code == ErrorMessage.ErrorCode.CharacterWrongPlace)
            {
                message0 = "The font file is corrupted.\n";
                message8 = "The first character should begin at the  \n";
                message7 = "eleventh location in the file.\n";
                message6 = "Try creating a FNT file by running ugfontc,\n";
                message5 = "and then check it using a text editor.\n";
                message = message0 + message8 + message7 + message6 + message5;
            }

            if (code == ErrorMessage.ErrorCode.NoDollarAtEnd)
            {
                message0 = "The font file is corrupted.\n";
                message8 = "The last two characters in the file should\n";
                message7 = "be a dollar sign followed by a comma.\n";
                message6 = "Try creating a FNT file by running ugfontc,\n";
                message5 = "and then check it using a text editor.\n";
                message = message0 + message8 + message7 + message6 + message5;
            }

            if (code == ErrorMessage.ErrorCode.FileIsReadOnly)
            {
                message0 = "Can not save file.\n";
                message8 = "The file may be read-only.\n";
                message7 = "Try using the Save As function, instead.\n";
                message = message0 + message8 + message7;
            }


            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // Hand is the stop/error icon, so every code here is presented as an error.
            MessageBoxIcon icon = MessageBoxIcon.Hand;
            MessageBox.Show(message, caption, buttons, icon);
        }
    }
}
