/*
 * Handles the main form's menu commands and a few form events. The Open command checks
 * KLnamespace.KL.IsPresent() through readMicro, asks for a text file and reads all its lines. It
 * parses comma- or tab-separated name,X,Y,Z records into the shared GlobalVars coordinate arrays,
 * drops blank and malformed records, and passes the result to PlotPoints, while a stand-by window
 * shows progress. Esc sets GlobalVars.aPressedKey in the KeyDown handler, and the load loop reads
 * that flag to stop. Zoom Extents replots the same shared arrays, other commands show help text,
 * copy the executable's path or start an emulator program, and closing the form writes screen and
 * window geometry to a file beside the executable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Drawing;

namespace PntBreak2
{
  public partial class frmPntBreak2 : Form
  {
    // pntBreak Main Form

    #region Menu Functions

    #region [File]

    #region [Open]

    private void openToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Open runs in three stages: a gate on readMicro, a file pick and read, then per-line
      // parsing, compaction of bad records and plotting. Every early exit shows a message, puts
      // the cursor back and closes the stand-by window if one was opened.
      Cursor.Current = Cursors.WaitCursor;
      Int32 HKthere;
      readMicro(out HKthere);
      // BeenHere2 is reset to 0 on every Open click, before the demo check, so it is cleared even
      // when the load is refused.
      BeenHere2 = 0;
      // A result of 0 covers both IsPresent() returning false and any exception inside readMicro.
      // After the message the Open item is disabled, so Open cannot run again in this instance.
      if (HKthere == 0) 
      {
        Application.DoEvents();
        string strS2Do = "";
        strS2Do = "PntBreak2 is now in Demonstration Mode.\n";
        strS2Do = strS2Do + "\n";
        strS2Do = strS2Do + "Obtain Full Access via:\n";
        strS2Do = strS2Do + "   _From fully installed PntBreak2,\n";
        strS2Do = strS2Do + "     If Trilogy Fully Installed:\n";
        strS2Do = strS2Do + "        Connect the Trilogy HardKey & Re-Start.\n";
        strS2Do = strS2Do + "     If PtnBreak2 Stand-Alone:\n";
        strS2Do = strS2Do + "        Connect PB2 HardKey if previously installed & Re-Start, else\n";
        strS2Do = strS2Do + "        Obtain PB2 HardKey & Select [Install HardKey] from [Help].\n";
        strS2Do = strS2Do + "\n";
        strS2Do = strS2Do + "Accessory 'plug-ins' not designed to fully function in demo mode.\n";
        strS2Do = strS2Do + "\n";
        strS2Do = strS2Do + "Desire additional information?:\n";
        strS2Do = strS2Do + "   _Contact your Trilogy/Viewer3D supplier.";
        MessageBox.Show(strS2Do);
        Application.DoEvents();
        strS2Do = "";
        this.openToolStripMenuItem.Enabled = false;
        Cursor.Current = Cursors.Default;
        return;
      }
      // The wait cursor set above covered only the readMicro call. The file dialog is shown with
      // the normal cursor.
      Cursor.Current = Cursors.Default;

      int I;
      int NumRecs;
      double CoordSum;

      // Index and SplitArray are declared out here so the parse loop can reuse them for every
      // line.
      int Index = 0;
      string[] SplitArray = new string[0];

      #region [Open File]

      {
        try
        {
          string FileNameSpecAll = "";
          string FileNameSpecNameOnly = "";

          // Open is refused when strCommandLineFileSpec holds more than one character after
          // trimming. In that case the data already shown is left untouched.
          if (GlobalVars.strCommandLineFileSpec.Trim().Length > 1)
          {
            string strDenied = "Data is presently loaded from another source;\n";
            strDenied = strDenied + "No Additional Data is allowed.\n";
            strDenied = strDenied + "\n";
            strDenied = strDenied + "Launch a new instance of PntBreak2 to [Open] data.";
            MessageBox.Show(strDenied, "PntBreak [Open] denied:");
            Cursor.Current = Cursors.Default;
            return;
          }

          // This line is reached only when the field is blank or holds at most one character.
          // Clearing it keeps later checks of this field from seeing a stray character.
          GlobalVars.strCommandLineFileSpec = "";

          Application.DoEvents();

          // No filter is set, so every file type is listed. DefaultExt adds ".txt" to a typed name
          // that has no extension before CheckFileExists tests it.
          OpenFileDialog dlg_file = new OpenFileDialog();
          dlg_file.Title = "Select file containing PntBreak2 point data:";
          dlg_file.FileName = "";
          dlg_file.DefaultExt = "txt";
          dlg_file.Multiselect = false;
          dlg_file.SupportMultiDottedExtensions = true;
          dlg_file.ShowHelp = true;

          Application.DoEvents();

          dlg_file.CheckFileExists = true;
          dlg_file.CheckPathExists = true;
          DialogResult StatusOFD = DialogResult.None;
          try
          {
            StatusOFD = dlg_file.ShowDialog();
            Application.DoEvents();
          }
          catch
          {
            // Ignore is not OK, so an exception while showing the dialog is handled the same way
            // as a cancel: the path is blanked and the existence check below ends the procedure.
            StatusOFD = DialogResult.Ignore;
            // this lets processing continue if caught exception indicates none of 3 conditions needed for this routine
          }
          if (StatusOFD == DialogResult.OK)
          {
            FileNameSpecAll = dlg_file.FileName;
            FileNameSpecNameOnly = dlg_file.SafeFileName;
          }
          else
          {
            FileNameSpecAll = "";
            FileNameSpecNameOnly = "";
          }
          // The chosen path is stored before it is checked, so a cancelled dialog leaves
          // strInComingPointsFile empty even though the procedure ends.
          GlobalVars.strInComingPointsFile = FileNameSpecAll.Trim();

          // File.Exists returns false for an empty string, so this one test handles both a cancel
          // and a path that has disappeared. The two messages only tell those cases apart.
          if (System.IO.File.Exists(FileNameSpecAll) == false)
          {
            if (FileNameSpecAll.Trim() == "")
            {
              MessageBox.Show("No File Selected or Found; Procedure Terminated.");
            }
            else
            {
              MessageBox.Show("File: \"" + FileNameSpecAll + "\" does not exist; Procedure Terminated.");
            }
            FileNameSpecAll = "";
            return;
          }
          Cursor.Current = Cursors.WaitCursor;

          Int32 MaxRecs2Allow = 10000;  //..ok to mod (per memory & time)
          Int32 RecsInFile = 0;

          string[] FileAll = new string[0];
          // The stand-by window is owned by the form active at this moment and placed 10 pixels
          // right of and below it. Its label is updated as progress text during the loops.
          frmStandBy frmstandbywait = new frmStandBy();
          frmstandbywait.Owner = Form.ActiveForm;
          frmstandbywait.Top = frmstandbywait.Owner.Top + 10;
          frmstandbywait.Left = frmstandbywait.Owner.Left + 10;
          frmstandbywait.theStdBy_Message.Text = "StandBy";

          frmstandbywait.Show();

          RecsInFile = 0;

          try
          {
            // ReadAllLines loads the whole file into memory at once. RecsInFile counts every line,
            // blank ones included, and that count sizes the coordinate arrays below.
            FileAll = System.IO.File.ReadAllLines(FileNameSpecAll);
            RecsInFile = FileAll.GetUpperBound(0) + 1;
            // Above the 10000-line limit, HoverPts and LabelPts are cleared. HoverPts is set again
            // just below from the 5000 cutoff, so here only the LabelPts reset lasts.
            if (RecsInFile > MaxRecs2Allow)
            {
              GlobalVars.HoverPts = "";
              GlobalVars.LabelPts = "";
            }
          }
          catch
          {
            FileAll = new string[0];
            MessageBox.Show("An Exception has occurred @ [Open] procedure; Procedure Terminated");
            if (frmstandbywait.IsDisposed == false)
            {
              frmstandbywait.Close();
            }
            Cursor.Current = Cursors.Default;
            Application.DoEvents();
            return;
          }
          string Message = "";
          DialogResult result;
          // The limit check only warns; no file is cut to MaxRecs2Allow. [Yes] continues, [No]
          // aborts before any shared data is touched, and [Cancel] continues and also turns off
          // later prompts.
          if (RecsInFile > MaxRecs2Allow)
          {
            Message = "Large # of point records exist;\n";
            Message = Message + "   Total Record Count= " + Convert.ToString(RecsInFile) + "\n";
            Message = Message + "\n";
            Message = Message + "   PntBreak2 Rendering time is function of your computer's power.\n";
            Message = Message + "\n";
            Message = Message + "[Cancel] = Quit showing this Prompt for present instance, & Continue.\n";
            Message = Message + "\n";
            Message = Message + "Continue ?";
            // After the user picks [Cancel] once, LargeFilePromptsOff stays 1 and later large files are
            // accepted as if [Yes] was chosen.
            if (LargeFilePromptsOff == 0)
            {
              result = MessageBox.Show(Message, "PntBreak2 NOTICE: Large # of Points", MessageBoxButtons.YesNoCancel);
            }
            else
            {
              result = DialogResult.Yes;
            }

            // On this path the chart and GlobalVars still hold the previously loaded points,
            // because nothing has been cleared yet.
            if (result == DialogResult.No)
            {
              Message = "Data Import has been aborted;\n";
              Message = Message + "You will need to Open new data If to obtain relavent views.";
              result = MessageBox.Show(Message);
              if (frmstandbywait.IsDisposed == false)
              {
                frmstandbywait.Close();
              }
              Cursor.Current = Cursors.Default;
              return;
            }
            if (result == DialogResult.Cancel)
            {
              Message = "Data Import will Continue;\n";
              Message = Message + "Future 'Large Data Sets' prompts will be supressed.";
              result = MessageBox.Show(Message);
              LargeFilePromptsOff = 1;
            }
          }

          // The 5000 cutoff is separate from the 10000 prompt limit. For example, 3000 lines give
          // "N", while 6000 lines give "" without any prompt.
          if (RecsInFile < 5000)
          {
            GlobalVars.HoverPts = "N";
          }
          else
          {
            GlobalVars.HoverPts = "";
          }
          //...ideal cuttoff is computer speed dependent

          Cursor.Current = Cursors.WaitCursor;

          int Wrongs = 0;
          string Wait = "";
          int PtRecsRead = 0;
          string Line = "";
          int RowNext = 0;
          // Lines may mix commas and tabs. Split keeps empty fields, so "P1,,2,3" yields four
          // fields; the empty X fails TryParse and becomes 0.
          char[] delimChar ={ ',', '\t' };

          GlobalVars.NameCoord = new string[0];
          GlobalVars.XrawCoord = new double[0];
          GlobalVars.YrawCoord = new double[0];
          GlobalVars.ZrawCoord = new double[0];

          Array.Resize(ref GlobalVars.NameCoord, RecsInFile);
          Array.Resize(ref GlobalVars.XrawCoord, RecsInFile);
          Array.Resize(ref GlobalVars.YrawCoord, RecsInFile);
          Array.Resize(ref GlobalVars.ZrawCoord, RecsInFile);
          // prepare alloc of storage for point data per count in ref file

          NameCoordToPlot = new string[0];
          // The plot arrays are emptied here so an exit before PlotPoints cannot leave them
          // holding the previous data set.
          XrawCoordToPlot = new double[0];
          YrawCoordToPlot = new double[0];
          ZrawCoordToPlot = new double[0];

          // CurveItem.Clear removes each curve's points. This pass includes ScatterPoints, so
          // every curve is empty before the shared arrays are refilled.
          for (I = 0; I <= chart1.GraphPane.CurveList.Count - 1; I++)  //...OK
          {
            chart1.GraphPane.CurveList[I].Clear();
          }
          chart1.Refresh();

          for (I = 0; I <= chart1.GraphPane.CurveList.Count - 1; I++)  // Clear all curve EXCEPT ScatterPoints since those are essential to viewer
          {
            if (chart1.GraphPane.CurveList[I] != ScatterPoints) chart1.GraphPane.CurveList[I].Clear();
          }
          chart1.Refresh();

          // The curve point buffers are emptied and every curve is hidden, so no overlay from the
          // previous file stays on screen.
          Array.Resize(ref GlobalVars.CurvePtX, 0);
          Array.Resize(ref GlobalVars.CurvePtY, 0);
          GlobalMethods.SetAllCurvesShowToFALSE();

          Application.DoEvents();

          // Resizing a freshly created empty array already gives "" names and zero coordinates.
          // This pass sets the same values again explicitly.
          for (I = 0; I <= GlobalVars.XrawCoord.GetUpperBound(0); I++)
          {
            GlobalVars.NameCoord[I] = "";
            GlobalVars.XrawCoord[I] = 0;
            GlobalVars.YrawCoord[I] = 0;
            GlobalVars.ZrawCoord[I] = 0;
          }

          // An Esc pressed before this load began must not stop it.
          GlobalVars.aPressedKey = "";
          for (I = 0; I <= GlobalVars.XrawCoord.GetUpperBound(0); I++)
          {
            Line = FileAll[RowNext];

            if (Line == null)
            {
              break;
            }
            Line = Line.Trim();
            // A blank line counts in both Wrongs and PtRecsRead. PtRecsRead therefore holds the
            // number of blank lines, which the warning message reports on its own.
            if (Line == "")
            {
              Wrongs++;
              PtRecsRead++;
              RowNext++;
            }
            else
            {
              RowNext++;
              // DoEvents lets the KeyDown handler run during the load, so an Esc press can set
              // aPressedKey while the loop is still going.
              Application.DoEvents();
              if (GlobalVars.aPressedKey == "ESC")
              {
                Wait = "User TERMINATED Open File @ record:  " + RowNext.ToString() + " ; Procedure will now be Terminated.\n";
                Wait = Wait + "\n";
                Wait = Wait + "You should re-load Data -or- Exit Viewer.\n";
                MessageBox.Show(Wait);
                Application.DoEvents();
                if (frmstandbywait.IsDisposed == false)
                {
                  frmstandbywait.Close();
                }

                Cursor.Current = Cursors.Default;
                GlobalVars.aPressedKey = "";
                // After Esc the partly filled shared arrays are replaced, through ref, by whatever
                // GenTestData writes into them. That set is then plotted the same way a finished
                // load would be.
                GenTestData(ref GlobalVars.NameCoord, ref GlobalVars.XrawCoord, ref GlobalVars.YrawCoord, ref GlobalVars.ZrawCoord);

                NumRecs = GlobalVars.NameCoord.GetLength(0);
                NameCoordToPlot = new string[0];
                XrawCoordToPlot = new double[0];
                YrawCoordToPlot = new double[0];
                ZrawCoordToPlot = new double[0];

                Array.Resize(ref NameCoordToPlot, NumRecs);
                Array.Resize(ref XrawCoordToPlot, NumRecs);
                Array.Resize(ref YrawCoordToPlot, NumRecs);
                Array.Resize(ref ZrawCoordToPlot, NumRecs);

                NameCoordToPlot = GlobalVars.NameCoord;
                XrawCoordToPlot = GlobalVars.XrawCoord;
                YrawCoordToPlot = GlobalVars.YrawCoord;
                ZrawCoordToPlot = GlobalVars.ZrawCoord;
                PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot);

                return;
              }

              Wait = (RowNext * 100 / RecsInFile).ToString("##0") + " % complete\n";
              Wait = Wait + "\n";
              Wait = Wait + "[Esc] = quit";
              frmstandbywait.theStdBy_Message.Text = Wait;

              Application.DoEvents();

              if (RowNext > 0)
              {
                try
                {
                  SplitArray = new string[0];
                  SplitArray = Line.Split(delimChar);
                  // Index equals RowNext - 1, which is I, so each parsed record lands in the slot
                  // for its own line.
                  Index = RowNext - 1;

                  // At least four fields are needed, and any beyond the fourth are ignored. A line
                  // such as "P1,5,6" has only three fields, so it is counted in Wrongs and its
                  // slot stays nameless at 0,0,0.
                  if (SplitArray.GetUpperBound(0) >= 3)
                  {
                    if (SplitArray[0] == null)
                    {
                      SplitArray[0] = "";
                    }
                    GlobalVars.NameCoord[Index] = SplitArray[0];
                    // If TryParse fails it stores 0, so a field that is not a number becomes 0 and
                    // does not make the record wrong. Commas separate the fields, so a coordinate
                    // takes a decimal point whatever the machine's culture.
                    double.TryParse(SplitArray[1], NumberStyles.Float, CultureInfo.InvariantCulture, out GlobalVars.XrawCoord[Index]);
                    double.TryParse(SplitArray[2], NumberStyles.Float, CultureInfo.InvariantCulture, out GlobalVars.YrawCoord[Index]);
                    double.TryParse(SplitArray[3], NumberStyles.Float, CultureInfo.InvariantCulture, out GlobalVars.ZrawCoord[Index]);
                    // Only the name loses its quotes. A quoted number such as "\"1.5\"" fails
                    // TryParse and is stored as 0.
                    GlobalVars.NameCoord[Index] = GlobalVars.NameCoord[Index].Replace("\"", "");
                    // actually a replace action for quotes
                  }
                  else
                  {
                    Wrongs++;
                  }
                }
                catch
                {
                  // Leaving here returns without plotting. The shared arrays keep what was parsed
                  // up to this line and the plot arrays stay empty.
                  string ParseMsg = "Problem Parsing File Record # " + Convert.ToString(RowNext) + "\n";
                  ParseMsg = ParseMsg + "   Suggestion: Produce New File per PntBreak2 specifications;\n" + "Procedure Terminated.";
                  MessageBox.Show(ParseMsg);
                  Application.DoEvents();
                  Cursor.Current = Cursors.Default;
                  if (frmstandbywait.IsDisposed == false)
                  {
                    frmstandbywait.Close();
                  }
                  return;
                }
              }
            }
          }
          if (frmstandbywait.IsDisposed == false)
          {
            frmstandbywait.Close();
          }
          Cursor.Current = Cursors.Default;

          string LoadMsg;
          // RowNext is 0 only when the file has no lines at all. The count in the message includes
          // blank and malformed lines as well.
          if (RowNext > 0)
          {
            Cursor.Current = Cursors.Default;
            LoadMsg = "Ready to produce View:\n";
            LoadMsg = LoadMsg + "\n";
            LoadMsg = LoadMsg + "  " + Convert.ToString(RowNext) + " Records Found.\n";
            if (Wrongs > 0)
            {
              LoadMsg = LoadMsg + "\n";
              LoadMsg = LoadMsg + "\n";
              LoadMsg = LoadMsg + "Warning:\n";
              LoadMsg = LoadMsg + Wrongs + " records contain UnExpected or Blank Format;\n";
              // PtRecsRead counts blank lines, so for example 3 malformed lines and 2 blank ones
              // give "5 records contain..." and "2 of the 5 records are Blank".
              LoadMsg = LoadMsg + PtRecsRead + " of the " + Wrongs + " records are Blank;\n";
              LoadMsg = LoadMsg + "UnExpected & Blank records will be ignored.\n";
              LoadMsg = LoadMsg + "\n";
              MessageBox.Show(LoadMsg);
              // Closing a form shown without ShowDialog disposes it, and the window was closed
              // just before this message. It is recreated so the compaction loop has somewhere to
              // show progress.
              if (frmstandbywait.IsDisposed == true)
              {
                frmstandbywait = new frmStandBy();
                frmstandbywait.Owner = Form.ActiveForm;
                frmstandbywait.Top = frmstandbywait.Owner.Top + 10;
                frmstandbywait.Left = frmstandbywait.Owner.Left + 10;
                frmstandbywait.theStdBy_Message.Text = "StandBy";
                frmstandbywait.Show();
              }
              frmstandbywait.theStdBy_Message.Text = "Stand-By";
              Application.DoEvents();

              // Every record counted in Wrongs has a blank name and zero coordinates, and the loop
              // below drops all such records. The number kept can therefore never exceed RecsLeft.
              Int32 RecsLeft = GlobalVars.NameCoord.GetLength(0) - Wrongs;
              string[] NameCoordTmp = new string[0];
              double[] XrawCoordTmp = new double[0];
              double[] YrawCoordTmp = new double[0];
              double[] ZrawCoordTmp = new double[0];

              Array.Resize(ref NameCoordTmp, RecsLeft);
              Array.Resize(ref XrawCoordTmp, RecsLeft);
              Array.Resize(ref YrawCoordTmp, RecsLeft);
              Array.Resize(ref ZrawCoordTmp, RecsLeft);

              int RecsLeftCount = -1;
              // A record is kept when its trimmed name is non-blank, or when it has no name but
              // its X+Y+Z is not 0. For example "A,0,0,0" is kept, ",2,3,4" is kept, and ",2,-2,0"
              // is dropped.
              for (I = 0; I <= GlobalVars.NameCoord.GetUpperBound(0); I++)
              {
                // The percentage uses the slot index against RecsInFile, which equals the array
                // length, so it climbs to just under 100.
                Wait = (I * 100 / RecsInFile).ToString("##0") + " % complete\n";
                Wait = Wait + "\n";
                Wait = Wait + "[Esc] to quit";
                frmstandbywait.theStdBy_Message.Text = Wait;

                if (GlobalVars.NameCoord[I].Trim() == "")
                {
                  CoordSum = GlobalVars.XrawCoord[I] + GlobalVars.YrawCoord[I] + GlobalVars.ZrawCoord[I];
                  if (CoordSum != 0)
                  {
                    RecsLeftCount++;
                    NameCoordTmp[RecsLeftCount] = GlobalVars.NameCoord[I];
                    XrawCoordTmp[RecsLeftCount] = GlobalVars.XrawCoord[I];
                    YrawCoordTmp[RecsLeftCount] = GlobalVars.YrawCoord[I];
                    ZrawCoordTmp[RecsLeftCount] = GlobalVars.ZrawCoord[I];
                  }
                }
                else
                {
                  RecsLeftCount++;
                  NameCoordTmp[RecsLeftCount] = GlobalVars.NameCoord[I];
                  XrawCoordTmp[RecsLeftCount] = GlobalVars.XrawCoord[I];
                  YrawCoordTmp[RecsLeftCount] = GlobalVars.YrawCoord[I];
                  ZrawCoordTmp[RecsLeftCount] = GlobalVars.ZrawCoord[I];
                }
              }
              frmstandbywait.theStdBy_Message.Text = "StandBy";
              Application.DoEvents();
              // The copies are cut to the records kept, since a nameless record whose
              // coordinates sum to 0 is dropped without being counted in Wrongs.
              Array.Resize(ref NameCoordTmp, RecsLeftCount + 1);
              Array.Resize(ref XrawCoordTmp, RecsLeftCount + 1);
              Array.Resize(ref YrawCoordTmp, RecsLeftCount + 1);
              Array.Resize(ref ZrawCoordTmp, RecsLeftCount + 1);

              // The working arrays are replaced by the compacted copies.
              GlobalVars.NameCoord = NameCoordTmp;
              GlobalVars.XrawCoord = XrawCoordTmp;
              GlobalVars.YrawCoord = YrawCoordTmp;
              GlobalVars.ZrawCoord = ZrawCoordTmp;

              // Array.Resize makes a new array and assigns it only to the local variable it is
              // given. The shared arrays assigned just above keep their compacted contents.
              Array.Resize(ref NameCoordTmp, 0);
              Array.Resize(ref XrawCoordTmp, 0);
              Array.Resize(ref YrawCoordTmp, 0);
              Array.Resize(ref ZrawCoordTmp, 0);
            }

            try
            {
              DateTime dtLoc0 = DateTime.Now;
              // The info label combines the chosen file's name with the current local time,
              // formatted in the machine's culture. Any failure leaves the earlier label
              // unchanged.
              aGraphInfoLabelBox = FileNameSpecNameOnly + "  @:" + dtLoc0.ToString().Trim();
            }
            catch
            {
            }

            if (frmstandbywait.IsDisposed == false)
            {
              frmstandbywait.Close();
            }

            // NumRecs is the count after compaction, or the full line count when no record was
            // wrong.
            NumRecs = GlobalVars.NameCoord.GetLength(0);
            NameCoordToPlot = new string[0];
            XrawCoordToPlot = new double[0];
            YrawCoordToPlot = new double[0];
            ZrawCoordToPlot = new double[0];

            Array.Resize(ref NameCoordToPlot, NumRecs);
            Array.Resize(ref XrawCoordToPlot, NumRecs);
            Array.Resize(ref YrawCoordToPlot, NumRecs);
            Array.Resize(ref ZrawCoordToPlot, NumRecs);

            // These assignments make the plot arrays the same arrays as GlobalVars, so the Resize
            // calls above have no lasting effect, and a change to one set shows in the other.
            // The same copy-and-plot sequence appears on the Esc path and in ZoomExtents. Changes
            // to how points reach PlotPoints must be made in all three places.
            NameCoordToPlot = GlobalVars.NameCoord;
            XrawCoordToPlot = GlobalVars.XrawCoord;
            YrawCoordToPlot = GlobalVars.YrawCoord;
            ZrawCoordToPlot = GlobalVars.ZrawCoord;
            PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot);
          }
          else
          {
            // This branch runs only for a file with no lines. The shared arrays were already
            // resized to 0 and the curves cleared, so the chart stays empty.
            LoadMsg = "No Points Found.\r";
            LoadMsg = LoadMsg + "\r";
            LoadMsg = LoadMsg + "Procedure Terminated.";
            MessageBox.Show(LoadMsg);
            Application.DoEvents();
            Cursor.Current = Cursors.Default;
            if (frmstandbywait.IsDisposed == false)
            {
              frmstandbywait.Close();
            }
            return;
          }
          Cursor.Current = Cursors.Default;

        }
        catch (Exception be)
        {

          // This catches any exception the inner handlers do not, including one from placing the
          // stand-by window. The cursor and that window are not reset here.
          MessageBox.Show("Exception @ FileOpen:\n" + be.Message + ";\n" + "Procedure Terminated");
        }
      }
      #endregion  //--------------------------------


    }  //..end openToolStripMenuItem_Click

    private void readMicro(out int HKthere)
    {
      // HKthere becomes 1 only when KLnamespace.KL.IsPresent() returns true. A false result or any
      // exception leaves 0, and Open treats 0 as demo mode.
      HKthere = 0;
      try
      {
        if (KLnamespace.KL.IsPresent() == false)
        {
          HKthere = 0;
        }
        else
        {
          HKthere = 1;
        }
      }
      catch
      {
        HKthere = 0;
      }
    }

    #endregion
    #endregion
    #endregion

    private void frmPntBreak2_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// This handler runs each time the chart builds its right-click menu. Each search matches item
    /// text exactly and case-sensitively, and text that does not match leaves the menu unchanged.
    /// </summary>
    private void chart1_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraph.ZedGraphControl.ContextMenuObjectState objState)
    {
      String strLoc;
      Int32 I;
      strLoc = "";
      for (I = 0; I <= menuStrip.Items.Count - 1; I++)
      {
        strLoc = menuStrip.Items[I].Text;
        if (strLoc == "Show Point Values")
        {
          // While DoingWhiskers is true the Show Point Values item is removed from the menu.
          // Otherwise it gets a tooltip and the search stops at the first match.
          if (GlobalVars.DoingWhiskers == true)
          {
            menuStrip.Items.Remove(menuStrip.Items[I]);
          }
          else
          {
            string strTipMsg = "If Checked: shows Name &/or Coordinate @ cursor hovered point.\n";
            strTipMsg = strTipMsg + "[Tools], [Settings], 'Hover Points:' to control specifics.";
            menuStrip.Items[I].ToolTipText = strTipMsg;
            break;
          }
        }
      }

      strLoc = "";
      // Each of the following searches sets a tooltip on the first item whose text matches and
      // then stops.
      for (I = 0; I <= menuStrip.Items.Count - 1; I++)
      {
        strLoc = menuStrip.Items[I].Text;
        if (strLoc == "Set Scale to Default")
        {
          menuStrip.Items[I].ToolTipText = "select to scale/re-render axes.";
          break;
        }
      }

      strLoc = "";
      for (I = 0; I <= menuStrip.Items.Count - 1; I++)
      {
        strLoc = menuStrip.Items[I].Text;
        if (strLoc == "Copy")
        {
          menuStrip.Items[I].ToolTipText = "plot .bmp image sent to clipboard.";
          break;
        }
      }
      strLoc = "";
      for (I = 0; I <= menuStrip.Items.Count - 1; I++)
      {
        strLoc = menuStrip.Items[I].Text;
        if (strLoc == "Page Setup...")
        {
          menuStrip.Items[I].ToolTipText = "set properties for Print.";
          break;
        }
      }
    }

    private void ZoomPan_ToolStripMenuItem_Click(object sender, EventArgs e)
    {

    }

    private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      // This is a fixed help message; nothing in the chart is changed.
      string strHelpSecondary = "With graph window having Focus:\n";
      strHelpSecondary = strHelpSecondary + "R.Click mouse.\n";
      strHelpSecondary = strHelpSecondary + "A context menu displays for Zoom/Pan.";
      MessageBox.Show(strHelpSecondary);
    }

    private void ZoomExtents_ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The shared GlobalVars arrays are passed to PlotPoints whole, so the view is rebuilt from
      // every record currently loaded. With nothing loaded, the arrays passed are whatever their
      // current state is.
      Int32 NoRows = GlobalVars.XrawCoord.GetLength(0);
      NameCoordToPlot = new string[0];
      XrawCoordToPlot = new double[0];
      YrawCoordToPlot = new double[0];
      ZrawCoordToPlot = new double[0];

      Array.Resize(ref NameCoordToPlot, NoRows);
      Array.Resize(ref XrawCoordToPlot, NoRows);
      Array.Resize(ref YrawCoordToPlot, NoRows);
      Array.Resize(ref ZrawCoordToPlot, NoRows);

      NameCoordToPlot = GlobalVars.NameCoord;
      XrawCoordToPlot = GlobalVars.XrawCoord;
      YrawCoordToPlot = GlobalVars.YrawCoord;
      ZrawCoordToPlot = GlobalVars.ZrawCoord;
      PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot);
    }

    private void helpToolStripMenuItem2_Click(object sender, EventArgs e)
    {
      string strHelpTwo;
      // The emulator named here is the program that startToolStripMenuItem_Click launches from the
      // application's base directory.
      strHelpTwo = "IF you [Start] the emulator:\n";
      strHelpTwo = strHelpTwo + "   _the keyboard emulator will be launched (attempted).\n";
      strHelpTwo = strHelpTwo + "\n";
      strHelpTwo = strHelpTwo + "What's the emulator ?:\n";
      strHelpTwo = strHelpTwo + "   _The emulator is the file 'keyscript_MouseWhl.exe'.\n";
      strHelpTwo = strHelpTwo + "   _This attempts to provide Mouse Wheel function from the keyboard.\n";
      strHelpTwo = strHelpTwo + "   _The default keyboard equivalents (Zoom IN/OUT) are:\n";
      strHelpTwo = strHelpTwo + "     left [Ctrl] + [i]   and   left [Ctrl] + [o] \n";
      strHelpTwo = strHelpTwo + "     {same as associated 'Viewer3D' application}\n";
      strHelpTwo = strHelpTwo + "\n";
      strHelpTwo = strHelpTwo + "Why do I need this ?:\n";
      strHelpTwo = strHelpTwo + "   _You likely want this IF you do not have a Mouse Wheel.\n";
      strHelpTwo = strHelpTwo + "   _Emulator is useful 'in-the-field' if true Mouse is absent.\n";
      strHelpTwo = strHelpTwo + "   _However, one can usually function without this feature;\n";
      strHelpTwo = strHelpTwo + "     Dynamic Zoom OUT's will not exist...  but you'll have UnZoom's.\n";
      strHelpTwo = strHelpTwo + "\n";
      strHelpTwo = strHelpTwo + "What is meant by the '(attempted)' phrase ?:\n";
      strHelpTwo = strHelpTwo + "   _Your specific pc may preclude emulator function (but not likely).\n";
      strHelpTwo = strHelpTwo + "   _If emulator is not working for you, the issue is likely solvable.\n";
      strHelpTwo = strHelpTwo + "      assuming all your files are original per install:\n";
      strHelpTwo = strHelpTwo + "      text file 'keyscript_MouseWhl.ahk' contains the uncompiled code,\n";
      strHelpTwo = strHelpTwo + "      your app install folder contains the files,\n";
      strHelpTwo = strHelpTwo + "      pc re-boot disables emulator until re-started by user,\n";
      strHelpTwo = strHelpTwo + "      emulator modifications are per:  www.AutoHotKey.com \n";
      MessageBox.Show(strHelpTwo, "Help: Keyboard Emulator for PntBreak2");
    }

    private void helpToolStripMenuItem3_Click(object sender, EventArgs e)
    {
      string strHelpTertiary;
      strHelpTertiary = "'PntBreak2' is designed for viewing 2D Coordinate Points from 3D data per Cartesian Systems.\n";
      strHelpTertiary = strHelpTertiary + "\n";
      // With "E2" the limit shows two decimals and an exponent of at least three digits; 1000000
      // appears as "1.00E+006".
      strHelpTertiary = strHelpTertiary + "Axis coordinate values should be within +- ~ " + GlobalVars.aMaxAxisValue.ToString("E2") + "\n";
      strHelpTertiary = strHelpTertiary + "Exceeding this range may result in lack of function and non-viewable data.\n";
      strHelpTertiary = strHelpTertiary + "\n";
      strHelpTertiary = strHelpTertiary + "Ref: program 'Viewer3D' for Dynamic 3D viewing.\n";
      strHelpTertiary = strHelpTertiary + "\n";
      strHelpTertiary = strHelpTertiary + "'PntBreak2' requires full user security rights for proper function;\n";
      strHelpTertiary = strHelpTertiary + "Depending upon your computer, You may need to manually set these rights.\n";
      strHelpTertiary = strHelpTertiary + "    ex: PntBreak2 attempts to remember last screen position if Manually closed [X];\n";
      strHelpTertiary = strHelpTertiary + "        IF PntBreak2 is not remembering this position,\n";
      strHelpTertiary = strHelpTertiary + "         Full user security rights are likely Not in place.\n";
      strHelpTertiary = strHelpTertiary + "\n";
      strHelpTertiary = strHelpTertiary + "Contact your PntBreak2 supplier if you require additional assistance.\n";
      MessageBox.Show(strHelpTertiary);
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The path of the running assembly is both shown in the box and copied to the clipboard. The
      // note about the clipboard is added only if SetText did not throw.
      string myAppFilespec = System.Reflection.Assembly.GetExecutingAssembly().Location;

      string SaveAboutMsg;
      SaveAboutMsg = "";
      int ClipboardOK = 0;
      try
      {
        System.Windows.Forms.Clipboard.SetText(myAppFilespec);
        ClipboardOK = 1;
      }
      catch
      {
        ClipboardOK = 0;
      }
      SaveAboutMsg = "This Application:   PntBreak2\n";
      SaveAboutMsg = SaveAboutMsg + "\n";
      SaveAboutMsg = SaveAboutMsg + "path:\n";
      SaveAboutMsg = SaveAboutMsg + myAppFilespec + "\n";
      SaveAboutMsg = SaveAboutMsg + "\n";
      SaveAboutMsg = SaveAboutMsg + "version:\n";
      SaveAboutMsg = SaveAboutMsg + Application.ProductVersion + "\n";
      SaveAboutMsg = SaveAboutMsg + "\n";
      SaveAboutMsg = SaveAboutMsg + "End User License Agreement (EULA):\n";
      // The EULA path is built from the startup folder and is only shown in the message, not
      // checked for existence.
      SaveAboutMsg = SaveAboutMsg + Application.StartupPath + '\\' + "UserEULAview.pdf\n";
      SaveAboutMsg = SaveAboutMsg + "\n";
      SaveAboutMsg = SaveAboutMsg + "(C) 2015-2016, Example Instruments Co., All Rights Reserved.\n";
      SaveAboutMsg = SaveAboutMsg + "\n";
      SaveAboutMsg = SaveAboutMsg + "this application is a development version.\n";
      SaveAboutMsg = SaveAboutMsg + "this application version may be limited.\n";
      SaveAboutMsg = SaveAboutMsg + "\n";
      SaveAboutMsg = SaveAboutMsg + "Contact your PntBreak2 supplier for requests or additional information.\n";
      SaveAboutMsg = SaveAboutMsg + "\n";
      if (ClipboardOK == 1) SaveAboutMsg = SaveAboutMsg + "       {note: application file Path has been sent to your clipboard}";
      MessageBox.Show(SaveAboutMsg, "PntBreak2 [About]:");
    }

    private void startToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string strCommand = "";
      // The file name is appended directly to BaseDirectory with no separator added. Start is
      // called with an empty argument string, and the message reports only that the launch request
      // was made.
      string dir = System.AppDomain.CurrentDomain.BaseDirectory;
      string strFileExe = dir + "keyscript_MouseWhl.exe";
      string msg = "";
      if (System.IO.File.Exists(strFileExe) == true)
      {
        System.Diagnostics.Process proc = new System.Diagnostics.Process();
        proc.StartInfo = new System.Diagnostics.ProcessStartInfo(strFileExe, strCommand);
        proc.Start();
        msg = "Emulator launch Request completed.";
      }
      else
      {
        msg = "Emulator file Not Found:\n";
        msg = msg + "  " + strFileExe + "\n";
        msg = msg + "\n";
        msg = msg + "Procedure Failed & Terminated.";
      }
      MessageBox.Show(msg, "Start MouseWheel Emulator:");
    }

    private void inOutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // This is a fixed help message for zooming; nothing in the chart is changed.
      string strHelp = "With graph window having Focus:\n";
      strHelp = strHelp + "\n";
      strHelp = strHelp + "Dynamic zooming is available via MouseWheel.\n";
      strHelp = strHelp + "If NO MouseWheel, ref [Help].\n";
      strHelp = strHelp + "\n";
      strHelp = strHelp + "Explicit zoom IN via area span using [L.Mouse].\n";
      strHelp = strHelp + "\n";
      strHelp = strHelp + "Sequential zoom OUT via:\n";
      strHelp = strHelp + "   R.Click mouse, select context menu.\n";
      MessageBox.Show(strHelp, "IN/OUT Zoom:");
    }

    private void panToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // This is a fixed help message for panning; nothing in the chart is changed.
      string strHelp = "With graph window having Focus:\n";
      strHelp = strHelp + "\n";
      strHelp = strHelp + "Pan via  [Ctrl] + [L.Mouse].\n";
      strHelp = strHelp + "\n";
      strHelp = strHelp + "UnPan via:\n";
      strHelp = strHelp + "   R.Click mouse, select context menu.\n";
      MessageBox.Show(strHelp, "Pan:");
    }

    private void GetScreenPositionsFilespec(out string ScreenPositionsFileSpec)
    {
      // The result stays "" when any step throws, and callers must handle an empty path.
      ScreenPositionsFileSpec = "";

      try
      {
        string myAppFileSpec = System.Reflection.Assembly.GetExecutingAssembly().Location;
        string myAppFileName = "PntBreak2.exe";

        // The last 13 characters, the length of "PntBreak2.exe", are removed whatever the file's
        // real name is. For example, a 21-character path ending in that name keeps its first 8
        // characters, the folder with its trailing separator.
        int PathOnlyLength = myAppFileSpec.Length - myAppFileName.Length;
        string myAppFilePath = myAppFileSpec.Remove(PathOnlyLength);

        ScreenPositionsFileSpec = myAppFilePath + "PntBreak2_Screens.loc";
      }
      catch
      {
        ScreenPositionsFileSpec = "";
      }
    }

    private void SetFormPositionsDefault()
    {
      try
      {
        // The size and position are fractions of the primary screen. On 1920x1080 the width is
        // 1228.8, rounded to 1229; the left edge is 203.52, rounded to 204; the top is 1080/14 =
        // 77 by integer division; and the height is 810.
        int varWidth = Convert.ToInt32(.64 * System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width);
        this.Width = varWidth;
        int varLeft = Convert.ToInt32(.106 * System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width);
        this.Left = varLeft;
        int varTop = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 14;
        this.Top = varTop;
        int varHeight = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height * 0.75);
        this.Height = varHeight;
      }
      catch
      {
      }
    }
    private void frmPntBreak2_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The positions are saved on every kind of close, not only when the user presses [X].
      SaveScreenPositions();
    }

    public void SaveScreenPositions()
    {
      // strFile is declared outside the try so the catch can close a file that was opened before
      // the failure.
      System.IO.StreamWriter strFile = null;
      try
      {
        string strScreenPositionsFileSpec;
        strScreenPositionsFileSpec = "";
        GetScreenPositionsFilespec(out strScreenPositionsFileSpec);
        // CreateText replaces any existing file. An empty path from GetScreenPositionsFilespec
        // throws here, so nothing is written and the message box is shown.
        strFile = System.IO.File.CreateText(strScreenPositionsFileSpec);
        string strMsg;
        strMsg = "";
        // The file holds ten lines in a fixed order: screen height and width, the active form's
        // top, left, height and width, then this form's top, left, height and width. Anything that
        // reads the file depends on this order.
        strMsg = Screen.PrimaryScreen.Bounds.Height.ToString();
        strFile.WriteLine(strMsg);
        strMsg = Screen.PrimaryScreen.Bounds.Width.ToString();
        strFile.WriteLine(strMsg);

        // Form.ActiveForm is null when no form of this application is active. The resulting
        // exception reaches the catch, which closes the file, left incomplete.
        strMsg = Form.ActiveForm.Top.ToString();
        strFile.WriteLine(strMsg);
        strMsg = Form.ActiveForm.Left.ToString();
        strFile.WriteLine(strMsg);
        strMsg = Form.ActiveForm.Height.ToString();
        strFile.WriteLine(strMsg);
        strMsg = Form.ActiveForm.Width.ToString();
        strFile.WriteLine(strMsg);

        // These four lines record this form's own bounds, which can differ from the active form's
        // when another window of the application has focus.
        strMsg = this.Top.ToString();
        strFile.WriteLine(strMsg);
        strMsg = this.Left.ToString();
        strFile.WriteLine(strMsg);
        strMsg = this.Height.ToString();
        strFile.WriteLine(strMsg);
        strMsg = this.Width.ToString();
        strFile.WriteLine(strMsg);

        strFile.Close();
        Application.DoEvents();
      }
      catch (Exception ex)
      {
        if (strFile != null) { strFile.Close(); }
        string strExMsg = ex.Message + "\n";
        strExMsg = strExMsg + "Insure that PntBreak2 is running under Full Access (Administrator);\n";
        strExMsg = strExMsg + "Full Read & Write Access must be available to the folder where ";
        strExMsg = strExMsg + "PntBreak2 is installed.\n";
        strExMsg = strExMsg + "Contact your PntBreak2 supplier if you require assistance.";
        MessageBox.Show(strExMsg, "Save Window Position:");
      }
    }

    #region KeyDown - Esc

    /// <summary>
    /// Only Escape is recorded. GlobalVars.aPressedKey stays "ESC" until the Open procedure reads
    /// it and clears it, or clears it when a new load starts.
    /// </summary>
    private void frmPntBreak2_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        GlobalVars.aPressedKey = "ESC";
      }
      Application.DoEvents();
    }
    #endregion
  }
}
