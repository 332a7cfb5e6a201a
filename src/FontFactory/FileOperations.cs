using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FontFactory
{
    /// <summary>
    /// Static file commands acting on the single main form: open, save, close, format conversion
    /// and export.
    /// </summary>
    class FileOperations
    {
        /// <summary>
        /// Opens a .fnt or .fnx font into the main form and resets the UI to the not-editing state.
        /// An empty path means the dialog was cancelled.
        /// </summary>
        static public void FileOpen(string pathName)
        {
            FontFactory mainForm = MainProgram.myFontFactory;
            UIState state = UIState.OpenButNotEditing;

            // Ignore if cancel from open dialog
            if (pathName == "")
                return;


            // Figure out the file type of the selected file, whatever the case of its extension
            string extension = Path.GetExtension(pathName).ToLowerInvariant();

            // Read the file, then build and display the font.          
            if (extension == ".fnt")
            {
                // Open and close .fnt files.
                mainForm.theFontFileType = FontFactory.FontFileType.FNT;

                // A .fnt file is parsed directly; only .fnx needs the external converter.
                mainForm.theFont = NXFont.BuildNXFont(pathName);
            }
            // Any extension other than .fnt or .fnx loads no font; Open is offered only while no
            // font is open, so the font is then closed below.
            if (extension == ".fnx")
            {
                // Make a temp copy of this .fxn file.
                mainForm.theFontFileType = FontFactory.FontFileType.FNX;

                // The converter is run on a temp copy so its output .fnt lands in the temp folder,
                // never beside the user's file.
                string tempFnxPathName = CreateTempFnxFile();
                File.Copy(pathName, tempFnxPathName, true);

                // Stays empty if conversion throws; the catch deletes the temp files that exist
                // before it returns.
                string tempFntPathName = "";
                // Any exception from starting ugfontc or from parsing its output is reported as a
                // missing ugfontc.
                try
                {
                    // Convert temp .fnx into temp .fnt.
                    tempFntPathName = ConvertFnxToFnt(tempFnxPathName);

                    // Use the .fnt file.
                    mainForm.theFont = NXFont.BuildNXFont(tempFntPathName);
                }
                catch
                {                  
                    // Can't convert. Maybe ugfontc is missing?
                    ErrorMessage.ErrorCode error = ErrorMessage.ErrorCode.UgfontcNotFound;
                    ErrorMessage.Show("Unable to Open File", error);
                    File.SetAttributes(tempFnxPathName, FileAttributes.Normal);
                    File.Delete(tempFnxPathName);
                    if (tempFntPathName != "")
                        File.Delete(tempFntPathName);
                    return;
                }

                // Delete temporary files.
                File.SetAttributes(tempFnxPathName, FileAttributes.Normal);
                File.Delete(tempFnxPathName);
                File.Delete(tempFntPathName);
            }

            // A refused file has been reported; no font is open then.
            if (mainForm.theFont == null)
            {
                FileClose();
                return;
            }

            // Set up the UI for working on the font.
            mainForm.theSavePath = pathName;
            mainForm.Text = "FontFactory -- " + pathName;

            // Resolution is upgraded before baseFont is copied, so the copy holds the upgraded
            // coordinates.
            Transform.UpgradeResolution(mainForm.theFont);

            // baseFont is a separate copy taken at open time, kept apart from theFont, which is
            // the font being edited.
            mainForm.baseFont = NXFont.Copy(mainForm.theFont);

            // The scroll range is the last valid character index; an empty character array gives
            // -1. Mono's TrackBar keeps a Value above a lowered Maximum, so it is pulled down here.
            mainForm.characterScroll.Maximum = (mainForm.theFont.Characters.Length - 1);
            mainForm.characterScroll.Value = Math.Min(mainForm.characterScroll.Value, mainForm.characterScroll.Maximum);
            mainForm.RedrawAll();

            UIControl.UIState = state;
        }
        
        /// <summary>
        /// Saves to the current path in its own format; any other extension (.txt, .pt3, .sfd or
        /// none) goes through Save As, so a table or Type 3 export is never silently rewritten.
        /// </summary>
        static public void FileSave()
        {
            FontFactory mainForm = MainProgram.myFontFactory;

            // Work out what kind of file the save path is.
            string savePathName = mainForm.theSavePath;
            string extension = Path.GetExtension(savePathName).ToLowerInvariant();

            if (extension == ".fnt")
                SaveAsFnt(savePathName, mainForm.theFont);
            else if (extension == ".fnx")
                SaveAsFnx(savePathName, mainForm.theFont);
            else
                FileSaveAs();
        }

        /// <summary>
        /// The chosen extension picks the format. The title bar and save path change before the
        /// write, even if the write later fails.
        /// </summary>
        static public void FileSaveAs()
        {
            FontFactory mainForm = MainProgram.myFontFactory;
            SaveFileDialog fd = new SaveFileDialog();

            // Display the save file dialog.
            string fnxFilter = "NX font binary file (*.fnx)|*.fnx|";
            string fntFilter = "NX font source file (*.fnt)|*.fnt|";
            string tableFilter = "Character table text file (*.txt)|*.txt|";
            string type3Filter = "Postscript Type 3 font (*.pt3)|*.pt3|";
            string sfdFilter = "FontForge file (*.sfd)|*.sfd";

            fd.Filter = fnxFilter + fntFilter + tableFilter + type3Filter + sfdFilter;
            // FilterIndex is one-based in Windows Forms, so 0 and 1 both select the first (.fnx)
            // filter.
            fd.FilterIndex = 0;
            fd.RestoreDirectory = true;
            fd.Title = "Save NX Font File";

            string pathName = mainForm.theSavePath;
            string fileName = Path.GetFileNameWithoutExtension(pathName);
            fd.FileName = fileName;

            // Return if canceled.
            DialogResult result = fd.ShowDialog();
            if (result != DialogResult.OK)
                return;

            // The path name that the file dialog gives us.
            string savePathName = fd.FileName;
            if (savePathName == null)
                return;

            // A name whose extension, in either case, is none of the five gets the chosen filter's,
            // so the font is always written.
            string[] extensions = { ".fnx", ".fnt", ".txt", ".pt3", ".sfd" };
            if (Array.IndexOf(extensions, Path.GetExtension(savePathName).ToLowerInvariant()) < 0)
                savePathName += extensions[Math.Max(fd.FilterIndex, 1) - 1];

            // Save the font with the requested path name.
            // Change the font's file name.
            mainForm.Text = "FontFactory -- " + savePathName;
            mainForm.theSavePath = savePathName;

            // Work out what kind of file to save.
            string extension = Path.GetExtension(savePathName).ToLowerInvariant();

            // Save the file as .fnt, .fnx, .txt, .pt3 or .sfd.
            if (extension == ".fnt")
                SaveAsFnt(savePathName, mainForm.theFont);
            // Separate ifs rather than else-if; the extensions are distinct, so exactly one branch
            // runs.
            if (extension == ".fnx")
                SaveAsFnx(savePathName, mainForm.theFont);
            if (extension == ".txt")
                SaveAsTable(savePathName, mainForm.theFont);
            if (extension == ".pt3")
                SaveAsType3(savePathName, mainForm.theFont);
            if (extension == ".sfd")
                SaveAsSfd(savePathName, mainForm.theFont);
        }

        /// <summary>
        /// Clears both font copies before redrawing, so the pane draws its "No font loaded"
        /// message.
        /// </summary>
        static public void FileClose()
        {
            FontFactory mainForm = MainProgram.myFontFactory;

            // Forget the font, its save path, the stroke selection and its fill and thickening.
            mainForm.Selection.Clear();
            mainForm.theSavePath = null;
            mainForm.theFont = null;
            mainForm.baseFont = null;
            mainForm.IsFilled = false;
            mainForm.Thickness = 0;
            mainForm.fillCheckBox.Checked = mainForm.fillCheckBox.Enabled = false;
            mainForm.thickenCheckBox.Checked = mainForm.thickenCheckBox.Enabled = false;
            mainForm.Text = "FontFactory";
            mainForm.RedrawAll();

            UIControl.UIState = UIState.NoFileOpen;
        }
      
        /// <summary>
        /// Returns null when UGII_ROOT_DIR is unset; callers concatenate onto it, so paths then
        /// become relative.
        /// </summary>
        static public string GetNxRootFolderPath()
        {
            const string rootEnvVarName = "UGII_ROOT_DIR";

            // Get the UGII_ROOT_DIR environment variable.
            string nxRootFolderPath = Environment.GetEnvironmentVariable(rootEnvVarName);

            return nxRootFolderPath;
        }

        static public string GetNxFontFolderPath()
        {
            // The root variable is assumed to end with a separator, since nothing is inserted
            // between it and this name.
            const string ugfontsFolderName = "ugfonts\\";

            string ugFontsFolderPath = GetNxRootFolderPath() + ugfontsFolderName;

            return ugFontsFolderPath;
        }


        static public string GetPathName()
        {

            OpenFileDialog openDialog = new OpenFileDialog();

            string fnxFilter = "NX font binary files (*.fnx)|*.fnx|";
            string fntFilter = "NX font source files (*.fnt)|*.fnt|";
            string allFilter = "All files (*.*)|*.*";

            openDialog.Filter = fnxFilter + fntFilter + allFilter;
            openDialog.Title = "Open NX font file";

            // Set the view to start in the nx fonts folder.
            openDialog.InitialDirectory = GetNxFontFolderPath();

            // One-based, so the .fnx filter is selected first.
            openDialog.FilterIndex = 1;

            DialogResult result = openDialog.ShowDialog();
            // Empty string on cancel; FileOpen treats that as a no-op.
            string pathName = "";
            if (result == DialogResult.OK)
            {
                pathName = openDialog.FileName;
            }
            return pathName;
        }

        /// <summary>
        /// GetTempFileName creates a unique empty file; copying it to the new extension and
        /// deleting the original gives a unique name with the wanted extension.
        /// </summary>
        static public string CreateTempFntFile()
        {
            string tempFileName = Path.GetTempFileName();

            string tempPathName = Path.ChangeExtension(tempFileName, ".fnt");
            File.Copy(tempFileName, tempPathName, true);

            File.Delete(tempFileName);
            File.SetAttributes(tempPathName, FileAttributes.Normal);

            return tempPathName;
        }

        static public string CreateTempFnxFile()
        {
            string tempFileName = Path.GetTempFileName();

            string tempPathName = Path.ChangeExtension(tempFileName, ".fnx");
            File.Copy(tempFileName, tempPathName, true);

            File.Delete(tempFileName);
            File.SetAttributes(tempPathName, FileAttributes.Normal);

            return tempPathName;
        }

        /// <summary>
        /// Runs "ugfontc -u" on the file and assumes the output sits beside it with a .fnt
        /// extension. The exit code is not checked, so a failed conversion shows up only when the
        /// expected file is read.
        /// </summary>
        static public string ConvertFnxToFnt(string fnxPathName)
        {
            // Start a hidden ugfontc process and wait until complete.
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // Found only by the process search path, unlike ConvertFntToFnx, which uses the full
            // path under ugfonts.
            startInfo.FileName = "ugfontc.exe";
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.UseShellExecute = false;
            startInfo.WorkingDirectory = GetNxRootFolderPath();

            startInfo.Arguments = "-u " + @"""" + fnxPathName + @"""";

            Process p = Process.Start(startInfo);
            p.WaitForExit();
            p.Close();

            string fntPathName= Path.ChangeExtension(fnxPathName, ".fnt");
            return fntPathName;
        }

        /// <summary>
        /// Runs "ugfontc -c" from the ugfonts folder and gives the output, the same path with .fnx,
        /// or null when the converter fails or writes no .fnx.
        /// </summary>
        static public string ConvertFntToFnx(string fntPathName)
        {           
            ProcessStartInfo startInfo = new ProcessStartInfo();
            string NXPath = GetNxRootFolderPath();
            startInfo.WorkingDirectory = NXPath;

            
            startInfo.FileName = NXPath + "ugfonts\\" + "ugfontc.exe";
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.UseShellExecute = false;

            startInfo.Arguments = "-c " + @"""" + fntPathName + @"""";

            // Start a hidden ugfontc process and wait until complete.
            Process p = Process.Start(startInfo);
            p.WaitForExit();
            int exitCode = p.ExitCode;
            p.Close();

            string savePathName = Path.ChangeExtension(fntPathName, ".fnx");
            if (exitCode != 0 || !File.Exists(savePathName))
            {
                // Whatever a failed conversion wrote is not a font.
                File.Delete(savePathName);
                return null;
            }
            return savePathName;
        }

        /// <summary>
        /// Builds a PostScript Type 3 font: a 1000-unit glyph space scaled by 0.001, stroked with
        /// PaintType 2. The font name comes from the current save path.
        /// </summary>
        static public string GetType3String(NXFont font)
        {
            // see http://www.adobe.com/devnet/font/pdfs/Type3.pdf

            StringBuilder sb = new StringBuilder(10000);
            string nl = "\r\n";
            string savePathName = MainProgram.myFontFactory.theSavePath;
            string fileName = Path.GetFileNameWithoutExtension(savePathName);

            sb.Append("%!PS-AdobeFont-1.0: Untitled1 001.000" + nl);
            sb.Append("14 dict begin" + nl);
            sb.Append("/FontType 3 def" + nl);
            sb.Append("/FontMatrix [0.001 0 0 0.001 0 0 ]readonly def" + nl);
            sb.Append("/FontName /" + fileName + " def" + nl);
            sb.Append("/FontBBox {0 0 1000 1000 }readonly def" + nl);
            sb.Append("/UniqueID 4036979 def" + nl);
            sb.Append("/XUID [1021 116 1112479066 8638806] def" + nl);
            sb.Append("/PaintType 2 def" + nl);
            sb.Append("/StrokeWidth 50 def" + nl);
            sb.Append("/FontInfo 9 dict dup begin" + nl);
            sb.Append("  /version (001.000) readonly def" + nl);
            sb.Append("  /Notice (Created by FontFactory) readonly def" + nl);
            sb.Append("  /FullName (Untitled1) readonly def" + nl);
            sb.Append("  /FamilyName (Untitled1) readonly def" + nl);
            sb.Append("  /Weight (Medium) readonly def" + nl);
            sb.Append("  /ItalicAngle 0 def" + nl);
            sb.Append("  /isFixedPitch true def" + nl);
            sb.Append("  /UnderlinePosition -100 def" + nl);
            sb.Append("  /UnderlineThickness 50 def" + nl);
            sb.Append("end readonly def" + nl);
            // Codes below 256 map to the glyphs' own names; every other code is /.notdef.
            sb.Append("/Encoding 256 array 0 1 255 {1 index exch /.notdef put} for" + nl);
            foreach (NXCharacter ch in font.Characters)
                if (ch.Unicode > 0 && ch.Unicode < 256)
                    sb.Append("dup " + ch.Unicode + " /" + NXFont.GetPostScriptName(ch.fntCharString) + " put" + nl);
            sb.Append("readonly def" + nl);
            sb.Append("/BuildChar { 1 index /Encoding get exch get 1 index /BuildGlyph get exec } bind def" + nl);
            // Unknown glyph names fall back to /.notdef. Each glyph procedure's path is stroked
            // with line width 5.
            sb.Append("/BuildGlyph { 2 copy exch /CharProcs get exch 2 copy known not { pop /.notdef} if get exch pop 0 exch exec pop pop 5 setlinewidth stroke} bind def" + nl);
            sb.Append("/CharProcs 4 dict def" + nl);
            sb.Append("CharProcs begin" + nl);
            sb.Append("/.notdef { 1000 0 0 0 0 0 setcachedevice } bind def" + nl);

            foreach (NXCharacter ch in font.Characters)
            {
                string str = NXCharacter.GetType3String(ch, font);
                sb.Append(str);
            }
            sb.Append("end" + nl);
            sb.Append("currentdict end" + nl);
            sb.Append("/" + fileName + " exch definefont" + nl);
            string result = sb.ToString();

            return result;
        }

        /// <summary>
        /// Builds a FontForge spline font database as a stroked font. BeginChars gives the slot
        /// count, at least the 256 of AdobeStandard and enough for every Unicode value used as an
        /// encoding index, then the character count. Every character is followed by a blank line.
        /// </summary>
        static public string GetSfdString(NXFont font)
        {
            StringBuilder sb = new StringBuilder(10000);
            string nl = "\r\n";
            string savePathName = MainProgram.myFontFactory.theSavePath;
            string fileName = Path.GetFileNameWithoutExtension(savePathName);

            sb.Append("SplineFontDB: 2.0" + nl);
            sb.Append("FontName: " + fileName + nl);
            sb.Append("FullName: " + fileName + nl);
            sb.Append("FamilyName: " + fileName + nl);
            sb.Append("Weight: Medium" + nl);
            sb.Append("Copyright: Created by FontFactory" + nl);
            sb.Append("Version: 001.000" + nl);
            sb.Append("StrokeWidth: 50" + nl);
            sb.Append("ItalicAngle: 0" + nl);
            sb.Append("UnderlinePosition: -100" + nl);
            sb.Append("UnderlineWidth: 50" + nl);
            sb.Append("Ascent: 1000" + nl);
            sb.Append("Descent: 0" + nl);
            sb.Append("StrokedFont: 1" + nl);
            sb.Append("Encoding: AdobeStandard" + nl);
            sb.Append("UnicodeInterp: none" + nl);
            sb.Append("NameList: Adobe Glyph List" + nl);
            sb.Append("DisplaySize: -24" + nl);
            sb.Append("AntiAlias: 1" + nl);
            sb.Append("FitToEm: 1" + nl);
            sb.Append("WinInfo: 16 16 10" + nl + nl);

            int charCount = font.Characters.Length;
            int slotCount = 256;
            foreach (NXCharacter ch in font.Characters)
                slotCount = Math.Max(slotCount, ch.Unicode + 1);
            sb.Append("BeginChars: " + slotCount + " " + charCount + nl);

            foreach (NXCharacter ch in font.Characters)
            {
                string str = NXCharacter.GetSfdString(ch, font);
                sb.Append(str);
                sb.Append(nl);
            }
            sb.Append("EndChars" + nl);
            sb.Append("EndSplineFont" + nl);
            string result = sb.ToString();
            return result;
        }
        static public void SaveAsFnt(string path, NXFont font)
        {
            // SaveAsFnt()
            // Viz. FileSaveAs, SaveAsFnx, SaveAsTable, SaveAsType3, SaveAsSfd.

            // Writes font as an Ascii .fnt file.
            string Fnt = NXFont.GetFntString(font);
            File.WriteAllText(path, Fnt, Encoding.Default);
        }

        /// <summary>
        /// The stroke limit is checked first, before any temp files are made.
        /// </summary>
        static public void SaveAsFnx(string path, NXFont font)
        {
            // Valid .fnx files cannot have characters with more than 511 strokes.
            int maxStrokes = Info.MaxStrokes();
            if (maxStrokes > 511)
            {
                ErrorMessage.ErrorCode error = ErrorMessage.ErrorCode.CharacterTooLarge;
                ErrorMessage.Show("Unable To Save File", error);
                return;
            }

            // Make a .fnt font (as text) using NX line codes
            string tempFntPathName = CreateTempFntFile();
            string fntString = NXFont.GetFntString(font);
            File.WriteAllText(tempFntPathName, fntString, Encoding.Default);
          
            // Convert it to a temporary .fnx file.
            string tempFnxPathName = null;
            try
            {
                // If this throws, tempFnxPathName stays null and the save stops after the temp
                // .fnt is deleted.
                tempFnxPathName = ConvertFntToFnx(tempFntPathName);
                // ugfontc ran but failed.
                if (tempFnxPathName == null)
                    ErrorMessage.Show("Unable to Save File", ErrorMessage.ErrorCode.UgfontcFailed);
            }
            catch
            {
                // Can't convert. Maybe ugfontc is missing?
                ErrorMessage.ErrorCode error = ErrorMessage.ErrorCode.UgfontcNotFound;
                ErrorMessage.Show("Unable to Save File", error);
            }
            
            // Don't need the temp .fnt file anymore.
            File.Delete(tempFntPathName);

            // Nothing to copy if the conversion failed.
            if (tempFnxPathName == null)
                return;
            
            // Can't save a file that already exists and is read only.
            bool exists = File.Exists(path);
            bool readOnly = false;
            
            if (exists)
            {
                System.IO.FileAttributes a = File.GetAttributes(path);
                readOnly = ((a & FileAttributes.ReadOnly) == FileAttributes.ReadOnly);
            }

            // A read-only target is reported rather than overwritten; the temp .fnx is still
            // deleted.
            if (readOnly)
            {
                ErrorMessage.ErrorCode error = ErrorMessage.ErrorCode.FileIsReadOnly;
                ErrorMessage.Show("Unable to Save File", error);
                // non-exeception
            }
            else
            {
                // copy the .fnx file to the chosen pathname.
                File.Copy(tempFnxPathName, path, true);
            }

            // Don't need the temp .fnx file anymore.
            File.Delete(tempFnxPathName);
        }

        static public void SaveAsType3(string path, NXFont font)
        {
            string type3 = GetType3String(font);
            // Written with the default UTF-8 encoding, unlike .fnt and .txt, which use the system
            // ANSI code page.
            File.WriteAllText(path, type3);
        }
        static public void SaveAsSfd(string path, NXFont font)
        {
            string sfd = GetSfdString(font);
            File.WriteAllText(path, sfd);
        }

        static public void SaveAsTable(string path, NXFont font)
        {
            // Table: each character and its line codes.
            string table = NXFont.GetTableString(font);
            File.WriteAllText(path, table, Encoding.Default);
        }
    }
    
}
