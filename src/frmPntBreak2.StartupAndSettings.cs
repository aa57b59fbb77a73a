/*
 * Loads point data into the form's chart, restores the saved window layout, and refreshes the plot
 * after the settings dialog closes. When the form is first shown, the handler reads the
 * window-position archive and applies it or the default layout. It then sets up the chart and
 * fills the parallel GlobalVars name, X, Y and Z arrays, either from generated test data or from
 * the command-line file through GetCmdLineData and ReadDataFile. Finally it points the plot arrays
 * at that data and calls PlotPoints. HAxisPlot and VAxisPlot, each 1 to 3, pick whether X, Y or Z
 * goes on the horizontal and vertical axes. The settings handler and getALLrawPntsWithinView use
 * that same mapping to find the raw points inside the current view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ZedGraph;

namespace PntBreak2
{
    public partial class frmPntBreak2 : Form
    {

        /// <summary>
        /// Runs when the settings menu item is clicked. It shows the settings dialog and finds the
        /// raw points inside the current view. It clears point labels and zoom history when the
        /// axis or label settings changed, then redraws every point and returns the chart to full
        /// scale.
        /// </summary>
        private void settings_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            // These four values are captured before the dialog runs, because the dialog can change
            // the GlobalVars settings. The comparisons further down need the old values to tell
            // whether the axes or the labelling changed.
            int aInitialHAxisPlot = GlobalVars.HAxisPlot;
            int aInitialVAxisPlot = GlobalVars.VAxisPlot;
            string aInitialLabelPtsInput = GlobalVars.LabelPts;
            int aInitialLabelEveryNthPoint = GlobalVars.LabelEveryNthPoint;
            // ShowDialog is modal, so nothing below runs until the user closes the settings
            // dialog.
            theSettings.ShowDialog(this);
            frmStandBy aStdBy = new frmStandBy();
            // The stand-by form is placed 10 pixels inside this form. No form may be active yet
            // right after the dialog closes.
            aStdBy.Top = this.Top + 10;
            aStdBy.Left = this.Left + 10;
            aStdBy.theStdBy_Message.Text = "StandBy";
            aStdBy.Show();
            // DoEvents lets the stand-by form paint before the filtering work holds up the UI
            // thread. The progress texts set below are fixed milestones, not measured progress.
            Application.DoEvents();
            double Xmin, Xmax, Ymin, Ymax;
            // These are the axis ranges of the view as it is drawn now, including any zoom. They
            // describe the old axis mapping, not the one the dialog may just have chosen.
            Xmin = chart1.GraphPane.XAxis.Scale.Min;
            Xmax = chart1.GraphPane.XAxis.Scale.Max;
            Ymin = chart1.GraphPane.YAxis.Scale.Min;
            Ymax = chart1.GraphPane.YAxis.Scale.Max;

            string[] Visible_Name = new string[0];
            double[] Visible_PointsX = new double[0];
            double[] Visible_PointsY = new double[0];
            double[] Visible_PointsZ = new double[0];
            // Each array is sized to the full raw point count, because the filter can keep at most
            // every point. getALLrawPntsWithinView trims the arrays to the number of points it
            // keeps.
            Array.Resize(ref Visible_Name, GlobalVars.NameCoord.GetLength(0));
            Array.Resize(ref Visible_PointsX, GlobalVars.NameCoord.GetLength(0));
            Array.Resize(ref Visible_PointsY, GlobalVars.NameCoord.GetLength(0));
            Array.Resize(ref Visible_PointsZ, GlobalVars.NameCoord.GetLength(0));
            aStdBy.theStdBy_Message.Text = "Stand-By;  10% complete";
            Application.DoEvents();
            int GetAllFromRawDataArrays = 1; // needed only if clicked on Zoom to get rest of data outside Zoomed view.
            if(GetAllFromRawDataArrays == 1)
            {
                // The axis choices captured before the dialog are passed in, not the current
                // GlobalVars values. The Xmin to Ymax ranges were read from the chart as it was
                // drawn under those old choices, so only the old mapping matches the ranges to the
                // right raw coordinates.
                getALLrawPntsWithinView(Xmin, Xmax, Ymin, Ymax, aInitialHAxisPlot, aInitialVAxisPlot, ref Visible_Name, ref Visible_PointsX, ref Visible_PointsY, ref Visible_PointsZ);
            }
            else
            {
                int Counter_Visible = -1;
                for (int i = 0; i <= ScatterPoints.Points.Count - 1; i++)
                {
                    if (ScatterPoints.Points[i].X >= Xmin && ScatterPoints.Points[i].Y <= Xmax)
                    {
                        if (ScatterPoints.Points[i].Y >= Ymin && ScatterPoints.Points[i].Y <= Ymax)
                        {
                            Counter_Visible = Counter_Visible + 1;
                            Visible_PointsX[Counter_Visible] = ScatterPoints.Points[i].X;
                            Visible_PointsY[Counter_Visible] = ScatterPoints.Points[i].Y;
                        }
                    }
                }
                if(Counter_Visible > -1)
                {
                    Array.Resize(ref Visible_Name, Counter_Visible + 1);
                    Array.Resize(ref Visible_PointsX, Counter_Visible + 1);
                    Array.Resize(ref Visible_PointsY, Counter_Visible + 1);
                    Array.Resize(ref Visible_PointsZ, Counter_Visible + 1);
                }
            }
            aStdBy.theStdBy_Message.Text = "Stand-By;  60% complete";
            Application.DoEvents();
            // A change of either axis means any labels placed on the chart are at positions for
            // the old coordinates. So all graph objects are removed, and the whole zoom stack is
            // popped. That returns the pane to the scale it had before any zoom, because saved
            // zoom ranges are meaningless under a different axis mapping.
            if (aInitialHAxisPlot != GlobalVars.HAxisPlot || aInitialVAxisPlot != GlobalVars.VAxisPlot)
            {
                // clear pts labels
                chart1.GraphPane.GraphObjList.Clear();
                if (chart1.GraphPane != null && !chart1.GraphPane.ZoomStack.IsEmpty)
                {
                    chart1.GraphPane.ZoomStack.PopAll(chart1.GraphPane);
                }
            }
            // When the label text setting or the every-Nth-point setting changes, only the
            // existing labels are cleared, and the redraw below rebuilds them under the new rules.
            // The zoom stack is left alone here, because the axes have not changed.
            if (aInitialLabelPtsInput.Trim() != GlobalVars.LabelPts || aInitialLabelEveryNthPoint != GlobalVars.LabelEveryNthPoint)
            {
                // clear pts labels
                chart1.GraphPane.GraphObjList.Clear();
            }
            aStdBy.theStdBy_Message.Text = "Stand-By;  70% complete";
            Application.DoEvents();
            aStdBy.theStdBy_Message.Text = "Stand-By;  80% complete";
            Application.DoEvents();

            // Dispose of strings; arrays
            Visible_Name = new string[0];
            Visible_PointsX = new double[0];
            Visible_PointsY = new double[0];
            Visible_PointsZ = new double[0];
            // The stand-by form is closed before the redraw. The DoEvents that follows lets the
            // close be painted.
            aStdBy.Close();
            Application.DoEvents();
            // redraw graph
            PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot);
            // RestoreScale sets the pane back to automatic scaling after the replot. The view then
            // covers the full extent of the plotted data whether or not a zoom was active.
            chart1.RestoreScale(chart1.GraphPane);
            


      } // end of settings_ToolStripMenuItem1_Click(object sender, EventArgs e)
      /// <summary>
      /// Fills the four caller-supplied arrays with the name and the full X, Y and Z of every raw
      /// point inside the given view. The horizontal coordinate is chosen by inHAxisPlot and the
      /// vertical one by inVAxisPlot (1 = X, 2 = Y, 3 = Z). It is tested inclusively against
      /// Xmin..Xmax and Ymin..Ymax. Worked example: with H=3 and V=1, the point X=5, Y=7, Z=2 in
      /// the view 0..4 by 4..6 passes on Z=2 but fails on X=5, so it is dropped. The caller must
      /// pass arrays at least as long as the raw arrays. Axis codes outside 1 to 3 match no case,
      /// so nothing is stored.
      /// </summary>
      private void getALLrawPntsWithinView(double Xmin, double Xmax, double Ymin, double Ymax, int inHAxisPlot, int inVAxisPlot, ref string[] Visible_Names, ref double[] Visible_PointsX, ref double[] Visible_PointsY, ref double[] Visible_PointsZ)
      {

            // Counter_Visible holds the index of the last stored point. It starts at -1, meaning
            // nothing has been stored yet. Matches are packed from index 0 upward with no gaps.
            int Counter_Visible = -1;
            switch (inHAxisPlot)
            {
                case 1:
                        // GlobalVars.HAxisPlot == 1 { X };
                        switch (inVAxisPlot)
                        {
                            // In this case both tests read XrawCoord, because X is on both axes. A
                            // point passes only when its X lies in both the horizontal and the
                            // vertical range.
                            case 1:
                                {
                                       // GlobalVars.VAxisPlot == 1 { X }
                                       for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                       {
                                            if (GlobalVars.XrawCoord[i] >= Xmin && GlobalVars.XrawCoord[i] <= Xmax)
                                            {
                                                if (GlobalVars.XrawCoord[i] >= Ymin && GlobalVars.XrawCoord[i] <= Ymax)
                                                {
                                                    Counter_Visible = Counter_Visible + 1;
                                                    Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                    Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                    Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                    Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                                }
                                            }
                                      }
                                       break;
                                }
                            // This is the plain X against Y view. Each case loops up to the upper
                            // bound of XrawCoord and indexes the name, Y and Z arrays with the
                            // same i, so all four GlobalVars arrays must have the same length.
                            case 2:
                                {
                                      // GlobalVars.VAxisPlot == 2 { Y }
                                      for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                      {
                                                if (GlobalVars.XrawCoord[i] >= Xmin && GlobalVars.XrawCoord[i] <= Xmax)
                                                {
                                                    if (GlobalVars.YrawCoord[i] >= Ymin && GlobalVars.YrawCoord[i] <= Ymax)
                                                    {
                                                        Counter_Visible = Counter_Visible + 1;
                                                        Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                        Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                        Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                        Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                                    }
                                                }
                                      }
                                      break;
                                }
                            // The horizontal test reads X, while the vertical test reads Z against
                            // Ymin..Ymax. Whatever the case, the stored point always keeps all
                            // three raw coordinates, not just the two plotted ones.
                            case 3:
                                {
                                      // GlobalVars.VAxisPlot == 3 { Z }
                                      for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                      {
                                                if (GlobalVars.XrawCoord[i] >= Xmin && GlobalVars.XrawCoord[i] <= Xmax)
                                                {
                                                    if (GlobalVars.ZrawCoord[i] >= Ymin && GlobalVars.ZrawCoord[i] <= Ymax)
                                                    {
                                                        Counter_Visible = Counter_Visible + 1;
                                                        Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                        Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                        Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                        Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                                    }
                                                }
                                      }
                                      break;
                                }
                        }
                        break;
                case 2:
                        // GlobalVars.HAxisPlot == 2 { Y };
                        switch (inVAxisPlot)
                        {
                            case 1:
                                    {
                                            // GlobalVars.VAxisPlot == 1 { X };
                                            for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                            {
                                                   // Xmin and Xmax are the bounds of the horizontal
                                                   // axis, not of the X coordinate. With Y on the
                                                   // horizontal axis, Y is tested against them, and X,
                                                   // which is on the vertical axis, is tested against
                                                   // Ymin and Ymax.
                                                   if (GlobalVars.YrawCoord[i] >= Xmin && GlobalVars.YrawCoord[i] <= Xmax)
                                                   {
                                                       if (GlobalVars.XrawCoord[i] >= Ymin && GlobalVars.XrawCoord[i] <= Ymax)
                                                       {
                                                           Counter_Visible = Counter_Visible + 1;
                                                           Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                           Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                           Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                           Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                                       }
                                                   }
                                            }
                                            break;
                                    }
                            case 2:
                                    {
                                            // GlobalVars.VAxisPlot == 2 { Y };
                                            for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                            {
                                                if (GlobalVars.YrawCoord[i] >= Xmin && GlobalVars.YrawCoord[i] <= Xmax)
                                                {
                                                    if (GlobalVars.YrawCoord[i] >= Ymin && GlobalVars.YrawCoord[i] <= Ymax)
                                                    {
                                                        Counter_Visible = Counter_Visible + 1;
                                                        Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                        Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                        Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                        Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                                    }
                                                }
                                            }
                                            break;
                                    }
                            case 3:
                                    {
                                            // GlobalVars.VAxisPlot == 3 { Z };
                                            for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                            {
                                                if (GlobalVars.YrawCoord[i] >= Xmin && GlobalVars.YrawCoord[i] <= Xmax)
                                                {
                                                    if (GlobalVars.ZrawCoord[i] >= Ymin && GlobalVars.ZrawCoord[i] <= Ymax)
                                                    {
                                                        Counter_Visible = Counter_Visible + 1;
                                                        Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                        Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                        Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                        Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                                    }
                                                }
                                            }
                                            break;
                                    }
                        }
                        break;
                case 3:
                        // GlobalVars.HAxisPlot == 3 { Z };
                        switch (inVAxisPlot)
                        {
                            case 1:
                            {
                                    // GlobalVars.VAxisPlot == 1 { X };
                                    for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                    {
                                        // With Z horizontal, Z is tested against the horizontal
                                        // bounds and X against the vertical ones. The cases that
                                        // follow swap in Y and then Z for the vertical test, in
                                        // the same way.
                                        if (GlobalVars.ZrawCoord[i] >= Xmin && GlobalVars.ZrawCoord[i] <= Xmax)
                                        {
                                            if (GlobalVars.XrawCoord[i] >= Ymin && GlobalVars.XrawCoord[i] <= Ymax)
                                            {
                                                Counter_Visible = Counter_Visible + 1;
                                                Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                            }
                                        }
                                    }
                                    break;
                            }
                            case 2:
                            {
                                    //GlobalVars.VAxisPlot == 2 { Y };
                                    for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                    {
                                        if (GlobalVars.ZrawCoord[i] >= Xmin && GlobalVars.ZrawCoord[i] <= Xmax)
                                        {
                                            if (GlobalVars.YrawCoord[i] >= Ymin && GlobalVars.YrawCoord[i] <= Ymax)
                                            {
                                                Counter_Visible = Counter_Visible + 1;
                                                Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                            }
                                        }
                                    }
                                    break;
                            }
                            case 3:
                            {
                                    // GlobalVars.VAxisPlot == 3 { Z };
                                    for (int i = 0; i <= GlobalVars.XrawCoord.GetUpperBound(0); i++)
                                    {
                                        if (GlobalVars.ZrawCoord[i] >= Xmin && GlobalVars.ZrawCoord[i] <= Xmax)
                                        {
                                            if (GlobalVars.ZrawCoord[i] >= Ymin && GlobalVars.ZrawCoord[i] <= Ymax)
                                            {
                                                Counter_Visible = Counter_Visible + 1;
                                                Visible_Names[Counter_Visible] = GlobalVars.NameCoord[i];
                                                Visible_PointsX[Counter_Visible] = GlobalVars.XrawCoord[i];
                                                Visible_PointsY[Counter_Visible] = GlobalVars.YrawCoord[i];
                                                Visible_PointsZ[Counter_Visible] = GlobalVars.ZrawCoord[i];
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
            }
            // The arrays are trimmed only when at least one point matched. When none match, they
            // keep the length the caller gave them, with null names and zero coordinates, not
            // length zero.
            if (Counter_Visible > -1)
            {
                Array.Resize(ref Visible_Names, Counter_Visible + 1);
                Array.Resize(ref Visible_PointsX, Counter_Visible + 1);
                Array.Resize(ref Visible_PointsY, Counter_Visible + 1);
                Array.Resize(ref Visible_PointsZ, Counter_Visible + 1);
            }

      } // end of getALLrawPntsWithinView(double Xmin, double Xmax, double Ymin, double Ymax, int inHAxisPlot, int inVAxisPlot, ref string[] Visible_Names, ref double[] Visible_PointsX, ref double[] Visible_PointsY, ref double[] Visible_PointsZ)

      #region Load form and get the params.::
      /// <summary>
      /// Runs once, when the form is first shown. It restores the archived window layout or the
      /// default layout, and sets the chart's interaction options. It loads either test data or
      /// command-line data, applies the stored settings and any command-line axis override, then
      /// plots every point.
      /// </summary>
      private void frmPntBreak2_Shown(object sender, EventArgs e)
        {
            // A value of -1 marks "not read". Setting aScreenHeight__ to -1 later is the single
            // signal that makes the layout code below fall back to the default positions.
            int aScreenHeight__ = -1;
            int aScreenWidth__ = -1;
            int aOutputWindowTop__ = -1;
            int aOutputWindowLeft__ = -1;
            int aOutputWindowHeight__ = -1;
            int aOutputWindowWidth__ = -1;
            int aDataPointsViewWindowTop__ = -1;
            int aDataPointsViewWindowLeft__ = -1;
            int aDataPointsViewWindowHeight__ = -1;
            int aDataPointsViewWindowWidth__ = -1;
            string aFilespec_WindowPositions = ""; // { the archive of windows configuration }
            try
            { // to read form winow archive
                aFilespec_WindowPositions = "";
                GetScreenPositionsFilespec(out aFilespec_WindowPositions);
                if (File.Exists(aFilespec_WindowPositions))
                {
                    // The archive holds ten integers, one per line, in a fixed order. The order is
                    // screen height and width, then top, left, height and width of the output
                    // window, then the same four for the data-points view window. A missing line
                    // is read as null, which Convert.ToInt32 turns into 0. A non-numeric line
                    // throws and ends up in the catch below.
                    StreamReader aSR = File.OpenText(aFilespec_WindowPositions);
                    aScreenHeight__ = Convert.ToInt32(aSR.ReadLine());
                    aScreenWidth__ = Convert.ToInt32(aSR.ReadLine());
                    aOutputWindowTop__ = Convert.ToInt32(aSR.ReadLine());
                    aOutputWindowLeft__ = Convert.ToInt32(aSR.ReadLine());
                    aOutputWindowHeight__ = Convert.ToInt32(aSR.ReadLine());
                    aOutputWindowWidth__ = Convert.ToInt32(aSR.ReadLine());
                    aDataPointsViewWindowTop__ = Convert.ToInt32(aSR.ReadLine());
                    aDataPointsViewWindowLeft__ = Convert.ToInt32(aSR.ReadLine());
                    aDataPointsViewWindowHeight__ = Convert.ToInt32(aSR.ReadLine());
                    aDataPointsViewWindowWidth__ = Convert.ToInt32(aSR.ReadLine());
                    aSR.Close();
                    // verify the archived numbers are non-ridiculous.
                    bool RidiculousValues_Found = false;
                    // Only the top and left values of the two windows are checked. Each must lie
                    // at least 5 pixels inside the primary screen bounds, so a top of 3, or a left
                    // greater than the screen width minus 5, counts as ridiculous. Saved heights
                    // and widths are not checked.
                    if (aOutputWindowTop__ < 5)
                    { RidiculousValues_Found = true; }
                    if (aOutputWindowTop__ > Screen.PrimaryScreen.Bounds.Height - 5)
                    { RidiculousValues_Found = true; }
                    if (aOutputWindowLeft__ < 5)
                    { RidiculousValues_Found = true; }
                    if (aOutputWindowLeft__ > Screen.PrimaryScreen.Bounds.Width - 5)
                    { RidiculousValues_Found = true; }
                    if (aDataPointsViewWindowTop__ < 5)
                    { RidiculousValues_Found = true; }
                    if (aDataPointsViewWindowTop__ > Screen.PrimaryScreen.Bounds.Height - 5)
                    { RidiculousValues_Found = true; }
                    if (aDataPointsViewWindowLeft__ < 5)
                    { RidiculousValues_Found = true; }
                    if (aDataPointsViewWindowLeft__ > Screen.PrimaryScreen.Bounds.Width - 5)
                    { RidiculousValues_Found = true; }
                    if (RidiculousValues_Found)
                    { aScreenHeight__ = -1; /* dummy value */ }
                }
                else
                { aScreenHeight__ = -1; /* dummy value */ }
            } // end of try
            catch (Exception TRYERR)
            {
                // Any failure to read or parse the archive is shown to the user. The code then
                // falls back to the default layout through the -1 sentinel instead of stopping
                // startup.
                string MsgStr = TRYERR.Message + "\n";
                MsgStr += "Insure that PntBreak2 is running under Full Access (Administrator);\n";
                MsgStr += "Full Read/Write Access must be available to the folder where PntBreak2 is installed.\n";
                MsgStr += "Contact your PntBreak2 supplier if you require assistance.";
                MessageBox.Show(MsgStr, "Read Window Position Archive:");
                aScreenHeight__ = -1; /* dummy value */
            } // end of 'try { // to read form winow archive'
            bool ScreenConfigurationChanged = false; // Below, the screen configuration will be checked for change.
            try
            {
                ScreenConfigurationChanged = false;
                // The while loop runs at most once and acts as a block that break can leave early.
                // Each break has decided whether the screen configuration counts as changed.
                while (!ScreenConfigurationChanged)
                {
                    // A -1 width can only come from the initial value, which stays when the
                    // archive was never read. A -1 height comes either from that or from one of
                    // the fallback paths above.
                    if (aScreenHeight__ == -1 || aScreenWidth__ == -1)
                    {
                        ScreenConfigurationChanged = true;
                        break;
                    }
                    // else check dimensions for change:
                    Rectangle aScreen = Screen.PrimaryScreen.Bounds;
                    // The archived screen size is compared with the current primary screen. Any
                    // difference, for example a saved height of 1080 against 1440 now, counts as a
                    // change, and the default layout is used in its place.
                    if ((aScreen.Height != aScreenHeight__))
                    {
                        ScreenConfigurationChanged = true;
                        break;
                    }
                    if ((Screen.PrimaryScreen.Bounds.Width != aScreenWidth__))
                    {
                        ScreenConfigurationChanged = true;
                        break;
                    }
                    // end of checking screen dimensions
                    break;
                } // end of 'while (!ScreenConfigurationChanged)'
                  // mannner the configuration:
                if (ScreenConfigurationChanged)
                {
                    this.SetFormPositionsDefault();
                }
                else
                {
                    // The archived values are applied to this one form. The second group of four
                    // assignments overwrites the first, so the form ends with the data-points view
                    // window's top, left, height and width.
                    this.Width = aOutputWindowWidth__;
                    this.Left = aOutputWindowLeft__;
                    this.Top = aOutputWindowTop__;
                    this.Height = aOutputWindowHeight__;
                    this.Left = aDataPointsViewWindowLeft__;
                    this.Top = aDataPointsViewWindowTop__;
                    this.Height = aDataPointsViewWindowHeight__;
                    this.Width = aDataPointsViewWindowWidth__;
                }
            }
            catch { }
            // DoEvents lets the new size and position take effect before the data load and plot
            // below.
            Application.DoEvents();

            #region Initialize the graph parameters.::
            int GridCount = 4;
            // The value is computed as 67e6 × 4 = 268e6. Because GridCount divides out again,
            // aMaxAxisValue is sqrt(67e6² / 3) = 67e6 / √3, about 38.68 million, truncated to an
            // int.
            float PointsInterval = (float)(67.0 * (Math.Pow(10.0, 6.00)) * GridCount);
            GlobalVars.aMaxAxisValue = (int)Math.Sqrt((Math.Pow((PointsInterval / GridCount), 2) / 3));
            // The raw arrays start empty, so a load path that stores nothing leaves zero points
            // instead of null arrays.
            GlobalVars.NameCoord = new string[0];
            GlobalVars.XrawCoord = new double[0];
            GlobalVars.YrawCoord = new double[0];
            GlobalVars.ZrawCoord = new double[0];
            // The chart is only created here if it does not exist yet. The options that follow
            // enable point-value tooltips, panning in both directions and mouse-wheel zoom.
            if (chart1 == null)
            {
                chart1 = new ZedGraphControl();
            }
            chart1.IsShowPointValues = true;
            chart1.IsEnableHPan = true;
            chart1.IsEnableVPan = true;
            chart1.IsEnableWheelZoom = true;
            // Load the test Data
            if (GlobalVars.strCommandLineFileSpec.Trim().Length <= 1)
            {
                // A command-line file spec of zero or one character after trimming is treated as
                // no file, and generated test data is loaded.
                GenTestData(ref GlobalVars.NameCoord, ref GlobalVars.XrawCoord, ref GlobalVars.YrawCoord, ref GlobalVars.ZrawCoord);
            }
            else
            {
                GetCmdLineData();
            }
            // end of ''if (GlobalVars.strCommandLineFileSpec.Length <= 1) {'
            theSettings.ReadSettings();
            // Command-line axis choices override the stored ones only when both lie between 1 and
            // 3. WriteSettings saves them, so they persist. The ReadSettings call just above runs
            // after the data load, so it also picks up any settings the whiskers path in
            // GetCmdLineData wrote.
            if (GlobalVars.HAxisPlot_cmdLine > 0 && GlobalVars.VAxisPlot_cmdLine > 0)
            {
                if ((GlobalVars.HAxisPlot_cmdLine <= 3) && (GlobalVars.VAxisPlot_cmdLine <= 3))
                {
                    GlobalVars.HAxisPlot = GlobalVars.HAxisPlot_cmdLine;
                    GlobalVars.VAxisPlot = GlobalVars.VAxisPlot_cmdLine;
                    theSettings.WriteSettings();
                }
            }
            #endregion

            #region Initialize the points.::
            // Prep points to plot
            NameCoordToPlot = new string[0];
            XrawCoordToPlot = new double[0];
            YrawCoordToPlot = new double[0];
            ZrawCoordToPlot = new double[0];
            // The arrays are resized and then replaced straight away. After the four assignments
            // below, the plot arrays refer to the same array objects as the GlobalVars arrays, not
            // to copies.
            Array.Resize(ref NameCoordToPlot, GlobalVars.NameCoord.GetLength(0));
            Array.Resize(ref XrawCoordToPlot, GlobalVars.XrawCoord.GetLength(0));
            Array.Resize(ref YrawCoordToPlot, GlobalVars.YrawCoord.GetLength(0));
            Array.Resize(ref ZrawCoordToPlot, GlobalVars.ZrawCoord.GetLength(0));
            NameCoordToPlot = GlobalVars.NameCoord;
            XrawCoordToPlot = GlobalVars.XrawCoord;
            YrawCoordToPlot = GlobalVars.YrawCoord;
            ZrawCoordToPlot = GlobalVars.ZrawCoord;
            // plot points
            PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot);
            #endregion
        } // end of 'private void frmPntBreak2_Shown(object sender, EventArgs e)'


        /// <summary>
        /// Loads the file named on the command line into the GlobalVars point arrays. It falls back
        /// to test data in demo mode, when the spec is empty, when the file is missing, or when the
        /// read fails. A file that is recognised as whiskers input has its first record removed and
        /// the axis and label settings forced. On success the file name becomes the graph info
        /// label.
        /// </summary>
        private void GetCmdLineData()
        {
            Cursor.Current = Cursors.WaitCursor;
            int CopyCntrlCount = 0;
            // readMicro fills the count. The only use of it here is that zero selects
            // demonstration mode.
            readMicro(out CopyCntrlCount);
            if (CopyCntrlCount == 0)
            {
                Application.DoEvents();
                string MsgStr = "PntBreak2 is in demonstration mode;\n";
                MsgStr += "Connect HardKey & Re-Start to obtain full fuction.";
                MessageBox.Show(MsgStr);
                Application.DoEvents();
                MsgStr = "";
                // In demo mode the Open menu item is disabled before the test data is loaded and
                // the method returns.
                this.openToolStripMenuItem.Enabled = false;
                Cursor.Current = Cursors.Default;
                GenTestData(ref GlobalVars.NameCoord, ref GlobalVars.XrawCoord, ref GlobalVars.YrawCoord, ref GlobalVars.ZrawCoord);
                return;
            }
            Cursor.Current = Cursors.Default;
            // start real work
            if (GlobalVars.strCommandLineFileSpec.Trim() == "")
            {
                string MsgStr = "Import data NOT found" + "\n";
                MsgStr += "Demo Data will be loaded";
                MessageBox.Show(MsgStr, "PntBreak2 data?:");
                GenTestData(ref GlobalVars.NameCoord, ref GlobalVars.XrawCoord, ref GlobalVars.YrawCoord, ref GlobalVars.ZrawCoord);
                return;
            }
            // The Open menu item is also disabled when a command-line file is going to be loaded.
            openToolStripMenuItem.Enabled = false;
            string aPointsDataFilespec = "";
            // A spec of exactly one character after trimming matches none of the branches below.
            // The method then returns without loading anything, and the GlobalVars arrays stay as
            // they were.
            if (GlobalVars.strCommandLineFileSpec.Trim().Length > 1)
            {
                aPointsDataFilespec = GlobalVars.strCommandLineFileSpec;
                if (aPointsDataFilespec.Trim().Length >= 1)
                {
                    string aDataBaseFilespec_test = aPointsDataFilespec.Trim();
                    if (!File.Exists(aDataBaseFilespec_test))
                    {
                        if (aPointsDataFilespec.Trim() == "")
                        {
                            MessageBox.Show("No Data Found; Procedure Terminated.");
                        }
                        else
                        {
                            MessageBox.Show("File: \"" + aPointsDataFilespec + "\" does not exist.");
                        }
                        aPointsDataFilespec = "";
                        MessageBox.Show("DemoData will be loaded.", "PntBreak2 Data:");
                        GenTestData(ref GlobalVars.NameCoord, ref GlobalVars.XrawCoord, ref GlobalVars.YrawCoord, ref GlobalVars.ZrawCoord);
                        return;
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        string aDataBaseFilespec = aPointsDataFilespec;
                        string[] aPointName = new string[0];
                        double[] aPointX = new double[0];
                        double[] aPointY = new double[0];
                        double[] aPointZ = new double[0];
                        int skippedLinesCount = 0;
                        // ReadDataFile returns an empty name array, or a single empty name, when
                        // it could not read the file. skippedLinesCount is filled but not used
                        // afterwards here.
                        ReadDataFile(aDataBaseFilespec, ref aPointName, ref aPointX, ref aPointY, ref aPointZ, ref skippedLinesCount);
                        bool TheReadWasBad = false; // initialize
                        // The read counts as bad when no records came back, or when the first name
                        // is empty. The second test matches ReadDataFile's failure marker. It also
                        // rejects a real file whose first record has a blank name.
                        if (aPointName.GetLength(0) <= 0)
                        {
                            TheReadWasBad = true;
                        }
                        if (!TheReadWasBad)
                        {
                            if ((aPointName.GetLength(0) >= 1) && (aPointName[0].Trim() == ""))
                            {
                                TheReadWasBad = true;
                            }
                        }
                        // Here display any problem reading data; not fatal: Load testData; continue.
                        if (TheReadWasBad)
                        {
                            string MsgStr = "Problem reading Points Data Base -or- No Data:" + "\n";
                            MsgStr = MsgStr + "  " + aDataBaseFilespec + "\n";
                            MsgStr += "Demo Data will be loaded.";
                            MessageBox.Show(MsgStr, "PntBreak2 Data:");
                            GenTestData(ref GlobalVars.NameCoord, ref GlobalVars.XrawCoord, ref GlobalVars.YrawCoord, ref GlobalVars.ZrawCoord);
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                        // end of reading the input data
                        //
                        // Work-around to triger display options to get around N point intering; i.e., change the plane_view to a different plane.
                        string aJustFileName = new FileInfo(aDataBaseFilespec).Name;
                        aJustFileName = aJustFileName.Trim().ToUpper();
                        int WhiskersState = 1;
                        if (aJustFileName != "WHISKERS_INPUT.DAT") 
                        {
                            WhiskersState = 0;
                        }
                        // The prefix starts with a double-quote character, so it only matches
                        // names that still carry their opening quote.
                        string Whiskers_proof_info = '"' + "WHISKERS9191_";
                        // This guard keeps the aPointName[0] access below from running on an empty
                        // array.
                        if (aPointName.GetLength(0) <= 0)
                        {
                            WhiskersState = 0;
                        }
                        if (WhiskersState == 1)
                        {
                            if (!aPointName[0].Trim().ToUpper().StartsWith(Whiskers_proof_info))
                            {
                                WhiskersState = 0;
                            }
                        }
                        int aUB = aPointName.GetUpperBound(0);
                        // aUB - 1 < 0 means there is only one record, at index 0. Removing the
                        // header record would then leave no points.
                        if ((aUB - 1) < 0)
                        {
                            WhiskersState = 0;
                        }
                        if (WhiskersState == 1)
                        {
                            // The first record acts as a header and is not plotted. Its Z value is
                            // kept as Whiskers_aWorstFit, and the rest of its name after the
                            // prefix is kept as the worst-fit point name.
                            GlobalVars.DoingWhiskers = true;
                            GlobalVars.Whiskers_aWorstFit = aPointZ[0];
                            // Strips the marker prefix from the first record's name. That prefix
                            // begins with a double quote, so the trimmed name must start with it.
                            // The StartsWith check above compares the upper-cased name, so the prefix
                            // length still lines up.
                            GlobalVars.Whiskers_aWorstFitPtName = aPointName[0].Trim().Remove(0, Whiskers_proof_info.Length);
                            // Both Replace calls swap the double-quote character for a space. A
                            // quote at the end becomes a trailing space, and the second result is
                            // not trimmed again.
                            char Find = Convert.ToChar(@"""");
                            char Replace = Convert.ToChar(" ");
                            string aUnquotedName = "";
                            aUnquotedName = GlobalVars.Whiskers_aWorstFitPtName.Trim().Replace(Find, Replace);
                            Find = Convert.ToChar("\"");
                            GlobalVars.Whiskers_aWorstFitPtName = aUnquotedName.Replace(Find, Replace);
                            // remove the first array entry
                            string[] aPointNames2 = new string[0];
                            double[] aPointXs2 = new double[0];
                            double[] aPointYs2 = new double[0];
                            double[] aPointZs2 = new double[0];
                            // The new arrays are one element shorter, and the loop copies records
                            // 1..aUB down to 0..aUB-1. For example, five records become four, with
                            // the old second record now at index 0.
                            Array.Resize(ref aPointNames2, aPointName.GetLength(0) - 1);
                            Array.Resize(ref aPointXs2, aPointName.GetLength(0) - 1);
                            Array.Resize(ref aPointYs2, aPointName.GetLength(0) - 1);
                            Array.Resize(ref aPointZs2, aPointName.GetLength(0) - 1);
                            for (int i = 1; i <= aUB; i++)
                            {
                                aPointNames2[i - 1] = aPointName[i];
                                aPointXs2[i - 1] = aPointX[i];
                                aPointYs2[i - 1] = aPointY[i];
                                aPointZs2[i - 1] = aPointZ[i];
                            }
                            Array.Resize(ref aPointName, aPointName.GetLength(0) - 1);
                            Array.Resize(ref aPointX, aPointName.GetLength(0) - 1);
                            Array.Resize(ref aPointY, aPointName.GetLength(0) - 1);
                            Array.Resize(ref aPointZ, aPointName.GetLength(0) - 1);
                            // From here on, the locals refer to the shifted copies without the
                            // header record.
                            aPointName = aPointNames2;
                            aPointX = aPointXs2;
                            aPointY = aPointYs2;
                            aPointZ = aPointZs2;
                            // Array.Resize allocates a new empty array and rebinds only the
                            // temporary variable. The arrays now held in aPointName, aPointX,
                            // aPointY and aPointZ are not changed.
                            Array.Resize(ref aPointNames2, 0);
                            Array.Resize(ref aPointXs2, 0);
                            Array.Resize(ref aPointYs2, 0);
                            Array.Resize(ref aPointZs2, 0);
                            // Reloads the stored settings before overriding them, so the whiskers
                            // overrides are applied on top of the saved values and then written
                            // back below.
                            theSettings.ReadSettings();
                            // In whiskers mode, hover text is cleared, every point is labelled
                            // (every Nth point with N = 1), and LabelPts is set to "N".
                            this.chart1.GraphPane.Title.Text = "Whiskers View:";
                            GlobalVars.HoverPts = "";
                            GlobalVars.LabelEveryNthPoint = 1;
                            GlobalVars.LabelPts = "N";
                            // The XY plane means X and Y are on the two axes in either order. When
                            // they are not, one axis is changed to reach it. For example, H=1, V=3
                            // gives V=2. H=2, V=2 gives V=1. H=3, V=1 gives H=2. H=3, V=2 gives
                            // H=1. H=3, V=3 reaches the final else and gives H=1, V=2.
                            bool IsXYPlane = false; // initialize
                            if (GlobalVars.HAxisPlot == 1)
                            {
                                if (GlobalVars.VAxisPlot == 2)
                                {
                                    IsXYPlane = true;
                                }
                            }
                            if (GlobalVars.HAxisPlot == 2)
                            {
                                if (GlobalVars.VAxisPlot == 1)
                                {
                                    IsXYPlane = true;
                                }
                            }
                            if (!IsXYPlane)
                            {
                                // re-configuration is required so taht a distinct display-view occurs.
                                if (GlobalVars.HAxisPlot == 1)
                                {
                                    GlobalVars.VAxisPlot = 2;
                                }
                                else if (GlobalVars.HAxisPlot == 2)
                                {
                                    GlobalVars.VAxisPlot = 1;
                                }
                                else if (GlobalVars.VAxisPlot == 1)
                                {
                                    GlobalVars.HAxisPlot = 2;
                                }
                                else if (GlobalVars.VAxisPlot == 2)
                                {
                                    GlobalVars.HAxisPlot = 1;
                                }
                                else
                                {
                                    GlobalVars.HAxisPlot = 1;
                                    GlobalVars.VAxisPlot = 2;
                                }
                            }
                            // The forced whiskers settings are saved, so the ReadSettings call in
                            // frmPntBreak2_Shown reads them back.
                            theSettings.WriteSettings();
                        }
                        // The resize calls are followed by reference assignments. So the
                        // GlobalVars arrays end up as the arrays that were read, or shifted,
                        // above.
                        Array.Resize(ref GlobalVars.NameCoord, aPointName.GetLength(0));
                        Array.Resize(ref GlobalVars.XrawCoord, GlobalVars.XrawCoord.GetLength(0));
                        Array.Resize(ref GlobalVars.YrawCoord, GlobalVars.YrawCoord.GetLength(0));
                        Array.Resize(ref GlobalVars.ZrawCoord, GlobalVars.ZrawCoord.GetLength(0));
                        GlobalVars.NameCoord = aPointName;
                        GlobalVars.XrawCoord = aPointX;
                        GlobalVars.YrawCoord = aPointY;
                        GlobalVars.ZrawCoord = aPointZ;
                        // The graph info label gets the last segment of the path after splitting
                        // on backslashes. For example, a\b\pts.csv gives pts.csv. A path with no
                        // backslash is used whole.
                        aGraphInfoLabelBox = "";
                        string[] aPathParts = new string[0];
                        Array.Resize(ref aPathParts, 1);
                        char[] chSpltr = new char[1];
                        chSpltr[0] = Convert.ToChar(@"\");
                        aPathParts = aDataBaseFilespec.Split(chSpltr);
                        string FinalName = aPathParts[aPathParts.GetUpperBound(0)];
                        if (FinalName != null)
                        {
                            aGraphInfoLabelBox = FinalName.Trim();
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    // This branch is taken when the spec, once trimmed, is empty. After two
                    // messages, test data is loaded.
                    MessageBox.Show("Incoming data base appears mis-addressed; Procedure Termiated.");
                    aPointsDataFilespec = "";
                    string MsgStr = "Test Data will be loaded";
                    MessageBox.Show(MsgStr, "PntBreak2 data?:");
                    GenTestData(ref GlobalVars.NameCoord, ref GlobalVars.XrawCoord, ref GlobalVars.YrawCoord, ref GlobalVars.ZrawCoord);
                }
            }
        } // end of 'private void GetCmdLineData()'

        /// <summary>
        /// Reads name,X,Y,Z records separated by comma or tab, one per line. On return the four
        /// arrays are parallel and sized to the accepted records. On failure, PointNameN is a single
        /// empty name. skippedLinesCount counts the lines with too few fields.
        /// </summary>
        private void ReadDataFile(string aDataFilespec, ref string[] PointNameN, ref double[] Xn, ref double[] Yn, ref double[] Zn, ref int skippedLinesCount)
        {
            try
            {
                if (!File.Exists(aDataFilespec))
                {
                    MessageBox.Show("Data Base Not Found");
                    // A one-element array holding an empty name signals failure to the caller.
                    // GetCmdLineData checks for this pattern.
                    Array.Resize(ref PointNameN, 1);
                    PointNameN[0] = "";
                    return;
                }
                //
                string[] aInputLines = new string[0];
                // ReadAllLines reads the whole file at once. An I/O error is caught below and
                // turned into the single-empty-name failure marker.
                aInputLines = File.ReadAllLines(aDataFilespec);
                int aInputLinesCount = aInputLines.GetLength(0);
                if (aInputLinesCount <= 0)
                {
                    Array.Resize(ref PointNameN, 1);
                    PointNameN[0] = "";
                    return;
                }
                int AcceptedCount = 0;
                skippedLinesCount = 0;
                // All four arrays are first sized to the line count, as an upper bound on the
                // records. They are cut down to AcceptedCount after the loop.
                Array.Resize(ref PointNameN, aInputLinesCount);
                Array.Resize(ref Xn, aInputLinesCount);
                Array.Resize(ref Yn, aInputLinesCount);
                Array.Resize(ref Zn, aInputLinesCount);
                // begin reading data
                char[] delimChar = new char[2];
                delimChar[0] = ',';
                delimChar[1] = '\t';
                string[] aLineSplat = new string[0];
                // The four-element size has no effect, because Split replaces the array on every
                // line.
                Array.Resize(ref aLineSplat, 4);
                // x counts from 1, so the current line is x - 1. AcceptedCount counts only the
                // lines accepted so far, so kept records stay packed from index 0 with no gaps
                // where lines were skipped.
                for (int x = 1; x <= aInputLinesCount; x++)
                {
                    string aCurrentLine = aInputLines[x - 1];
                    //
                    aLineSplat = aCurrentLine.Split(delimChar);
                    // A blank line splits into one empty field, so it is counted as skipped like
                    // any other line with fewer than four fields.
                    if (aLineSplat.GetLength(0) < 4)
                    {
                        skippedLinesCount = skippedLinesCount + 1;
                    }
                    else
                    {
                        AcceptedCount = AcceptedCount + 1;
                        PointNameN[AcceptedCount - 1] = aLineSplat[0].Trim();
                        // TryParse writes 0 on failure, so a non-numeric coordinate becomes 0 and
                        // the line is still kept. Commas separate the fields, so a coordinate takes
                        // a decimal point whatever the machine's culture.
                        double.TryParse(aLineSplat[1], NumberStyles.Float, CultureInfo.InvariantCulture, out Xn[AcceptedCount - 1]);
                        double.TryParse(aLineSplat[2], NumberStyles.Float, CultureInfo.InvariantCulture, out Yn[AcceptedCount - 1]);
                        double.TryParse(aLineSplat[3], NumberStyles.Float, CultureInfo.InvariantCulture, out Zn[AcceptedCount - 1]);
                    }
                } // end of '  for (int x = 1; x <= aInputLinesCount; x++) {'
                // When no line was accepted, the arrays become empty, not the single-empty-name
                // marker. The caller's length check still treats that as a bad read.
                Array.Resize(ref PointNameN, AcceptedCount);
                Array.Resize(ref Xn, AcceptedCount);
                Array.Resize(ref Yn, AcceptedCount);
                Array.Resize(ref Zn, AcceptedCount);
                // last; trim the names;
                for (int i = 0; i <= PointNameN.GetUpperBound(0); i++)
                {
                    PointNameN[i] = PointNameN[i].Trim();
                }
            } // end of ' //    try
            catch
            {
                // After an exception, only the name array is set to the failure marker. The
                // coordinate arrays keep whatever size they had reached, so the four arrays may no
                // longer be the same length.
                string MsgStr = "Exception @ reading Data Base" + "\n";
                MsgStr += "  insure correct field formats:" + "\n";
                MsgStr += "   PtName, X#, Y#, Z#";
                MessageBox.Show(MsgStr, "PntBreak2.ReadDataFile:");
                Array.Resize(ref PointNameN, 1);
                PointNameN[0] = "";
            } // /end of 'try { // to read the Data Base'    
        } // end of 'public void ReadDataFile(string aDataFile, ref string[] PointNameN, ref double[] Xn, ref double[] Yn, ref double[] Zn, ref int skippedLinesCount)'

        #endregion

        private void zoomOFFToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

    } //  end of 'public partial class frmPntBreak2 : Form {'
} // end of 'namespace PntBreak2 {'
