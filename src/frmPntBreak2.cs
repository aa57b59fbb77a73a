/*
 * Plots named three-dimensional points as a two-dimensional ZedGraph scatter chart, taking the
 * horizontal and vertical values from whichever of X, Y or Z GlobalVars.HAxisPlot and
 * GlobalVars.VAxisPlot select (1, 2 or 3). PlotPoints does all the work in one pass: it cleans the
 * point names, sets axis titles, number formats and directions, and in whisker mode resizes and
 * re-centres the form. It then adds the scatter curve and any fit curves, attaches hover text and
 * point labels, and sets each axis range with a 2% margin. Throughout, it reads shared settings
 * from GlobalVars, reports progress on a stand-by form, and calls Application.DoEvents between
 * stages so the UI can repaint. Small helpers build numeric format strings and per-point
 * coordinate text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using ZedGraph;

namespace PntBreak2
{
    public partial class frmPntBreak2 : Form
    {
        #region "Variables"

        private int BeenHere2 = 0;
        private int LargeFilePromptsOff = 0;

        /// <summary>
        /// PlotPoints takes parameters and declares locals with these same names, so it neither
        /// reads nor writes these six fields.
        /// </summary>
        private string[] NameCoordToPlot = { };            //name of points
        private double[] XrawCoordToPlot = { };            //raw X coordinates of points
        private double[] YrawCoordToPlot = { };            //raw Y coordinates of points
        private double[] ZrawCoordToPlot = { };            //raw Z coordinates of points
        private double[] HAxisCoord = { };                 //coordinates along the horizontal axis
        private double[] VAxisCoord = { };                 //coordinates along the vertical axis
        /// <summary>
        /// Replaced on every PlotPoints call by the newly added scatter curve; hover tags are
        /// written onto its points by index.
        /// </summary>
        private ZedGraph.LineItem ScatterPoints;

        /// <summary>
        /// Shown in lblInfoBox by PlotPoints when not in whisker mode; a null value shows "?"
        /// instead.
        /// </summary>
        private string aGraphInfoLabelBox = "";

        private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;

        public frmSettings theSettings = new frmSettings();

        private string aSavePath = "";
        #endregion
        public frmPntBreak2()
        {
        InitializeComponent();
        }

        #region " Test Data"
        /// <summary>
        /// This method generatesfake data of x,y,z coordinates for
        /// verification purposes 
        /// </summary>
        /// <param name="NameCoord"> name of point</param>
        /// <param name="XrawCoord"> x coordinates</param>
        /// <param name="YrawCoord"> y coordinates</param>
        /// <param name="ZrawCoord"> z coordinates</param>
        ///
        private void GenTestData(ref string[] NameCoord, ref double[] XrawCoord, ref double[] YrawCoord, ref double[] ZrawCoord)
        {
            // Each ref array is resized to 17 and filled. Because the arrays are passed by ref,
            // the caller's variables end up holding the resized arrays.
            int d = 17;
            Array.Resize(ref NameCoord, d);
            Array.Resize(ref XrawCoord, d);
            Array.Resize(ref YrawCoord, d);
            Array.Resize(ref ZrawCoord, d);
            NameCoord[0] = "P0";
            XrawCoord[0] = 0.001;
            YrawCoord[0] = 0.001;
            ZrawCoord[0] = 0.001;

            NameCoord[1] = "P+x";
            XrawCoord[1] = 100.002;
            YrawCoord[1] = 0.002;
            ZrawCoord[1] = 0.002;

            NameCoord[2] = "P-x";
            XrawCoord[2] = -100.003;
            YrawCoord[2] = 0.003;
            ZrawCoord[2] = 0.003;

            NameCoord[3] = "P+y";
            XrawCoord[3] = .0040;
            YrawCoord[3] = 100.004;        // raw Y coordinates of points
            ZrawCoord[3] = .0040;

            NameCoord[4] = "P-y";
            XrawCoord[4] = .0050;
            YrawCoord[4] = -100.005;
            ZrawCoord[4] = .0050;

            NameCoord[5] = "P+z";
            XrawCoord[5] = .0060;
            YrawCoord[5] = .0060;
            ZrawCoord[5] = 100.006;

            NameCoord[6] = "P-z";
            XrawCoord[6] = .0070;
            YrawCoord[6] = .0070;
            ZrawCoord[6] = -100.007;

            NameCoord[7] = "P+x+y+z";
            XrawCoord[7] = 100.008;
            YrawCoord[7] = 100.008;
            ZrawCoord[7] = 100.008;

            NameCoord[8] = "P-x+y+z";
            XrawCoord[8] = -100.009;
            YrawCoord[8] = 100.009;
            ZrawCoord[8] = 100.009;

            NameCoord[9] = "P+x-y-z";
            XrawCoord[9] = 100.010;
            YrawCoord[9] = -100.010;
            ZrawCoord[9] = -100.010;

            NameCoord[10] = "P-x-y-z";
            XrawCoord[10] = -100.011;
            YrawCoord[10] = -100.011;
            ZrawCoord[10] = -100.011;

            NameCoord[11] = "D+x+y+z";
            XrawCoord[11] = 50.012;
            YrawCoord[11] = 50.012;
            ZrawCoord[11] = 50.012;

            NameCoord[12] = "D-x-y-z";
            XrawCoord[12] = -50.013;
            YrawCoord[12] = -50.013;
            ZrawCoord[12] = -50.013;

            NameCoord[13] = "C1";
            XrawCoord[13] = -25.001;
            YrawCoord[13] = 25.001;
            ZrawCoord[13] = 25.001;

            NameCoord[14] = "C2";
            XrawCoord[14] = -25.502;
            YrawCoord[14] = 25.402;
            ZrawCoord[14] = 25.402;

            NameCoord[15] = "C3";
            XrawCoord[15] = -25.503;
            YrawCoord[15] = 25.603;
            ZrawCoord[15] = 25.603;

            NameCoord[16] = "C4";
            XrawCoord[16] = -26.004;
            YrawCoord[16] = 26.004;
            ZrawCoord[16] = 26.004;

            // This text appears in the info label on the next non-whisker PlotPoints call.
            aGraphInfoLabelBox = "embedded Test Data:";
        }
        #endregion
        /// <summary>
        /// PlotPoints :  is used for ".pb2" files exported from PntBreak for printing of points
        /// </summary>
        /// <param name="NameCoordToPlot">name of points</param>
        /// <param name="XrawCoordToPlot"> x coordinates</param>
        /// <param name="YrawCoordToPlot"> y coordinates</param>
        /// <param name="ZrawCoordToPlot"> z coordinates</param>
        public void PlotPoints(string[] NameCoordToPlot,
                               double[] XrawCoordToPlot,
                               double[] YrawCoordToPlot,
                               double[] ZrawCoordToPlot)
        {

            // Progress window. Every path out of PlotPoints closes it, both the early return for
            // no points and the normal end.
            frmStandBy frmStandBy = new frmStandBy();
            if (ActiveForm != null)
            {
            frmStandBy.theStdBy_Message.Text = "Stand--By";
            // Puts the stand-by form's top-left corner at the centre of the active form; with no
            // active form it opens at its default position.
            frmStandBy.Left = ActiveForm.Left + ActiveForm.Width / 2;
            frmStandBy.Top = ActiveForm.Top + ActiveForm.Height / 2;
            frmStandBy.Show();
            }
            else
            {
            frmStandBy.theStdBy_Message.Text = "Stand--By";
            frmStandBy.Show();
            }

            Cursor.Current = Cursors.WaitCursor;
            // Wheel zoom stays off while the chart is rebuilt and is turned back on at each exit.
            chart1.IsEnableWheelZoom = false;
            Application.DoEvents();

            //optionally check vector length of the string array name of points
            if (!GlobalVars.DoingWhiskers)
            {
              // Copies the names into a new array of the same length, turning null entries into
              // "?", so later Trim calls on names never see null.
              int j = 0;
              string[] csArray2 = { };
              Array.Resize(ref csArray2, NameCoordToPlot.GetLength(0));
              for (int i = 0; i <= NameCoordToPlot.GetUpperBound(0); i ++)
              {
                if (NameCoordToPlot[i] != null)
                {
                    csArray2[j] = NameCoordToPlot[i];
                }
                else
                {
                    csArray2[j] = "?";
                }
                j = j + 1;
              }
              // Assigning to a parameter only rebinds the local reference; the caller's array is
              // left unchanged. The same holds for the Array.Resize calls below.
              NameCoordToPlot = csArray2;
              Array.Resize(ref csArray2, 0);
              // No points: undo the busy state and return before any chart work is done.
              if (NameCoordToPlot.GetLength(0) < 1 ) {chart1.IsEnableWheelZoom = true; frmStandBy.Close(); Cursor.Current = Cursors.Default; return;}

              // A single point gets a second point named "?" at (0,0), so each axis has a nonzero
              // range to scale to. This padding happens only outside whisker mode.
              if (NameCoordToPlot.GetLength(0) == 1)       // if only one point then add second point
              {
                  Array.Resize(ref NameCoordToPlot,2);
                  NameCoordToPlot[1] = "?";
                  Array.Resize(ref XrawCoordToPlot, 2);
                  XrawCoordToPlot[1] = 0;
                  Array.Resize(ref YrawCoordToPlot, 2);
                  YrawCoordToPlot[1] = 0;
                  Array.Resize(ref ZrawCoordToPlot, 2);
                  ZrawCoordToPlot[1] = 0;
              }
            }

            frmStandBy.theStdBy_Message.Text = "Stand--By;  30% complete";
            Application.DoEvents();

            string aHformat = "";
            string aVformat = "";

            //the following 2 lines are to set the window width and height in the authoratative manner
            Rectangle bounds = new Rectangle();
            // Working area of the screen that holds this form, excluding the taskbar. It is used
            // to keep the resized form on screen.
            bounds = Screen.GetWorkingArea(this);

            if (GlobalVars.DoingWhiskers)
            {
                // Whisker mode strips titles, number formats, grids and tick labels, so only the
                // plotted shapes remain.
                chart1.GraphPane.XAxis.Title.Text = "";
                chart1.GraphPane.YAxis.Title.Text = "";
                chart1.GraphPane.Title.Text = "";

                chart1.GraphPane.XAxis.Scale.Format = "";
                aHformat = chart1.GraphPane.XAxis.Scale.Format;
                chart1.GraphPane.XAxis.Scale.Mag = 0;

                chart1.GraphPane.YAxis.Scale.Format = "";
                aVformat = chart1.GraphPane.YAxis.Scale.Format;
                chart1.GraphPane.YAxis.Scale.Mag = 0;

                chart1.IsShowPointValues = false;
                chart1.PointValueFormat = "#";

                chart1.GraphPane.XAxis.MajorGrid.IsVisible = false;
                chart1.GraphPane.YAxis.MajorGrid.IsVisible = false;
                chart1.GraphPane.XAxis.MinorGrid.IsVisible = false;
                chart1.GraphPane.YAxis.MinorGrid.IsVisible = false;
                chart1.GraphPane.XAxis.Scale.IsVisible = false;
                chart1.GraphPane.YAxis.Scale.IsVisible = false;

                int x = this.Width;
                int y = this.Height;
                GraphPane Gp = chart1.GraphPane;
                float h = Gp.Chart.Rect.Height;
                // Ratio of the plot rectangle's height to the form height. For example, a form 800
                // wide and 600 high with a 450 px plot area gives r = 0.75; since 800 > 600 the
                // width becomes 600 × 0.75 = 450.
                float r = h / y;

                if (x > y)
                {
                    this.Width = (int)(this.Height * r);
                }
                else
                {
                    this.Height = (int)(this.Width / r);
                }

                // If the new size is taller or wider than the working area, it is shrunk to 20 px
                // less than the area in that dimension, and r keeps the other dimension in
                // proportion.
                if (this.Bounds.Height > bounds.Height)       // check height
                {
                    this.Height = bounds.Height - 20;
                    this.Width = (int)(this.Height * r);
                }
                if (this.Bounds.Width > bounds.Width)       // check width
                {
                    this.Width = bounds.Width - 20;
                    this.Height = (int)(this.Width / r);
                }

                int aTop;
                int aLeft;
                int aBottom;
                int aRight;
                bool BigFlag;
                aTop = bounds.Top;
                aLeft = bounds.Left;
                aBottom = bounds.Bottom;
                aRight = bounds.Right;
                BigFlag = false;
                // A form that sticks out past any edge of the working area is centred in it. A
                // computed position less than 1 px inside the area falls back to 25 px inside.
                if (this.Top < aTop) { BigFlag = true; }
                if (this.Left < aLeft) { BigFlag = true; }
                if (this.Bottom > aBottom) { BigFlag = true; }
                if (this.Right > aRight) { BigFlag = true; }

                if (BigFlag == true)
                {
                    this.Top = aTop + (aBottom - aTop - this.Height) / 2;
                    if (this.Top < aTop + 1) { this.Top = aTop + 25; }
                    this.Left = aLeft + (aRight - aLeft - this.Width) / 2;
                    if (this.Left < aLeft + 1) { this.Left = aLeft + 25; }
                }

                Application.DoEvents();
            }
            else // other then doing whisker plots
            {
                // Titles name the chosen raw axes, for example "Axis1 | Axis3" when X is
                // horizontal and Z is vertical.
                chart1.GraphPane.XAxis.Title.Text = "Axis" + GlobalVars.HAxisPlot.ToString().Trim();
                chart1.GraphPane.XAxis.Title.FontSpec.FontColor = Color.Brown;
                chart1.GraphPane.YAxis.Title.Text = "Axis" + GlobalVars.VAxisPlot.ToString().Trim();
                chart1.GraphPane.YAxis.Title.FontSpec.FontColor = Color.Brown;
                chart1.GraphPane.Title.Text = chart1.GraphPane.XAxis.Title.Text + " | " + chart1.GraphPane.YAxis.Title.Text;

                aHformat = "";
                XAxis HaxisWhole = chart1.GraphPane.XAxis;
                string HformatWhole;
                HformatWhole = "";
                // The horizontal format made here is also used later for the hover and label text
                // of every coordinate, vertical ones included.
                genDecimalFormat(GlobalVars.Hdecimal, out HformatWhole);
                HaxisWhole.Scale.Format = HformatWhole.Trim();
                aHformat = HaxisWhole.Scale.Format;
                HaxisWhole.Scale.Mag = 0;

                aVformat = "";
                YAxis VaxisWhole = chart1.GraphPane.YAxis;
                string VformatWhole;
                VformatWhole = "";
                genDecimalFormat(GlobalVars.Vdecimal, out VformatWhole);
                VaxisWhole.Scale.Format = VformatWhole.Trim();
                aVformat = VaxisWhole.Scale.Format;
                VaxisWhole.Scale.Mag = 0;

                int aTop;
                int aLeft;
                int aBottom;
                int aRight;
                bool BigFlag;
                aTop = bounds.Top;
                aLeft = bounds.Left;
                aBottom = bounds.Bottom;
                aRight = bounds.Right;
                BigFlag = false;
                // Outside whisker mode, the form is moved only when its top-left corner lies
                // within 20 px of, or past, the bottom or right edge of the working area.
                if (this.Top > aBottom - 20) { BigFlag = true; }
                if (this.Left > aRight - 20) { BigFlag = true; }

                if (BigFlag == true)
                {
                    SetFormPositionsDefault();
                }
            }
            
            // Any other direction string leaves the axis's IsReverse setting as it was.
            if (GlobalVars.HAxisDir.Trim() == "LR") { chart1.GraphPane.XAxis.Scale.IsReverse = false; }
            if (GlobalVars.HAxisDir.Trim() == "RL") { chart1.GraphPane.XAxis.Scale.IsReverse = true; }
            if (GlobalVars.VAxisDir.Trim() == "BT") { chart1.GraphPane.YAxis.Scale.IsReverse = false; }
            if (GlobalVars.VAxisDir.Trim() == "TB") { chart1.GraphPane.YAxis.Scale.IsReverse = true; }

            //30% complete ++++++++++++++++++++++++++++++++++++++
            //set graph axis scalings -----------------------
            double HmaxWhole = 0.0;
            double HminWhole = 0.0;
            double VmaxWhole = 0.0;
            double VminWhole = 0.0;
            // Takes the extent of the selected raw array. LINQ Max and Min throw on an empty
            // array, and in whisker mode the empty-input return above is skipped. An axis index
            // outside 1–3 leaves that range at 0..0.
            if (GlobalVars.HAxisPlot == 1)
            {
                HmaxWhole = XrawCoordToPlot.Max();
                HminWhole = XrawCoordToPlot.Min();
            }
            if (GlobalVars.HAxisPlot == 2)
            {
                HmaxWhole = YrawCoordToPlot.Max(); ;
                HminWhole = YrawCoordToPlot.Min();
            }
            if (GlobalVars.HAxisPlot == 3)
            {
                HmaxWhole = ZrawCoordToPlot.Max();
                HminWhole = ZrawCoordToPlot.Min();
            }
            if (GlobalVars.VAxisPlot == 1)
            {
                VmaxWhole = XrawCoordToPlot.Max(); ;
                VminWhole = XrawCoordToPlot.Min();
            }
            if (GlobalVars.VAxisPlot == 2)
            {
                VmaxWhole = YrawCoordToPlot.Max();
                VminWhole = YrawCoordToPlot.Min();
            }
            if (GlobalVars.VAxisPlot == 3)
            {
                VmaxWhole = ZrawCoordToPlot.Max();
                VminWhole = ZrawCoordToPlot.Min();
            }
            double HVmaxWhole, HVminWhole;
            // Combined extent over both axes. For example, H 0..10 with V -5..20 gives HVmaxWhole
            // 20 and HVminWhole -5.
            HVmaxWhole = HmaxWhole;
            if (VmaxWhole > HVmaxWhole) { HVmaxWhole = VmaxWhole; }
            if (VminWhole > HVmaxWhole) { HVmaxWhole = VminWhole; }
            HVminWhole = HminWhole;
            if (VminWhole < HVminWhole) { HVminWhole = VminWhole; }
            if (VmaxWhole < HVminWhole) { HVminWhole = VmaxWhole; }
            //------------------------------------------------

            frmStandBy.theStdBy_Message.Text = "Stand--By;  40% complete";
            Application.DoEvents();

            double[] HAxisCoord;
            double[] VAxisCoord;
            HAxisCoord = new double[0];
            VAxisCoord = new double[0];
            // These zero-filled arrays are replaced by references to the chosen raw arrays, so
            // they share storage with them. The zeros stay only if an axis index is outside 1–3.
            Array.Resize(ref HAxisCoord, XrawCoordToPlot.GetLength(0));
            Array.Resize(ref VAxisCoord, XrawCoordToPlot.GetLength(0));

            if (GlobalVars.HAxisPlot == 1) { HAxisCoord = XrawCoordToPlot; }
            if (GlobalVars.HAxisPlot == 2) { HAxisCoord = YrawCoordToPlot; }
            if (GlobalVars.HAxisPlot == 3) { HAxisCoord = ZrawCoordToPlot; }

            if (GlobalVars.VAxisPlot == 1) { VAxisCoord = XrawCoordToPlot; }
            if (GlobalVars.VAxisPlot == 2) { VAxisCoord = YrawCoordToPlot; }
            if (GlobalVars.VAxisPlot == 3) { VAxisCoord = ZrawCoordToPlot; }

            // Every curve, the previous scatter curve included, is emptied of points, not removed
            // from CurveList: it stops drawing but keeps its place in the list, and the new
            // scatter curve added below takes over.
            for (int i = 0; i <= chart1.GraphPane.CurveList.Count - 1; i++)
            {
                chart1.GraphPane.CurveList[i].Clear();
            }
            chart1.Refresh();
 
            // The curve's point j comes from raw index j, which the hover-tag loop below relies on
            // when it writes ScatterPoints.Points[j].Tag.
            ScatterPoints = chart1.GraphPane.AddCurve("", HAxisCoord, VAxisCoord, Color.Red, SymbolType.Plus);
            // Markers only, so the points are not joined by a line.
            ScatterPoints.Line.IsVisible = false;
 
            if (GlobalVars.DoingWhiskers)
            {
                GlobalMethods.SetAllCurvesShowToFALSE();
                if (GlobalVars.Whiskers_aWorstFitPtName != null)
                {
                    // Shows the worst-fit value and the name of its point, with "?" when no name
                    // is set.
                    lblInfoBox.Text = "Whiskers, WorstFit= " + GlobalVars.Whiskers_aWorstFit.ToString() + " @ " + GlobalVars.Whiskers_aWorstFitPtName.Trim();
                }
                else { lblInfoBox.Text = "Whiskers, WorstFit= " + GlobalVars.Whiskers_aWorstFit.ToString() + " @ ?"; }
            }
            else if (aGraphInfoLabelBox != null)
            {
                lblInfoBox.Text = aGraphInfoLabelBox;
            }
            else
            {
                lblInfoBox.Text = "?";
            }
            // Both fit curves are built from the same GlobalVars.CurvePtX/CurvePtY points. Each
            // one replaces the chart title with its formula, so if both flags are set the line
            // formula is the title left showing.
            if (GlobalVars.showSineCurve || GlobalVars.showLineCurve )
            {
                //' Display Sine Curve data ---++
                if (GlobalVars.showSineCurve)
                {
                    // Make up some points from the sine function
                    PointPairList spl = new PointPairList(GlobalVars.CurvePtX, GlobalVars.CurvePtY);
                    GlobalVars.aSineCurve = chart1.GraphPane.AddCurve("", spl, Color.Blue, SymbolType.None);
                    chart1.GraphPane.Title.Text = GlobalVars.theSineCurveFormula;
                }
                if (GlobalVars.showLineCurve)
                {
                    // Make up some points from the line function
                    PointPairList spl = new PointPairList(GlobalVars.CurvePtX, GlobalVars.CurvePtY);
                    GlobalVars.alineCurve = chart1.GraphPane.AddCurve("", spl, Color.BlueViolet, SymbolType.None);
                    chart1.GraphPane.Title.Text = GlobalVars.theLineCurveFormula;
                }
                Application.DoEvents();
            }
            else  //if fit curves are not being shown then clear display of previous curve displays ---++
            {
                // Empties every other curve while keeping the scatter curve just added.
                for (int i = 0; i <= chart1.GraphPane.CurveList.Count - 1; i++)
                {
                    if (chart1.GraphPane.CurveList[i] != ScatterPoints) { chart1.GraphPane.CurveList[i].Clear(); }
                }
                chart1.Refresh();
            }

            // Recomputes the scales after the curves change; it runs again further down once the
            // explicit axis limits are set.
            chart1.AxisChange();
            chart1.Invalidate();

            // Hover text is built per point from HoverPts: "N" gives the name, "C" the coordinates
            // and "NC" both. Any other non-empty value leaves the tag null.
            if (GlobalVars.HoverPts.Trim().Length > 0)
            {
                chart1.IsShowPointValues = true;
                int i = XrawCoordToPlot.GetUpperBound(0);
                string CoordTotal = "";
                string aStackedCoords1 = "";
                string aStackedCoords2 = "";
                string aStackedCoords3 = "";
                string aName;
                for (int j = 0; j <= i; j++)
                {
                    aName = NameCoordToPlot[j].Trim();
                    // Fills the three strings in X, Y, Z order. For example, with HAxisPlot 1,
                    // VAxisPlot 3 and format "#####0.00", X 100.008 gives "100.01", Y stays "#",
                    // and Z is formatted the same way.
                    DetermineCoordsToDisplay(XrawCoordToPlot[j],
                                             YrawCoordToPlot[j],
                                             ZrawCoordToPlot[j],
                                             aHformat,
                                        ref aStackedCoords1,
                                        ref aStackedCoords2,
                                        ref aStackedCoords3);
                    
                    CoordTotal = aStackedCoords1 + "\n" + aStackedCoords2 + "\n" + aStackedCoords3;
                    // This PointPair exists only to carry the tag text, which is then copied onto
                    // the scatter curve's own point j.
                    PointPair pt = new PointPair(HAxisCoord[j], VAxisCoord[j]);
                    if (GlobalVars.HoverPts == "N") 
                    { pt.Tag = aName; }
                    if (GlobalVars.HoverPts == "C") 
                    { pt.Tag = CoordTotal; }
                    if (GlobalVars.HoverPts == "NC") 
                    { pt.Tag = aName + "\n" + CoordTotal; }
                    ScatterPoints.Points[j].Tag = pt.Tag;
                }
                Application.DoEvents();
            }
            else
            {
                chart1.IsShowPointValues = false;
            }
            // Whisker mode always turns hover values off, whatever HoverPts says.
            if (GlobalVars.DoingWhiskers) 
            {
                chart1.IsShowPointValues = false;
            }

            frmStandBy.theStdBy_Message.Text = "Stand--By;  70% complete";
            Application.DoEvents();

            if (GlobalVars.LabelPts.Trim().Length > 0 && GlobalVars.LabelEveryNthPoint > 0)
            {
                // Removes the previous text labels. This happens only when labelling is on in this
                // call.
                chart1.GraphPane.GraphObjList.Clear();
                int k = XrawCoordToPlot.GetUpperBound(0);
                int e = GlobalVars.LabelEveryNthPoint;
                // A step larger than the last index, or not positive, becomes 0, and then the loop
                // below exits at once with no labels. For example, with 5 points (k = 4), a step
                // of 5 gives no labels.
                if (e > k || e <= 0) { e = 0; }
                string aDefCoord1 = "";
                string aDefCoord2 = "";
                string aDefCoord3 = "";

                string aDefCoord = "";
                int Hlen = aHformat.Length;
                int Vlen = aVformat.Length;
                int aNth = 0;
                for (int j = 0; j <= k; j++)
                {
                    if (e < 1) { break; }
                    aNth = aNth + 1;
                    string aEvenOdd = "ODD";
                    if ((e % 2) == 0) { aEvenOdd = "EVEN"; }

                    // aNth counts points since the last label. With step 3, point 0 is labelled
                    // (odd step) and then points 3, 6, 9 and so on. With step 2, point 0 is
                    // skipped and points 1, 3, 5 and so on are labelled.
                    if (aNth >= GlobalVars.LabelEveryNthPoint || (j == 0 && aEvenOdd == "ODD"))
                    {
                        DetermineCoordsToDisplay(XrawCoordToPlot[j],
                                                 YrawCoordToPlot[j],
                                                 ZrawCoordToPlot[j],
                                                 aHformat,
                                                 ref aDefCoord1,
                                                 ref aDefCoord2,
                                                 ref aDefCoord3);

                        aDefCoord = aDefCoord1 + "," + aDefCoord2 + "," + aDefCoord3;
 
                        string aStackedOutputLabel = "";
                        if (GlobalVars.LabelPts == "N") { aStackedOutputLabel = NameCoordToPlot[j].Trim(); }
                        if (GlobalVars.LabelPts == "C") { aStackedOutputLabel = aDefCoord; }
                        if (GlobalVars.LabelPts == "NC") { aStackedOutputLabel = NameCoordToPlot[j].Trim() + "," + aDefCoord; }
                             

                        // Anchored in axis units, with the text's top-left corner at the point, so
                        // labels move with zoom and pan.
                        TextObj text = new TextObj(aStackedOutputLabel, HAxisCoord[j], VAxisCoord[j], CoordType.AxisXYScale, AlignH.Left, AlignV.Top);
                        text.ZOrder = ZOrder.A_InFront;
                        text.FontSpec.Angle = 0;
                        text.FontSpec.StringAlignment = StringAlignment.Near;
                        text.FontSpec.Size = 7;
                        text.IsVisible = true;
                        // A label of two quote characters counts as empty. An empty label is not
                        // added and does not reset aNth, so the next point is tried instead.
                        if (aStackedOutputLabel == "\"\"") { aStackedOutputLabel = ""; }
                        if (aStackedOutputLabel != "")
                        {
                            chart1.GraphPane.GraphObjList.Add(text);
                            aNth = 0;
                        }
                    }
                }
            }

            frmStandBy.theStdBy_Message.Text = "Stand--By;  80% complete";
            Application.DoEvents();

            double HaxisMin;
            double HaxisMax;
            double VaxisMin;
            double VaxisMax;

            double tempV;
            HaxisMin= HminWhole;
            HaxisMax = HmaxWhole;
            // Pads each end by 2% of the range. For example, -100..100 gives tempV 4 and an axis
            // of -104..104; a zero range gets no padding.
            tempV = Math.Abs((HaxisMax - HaxisMin) * 2.0 / 100.0);
            chart1.GraphPane.XAxis.Scale.Max = HaxisMax + tempV;
            chart1.GraphPane.XAxis.Scale.Min = HaxisMin - tempV;

            VaxisMin= VminWhole;
            VaxisMax = VmaxWhole;
            tempV = Math.Abs((VaxisMax - VaxisMin) * 2.0 / 100.0);
            VaxisMax = VaxisMax + tempV;
            // If the padded value overflows to infinity, it is clamped to the largest or smallest
            // finite double.
            if (VaxisMax > double.MaxValue) { VaxisMax = double.MaxValue; }
            VaxisMin = VaxisMin - tempV;
            if (VaxisMin < double.MinValue) { VaxisMin = double.MinValue; }
            chart1.GraphPane.YAxis.Scale.Max = VaxisMax;
            chart1.GraphPane.YAxis.Scale.Min = VaxisMin;

            chart1.AxisChange();
            chart1.Invalidate();

            if (GlobalVars.DoingWhiskers)
            {
                // Runs after the final axis limits and AxisChange, so the X scale it measures is
                // the padded one.
                SetAxesSizeSame();
                BumpPntBreak2Form();
            }

            Application.DoEvents();
            frmStandBy.Close();
            chart1.IsEnableWheelZoom = true;
            Cursor.Current = Cursors.Default;

        } // PlotPoints

        /// <summary>
        /// Makes one vertical unit span the same pixels as one horizontal unit by changing only the
        /// Y maximum. For example, a 400 px wide plot over X 0..200 gives 2 px per unit; a 300 px
        /// tall plot then gets Y max = Y min + 150.
        /// </summary>
        private void SetAxesSizeSame()
        {
            ZedGraph.GraphPane pane = chart1.GraphPane;
            double ScaleFactor;
            ScaleFactor = pane.Chart.Rect.Width / (pane.XAxis.Scale.Max - pane.XAxis.Scale.Min);
            pane.YAxis.Scale.Max = pane.Chart.Rect.Height / ScaleFactor + pane.YAxis.Scale.Min;
            chart1.AxisChange();
        }

        /// <summary>
        /// Builds a .NET custom numeric format with the given count of fixed decimals. For example,
        /// 2 gives "#####0.00" and 0 gives "#####0.", which shows no decimals; a negative count
        /// gives "#####0.0##", which shows one to three decimals.
        /// </summary>
        private void genDecimalFormat(int NoOfDecimalPlaces, out string aFormat)
        {
            if (NoOfDecimalPlaces >= 0)      {aFormat = "#####0.";}
            else{aFormat =  "#####0.0##"; return;}

            for (int i = 1; i <= NoOfDecimalPlaces; i++)
            {
                if (NoOfDecimalPlaces == 0) { aFormat = "#####0.0"; return; }
                aFormat = aFormat.Trim() + "0";
            }
            return;
        }

        /// <summary>
        /// Grows the chart by 10 px and shrinks it back, pumping messages after each step so that a
        /// resize and a redraw actually happen.
        /// </summary>
        private void BumpChart()
        {
            chart1.Height = chart1.Height + 10;
            chart1.Width = chart1.Width + 10;
            Application.DoEvents();
            chart1.Height = chart1.Height - 10;
            chart1.Width = chart1.Width - 10;
            Application.DoEvents();
        }

        /// <summary>
        /// Does the same size bump on this form, not on whichever form is active (the stand-by
        /// form may be), so that the whisker layout is redrawn.
        /// </summary>
        private void BumpPntBreak2Form()
        {
            // Takes focus first so this form, rather than the stand-by form, is the one being
            // resized.
            this.Focus();
            this.Height = this.Height + 10;
            this.Width = this.Width + 10;
            Application.DoEvents();
            this.Width = this.Width - 10;
            this.Height = this.Height - 10;
            Application.DoEvents();
        }

        /// <summary>
        /// Returns "#" for any coordinate that is on neither plotted axis. The plotted ones are
        /// formatted with the horizontal format, even when they are on the vertical axis; in
        /// whisker mode that format is "", which gives the general numeric form.
        /// </summary>
        private void DetermineCoordsToDisplay(double Xn, double Yn, double Zn, string Hformat,
                                    ref string aStackedCoords1, ref string aStackedCoords2, ref string aStackedCoords3)
        {
            aStackedCoords1 = "#";
            aStackedCoords2 = "#";
            aStackedCoords3 = "#";

            if (GlobalVars.HAxisPlot == 1 || GlobalVars.VAxisPlot == 1) { aStackedCoords1 = Xn.ToString(Hformat); }
            if (GlobalVars.HAxisPlot == 2 || GlobalVars.VAxisPlot == 2) { aStackedCoords2 = Yn.ToString(Hformat); }
            if (GlobalVars.HAxisPlot == 3 || GlobalVars.VAxisPlot == 3) { aStackedCoords3 = Zn.ToString(Hformat); }

        }
        #region "Form and control events"
        private void chart1_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
