using System.Windows.Forms;
using System.IO;

namespace FontFactory
{
    /// <summary>
    /// Allowed states that the user interface can be in.
    /// </summary>
    public enum UIState
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0, which the static field holds until first
        /// set, matches no branch in the setter.
        /// </summary>
        NoFileOpen = 1,
        OpenButNotEditing = 2,
        EditingFont = 3,
        EditingCharacter = 4,
        EditingStrokes = 5
    }

    /// <summary>
    /// UIControl enables or disables certain menu options and buttons in the user interface depending on the state that
    /// program is in.
    /// </summary>
    class UIControl
    {
        /// <summary>
        /// State that the user interface is in.
        /// </summary>
        private static UIState uiState;

        /// <summary>
        /// Get/Set the state that the user interface is in.
        /// </summary>
        public static UIState UIState
        {
            // Returns the last value assigned, not a reading of the controls.
            get { return uiState; }
            set
            {
                // Stored before any control is touched. A value outside the five members is stored
                // but changes no control.
                uiState = value;
                // The main form must exist before this setter is used; every branch dereferences
                // it.
                FontFactory ff = MainProgram.myFontFactory;

                //Inside File Menu, File Open, Import and Exit enabled.
                //All others disabled.
                if (value == UIState.NoFileOpen)
                {
                    ff.fileMenu.Enabled = true;
                    ff.fileOpenItem.Enabled = true;
                    ff.fileSaveItem.Enabled = false;
                    ff.fileSaveAsItem.Enabled = false;
                    ff.fileCloseItem.Enabled = false;
                    ff.fileImportItem.Enabled = true;
                    ff.fileExitItem.Enabled = true;
                    ff.editMenu.Enabled = false;
                    ff.specialMenu.Enabled = false;
                    ff.sortMenu.Enabled = false;
                    ff.infoMenu.Enabled = false;
                    ff.PrevButton.Enabled = false;
                    ff.NextButton.Enabled = false;
                    ff.characterScroll.Enabled = false;
                }

                //File Menu enabled (all except File Open and Import).
                //All others enabled (Flatten in the Special Menu only for an imported TrueType font).
                if (value == UIState.OpenButNotEditing)
                {
                    ff.fileMenu.Enabled = true;
                    // Open and Import are off while a file is open, so a second file cannot be
                    // opened or imported on top of it.
                    ff.fileOpenItem.Enabled = false;
                    ff.fileSaveItem.Enabled = true;
                    ff.fileSaveAsItem.Enabled = true;
                    ff.fileCloseItem.Enabled = true;
                    ff.fileImportItem.Enabled = false;
                    ff.fileExitItem.Enabled = true;
                    ff.editMenu.Enabled = true;
                    ff.specialMenu.Enabled = true;
                    // Flatten is switched only here, on for a TrueType import, which alone keeps
                    // outline paths. Every other state leaves it as it was.
                    ff.specialFlatten.Enabled = (ff.theFontFileType == FontFactory.FontFileType.TTF);
                    ff.sortMenu.Enabled = true;
                    ff.infoMenu.Enabled = true;
                    ff.PrevButton.Enabled = true;
                    ff.NextButton.Enabled = true;
                    ff.characterScroll.Enabled = true;
                }

                //File, Edit, Special, Sort, and Info Menu disabled.
                //Character navigation enabled.
                if (value == UIState.EditingFont)
                {
                    // Only the top-level menus are disabled here. The File submenu items and
                    // Flatten keep whatever the previous state set, hidden behind the disabled
                    // menus.
                    ff.fileMenu.Enabled = false;
                    ff.editMenu.Enabled = false;
                    ff.specialMenu.Enabled = false;
                    ff.sortMenu.Enabled = false;
                    ff.infoMenu.Enabled = false;
                    // Navigation stays on so the user can move between characters while editing
                    // the font.
                    ff.PrevButton.Enabled = true;
                    ff.NextButton.Enabled = true;
                    ff.characterScroll.Enabled = true;
                }

                //Everything disabled.
                if (value == UIState.EditingCharacter || value == UIState.EditingStrokes)
                {
                    // The character and stroke states share one layout, so they cannot be told
                    // apart from the controls.
                    ff.fileMenu.Enabled = false;
                    ff.editMenu.Enabled = false;
                    ff.specialMenu.Enabled = false;
                    ff.sortMenu.Enabled = false;
                    ff.infoMenu.Enabled = false;
                    ff.PrevButton.Enabled = false;
                    ff.NextButton.Enabled = false;
                    ff.characterScroll.Enabled = false;
                }
            }
        }
    }
}
