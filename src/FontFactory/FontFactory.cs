/*
 * Main window of an editor for stroke fonts. It holds the open font, the current character
 * position, display options and a stroke selection, and hands each menu command to static helpers
 * such as FileOperations, Clipboard, Transform and Info, or opens a dialog for it. Painting goes
 * to DrawPane, DrawSamplePane and DrawInfo, which draw from this form's state. Handlers that
 * change the font or the position call RedrawAll or invalidate only the panes affected. The
 * keyboard, Prev/Next and the trackbar move between characters. Mouse handlers on the big pane,
 * which are gated by UIControl.UIState, show font coordinates and drag out a rubber band that
 * selects strokes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace FontFactory
{
	internal class FontFactory : System.Windows.Forms.Form
	{
		/// <summary>
		/// Current character position, stored as the trackbar's Value. Setting it raises
		/// characterScroll_ValueChanged, which repaints the character pane and its info. A value
		/// outside the trackbar's current Minimum..Maximum is ignored rather than clamped. For
		/// example, stepping back from the minimum leaves the position where it is.
		/// </summary>
		public int CharacterIndex
		{
			get { return characterScroll.Value; }
			set
			{
				int MinimumPermitted = characterScroll.Minimum;
				int MaximumPermitted = characterScroll.Maximum;
				if ((value >= MinimumPermitted) && (value <= MaximumPermitted))
				{
					characterScroll.Value = value;
				}
			}
		}

		/// <summary>
		/// The font being edited. The sample pane's paint handler checks it for null; most other
		/// handlers here index its Characters array directly.
		/// </summary>
		public NXFont theFont;
		public NXFont baseFont;
		public string theSavePath;
		/// <summary>
		/// FNT is numbered 1, so FNX is 2 and TTF is 3. A field of this type that has never been
		/// assigned holds 0, which is none of these members.
		/// </summary>
		public enum FontFileType { FNT = 1, FNX, TTF };
		public FontFactory.FontFileType theFontFileType;
		public Font theTrueTypeFont;
		public decimal Flatness = 1M;
		public decimal Pitch = 200M;

		/// <summary>
		/// Initial sample text. It is replaced on Load, when setting sampleComboBox.SelectedIndex
		/// raises SelectedIndexChanged.
		/// </summary>
		public string SampleText = "«Garçon! €3 for 5cm² of pâté?» growled Nuñez";
		public double Thickness;
		public bool IsFilled;
		/// <summary>
		/// MouseDownPoint, MouseUpPoint and MouseCurrentPoint are stored in font coordinates,
		/// converted by DrawPane.MapPaneToFont.
		/// </summary>
		public Point MouseDownPoint;
		public Point MouseUpPoint;
		public Point MouseCurrentPoint;
		public bool MouseIsDown;
		/// <summary>
		/// Held in screen coordinates, because DrawReversibleFrame draws on the screen. Drawing the
		/// same rectangle a second time erases it, which is how the old band is removed before each
		/// new one. It is reset to all zeros between drags.
		/// </summary>
		private Rectangle RubberBand = new Rectangle(0, 0, 0, 0);

		/// <summary>
		/// Indexes into the current character's Strokes array for the strokes inside the last
		/// rubber band. SetSelectionList fills it, and a left click in the big pane empties it.
		/// </summary>
		public SelectionList Selection = new SelectionList();
		/// <summary>
		/// Null when no strokes dialog is registered. Otherwise MouseUp asks that dialog to refresh
		/// its state after each selection.
		/// </summary>
		public EditStrokesDialog MyEditStrokesDialog = null;

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Panel bigPane;
		public System.Windows.Forms.Label characterInfo;
		public System.Windows.Forms.Button PrevButton;
		public System.Windows.Forms.Button NextButton;
		public System.Windows.Forms.Label fontInfo;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.CheckBox dotsCheckBox;
		public System.Windows.Forms.CheckBox movesCheckBox;
		public System.Windows.Forms.TrackBar characterScroll;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Label flatnessLabel;
		public System.Windows.Forms.MenuStrip MainMenu;
		public System.Windows.Forms.ToolStripMenuItem fileMenu;
		public System.Windows.Forms.ToolStripMenuItem fileOpenItem;
		public System.Windows.Forms.ToolStripMenuItem fileSaveItem;
		public System.Windows.Forms.ToolStripMenuItem fileSaveAsItem;
		public System.Windows.Forms.ToolStripMenuItem fileCloseItem;
		public System.Windows.Forms.ToolStripMenuItem fileImportItem;
		public System.Windows.Forms.ToolStripMenuItem fileExitItem;
		public System.Windows.Forms.ToolStripMenuItem helpMenu;
		public System.Windows.Forms.ToolStripMenuItem helpHelp;
		public System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		public System.Windows.Forms.CheckBox fillCheckBox;
		public System.Windows.Forms.ToolStripMenuItem infoLargeChars;
		private System.Windows.Forms.ToolStripMenuItem infoEmptyChars;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.ToolStripMenuItem infoMenu;
		public System.Windows.Forms.CheckBox thickenCheckBox;
		private System.Windows.Forms.ToolStripMenuItem editCut;
		private System.Windows.Forms.ToolStripMenuItem editCopy;
		private System.Windows.Forms.ToolStripMenuItem editPaste;
		private System.Windows.Forms.ToolStripMenuItem editClear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem editFont;
		private System.Windows.Forms.ToolStripMenuItem editCharacter;
		public System.Windows.Forms.ToolStripMenuItem specialFlatten;
		public System.Windows.Forms.ToolStripMenuItem specialReduceStrokes;
		public System.Windows.Forms.ToolStripMenuItem specialMenu;
		public System.Windows.Forms.ToolStripMenuItem editMenu;
		public System.Windows.Forms.ToolStripMenuItem specialUpgradeResolution;
		public System.Windows.Forms.ToolStripMenuItem specialFill;
		public System.Windows.Forms.ToolStripMenuItem specialThicken;
		private System.Windows.Forms.ToolStripMenuItem editStrokes;
		public System.Windows.Forms.Panel samplePane;
		private System.Windows.Forms.ToolStripMenuItem sortByStrokes;
		private System.Windows.Forms.ToolStripMenuItem sortByUnicode;
		private System.Windows.Forms.ToolStripMenuItem infoDuplicateChars;
		private System.Windows.Forms.ToolStripMenuItem infoASCIIGaps;
		public System.Windows.Forms.Button editSampleButton;
		private System.Windows.Forms.ToolStripMenuItem InfoShowCharTable;
		private System.Windows.Forms.ToolStripMenuItem editFNTText;
		private System.Windows.Forms.ContextMenuStrip CharacterContextMenu;
		private System.Windows.Forms.ContextMenuStrip SampleContextMenu;
		private System.Windows.Forms.ToolStripMenuItem CharacterCopyGraphics;
		private System.Windows.Forms.ToolStripMenuItem SampleCopyGraphics;
		private System.Windows.Forms.Label xReadout;
		private System.Windows.Forms.Label yReadoutLabel;
		private System.Windows.Forms.Label yReadout;
		private System.Windows.Forms.Label xReadoutLabel;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.CheckBox zoomCheckBox;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ToolStripMenuItem sortByWidth;
		private System.Windows.Forms.ToolStripMenuItem editCharTable;
		public System.Windows.Forms.ComboBox sampleComboBox;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.ToolStripMenuItem sortMenu;
		private System.Windows.Forms.ToolStripMenuItem SpecialSetSideBearings;

		#region FontFactory initialization
		public FontFactory()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// Unicode names are loaded once here, before any paint can need them. RedrawAll only
			// queues repaints.
			Unicode.InitUnicodeNames();
			RedrawAll();
		}
		private void FontFactory_Load(object sender, System.EventArgs e)
		{
			// Starts with no file open, which turns off the mouse readouts and editing handlers
			// that check UIState.
			UIControl.UIState = UIState.NoFileOpen;
			characterScroll.Focus();
			// Going from no selection to index 0 raises sampleComboBox_SelectedIndexChanged, which
			// sets SampleText from the first entry.
			sampleComboBox.SelectedIndex = 0;
			// With KeyPreview, FontFactory_KeyDown sees keys before the focused control does.
			this.KeyPreview = true;
			RedrawAll();
		}
		#endregion

		/// <summary>
		/// Left and Right are caught here, before WinForms uses them for focus navigation, and step
		/// the character position. The enabled state of PrevButton serves as the test for whether
		/// stepping is allowed. Returning true marks the key as handled. No explicit redraw is
		/// needed, because changing CharacterIndex raises the trackbar's ValueChanged.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (!PrevButton.Enabled)
				return base.ProcessDialogKey(keyData);

			switch (keyData)
			{
				case Keys.Left:
					this.CharacterIndex--;
					break;
				case Keys.Right:
					this.CharacterIndex++;
					break;
				default:
					return base.ProcessDialogKey(keyData);
			}
			return true;
		}

		/// <summary>
		/// Jumps to the character whose Unicode value matches the key pressed. A negative index
		/// from UnicodeToIndex means no match, so the position is kept; the panes are repainted
		/// either way.
		/// </summary>
		private void FontFactory_KeyDown(object sender, KeyEventArgs e)
		{
			if (!PrevButton.Enabled)
				return;
			int theCode = Keystroke.GetUnicode(e);
			int index = NXFont.UnicodeToIndex(theFont, theCode);
			if (index >= 0)
			{
				this.CharacterIndex = index;
			}
			RedrawAll();
		}

		#region Drawing event handlers

		private void panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics gc = e.Graphics;
			// High-quality smoothing makes stroke lines antialiased.
			gc.SmoothingMode = SmoothingMode.HighQuality;
			DrawPane.DrawCharacter(gc, theFont, CharacterIndex);
		}

		private void samplePane_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics gc = e.Graphics;
			gc.SmoothingMode = SmoothingMode.HighQuality;
			// SampleText is read through the static MainProgram.myFontFactory reference, not
			// through this.
			string str = MainProgram.myFontFactory.SampleText;
			if (theFont != null)
				DrawSamplePane.DrawSample(gc, theFont, str);
		}

		private void CharacterInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DrawInfo.DrawCharacterInfo(sender, e);
		}

		private void fontInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DrawInfo.DrawFontInfo(sender, e);
		}
		#endregion

		#region File menu event handlers
		/// <summary>
		/// Invalidate only marks each control for repainting; the paints happen later in the
		/// message loop, so several calls before then add no extra work.
		/// </summary>
		public void RedrawAll()
		{
			bigPane.Invalidate();
			samplePane.Invalidate();
			characterInfo.Invalidate();
			fontInfo.Invalidate();
		}

		private void fileOpen_Click(object sender, System.EventArgs e)
		{
			// The path from GetPathName goes straight to FileOpen; any handling of a cancelled
			// choice happens inside those helpers.
			string tmpPath = FileOperations.GetPathName();
			FileOperations.FileOpen(tmpPath);
		}

		private void fileSave_Click(object sender, System.EventArgs e)
		{
			FileOperations.FileSave();
		}

		private void fileSaveAs_Click(object sender, System.EventArgs e)
		{
			FileOperations.FileSaveAs();
		}

		private void fileClose_Click(object sender, System.EventArgs e)
		{
			FileOperations.FileClose();
		}

		private void fileExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void fileImport_Click(object sender, System.EventArgs e)
		{
			ImportFontForm ImportFontForm = new ImportFontForm();
			// The import window opens modeless, 50 pixels right of and below the main form.
			ImportFontForm.Left = MainProgram.myFontFactory.Left + 50;
			ImportFontForm.Top = MainProgram.myFontFactory.Top + 50;
			ImportFontForm.Show();
		}
		#endregion

		#region Edit menu event handlers
		private void editCopy_Click(object sender, System.EventArgs e)
		{
			Clipboard.EditCopy();
		}
		private void editClear_Click(object sender, System.EventArgs e)
		{
			// Clear and Cut change the font, so they repaint; Copy leaves the font unchanged and
			// only the clipboard changes.
			Clipboard.EditClear();
			RedrawAll();
		}
		private void editCut_Click(object sender, System.EventArgs e)
		{
			Clipboard.EditCut();
			RedrawAll();
		}
		private void editPaste_Click(object sender, System.EventArgs e)
		{
			Clipboard.EditPaste();
		}
		private void editFontProperties_Click(object sender, System.EventArgs e)
		{
			LaunchEditFontDialog();
		}
		/// <summary>
		/// The property dialogs open modeless with Show, so the main form stays usable while they
		/// are up. Their positions are fixed offsets from the main form.
		/// </summary>
		private void LaunchEditFontDialog()
		{
			EditFontDialog EditFontDialog = new EditFontDialog();
			EditFontDialog.Left = MainProgram.myFontFactory.Left - 35;
			EditFontDialog.Top = MainProgram.myFontFactory.Top + 50;
			EditFontDialog.Show();
		}
		private void editFNTText_Click(object sender, System.EventArgs e)
		{
			EditFntDialog EditFntDialog = new EditFntDialog();
			EditFntDialog.Show();
		}
		private void editCharacterProperties_Click(object sender, System.EventArgs e)
		{
			LaunchEditCharacterDialog();
		}
		private void LaunchEditCharacterDialog()
		{
			EditCharacterDialog EditCharacterDialog = new EditCharacterDialog();
			EditCharacterDialog.Left = MainProgram.myFontFactory.Left - 35;
			EditCharacterDialog.Top = MainProgram.myFontFactory.Top - 45;
			EditCharacterDialog.Show();
		}
		private void editStrokes_Click(object sender, System.EventArgs e)
		{
			LaunchEditStrokesDialog();
		}
		private void LaunchEditStrokesDialog()
		{
			EditStrokesDialog EditStrokesDialog = new EditStrokesDialog();
			EditStrokesDialog.Left = MainProgram.myFontFactory.Left + 10;
			EditStrokesDialog.Top = MainProgram.myFontFactory.Top - 10;
			EditStrokesDialog.Show();
		}
		private void editCharTable_Click(object sender, System.EventArgs e)
		{
			CharEditTable.ShowCharEditTable();
		}
		#endregion

		#region Special menu event handlers
		private void specialThicken_Click(object sender, System.EventArgs e)
		{
			ThickenDialog ThickenDialog = new ThickenDialog();
			// The Special dialogs all open at the same offset from the main form.
			ThickenDialog.Left = MainProgram.myFontFactory.Left + 414;
			ThickenDialog.Top = MainProgram.myFontFactory.Top - 9;
			ThickenDialog.Show();
		}

		private void specialFill_Click(object sender, System.EventArgs e)
		{
			FillDialog FillDialog = new FillDialog();
			FillDialog.Left = MainProgram.myFontFactory.Left + 414;
			FillDialog.Top = MainProgram.myFontFactory.Top - 9;
			FillDialog.Show();
		}

		private void specialFlatten_Click(object sender, System.EventArgs e)
		{
			FlattenDialog FlattenDialog = new FlattenDialog();
			FlattenDialog.Left = MainProgram.myFontFactory.Left + 414;
			FlattenDialog.Top = MainProgram.myFontFactory.Top - 9;
			FlattenDialog.Show();
		}

		private void specialUpgradeResolution_Click(object sender, System.EventArgs e)
		{
			// Only the two info labels are repainted after the resolution change.
			Transform.UpgradeResolution(MainProgram.myFontFactory.theFont);
			fontInfo.Invalidate();
			characterInfo.Invalidate();
		}

		private void specialReduceStrokes_Click(object sender, System.EventArgs e)
		{
			Transform.ReduceStrokes(MainProgram.myFontFactory.theFont);
			RedrawAll();
		}

		private void specialRefit_Click(object sender, System.EventArgs e)
		{
			Transform.Refit(MainProgram.myFontFactory.theFont);
			RedrawAll();
		}

		private void SpecialSetSideBearings_Click(object sender, System.EventArgs e)
		{
			SideBearingDialog SideBearingDialog = new SideBearingDialog();
			SideBearingDialog.Left = MainProgram.myFontFactory.Left + 414;
			SideBearingDialog.Top = MainProgram.myFontFactory.Top - 9;
			SideBearingDialog.Show();
		}
		#endregion

		#region Sort menu event handlers
		/// <summary>
		/// Array.Sort reorders the font's Characters array in place. CharacterIndex keeps its
		/// number, so afterwards it shows whichever character moved to that position. Array.Sort is
		/// not stable, so characters with equal keys can change their relative order.
		/// </summary>
		private void sortByUnicode_Click(object sender, System.EventArgs e)
		{
			NXCharacter[] theCharacters = MainProgram.myFontFactory.theFont.Characters;
			CharacterUnicodeSort UnicodeSort = new CharacterUnicodeSort();
			Array.Sort(theCharacters, UnicodeSort.Compare);
			RedrawAll();
		}

		private void sortBySize_Click(object sender, System.EventArgs e)
		{
			NXCharacter[] theCharacters = MainProgram.myFontFactory.theFont.Characters;
			CharacterStrokeSort CharacterSort = new CharacterStrokeSort();
			Array.Sort(theCharacters, CharacterSort.Compare);
			RedrawAll();
		}

		private void sortByWidth_Click(object sender, System.EventArgs e)
		{
			NXCharacter[] theCharacters = MainProgram.myFontFactory.theFont.Characters;
			CharacterWidthSort WidthSort = new CharacterWidthSort();
			Array.Sort(theCharacters, WidthSort.Compare);
			RedrawAll();
		}
		#endregion

		#region Info menu event handlers
		private void infoLargeCharacters_Click(object sender, System.EventArgs e)
		{
			Info.LargeCharacters();
		}

		private void infoEmptyCharacters_Click(object sender, System.EventArgs e)
		{
			Info.EmptyCharacters();
		}
		private void infoDuplicateChars_Click(object sender, System.EventArgs e)
		{
			Info.DuplicateCharacters();
		}
		private void infoASCIIGaps_Click(object sender, System.EventArgs e)
		{
			Info.ASCIIGaps();
		}
		private void InfoShowCharTable_Click(object sender, System.EventArgs e)
		{
			CharInfoTable.ShowCharInfoTable();
		}
		#endregion

		#region Help menu event handlers
		private void helpAbout_Click(object sender, System.EventArgs e)
		{
			string theMessage = "FontFactory\n" +
								"An editor for NX fonts\n" +
								"Version 3.0, March 2009\n" +
								"Jordan Example";
			string theTitle = "About FontFactory";
			MessageBox.Show(theMessage, theTitle);
		}

		private void helpHelp_Click(object sender, System.EventArgs e)
		{
			HelpForm HelpForm = new HelpForm();
			HelpForm.Show();
		}
		#endregion

		#region UI event handlers
		private void PrevButton_Click(object sender, System.EventArgs e)
		{
			// Stepping past either end is ignored by the CharacterIndex setter.
			CharacterIndex--;
			RedrawAll();
		}

		private void NextButton_Click(object sender, System.EventArgs e)
		{
			CharacterIndex++;
			RedrawAll();
		}

		private void characterScroll_ValueChanged(object sender, System.EventArgs e)
		{
			// The sample pane does not depend on the position, so only the character pane and its
			// info are repainted.
			MainProgram.myFontFactory.bigPane.Invalidate();
			MainProgram.myFontFactory.characterInfo.Invalidate();
		}

		private void zoomCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			bigPane.Invalidate();
		}

		private void dotsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			bigPane.Invalidate();
		}

		private void movesCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			bigPane.Invalidate();
		}

		private void fillCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Fill strokes show in all three views, so all three are repainted; the other display
			// options affect only the big pane.
			characterInfo.Invalidate();
			bigPane.Invalidate();
			samplePane.Invalidate();
		}

		private void thickenCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			bigPane.Invalidate();
		}

		private void editSampleText_Click(object sender, System.EventArgs e)
		{
			sampleForm sampleForm = new sampleForm();
			sampleForm.Left = MainProgram.myFontFactory.Left + 15;
			sampleForm.Top = MainProgram.myFontFactory.Top + 460;
			sampleForm.ShowDialog();
		}
		#endregion

		#region Context menu handlers
		/// <summary>
		/// The sample editor is modal, so the main form waits until it closes. This handler is
		/// wired to both the Edit button and a double-click on the sample pane.
		/// </summary>
		private void editSampleButton_Click(object sender, System.EventArgs e)
		{
			sampleForm sampleForm = new sampleForm();
			sampleForm.Left = MainProgram.myFontFactory.Left + 13;
			sampleForm.Top = MainProgram.myFontFactory.Top + 457;
			sampleForm.ShowDialog();
		}

		/// <summary>
		/// This runs from the item whose field is named SampleCopyGraphics; that item is the one in
		/// the character pane's context menu.
		/// </summary>
		private void CharacterCopyGraphics_Click(object sender, System.EventArgs e)
		{
			Clipboard.CopyCharacterGraphics();
		}

		private void SampleCopyGraphics_Click(object sender, System.EventArgs e)
		{
			Clipboard.CopySampleGraphics();
		}
		#endregion

		#region Mouse handlers
		private void bigPane_MouseEnter(object sender, System.EventArgs e)
		{
			// Coordinate readouts appear only while a font is open. MouseLeave hides them in every
			// state.
			if (UIControl.UIState != UIState.NoFileOpen)
			{
				xReadout.Visible = true;
				yReadout.Visible = true;
				xReadoutLabel.Visible = true;
				yReadoutLabel.Visible = true;
			}
		}
		private void bigPane_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
			xReadout.Visible = false;
			yReadout.Visible = false;
			xReadoutLabel.Visible = false;
			yReadoutLabel.Visible = false;
		}

		/// <summary>
		/// Snaps the readout to the nearest stroke point when the squared distance in font units is
		/// under 5000, about 70.7 units. For example, an offset of (50, 40) gives 2500 + 1600 =
		/// 4100, so it snaps and shows the cross cursor; (60, 50) gives 6100, so it keeps the raw
		/// point with an arrow cursor. While the button is down, the old band is erased by
		/// redrawing it. The anchor is converted from font to pane to screen coordinates and
		/// combined with the raw mouse position, not the snapped one.
		/// </summary>
		private void bigPane_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (UIControl.UIState != UIState.NoFileOpen)
			{
				// Find the nearest point in stroke, and draw the mouse
				// cursor appropriately
				Point pointFont = DrawPane.MapPaneToFont(e.Location);
				MouseCurrentPoint = pointFont;
				FontFactory ff = MainProgram.myFontFactory;
				int index = ff.CharacterIndex;
				NXCharacter thisCharacter = ff.theFont.Characters[index];
				Point CursorPoint = NXCharacter.GetClosestPoint(thisCharacter, pointFont);
				double DeltaX = CursorPoint.X - pointFont.X;
				double DeltaY = CursorPoint.Y - pointFont.Y;
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				if ((DeltaX * DeltaX) + (DeltaY * DeltaY) < 5000)
				{
					pointFont = CursorPoint;
					this.Cursor = System.Windows.Forms.Cursors.Cross;
				}

				xReadout.Text = pointFont.X.ToString();
				yReadout.Text = pointFont.Y.ToString();
				// Dragging the rubber band
				if (MouseIsDown)
				{
					ControlPaint.DrawReversibleFrame(RubberBand, this.BackColor, FrameStyle.Dashed);
					Point MouseDownPaneLocation = DrawPane.MapFontToPane(MouseDownPoint);
					Point MouseDownScreenLocn = bigPane.PointToScreen(MouseDownPaneLocation);
					Point MouseCurrentScreenLocation = bigPane.PointToScreen(e.Location);
					// Min and Abs keep the rectangle's width and height positive in any drag
					// direction. For example, a press at screen (300, 200) and a current point of
					// (250, 260) give x 250, y 200, width 50 and height 60.
					int newX = Math.Min(MouseDownScreenLocn.X, MouseCurrentScreenLocation.X);
					int newY = Math.Min(MouseDownScreenLocn.Y, MouseCurrentScreenLocation.Y);
					int newWidth = Math.Abs(MouseCurrentScreenLocation.X - MouseDownScreenLocn.X);
					int newHeight = Math.Abs(MouseCurrentScreenLocation.Y - MouseDownScreenLocn.Y);
					RubberBand = new Rectangle(newX, newY, newWidth, newHeight);
					ControlPaint.DrawReversibleFrame(RubberBand, this.BackColor, FrameStyle.Dashed);
				}
			}
		}

		private void bigPane_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (UIControl.UIState != UIState.NoFileOpen)
			{
				// Only the left button starts a selection drag; the anchor is kept in font
				// coordinates.
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					Point pointXY = new Point(e.X, e.Y);
					MouseDownPoint = DrawPane.MapPaneToFont(pointXY);
					MouseIsDown = true;
				}
			}
		}
		private void bigPane_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (UIControl.UIState != UIState.NoFileOpen)
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					// The selection is computed before the flag is cleared and the band erased.
					// The last frame drawn is drawn again to remove it from the screen, and only
					// then is RubberBand zeroed, so the next drag's first erase draws a zero-size
					// frame.
					MouseUpPoint = DrawPane.MapPaneToFont(e.Location);
					SetSelectionList();
					bigPane.Invalidate();
					MouseIsDown = false;
					ControlPaint.DrawReversibleFrame(RubberBand, this.BackColor, FrameStyle.Dashed);
					RubberBand = new Rectangle(0, 0, 0, 0);
					if (MyEditStrokesDialog != null)
					{
						MyEditStrokesDialog.SetUpDialogState();
						MyEditStrokesDialog.Focus();
					}
				}
			}
		}
		private void bigPane_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (UIControl.UIState != UIState.NoFileOpen)
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					// Empties the stroke selection and repaints the character.
					Selection.Clear();
					bigPane.Invalidate();
				}
			}
		}
		private void fontInfo_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicks open their dialogs only in the OpenButNotEditing state.
			if (UIControl.UIState == UIState.OpenButNotEditing)
				LaunchEditFontDialog();
		}

		private void characterInfo_DoubleClick(object sender, System.EventArgs e)
		{
			if (UIControl.UIState == UIState.OpenButNotEditing)
				LaunchEditCharacterDialog();
		}

		private void bigPane_DoubleClick(object sender, System.EventArgs e)
		{
			if (UIControl.UIState == UIState.OpenButNotEditing)
				LaunchEditStrokesDialog();
		}
		#endregion

		/// <summary>
		/// Selects strokes whose end point lies strictly inside the dragged box, in either drag
		/// direction. (end - X) * (X - start) is positive only when X lies strictly between start
		/// and end. For example, start 100, end 300 and X 200 give 100 * 100 &gt; 0, so it is in. X
		/// = 350 gives -50 * 250 &lt; 0, so it is out. X = 100 gives 0, so it is out. A reversed
		/// drag from 300 to 100 with X 200 gives -100 * -100 &gt; 0, so it is in. A drag with zero
		/// width or zero height selects nothing. Indices are added in stroke order.
		/// </summary>
		public void SetSelectionList()
		{
			NXCharacter thisCharacter = theFont.Characters[CharacterIndex];
			Selection.Clear();
			int X, Y;
			int startX = MouseDownPoint.X;
			int startY = MouseDownPoint.Y;
			int endX = MouseUpPoint.X;
			int endY = MouseUpPoint.Y;
			bool XinRange, YinRange;
			bool SelectThis;
			for (int j = 0; j < thisCharacter.Strokes.Length; j++)
			{
				X = thisCharacter.Strokes[j].endX;
				Y = thisCharacter.Strokes[j].endY;
				XinRange = (endX - X) * (X - startX) > 0;
				YinRange = (endY - Y) * (Y - startY) > 0;
				SelectThis = (XinRange && YinRange);
				if (SelectThis)
					Selection.Add(j);
			}
		}

		private void sampleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = sampleComboBox.SelectedIndex;
			// The chosen entry's text becomes the sample, including the last entry, which is a
			// prompt to use the Edit button.
			SampleText = sampleComboBox.Items[index].ToString();
			samplePane.Invalidate();
		}
		#region Drag-and-drop handlers
		/// <summary>
		/// Only the first dropped path is checked. Its extension is compared in lower case, so
		/// ".FNT" is accepted too. Leaving Effect unset refuses the drop. A path with no extension
		/// gives an empty string, which never matches.
		/// </summary>
		private void FontFactory_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// FileDrop carries the dropped paths as a string array on Windows and on Mono. Other
			// data gives null, and that case is skipped.
			object filesObject = e.Data.GetData(DataFormats.FileDrop);
			string[] filesArray = filesObject as string[];
			if (filesArray == null || filesArray.Length == 0)
				return;
			string first = filesArray[0];
			string extension = Path.GetExtension(first).ToLowerInvariant();
			if ((extension == ".fnt") || (extension == ".fnx"))
				e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// The drop repeats the DragEnter checks on its own data and opens only the first path; any
		/// further dropped files are ignored.
		/// </summary>
		private void FontFactory_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			object filesObject = e.Data.GetData(DataFormats.FileDrop);
			string[] filesArray = filesObject as string[];
			if (filesArray == null || filesArray.Length == 0)
				return;
			string first = filesArray[0];
			string extension = Path.GetExtension(first).ToLowerInvariant();
			if ((extension == ".fnt") || (extension == ".fnx"))
				FileOperations.FileOpen(first);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Frees the components container that holds the context menus, then lets the base Form
		/// dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates the controls, sets their layout and subscribes the event handlers above. A
		/// handler runs only if it is subscribed here. AllowDrop enables the drag events. The
		/// trackbar's Maximum is set to 255 and its starting Value to 1. The fill and thickening
		/// checkboxes start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontFactory));
			this.bigPane = new System.Windows.Forms.Panel();
			this.CharacterContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SampleCopyGraphics = new System.Windows.Forms.ToolStripMenuItem();
			this.yReadout = new System.Windows.Forms.Label();
			this.yReadoutLabel = new System.Windows.Forms.Label();
			this.xReadout = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.xReadoutLabel = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.characterInfo = new System.Windows.Forms.Label();
			this.PrevButton = new System.Windows.Forms.Button();
			this.NextButton = new System.Windows.Forms.Button();
			this.fontInfo = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dotsCheckBox = new System.Windows.Forms.CheckBox();
			this.movesCheckBox = new System.Windows.Forms.CheckBox();
			this.characterScroll = new System.Windows.Forms.TrackBar();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.flatnessLabel = new System.Windows.Forms.Label();
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.fileOpenItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSaveItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSaveAsItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileCloseItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileImportItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileExitItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.editCut = new System.Windows.Forms.ToolStripMenuItem();
			this.editCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.editPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.editClear = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.editFont = new System.Windows.Forms.ToolStripMenuItem();
			this.editCharacter = new System.Windows.Forms.ToolStripMenuItem();
			this.editStrokes = new System.Windows.Forms.ToolStripMenuItem();
			this.editFNTText = new System.Windows.Forms.ToolStripMenuItem();
			this.editCharTable = new System.Windows.Forms.ToolStripMenuItem();
			this.specialMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.specialFill = new System.Windows.Forms.ToolStripMenuItem();
			this.specialThicken = new System.Windows.Forms.ToolStripMenuItem();
			this.specialUpgradeResolution = new System.Windows.Forms.ToolStripMenuItem();
			this.specialReduceStrokes = new System.Windows.Forms.ToolStripMenuItem();
			this.specialFlatten = new System.Windows.Forms.ToolStripMenuItem();
			this.sortMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.sortByStrokes = new System.Windows.Forms.ToolStripMenuItem();
			this.sortByUnicode = new System.Windows.Forms.ToolStripMenuItem();
			this.sortByWidth = new System.Windows.Forms.ToolStripMenuItem();
			this.infoMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.infoLargeChars = new System.Windows.Forms.ToolStripMenuItem();
			this.infoEmptyChars = new System.Windows.Forms.ToolStripMenuItem();
			this.infoDuplicateChars = new System.Windows.Forms.ToolStripMenuItem();
			this.infoASCIIGaps = new System.Windows.Forms.ToolStripMenuItem();
			this.InfoShowCharTable = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.helpHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fillCheckBox = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.thickenCheckBox = new System.Windows.Forms.CheckBox();
			this.samplePane = new System.Windows.Forms.Panel();
			this.SampleContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CharacterCopyGraphics = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleComboBox = new System.Windows.Forms.ComboBox();
			this.editSampleButton = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.zoomCheckBox = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.SpecialSetSideBearings = new System.Windows.Forms.ToolStripMenuItem();
			this.bigPane.SuspendLayout();
			this.CharacterContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.characterScroll)).BeginInit();
			this.MainMenu.SuspendLayout();
			this.SampleContextMenu.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bigPane
			// 
			this.bigPane.BackColor = System.Drawing.Color.White;
			this.bigPane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bigPane.ContextMenuStrip = this.CharacterContextMenu;
			this.bigPane.Controls.Add(this.yReadout);
			this.bigPane.Controls.Add(this.yReadoutLabel);
			this.bigPane.Controls.Add(this.xReadout);
			this.bigPane.Controls.Add(this.button2);
			this.bigPane.Controls.Add(this.xReadoutLabel);
			this.bigPane.Controls.Add(this.button1);
			this.bigPane.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.bigPane.Font = new System.Drawing.Font("Consolas", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bigPane.Location = new System.Drawing.Point(294, 35);
			this.bigPane.Name = "bigPane";
			this.bigPane.Size = new System.Drawing.Size(572, 535);
			this.bigPane.TabIndex = 0;
			this.bigPane.DoubleClick += new System.EventHandler(this.bigPane_DoubleClick);
			this.bigPane.MouseLeave += new System.EventHandler(this.bigPane_MouseLeave);
			this.bigPane.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
			this.bigPane.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bigPane_MouseMove);
			this.bigPane.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bigPane_MouseClick);
			this.bigPane.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bigPane_MouseDown);
			this.bigPane.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bigPane_MouseUp);
			this.bigPane.MouseEnter += new System.EventHandler(this.bigPane_MouseEnter);
			// 
			// CharacterContextMenu
			// 
			this.CharacterContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SampleCopyGraphics});
			this.CharacterContextMenu.Name = "CharacterContextMenu";
			this.CharacterContextMenu.Size = new System.Drawing.Size(206, 26);
			// 
			// SampleCopyGraphics
			// 
			this.SampleCopyGraphics.Name = "SampleCopyGraphics";
			this.SampleCopyGraphics.Size = new System.Drawing.Size(205, 22);
			this.SampleCopyGraphics.Text = "Copy Character Graphics";
			this.SampleCopyGraphics.Click += new System.EventHandler(this.CharacterCopyGraphics_Click);
			// 
			// yReadout
			// 
			this.yReadout.AutoSize = true;
			this.yReadout.BackColor = System.Drawing.Color.White;
			this.yReadout.Location = new System.Drawing.Point(521, 513);
			this.yReadout.MaximumSize = new System.Drawing.Size(42, 14);
			this.yReadout.MinimumSize = new System.Drawing.Size(42, 14);
			this.yReadout.Name = "yReadout";
			this.yReadout.Size = new System.Drawing.Size(42, 14);
			this.yReadout.TabIndex = 2;
			this.yReadout.Text = "0";
			this.yReadout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.yReadout.Visible = false;
			// 
			// yReadoutLabel
			// 
			this.yReadoutLabel.AutoSize = true;
			this.yReadoutLabel.Location = new System.Drawing.Point(495, 513);
			this.yReadoutLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.yReadoutLabel.Name = "yReadoutLabel";
			this.yReadoutLabel.Size = new System.Drawing.Size(28, 14);
			this.yReadoutLabel.TabIndex = 3;
			this.yReadoutLabel.Text = "Y =";
			this.yReadoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.yReadoutLabel.Visible = false;
			// 
			// xReadout
			// 
			this.xReadout.AutoSize = true;
			this.xReadout.BackColor = System.Drawing.Color.White;
			this.xReadout.Location = new System.Drawing.Point(434, 513);
			this.xReadout.MaximumSize = new System.Drawing.Size(42, 16);
			this.xReadout.MinimumSize = new System.Drawing.Size(42, 14);
			this.xReadout.Name = "xReadout";
			this.xReadout.Size = new System.Drawing.Size(42, 14);
			this.xReadout.TabIndex = 0;
			this.xReadout.Text = "0";
			this.xReadout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.xReadout.Visible = false;
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(222)))));
			this.button2.Enabled = false;
			this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Location = new System.Drawing.Point(491, 511);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 18);
			this.button2.TabIndex = 6;
			this.button2.UseVisualStyleBackColor = false;
			// 
			// xReadoutLabel
			// 
			this.xReadoutLabel.AutoSize = true;
			this.xReadoutLabel.Location = new System.Drawing.Point(408, 513);
			this.xReadoutLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.xReadoutLabel.Name = "xReadoutLabel";
			this.xReadoutLabel.Size = new System.Drawing.Size(28, 14);
			this.xReadoutLabel.TabIndex = 1;
			this.xReadoutLabel.Text = "X =";
			this.xReadoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.xReadoutLabel.Visible = false;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(222)))));
			this.button1.Enabled = false;
			this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(404, 511);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 18);
			this.button1.TabIndex = 5;
			this.button1.UseVisualStyleBackColor = false;
			// 
			// characterInfo
			// 
			this.characterInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(222)))));
			this.characterInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.characterInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.characterInfo.Font = new System.Drawing.Font("Consolas", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.characterInfo.Location = new System.Drawing.Point(22, 239);
			this.characterInfo.Name = "characterInfo";
			this.characterInfo.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.characterInfo.Size = new System.Drawing.Size(252, 98);
			this.characterInfo.TabIndex = 4;
			this.characterInfo.Text = "Character Number:     \r\nCHAR field:            \r\nUnicode (hex):            \r\nWidth:                 \r\nSide-bearings:\r\nNumber of strokes:     ";
			this.characterInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.CharacterInfo_Paint);
			this.characterInfo.DoubleClick += new System.EventHandler(this.characterInfo_DoubleClick);
			// 
			// PrevButton
			// 
			this.PrevButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.PrevButton.Location = new System.Drawing.Point(23, 541);
			this.PrevButton.Name = "PrevButton";
			this.PrevButton.Size = new System.Drawing.Size(117, 28);
			this.PrevButton.TabIndex = 6;
			this.PrevButton.Text = "Previous";
			this.PrevButton.UseVisualStyleBackColor = false;
			this.PrevButton.Click += new System.EventHandler(this.PrevButton_Click);
			// 
			// NextButton
			// 
			this.NextButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.NextButton.Location = new System.Drawing.Point(157, 541);
			this.NextButton.Name = "NextButton";
			this.NextButton.Size = new System.Drawing.Size(117, 28);
			this.NextButton.TabIndex = 7;
			this.NextButton.Text = "Next";
			this.NextButton.UseVisualStyleBackColor = false;
			this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
			// 
			// fontInfo
			// 
			this.fontInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(222)))));
			this.fontInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fontInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.fontInfo.Font = new System.Drawing.Font("Consolas", 8.5F);
			this.fontInfo.Location = new System.Drawing.Point(22, 54);
			this.fontInfo.Name = "fontInfo";
			this.fontInfo.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.fontInfo.Size = new System.Drawing.Size(252, 153);
			this.fontInfo.TabIndex = 3;
			this.fontInfo.Text = resources.GetString("fontInfo.Text");
			this.fontInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.fontInfo_Paint);
			this.fontInfo.DoubleClick += new System.EventHandler(this.fontInfo_DoubleClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(23, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 14);
			this.label1.TabIndex = 8;
			this.label1.Text = "Font Info";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(23, 221);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 14);
			this.label2.TabIndex = 8;
			this.label2.Text = "Character Info";
			// 
			// dotsCheckBox
			// 
			this.dotsCheckBox.AutoSize = true;
			this.dotsCheckBox.Checked = true;
			this.dotsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dotsCheckBox.Location = new System.Drawing.Point(9, 27);
			this.dotsCheckBox.Name = "dotsCheckBox";
			this.dotsCheckBox.Size = new System.Drawing.Size(145, 17);
			this.dotsCheckBox.TabIndex = 9;
			this.dotsCheckBox.Text = "Show junctions (red dots)";
			this.dotsCheckBox.UseVisualStyleBackColor = true;
			this.dotsCheckBox.CheckedChanged += new System.EventHandler(this.dotsCheckBox_CheckedChanged);
			// 
			// movesCheckBox
			// 
			this.movesCheckBox.AutoSize = true;
			this.movesCheckBox.Location = new System.Drawing.Point(9, 48);
			this.movesCheckBox.Name = "movesCheckBox";
			this.movesCheckBox.Size = new System.Drawing.Size(179, 17);
			this.movesCheckBox.TabIndex = 10;
			this.movesCheckBox.Text = "Show move strokes (green lines)";
			this.movesCheckBox.UseVisualStyleBackColor = true;
			this.movesCheckBox.CheckedChanged += new System.EventHandler(this.movesCheckBox_CheckedChanged);
			// 
			// characterScroll
			// 
			this.characterScroll.LargeChange = 10;
			this.characterScroll.Location = new System.Drawing.Point(15, 504);
			this.characterScroll.Maximum = 255;
			this.characterScroll.Name = "characterScroll";
			this.characterScroll.Size = new System.Drawing.Size(261, 45);
			this.characterScroll.TabIndex = 11;
			this.characterScroll.TickFrequency = 5;
			this.characterScroll.TickStyle = System.Windows.Forms.TickStyle.None;
			this.characterScroll.Value = 1;
			this.characterScroll.ValueChanged += new System.EventHandler(this.characterScroll_ValueChanged);
			// 
			// flatnessLabel
			// 
			this.flatnessLabel.AutoSize = true;
			this.flatnessLabel.Font = new System.Drawing.Font("Consolas", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.flatnessLabel.Location = new System.Drawing.Point(19, 313);
			this.flatnessLabel.Name = "flatnessLabel";
			this.flatnessLabel.Size = new System.Drawing.Size(0, 14);
			this.flatnessLabel.TabIndex = 12;
			// 
			// MainMenu
			// 
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu,
			this.editMenu,
			this.specialMenu,
			this.sortMenu,
			this.infoMenu,
			this.helpMenu});
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.ShowItemToolTips = true;
			this.MainMenu.Size = new System.Drawing.Size(878, 24);
			this.MainMenu.TabIndex = 14;
			this.MainMenu.Text = "menuStrip1";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileOpenItem,
			this.fileSaveItem,
			this.fileSaveAsItem,
			this.fileCloseItem,
			this.fileImportItem,
			this.fileExitItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(37, 20);
			this.fileMenu.Text = "File";
			// 
			// fileOpenItem
			// 
			this.fileOpenItem.Name = "fileOpenItem";
			this.fileOpenItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.fileOpenItem.Size = new System.Drawing.Size(200, 22);
			this.fileOpenItem.Text = "Open";
			this.fileOpenItem.ToolTipText = "Open FNT or FNX files";
			this.fileOpenItem.Click += new System.EventHandler(this.fileOpen_Click);
			// 
			// fileSaveItem
			// 
			this.fileSaveItem.Enabled = false;
			this.fileSaveItem.Name = "fileSaveItem";
			this.fileSaveItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.fileSaveItem.Size = new System.Drawing.Size(200, 22);
			this.fileSaveItem.Text = "Save";
			this.fileSaveItem.ToolTipText = "Saves the current font file";
			this.fileSaveItem.Click += new System.EventHandler(this.fileSave_Click);
			// 
			// fileSaveAsItem
			// 
			this.fileSaveAsItem.Enabled = false;
			this.fileSaveAsItem.Name = "fileSaveAsItem";
			this.fileSaveAsItem.Size = new System.Drawing.Size(200, 22);
			this.fileSaveAsItem.Text = "Save As";
			this.fileSaveAsItem.ToolTipText = "Save as FNT, FNX, PT3 or SFD";
			this.fileSaveAsItem.Click += new System.EventHandler(this.fileSaveAs_Click);
			// 
			// fileCloseItem
			// 
			this.fileCloseItem.Enabled = false;
			this.fileCloseItem.Name = "fileCloseItem";
			this.fileCloseItem.Size = new System.Drawing.Size(200, 22);
			this.fileCloseItem.Text = "Close";
			this.fileCloseItem.ToolTipText = "Closes the current font file (without saving)";
			this.fileCloseItem.Click += new System.EventHandler(this.fileClose_Click);
			// 
			// fileImportItem
			// 
			this.fileImportItem.Name = "fileImportItem";
			this.fileImportItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.fileImportItem.Size = new System.Drawing.Size(200, 22);
			this.fileImportItem.Text = "Import TrueType";
			this.fileImportItem.ToolTipText = "Import a TrueType font";
			this.fileImportItem.Click += new System.EventHandler(this.fileImport_Click);
			// 
			// fileExitItem
			// 
			this.fileExitItem.Name = "fileExitItem";
			this.fileExitItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.fileExitItem.Size = new System.Drawing.Size(200, 22);
			this.fileExitItem.Text = "Quit";
			this.fileExitItem.ToolTipText = "Exit FontFactory";
			this.fileExitItem.Click += new System.EventHandler(this.fileExit_Click);
			// 
			// editMenu
			// 
			this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.editCut,
			this.editCopy,
			this.editPaste,
			this.editClear,
			this.toolStripSeparator1,
			this.editFont,
			this.editCharacter,
			this.editStrokes,
			this.editFNTText,
			this.editCharTable});
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size(39, 20);
			this.editMenu.Text = "Edit";
			// 
			// editCut
			// 
			this.editCut.Name = "editCut";
			this.editCut.ShortcutKeyDisplayString = "Ctrl+X";
			this.editCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.editCut.Size = new System.Drawing.Size(192, 22);
			this.editCut.Text = "Cut";
			this.editCut.ToolTipText = "Cuts current character or selected strokes to Clipboard";
			this.editCut.Click += new System.EventHandler(this.editCut_Click);
			// 
			// editCopy
			// 
			this.editCopy.Name = "editCopy";
			this.editCopy.ShortcutKeyDisplayString = "Ctrl+C";
			this.editCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.editCopy.Size = new System.Drawing.Size(192, 22);
			this.editCopy.Text = "Copy";
			this.editCopy.ToolTipText = "Copies current character or selected strokes to Clipboard";
			this.editCopy.Click += new System.EventHandler(this.editCopy_Click);
			// 
			// editPaste
			// 
			this.editPaste.Name = "editPaste";
			this.editPaste.ShortcutKeyDisplayString = "Ctrl+V";
			this.editPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.editPaste.Size = new System.Drawing.Size(192, 22);
			this.editPaste.Text = "Paste";
			this.editPaste.ToolTipText = "Pastes character or strokes from Clipboard";
			this.editPaste.Click += new System.EventHandler(this.editPaste_Click);
			// 
			// editClear
			// 
			this.editClear.Name = "editClear";
			this.editClear.ShortcutKeyDisplayString = "Del";
			this.editClear.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.editClear.Size = new System.Drawing.Size(192, 22);
			this.editClear.Text = "Clear";
			this.editClear.ToolTipText = "Deletes the current character or selected strokes";
			this.editClear.Click += new System.EventHandler(this.editClear_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
			// 
			// editFont
			// 
			this.editFont.Name = "editFont";
			this.editFont.Size = new System.Drawing.Size(192, 22);
			this.editFont.Text = "Edit Font ...";
			this.editFont.ToolTipText = "Edit overall characteristics of font";
			this.editFont.Click += new System.EventHandler(this.editFontProperties_Click);
			// 
			// editCharacter
			// 
			this.editCharacter.Name = "editCharacter";
			this.editCharacter.Size = new System.Drawing.Size(192, 22);
			this.editCharacter.Text = "Edit Character ...";
			this.editCharacter.ToolTipText = "Edit the current character";
			this.editCharacter.Click += new System.EventHandler(this.editCharacterProperties_Click);
			// 
			// editStrokes
			// 
			this.editStrokes.Name = "editStrokes";
			this.editStrokes.Size = new System.Drawing.Size(192, 22);
			this.editStrokes.Text = "Edit Strokes ...";
			this.editStrokes.ToolTipText = "Edit strokes of current character";
			this.editStrokes.Click += new System.EventHandler(this.editStrokes_Click);
			// 
			// editFNTText
			// 
			this.editFNTText.Name = "editFNTText";
			this.editFNTText.Size = new System.Drawing.Size(192, 22);
			this.editFNTText.Text = "Edit FNT Text ...";
			this.editFNTText.ToolTipText = "Edits FNT text of character";
			this.editFNTText.Click += new System.EventHandler(this.editFNTText_Click);
			// 
			// editCharTable
			// 
			this.editCharTable.Name = "editCharTable";
			this.editCharTable.Size = new System.Drawing.Size(192, 22);
			this.editCharTable.Text = "Edit Character Table ...";
			this.editCharTable.ToolTipText = "Edits a table of character information";
			this.editCharTable.Click += new System.EventHandler(this.editCharTable_Click);
			// 
			// specialMenu
			// 
			this.specialMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.specialFill,
			this.specialThicken,
			this.specialUpgradeResolution,
			this.specialReduceStrokes,
			this.specialFlatten,
			this.SpecialSetSideBearings});
			this.specialMenu.Name = "specialMenu";
			this.specialMenu.Size = new System.Drawing.Size(56, 20);
			this.specialMenu.Text = "Special";
			// 
			// specialFill
			// 
			this.specialFill.Name = "specialFill";
			this.specialFill.Size = new System.Drawing.Size(199, 22);
			this.specialFill.Text = "Fill Characters...";
			this.specialFill.ToolTipText = "Fill characters with vertical lines";
			this.specialFill.Click += new System.EventHandler(this.specialFill_Click);
			// 
			// specialThicken
			// 
			this.specialThicken.Name = "specialThicken";
			this.specialThicken.Size = new System.Drawing.Size(199, 22);
			this.specialThicken.Text = "Thicken Strokes...";
			this.specialThicken.ToolTipText = "Simulate thickening of draw strokes";
			this.specialThicken.Click += new System.EventHandler(this.specialThicken_Click);
			// 
			// specialUpgradeResolution
			// 
			this.specialUpgradeResolution.Name = "specialUpgradeResolution";
			this.specialUpgradeResolution.Size = new System.Drawing.Size(199, 22);
			this.specialUpgradeResolution.Text = "Upgrade Resolution";
			this.specialUpgradeResolution.ToolTipText = "Change resolution to 8192";
			this.specialUpgradeResolution.Click += new System.EventHandler(this.specialUpgradeResolution_Click);
			// 
			// specialReduceStrokes
			// 
			this.specialReduceStrokes.Name = "specialReduceStrokes";
			this.specialReduceStrokes.Size = new System.Drawing.Size(199, 22);
			this.specialReduceStrokes.Text = "Reduce Strokes";
			this.specialReduceStrokes.ToolTipText = "Try to remove extraneous strokes";
			this.specialReduceStrokes.Click += new System.EventHandler(this.specialReduceStrokes_Click);
			// 
			// specialFlatten
			// 
			this.specialFlatten.Name = "specialFlatten";
			this.specialFlatten.Size = new System.Drawing.Size(199, 22);
			this.specialFlatten.Text = "Change Chord Height...";
			this.specialFlatten.ToolTipText = "Change the number of straight lines used to approximate \r\ncurved outlines (for TrueType fonts only)";
			this.specialFlatten.Click += new System.EventHandler(this.specialFlatten_Click);
			// 
			// sortMenu
			// 
			this.sortMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sortByStrokes,
			this.sortByUnicode,
			this.sortByWidth});
			this.sortMenu.Name = "sortMenu";
			this.sortMenu.Size = new System.Drawing.Size(40, 20);
			this.sortMenu.Text = "Sort";
			// 
			// sortByStrokes
			// 
			this.sortByStrokes.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.sortByStrokes.Name = "sortByStrokes";
			this.sortByStrokes.Size = new System.Drawing.Size(159, 22);
			this.sortByStrokes.Text = "By Stroke Count";
			this.sortByStrokes.ToolTipText = "Sort characters by number of strokes";
			this.sortByStrokes.Click += new System.EventHandler(this.sortBySize_Click);
			// 
			// sortByUnicode
			// 
			this.sortByUnicode.Name = "sortByUnicode";
			this.sortByUnicode.Size = new System.Drawing.Size(159, 22);
			this.sortByUnicode.Text = "By Unicode";
			this.sortByUnicode.ToolTipText = "Sort characters by Unicode";
			this.sortByUnicode.Click += new System.EventHandler(this.sortByUnicode_Click);
			// 
			// sortByWidth
			// 
			this.sortByWidth.Name = "sortByWidth";
			this.sortByWidth.Size = new System.Drawing.Size(159, 22);
			this.sortByWidth.Text = "By Width";
			this.sortByWidth.ToolTipText = "Sort characters by width";
			this.sortByWidth.Click += new System.EventHandler(this.sortByWidth_Click);
			// 
			// infoMenu
			// 
			this.infoMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.infoLargeChars,
			this.infoEmptyChars,
			this.infoDuplicateChars,
			this.infoASCIIGaps,
			this.InfoShowCharTable});
			this.infoMenu.Name = "infoMenu";
			this.infoMenu.Size = new System.Drawing.Size(40, 20);
			this.infoMenu.Text = "Info";
			// 
			// infoLargeChars
			// 
			this.infoLargeChars.Name = "infoLargeChars";
			this.infoLargeChars.ShortcutKeyDisplayString = "";
			this.infoLargeChars.Size = new System.Drawing.Size(183, 22);
			this.infoLargeChars.Text = "Large Characters";
			this.infoLargeChars.ToolTipText = "Gives a list of characters with large numbers of strokes";
			this.infoLargeChars.Click += new System.EventHandler(this.infoLargeCharacters_Click);
			// 
			// infoEmptyChars
			// 
			this.infoEmptyChars.Name = "infoEmptyChars";
			this.infoEmptyChars.Size = new System.Drawing.Size(183, 22);
			this.infoEmptyChars.Text = "Empty Characters";
			this.infoEmptyChars.ToolTipText = "Gives a list of characters that have no strokes";
			this.infoEmptyChars.Click += new System.EventHandler(this.infoEmptyCharacters_Click);
			// 
			// infoDuplicateChars
			// 
			this.infoDuplicateChars.Name = "infoDuplicateChars";
			this.infoDuplicateChars.Size = new System.Drawing.Size(183, 22);
			this.infoDuplicateChars.Text = "Duplicate Characters";
			this.infoDuplicateChars.ToolTipText = "Gives a list of duplicate characters";
			this.infoDuplicateChars.Click += new System.EventHandler(this.infoDuplicateChars_Click);
			// 
			// infoASCIIGaps
			// 
			this.infoASCIIGaps.Name = "infoASCIIGaps";
			this.infoASCIIGaps.Size = new System.Drawing.Size(183, 22);
			this.infoASCIIGaps.Text = "Missing Characters";
			this.infoASCIIGaps.ToolTipText = "Gives a list of common characters that are missing";
			this.infoASCIIGaps.Click += new System.EventHandler(this.infoASCIIGaps_Click);
			// 
			// InfoShowCharTable
			// 
			this.InfoShowCharTable.Name = "InfoShowCharTable";
			this.InfoShowCharTable.Size = new System.Drawing.Size(183, 22);
			this.InfoShowCharTable.Text = "Character Table";
			this.InfoShowCharTable.ToolTipText = "Shows a table of information about the font";
			this.InfoShowCharTable.Click += new System.EventHandler(this.InfoShowCharTable_Click);
			// 
			// helpMenu
			// 
			this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpHelp,
			this.aboutToolStripMenuItem});
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Size = new System.Drawing.Size(44, 20);
			this.helpMenu.Text = "Help";
			// 
			// helpHelp
			// 
			this.helpHelp.Name = "helpHelp";
			this.helpHelp.Size = new System.Drawing.Size(152, 22);
			this.helpHelp.Text = "Help";
			this.helpHelp.ToolTipText = "Shows Help";
			this.helpHelp.Click += new System.EventHandler(this.helpHelp_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.ToolTipText = "Shows some info about FontFactory";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.helpAbout_Click);
			// 
			// fillCheckBox
			// 
			this.fillCheckBox.AutoSize = true;
			this.fillCheckBox.Enabled = false;
			this.fillCheckBox.Location = new System.Drawing.Point(9, 69);
			this.fillCheckBox.Name = "fillCheckBox";
			this.fillCheckBox.Size = new System.Drawing.Size(155, 17);
			this.fillCheckBox.TabIndex = 10;
			this.fillCheckBox.Text = "Show fill strokes (pink lines)";
			this.fillCheckBox.UseVisualStyleBackColor = true;
			this.fillCheckBox.CheckedChanged += new System.EventHandler(this.fillCheckBox_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(23, 352);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(102, 14);
			this.label3.TabIndex = 15;
			this.label3.Text = "Display Options";
			// 
			// thickenCheckBox
			// 
			this.thickenCheckBox.AutoSize = true;
			this.thickenCheckBox.Enabled = false;
			this.thickenCheckBox.Location = new System.Drawing.Point(9, 90);
			this.thickenCheckBox.Name = "thickenCheckBox";
			this.thickenCheckBox.Size = new System.Drawing.Size(203, 17);
			this.thickenCheckBox.TabIndex = 16;
			this.thickenCheckBox.Text = "Show stroke thickening (orange lines)";
			this.thickenCheckBox.UseVisualStyleBackColor = true;
			this.thickenCheckBox.CheckedChanged += new System.EventHandler(this.thickenCheckBox_CheckedChanged);
			// 
			// samplePane
			// 
			this.samplePane.BackColor = System.Drawing.Color.White;
			this.samplePane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.samplePane.ContextMenuStrip = this.SampleContextMenu;
			this.samplePane.Location = new System.Drawing.Point(178, 579);
			this.samplePane.Name = "samplePane";
			this.samplePane.Size = new System.Drawing.Size(688, 35);
			this.samplePane.TabIndex = 19;
			this.samplePane.DoubleClick += new System.EventHandler(this.editSampleButton_Click);
			this.samplePane.Paint += new System.Windows.Forms.PaintEventHandler(this.samplePane_Paint);
			// 
			// SampleContextMenu
			// 
			this.SampleContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.CharacterCopyGraphics});
			this.SampleContextMenu.Name = "SampleContextMenu";
			this.SampleContextMenu.Size = new System.Drawing.Size(194, 26);
			// 
			// CharacterCopyGraphics
			// 
			this.CharacterCopyGraphics.Name = "CharacterCopyGraphics";
			this.CharacterCopyGraphics.Size = new System.Drawing.Size(193, 22);
			this.CharacterCopyGraphics.Text = "Copy Sample Graphics";
			this.CharacterCopyGraphics.Click += new System.EventHandler(this.SampleCopyGraphics_Click);
			// 
			// sampleComboBox
			// 
			this.sampleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sampleComboBox.DropDownWidth = 360;
			this.sampleComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sampleComboBox.FormattingEnabled = true;
			this.sampleComboBox.IntegralHeight = false;
			this.sampleComboBox.Items.AddRange(new object[] {
			"The quick brown fox jumps over the lazy dog",
			"«Garçon! €3 for 5cm² of pâté?» growled querulous Nuñez",
			"Minimal bedbugs found in Fiona's flowery purple bloomers.",
			"Falsches Üben von Xylophonmusik quält jeden größeren Zwerg",
			"Le cœur déçu mais l'âme plutôt naïve, Louÿs rêva de crapaüter en canoë",
			"В чащах юга жил бы цитрус? Да, но фальшивый экземпляр!",
			"Whisky bueno: ¡excitad mi frágil pequeña vejez!",
			"Gud hjälpe Zorns mö qvickt få byxa",
			"<Click the Edit button to add your favorite sample sentence here>"});
			this.sampleComboBox.Location = new System.Drawing.Point(76, 587);
			this.sampleComboBox.MaxDropDownItems = 10;
			this.sampleComboBox.Name = "sampleComboBox";
			this.sampleComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.sampleComboBox.Size = new System.Drawing.Size(89, 21);
			this.sampleComboBox.TabIndex = 21;
			this.sampleComboBox.SelectedIndexChanged += new System.EventHandler(this.sampleComboBox_SelectedIndexChanged);
			// 
			// editSampleButton
			// 
			this.editSampleButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.editSampleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editSampleButton.Location = new System.Drawing.Point(26, 587);
			this.editSampleButton.Name = "editSampleButton";
			this.editSampleButton.Size = new System.Drawing.Size(45, 20);
			this.editSampleButton.TabIndex = 8;
			this.editSampleButton.Text = "Edit";
			this.editSampleButton.UseVisualStyleBackColor = false;
			this.editSampleButton.Click += new System.EventHandler(this.editSampleButton_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(222)))));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.zoomCheckBox);
			this.panel1.Controls.Add(this.thickenCheckBox);
			this.panel1.Controls.Add(this.fillCheckBox);
			this.panel1.Controls.Add(this.movesCheckBox);
			this.panel1.Controls.Add(this.dotsCheckBox);
			this.panel1.Location = new System.Drawing.Point(22, 372);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(252, 114);
			this.panel1.TabIndex = 20;
			// 
			// zoomCheckBox
			// 
			this.zoomCheckBox.AutoSize = true;
			this.zoomCheckBox.Checked = true;
			this.zoomCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.zoomCheckBox.Location = new System.Drawing.Point(9, 6);
			this.zoomCheckBox.Name = "zoomCheckBox";
			this.zoomCheckBox.Size = new System.Drawing.Size(203, 17);
			this.zoomCheckBox.TabIndex = 17;
			this.zoomCheckBox.Text = "Zoom (often hides character accents)";
			this.zoomCheckBox.UseVisualStyleBackColor = true;
			this.zoomCheckBox.CheckedChanged += new System.EventHandler(this.zoomCheckBox_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(222)))));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Location = new System.Drawing.Point(18, 579);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(154, 35);
			this.panel2.TabIndex = 22;
			// 
			// SpecialSetSideBearings
			// 
			this.SpecialSetSideBearings.Name = "SpecialSetSideBearings";
			this.SpecialSetSideBearings.Size = new System.Drawing.Size(199, 22);
			this.SpecialSetSideBearings.Text = "Set Side-Bearings ...";
			this.SpecialSetSideBearings.Click += new System.EventHandler(this.SpecialSetSideBearings_Click);
			// 
			// FontFactory
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(878, 624);
			this.Controls.Add(this.sampleComboBox);
			this.Controls.Add(this.editSampleButton);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.PrevButton);
			this.Controls.Add(this.samplePane);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.NextButton);
			this.Controls.Add(this.flatnessLabel);
			this.Controls.Add(this.characterScroll);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.fontInfo);
			this.Controls.Add(this.characterInfo);
			this.Controls.Add(this.bigPane);
			this.Controls.Add(this.MainMenu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.MainMenu;
			this.MaximizeBox = false;
			this.Name = "FontFactory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FontFactory";
			this.Load += new System.EventHandler(this.FontFactory_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FontFactory_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FontFactory_DragEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FontFactory_KeyDown);
			this.bigPane.ResumeLayout(false);
			this.bigPane.PerformLayout();
			this.CharacterContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.characterScroll)).EndInit();
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			this.SampleContextMenu.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
