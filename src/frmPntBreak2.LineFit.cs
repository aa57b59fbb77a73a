/*
 * Fits a straight line to the selected 2D points and shows it on the chart, then can write a text
 * report and a bitmap of the chart. The menu handler packages the coordinates and picks a
 * vertical-line shortcut when every x is the same. Otherwise it writes a small program file, and
 * the NLREG COM object compiles it and solves it for slope M and intercept B. The results are
 * stored in GlobalVars: sampled curve points, formula text and a show flag. The points are then
 * replotted, and a chain of message boxes and a save dialog decides whether the report and image
 * files are written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.IO;

using ZedGraph;

using Klik.Windows.Forms.SizeLib;

namespace PntBreak2
{
    public partial class frmPntBreak2 : Form
    {
        /// <summary>
        /// Runs the whole line fit from one menu click, and any exception is caught by the outer
        /// handler and shown in a message box. There are three ways out. The first is an early
        /// return when fewer than 2 points are selected. The second is a fit that fails to compute
        /// and shows "Unable to fit". The third is the normal path through plotting and the
        /// optional report save.
        /// </summary>
        private void LineCalculate_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            string msg;
            
            int plotcnt;
            string msgReport;

            frmLineCurveSettings theLineCurveSetForm1;  // for user-input regarding curve plotting
            double[] xPlotCoordLine;  // for fitting
            double[] yPlotCoordLine;  // for fitting
            double fitPt1X, fitPt1Y;
            double ptXtotF, ptYtotF;
            int linedatacount;
            int k;
            double stepByX, stepByY;
            bool boolAllValuesAreDuplicates;
            double firstDupValue;


            // Distance from a point to the fitted line. It is filled by Dist1PointToLine in the
            // loop below and reused for the constraint-point distance in the report.
            double orthoDist;
            // Fit status. It stays 0 unless the NLREG compile returns 1 or more and Compute also
            // succeeds; 0 routes to the "Unable to fit" branch.
            long rexStatus;
            NLREGCOMLib.NLREG rexNLreg;
            string NL_REGfilename, NL_REGfilepath;
            System.IO.StreamWriter rexFile;
            double mNLREG, bNLREG;
            int ipt;
            string theEquationTerms;
            // One absolute orthogonal distance per fit point, in the same order as xPlotCoordLine.
            // It stays empty in the all-duplicates case, so the report listing then has 0 entries.
            double[] aOrthoDistFit;
            string epsFormat;
            object rexVariableUsed;
            object rexMissing;
            int digitsNumFormat;
            double biggestWrongness;
            bool boolRangeExceeded;
            // This is a 1-based index of the point with the largest distance, so it must be
            // reduced by 1 before indexing the coordinate arrays.
            double pointNumHighDist;
            double xMax, xMin, yMax, yMin;
            double lineDirX;
            double lineDirY;
            string VString, HString;


            DialogResult res3;

            bool boolWantDistToline;
            string solnLabel;

            string reportFilename;
            DateTime RptTime;

            DialogResult result1;
            string plotImageFileName;
            System.IO.FileInfo aFileInfo;  //used for report Save
            bool fileNameIsGood;
            bool boolReportOpen;
            System.IO.StreamWriter aSW;

            try
            {
                //close existing curves 1st & turn off any to be shown in chart1...
                for (i = 0; i <= chart1.GraphPane.CurveList.Count - 1; i++)
                {
                    // Only the ScatterPoints curve keeps its data. Every other curve is emptied so
                    // the old fit line is not left on screen.
                    if (chart1.GraphPane.CurveList[i] != ScatterPoints)
                    {
                        chart1.GraphPane.CurveList[i].Clear();
                    }
                }
                // Rescales the axes and pumps messages so the cleared chart is repainted before
                // the modal settings dialog opens.
                chart1.Refresh();
                chart1.GraphPane.AxisChange();
                chart1.Invalidate();
                chart1.Refresh();
                Application.DoEvents();

                GlobalMethods.SetAllCurvesShowToFALSE();

                msg = "";
                // The count comes from the name array of the plotted points. Fewer than 2 ends the
                // run before the wait cursor is set, so the final cursor reset is not needed on
                // this path.
                plotcnt = NameCoordToPlot.GetLength(0);
                if (plotcnt < 2)
                {
                    msg = "Less than 2 Points Found." + Convert.ToChar(10);
                    msg = msg + "Procedure Terminated.";
                    MessageBox.Show(msg, "Line fit:");
                    return;
                }


                // This header describes the target equation using the current vertical and
                // horizontal axis numbers. It is kept in solnLabel so the same text can head the
                // results message and the saved report.
                msg = "Fit to " + plotcnt.ToString() + " selected points," + Convert.ToChar(10);
                msg = msg + "     with coordinate format (Axis1, Axis2, Axis3)" + Convert.ToChar(10);
                msg = msg + Convert.ToChar(10);
                VString = "Axis" + GlobalVars.VAxisPlot.ToString().Trim();
                HString = "Axis" + GlobalVars.HAxisPlot.ToString().Trim();
                msg = msg + "Fit Equation target:" + Convert.ToChar(10);
                msg = msg + VString + " = ( M * " + HString + " ) + B" + Convert.ToChar(10);
                msg = msg + "           -where-" + Convert.ToChar(10);
                msg = msg + "       M = Slope of line" + Convert.ToChar(10);
                msg = msg + "       B = Intercept of " + VString.Trim() + Convert.ToChar(10);
                solnLabel = msg;
                theLineCurveSetForm1 = new frmLineCurveSettings();
                // The dialog's result is not checked, so the run continues however the settings
                // dialog is closed.
                theLineCurveSetForm1.ShowDialog();
                theLineCurveSetForm1.Dispose();

                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                xPlotCoordLine = new double[0];
                yPlotCoordLine = new double[0];
                // The two arrays are paired by index: element k of each holds the horizontal and
                // vertical coordinate of the same fit point.
                Package2DcoordinatesForFitting(out xPlotCoordLine, out yPlotCoordLine);

                fitPt1X = 0;
                fitPt1Y = 0;
                // Without a constraint the point stays at (0, 0) and is not used. With one, it is
                // added into the fitted distance and checked against the vertical-line case below.
                if (GlobalVars.boolConstrainLine)
                {
                    Package2DCoordForLineConstraint(out fitPt1X, out fitPt1Y);
                }

                ptXtotF = 0;
                ptYtotF = 0;
                linedatacount = 0;
                k = 0;
                for (k = 0; k <= xPlotCoordLine.GetUpperBound(0); k++)
                {
                    linedatacount = k + 1;
                    // Running mean: each step rebuilds the old total from the previous mean and
                    // count. For x = 2, 4, 9 the mean goes 2, then (2*1+4)/2 = 3, then (3*2+9)/3 =
                    // 5.
                    ptXtotF = ((ptXtotF * (linedatacount - 1)) + xPlotCoordLine[k]) / linedatacount;
                    ptYtotF = ((ptYtotF * (linedatacount - 1)) + yPlotCoordLine[k]) / linedatacount;
                }

                stepByX = 1;
                stepByY = 1;
                // These are starting guesses for M and B. When all x are equal there is no x
                // spread, so M starts at 0.1 and B at the mean y.
                if ((xPlotCoordLine.Max() - xPlotCoordLine.Min()) == 0)
                {
                    stepByX = 0.1;
                    stepByY = ptYtotF;
                }
                else
                {
                    // The slope guess is the y range over the x range, so it is never negative.
                    // For x spanning 0..4 and y spanning 1..9, M starts at 8/4 = 2 and B at meanY
                    // minus 2 times meanX.
                    stepByX = (yPlotCoordLine.Max() - yPlotCoordLine.Min()) / (xPlotCoordLine.Max() - xPlotCoordLine.Min());
                    stepByY = ptYtotF - (stepByX * ptXtotF);
                }

                // The curve is drawn with more samples than there are fit points. With 5 points
                // and a density of 3, the density becomes 6.
                if (GlobalVars.aLineCurveDensity < xPlotCoordLine.GetLength(0))
                {
                    GlobalVars.aLineCurveDensity = xPlotCoordLine.GetLength(0) + 1;
                }



                // When every x matches the first one, the answer is the vertical line x = that
                // value, which y = Mx + B cannot express. In that case the solver is skipped.
                boolAllValuesAreDuplicates = true;
                firstDupValue = xPlotCoordLine[0];
                k = 0;
                for (k = 0; k <= xPlotCoordLine.GetUpperBound(0); k++)
                {
                    if (xPlotCoordLine[k] != firstDupValue)
                    {
                        boolAllValuesAreDuplicates = false;
                        break;
                    }
                }
                // A constraint point off that vertical line cancels the shortcut, so those data go
                // through the solver instead.
                if (boolAllValuesAreDuplicates && GlobalVars.boolConstrainLine)
                {
                    if (fitPt1X != firstDupValue)
                    { boolAllValuesAreDuplicates = false; }
                }



                Cursor.Current = Cursors.WaitCursor;
                rexStatus = 0;
                // The COM object is created on every run but is used only when the solver path is
                // taken.
                rexNLreg = new NLREGCOMLib.NLREG();
                if (!boolAllValuesAreDuplicates)
                {

                    NL_REGfilename = "BFline.txt";
                    // The program file is written into the application's startup folder and
                    // replaced on each run. InvariantCulture keeps the period as the decimal mark
                    // in every number it contains.
                    NL_REGfilepath = Application.StartupPath + @"\" + NL_REGfilename;
                    rexFile = File.CreateText(NL_REGfilepath);
                    rexFile.WriteLine("Variables X0,Y0;");
                    rexFile.WriteLine("Parameter M = " + stepByX.ToString(CultureInfo.InvariantCulture) + ";");
                    rexFile.WriteLine("Parameter B = " + stepByY.ToString(CultureInfo.InvariantCulture) + ";");
                    rexFile.WriteLine("Double Xi, Yi, distance;");
                    rexFile.WriteLine("Tolerance 1E-15;");
                    if (GlobalVars.boolConstrainLine)
                    {
                        rexFile.WriteLine("Double Yn = " + fitPt1Y.ToString(CultureInfo.InvariantCulture) + ";");
                        rexFile.WriteLine("Double Xn = " + fitPt1X.ToString(CultureInfo.InvariantCulture) + ";");
                        rexFile.WriteLine("Double dist2;");
                        rexFile.WriteLine("Double X2, Y2;");
                        // The same foot-of-perpendicular formula is used twice: X2/Y2 is the point
                        // on the line nearest the constraint point, and Xi/Yi is the point nearest
                        // each data point. Its distance dist2 is added to every data term, so the
                        // constraint weighs on the fit once per point.
                        rexFile.WriteLine("X2 = (Xn + (M * Yn) - (M * B)) / (M^2 + 1);");
                        rexFile.WriteLine("Y2 = (M * X2) + B;");
                        rexFile.WriteLine("dist2 = sqrt((Xn - X2)^2 + (Yn - Y2)^2);");
                        rexFile.WriteLine("Xi = (X0 + (M * Y0) - (M * B)) / (M^2 + 1);");
                        rexFile.WriteLine("Yi = (M * Xi) + B;");
                        rexFile.WriteLine("distance = (sqrt((X0 - Xi)^2 + (Y0 - Yi)^2)) + dist2;");
                    }
                    else
                    {
                        // Xi, Yi is the foot of the perpendicular from (X0, Y0) to y = Mx + B. For
                        // the point (0, 2) and the line y = x, Xi = (0+2-0)/2 = 1 and Yi = 1, so
                        // the distance is sqrt(2), about 1.414.
                        rexFile.WriteLine("Xi = (X0 + (M * Y0) - (M * B)) / (M^2 + 1);");
                        rexFile.WriteLine("Yi = (M * Xi) + B;");
                        rexFile.WriteLine("distance = sqrt((X0 - Xi)^2 + (Y0 - Yi)^2);");
                    }




                    // The program names distance as the function to fit. One "x y" line follows
                    // for each fit point, in the order of the two declared variables X0, Y0.
                    rexFile.WriteLine("Function distance;");
                    rexFile.WriteLine("Data;");
                    k = 0;
                    for (k = 0; k <= xPlotCoordLine.GetUpperBound(0); k++)
                    {
                        rexFile.WriteLine(xPlotCoordLine[k].ToString(CultureInfo.InvariantCulture) + " " + yPlotCoordLine[k].ToString(CultureInfo.InvariantCulture));
                    }
                    rexFile.Close();
                    rexStatus = 0;
                    rexVariableUsed = 0;
                    // The status returned by CompileFile is kept unless Compute fails. A value of
                    // 1 or more is taken as a usable fit below.
                    rexStatus = rexNLreg.Initialize(ref rexVariableUsed);
                    rexStatus = rexNLreg.CompileFile(NL_REGfilepath);
                    if (rexNLreg.Compute() < 1) { rexStatus = 0; }
                }
                mNLREG = 9191.1919;
                bNLREG = 9191.1919;
                // Continues with either a usable solver status or the vertical-line shortcut. The
                // single bar evaluates both operands, which have no side effects here.
                if ((rexStatus >= 1) | boolAllValuesAreDuplicates)
                {
                    if (!boolAllValuesAreDuplicates)
                    {
                        rexVariableUsed = 0;
                        rexMissing = 0;
                        // Parameter index 0 is read as M and index 1 as B, matching the order in
                        // which the two Parameter lines were written to the file.
                        mNLREG = rexNLreg.get_ParameterValue(ref rexVariableUsed, ref rexMissing);
                        rexVariableUsed = 1;
                        rexMissing = 0;
                        bNLREG = rexNLreg.get_ParameterValue(ref rexVariableUsed, ref rexMissing);
                    }

                    // Uses the larger of the horizontal and vertical decimal settings.
                    // genDecimalFormat turns that count into the format string for the equation
                    // text.
                    digitsNumFormat = GlobalVars.Hdecimal;
                    if (GlobalVars.Vdecimal > digitsNumFormat) { digitsNumFormat = GlobalVars.Vdecimal; }




                    epsFormat = "";
                    genDecimalFormat(digitsNumFormat, out epsFormat);
                    aOrthoDistFit = new double[0];
                    theEquationTerms = "";
                    pointNumHighDist = 0;
                    biggestWrongness = 9191.1919;

                    if (!boolAllValuesAreDuplicates)
                    {
                        Array.Resize<double>(ref aOrthoDistFit, yPlotCoordLine.GetLength(0));
                        boolRangeExceeded = false;

                        xMax = 0;
                        yMax = 0;
                        xMin = 0;
                        yMin = 0;
                        // These two points on the fitted line give a direction for the distance
                        // calculation. Each branch also sets boolRangeExceeded for the warning
                        // shown next.
                        if (mNLREG >= double.MaxValue)
                        {
                            yMax = yPlotCoordLine.Max();
                            xMax = (yMax - bNLREG) * double.MinValue;
                            yMin = yPlotCoordLine.Min();
                            xMin = (yMin - bNLREG) * double.MinValue;
                            boolRangeExceeded = true;
                        }
                        else
                        {
                            // The first point is the line's value at the mean x. When the slope is
                            // at most 1, the second point is taken at the largest x. For M = 0.5,
                            // B = 1, mean x = 2 and max x = 6, the points are (2, 2) and (6, 4).
                            xMax = ptXtotF;
                            yMax = (mNLREG * xMax) + bNLREG;
                            if (mNLREG <= 1)
                            {
                                xMin = xPlotCoordLine.Max();
                                yMin = (mNLREG * xMin) + bNLREG;
                            }
                            else
                            {
                                // For slopes above 1 the second point is taken at the largest y,
                                // with x solved from the line equation.
                                yMin = yPlotCoordLine.Max();
                                xMin = (yMin - bNLREG) / mNLREG;
                                if (mNLREG == 0)
                                {
                                    xMin = (yMin - bNLREG) * double.MaxValue;  //for the perpendicular case, m==0
                                    boolRangeExceeded = true;
                                }
                            }
                        }


                        if (boolRangeExceeded)
                        {
                            msg = "Warning:" + Convert.ToChar(10);
                            msg = msg + "Line Coefficients exceed Minimums &/or Maximums;" + Convert.ToChar(10);
                            msg = msg + "Line fit statistics may Not be Accurate." + Convert.ToChar(10);
                            msg = msg + "Procedure will attempt to continue.";
                            MessageBox.Show(msg, "Line fit:");
                        }




                        // The flag is reset once the warning has been shown, so it does not carry
                        // into the distance loop.
                        boolRangeExceeded = false;
                        // lineDirX and lineDirY hold the direction vector from (xMax,
                        // yMax) to (xMin, yMin). Zero is passed in the remaining coordinate slots.
                        lineDirX = xMin - xMax;
                        lineDirY = yMin - yMax;

                        // The loop tracks the worst fit as it goes. The first point seeds the
                        // maximum, and only a strictly larger distance replaces it, so a tie keeps
                        // the earlier point.
                        for (ipt = 0; ipt <= xPlotCoordLine.GetUpperBound(0); ipt++)
                        {
                            GlobalMethods.Dist1PointToLine(xPlotCoordLine[ipt], yPlotCoordLine[ipt], 0, lineDirX, lineDirY, 0, xMax, yMax, 0, out orthoDist);
                            // The absolute value is stored so the worst-fit comparison does not
                            // depend on which side of the line a point lies.
                            aOrthoDistFit[ipt] = Math.Abs(orthoDist);
                            if (ipt == 0)
                            {
                                biggestWrongness = aOrthoDistFit[ipt];
                                pointNumHighDist = (ipt + 1);
                            }
                            else if (aOrthoDistFit[ipt] > biggestWrongness)
                            {
                                biggestWrongness = aOrthoDistFit[ipt];
                                pointNumHighDist = (ipt + 1);
                            }
                        }
                    }

                    VString = "";
                    HString = "";
                    // Axis numbers outside 1..3 leave the label empty in the equation text.
                    if (GlobalVars.VAxisPlot == 1) { VString = "Axis1"; }
                    if (GlobalVars.VAxisPlot == 2) { VString = "Axis2"; }
                    if (GlobalVars.VAxisPlot == 3) { VString = "Axis3"; }
                    if (GlobalVars.HAxisPlot == 1) { HString = "Axis1"; }
                    if (GlobalVars.HAxisPlot == 2) { HString = "Axis2"; }
                    if (GlobalVars.HAxisPlot == 3) { HString = "Axis3"; }
                    if (!boolAllValuesAreDuplicates)
                    {
                        // The equation text uses the user's rounding, while the report below also
                        // prints M and B at full default precision.
                        theEquationTerms = VString + " =  ( " + mNLREG.ToString(epsFormat) + " * " + HString + " ) + " + bNLREG.ToString(epsFormat);
                    }
                    else
                    {
                        // In the all-duplicates case the equation is written as the horizontal
                        // axis set to the shared x value.
                        theEquationTerms = HString + " = " + firstDupValue.ToString(epsFormat);
                    }
                    GlobalVars.CurvePtX = new double[0];
                    GlobalVars.CurvePtY = new double[0];
                    // The curve arrays are rebuilt at the current density, so any earlier curve
                    // samples are dropped.
                    Array.Resize<double>(ref GlobalVars.CurvePtX, GlobalVars.aLineCurveDensity);
                    Array.Resize<double>(ref GlobalVars.CurvePtY, GlobalVars.aLineCurveDensity);
                    if (GlobalVars.aLineCurveDensity <= 1) { GlobalVars.aLineCurveDensity = 2; } //guarantee at least 2 points
                    if (!boolAllValuesAreDuplicates)
                    {
                        // Samples are stepped along whichever data range is wider, so a steep line
                        // is not drawn with large gaps. A zero slope always steps along x, so the
                        // division by M in the other branch never sees zero. For x spanning 0..10
                        // with density 6, the step is 2, giving x = 0, 2, 4, ..., 10.
                        if ((mNLREG == 0) || (Math.Abs(xPlotCoordLine.Max() - xPlotCoordLine.Min()) >= Math.Abs(yPlotCoordLine.Max() - yPlotCoordLine.Min())))
                        {
                            stepByX = Math.Abs((xPlotCoordLine.Max() - xPlotCoordLine.Min()) / (GlobalVars.aLineCurveDensity - 1));
                            for (k = 0; k <= GlobalVars.CurvePtX.GetUpperBound(0); k++)
                            {
                                if (k == 0)
                                {
                                    GlobalVars.CurvePtX[0] = xPlotCoordLine.Min();
                                }
                                else
                                {
                                    // Each sample adds the step to the previous one, starting from
                                    // the smallest x. The last sample therefore lands at the
                                    // largest x, subject to floating-point rounding.
                                    GlobalVars.CurvePtX[k] = GlobalVars.CurvePtX[(k - 1)] + stepByX;
                                }
                                GlobalVars.CurvePtY[k] = (mNLREG * GlobalVars.CurvePtX[k]) + bNLREG;
                            }
                        }
                        else
                        {
                            // For steeper data the samples step along y, and x is recovered from x
                            // = (y - B) / M.
                            stepByY = Math.Abs((yPlotCoordLine.Max() - yPlotCoordLine.Min()) / (GlobalVars.aLineCurveDensity - 1));
                            for (k = 0; k <= GlobalVars.CurvePtY.GetUpperBound(0); k++)
                            {
                                if (k == 0)
                                {
                                    GlobalVars.CurvePtY[0] = yPlotCoordLine.Min();
                                }
                                else
                                {
                                    GlobalVars.CurvePtY[k] = GlobalVars.CurvePtY[(k - 1)] + stepByY;
                                }
                                GlobalVars.CurvePtX[k] = (GlobalVars.CurvePtY[k] - bNLREG) / mNLREG;
                            }
                        }
                    }
                    else
                    {
                        // For a vertical line, x is held at the shared value while y steps across
                        // the data's y range.
                        stepByY = Math.Abs((yPlotCoordLine.Max() - yPlotCoordLine.Min()) / (GlobalVars.aLineCurveDensity - 1));
                        for (k = 0; k <= GlobalVars.CurvePtY.GetUpperBound(0); k++)
                        {
                            if (k == 0)
                            {
                                GlobalVars.CurvePtY[0] = yPlotCoordLine.Min();
                            }
                            else
                            {
                                GlobalVars.CurvePtY[k] = GlobalVars.CurvePtY[(k - 1)] + stepByY;
                            }
                            GlobalVars.CurvePtX[k] = firstDupValue;
                        }
                    }
                    // The curve points, formula and show flag are all set before the points are
                    // replotted and the saved chart scale is restored.
                    GlobalVars.theLineCurveFormula = theEquationTerms;
                    GlobalVars.showLineCurve = true;
                    PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot); //plot2d scalar points on graph
                    chart1.RestoreScale(chart1.GraphPane);

                    // The results text starts with the info box contents and the equation header.
                    // It then lists the user settings, the rounded equation and the raw
                    // parameters.
                    msg = "ref:" + Convert.ToChar(10);
                    msg = msg + lblInfoBox.Text.Trim() + Convert.ToChar(10);
                    msg = msg + Convert.ToChar(10);
                    msg = msg + solnLabel + Convert.ToChar(10);
                    msg = msg + Convert.ToChar(10);
                    msg = msg + Convert.ToChar(10);
                    msg = msg + "user Line Fit Settings:" + Convert.ToChar(10);
                    if (GlobalVars.boolConstrainLine)
                    {
                        msg = msg + "   Point Constraint (PC)=  ( " + fitPt1X.ToString() + ", " + fitPt1Y.ToString() + " )" + Convert.ToChar(10);
                    }
                    msg = msg + "   Line Density=  " + GlobalVars.aLineCurveDensity.ToString() + Convert.ToChar(10);
                    msg = msg + Convert.ToChar(10);
                    msg = msg + "Fitted Equation (rounded per user settings):" + Convert.ToChar(10);
                    msg = msg + "   " + theEquationTerms + Convert.ToChar(10);
                    msg = msg + Convert.ToChar(10);
                    if (!boolAllValuesAreDuplicates)
                    {
                        msg = msg + "Fitted Parameters:*" + Convert.ToChar(10);
                        msg = msg + "    M= " + mNLREG.ToString() + Convert.ToChar(10);
                        msg = msg + "    B= " + bNLREG.ToString() + Convert.ToChar(10);

                        if (GlobalVars.boolConstrainLine)
                        {
                            // Re-derives the foot of the perpendicular from the constraint point
                            // to the fitted line, so the report shows how far the line ends up
                            // from that point.
                            ptXtotF = (fitPt1X + (mNLREG * fitPt1Y) - (mNLREG * bNLREG)) / ((mNLREG * mNLREG) + 1);
                            ptYtotF = (mNLREG * ptXtotF) + bNLREG;
                            orthoDist = Math.Sqrt(((fitPt1X - ptXtotF) * (fitPt1X - ptXtotF)) + ((fitPt1Y - ptYtotF) * (fitPt1Y - ptYtotF)));
                            msg =
                                msg
                                + "   *per: 'PB2-NIST_trace.pdf' @install folder;" + Convert.ToChar(10)
                                + "    user constraint influences over-all 'Best-Fit';" + Convert.ToChar(10)
                                + "    calc'd dist {PC to fitted line}= " + orthoDist.ToString() + Convert.ToChar(10);

                        }
                        else
                        { msg = msg + "   *per: 'PB2-NIST_trace.pdf' @install folder" + Convert.ToChar(10); }
                        msg = msg + Convert.ToChar(10);

                        msg = msg + "WorstFit (OrthoD)= " + biggestWrongness.ToString() + Convert.ToChar(10);
                        // The worst point's coordinates are found through the 1-based index
                        // recorded in the distance loop.
                        msg = msg + "      @ fit point (" + xPlotCoordLine[((int)pointNumHighDist) - 1].ToString() + ", " + yPlotCoordLine[((int)pointNumHighDist) - 1].ToString() + ")" + Convert.ToChar(10);
                    }
                    else
                    {
                        msg = msg + "Fitted Parameters:*" + Convert.ToChar(10);
                        msg = msg + "    M= n/a" + Convert.ToChar(10);
                        msg = msg + "    B= n/a" + Convert.ToChar(10);
                        msg = msg + Convert.ToChar(10);
                        msg = msg + "WorstFit (OrthoD) = 0" + Convert.ToChar(10);
                    }



                    msg = msg + Convert.ToChar(10);
                    msg = msg + Convert.ToChar(10);

                    // A copy is taken before the save question is appended, so the report file
                    // holds the results without the prompt.
                    msgReport = msg;

                    msg = msg + "save  Report & Image  for this curve  ?";
                    res3 = MessageBox.Show(msg, "Fitted Line Equation Parameters/Statistics:", MessageBoxButtons.OKCancel);

                    boolWantDistToline = false;
                    reportFilename = "";
                    // Cancel ends the run without saving, but the fitted line stays plotted.
                    if (res3 == DialogResult.Cancel)
                    {
                        msg = "SAVE Line Fit has been CANCELED by user." + Convert.ToChar(10);
                        msg = msg + "Save procedure Terminated.";
                        MessageBox.Show(msg, "PntBreak2; Line Fit:");
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    // The count is the number of stored distances, which is zero for a
                    // vertical-line fit.
                    msg = "Include listing of the " + aOrthoDistFit.GetLength(0).ToString() + " point Fits in Report?";
                    result1 = MessageBox.Show(msg, "Best-Fit Line Report:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result1 == DialogResult.Yes)
                    {
                        boolWantDistToline = true;
                    }

                    GlobalVars.theLineCurveFormula = theEquationTerms;
 
                    //here 4 reports and image
                    RptTime = DateTime.Now;
                    // The default name is built from the current time, with spaces turned into
                    // underscores and colons removed. Any slashes or backslashes that the
                    // culture's date format puts in are replaced by 'x' further down, so the name
                    // has no path separators.
                    reportFilename = "PlotRpt-" + RptTime.ToString().Trim() + @".txt";
                    reportFilename = reportFilename.Replace(" ", "_");
                    reportFilename = reportFilename.Replace(":", "");
                    // With no saved path, the default is the parent of the ApplicationData folder.
                    // When the OS major version is 6 or more, it goes one more level up.
                    if (aSavePath.Trim() == "")
                    {
                        aSavePath = System.IO.Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)).FullName;
                        if (System.Environment.OSVersion.Version.Major >= 6)
                        {
                            aSavePath = System.IO.Directory.GetParent(aSavePath).ToString();
                        }
                    }
                    reportFilename = reportFilename.Replace('/', 'x');
                    reportFilename = reportFilename.Replace('\\', 'x');
                    reportFilename = reportFilename.Replace(':', 'x');

                    saveFileDialog1.Title = "PntBreak2 Plot Report; select filename/path for Report Save:";
                    saveFileDialog1.DefaultExt = "txt";
                    saveFileDialog1.CheckPathExists = true;
                    saveFileDialog1.InitialDirectory = aSavePath;
                    saveFileDialog1.FileName = reportFilename;

                    // The dialog's result is stored in the form's DialogResult property. On Cancel
                    // the file name is cleared, so the FileInfo constructor below throws on the
                    // empty name and the catch marks the name as bad.
                    DialogResult = saveFileDialog1.ShowDialog();
                    if (DialogResult == System.Windows.Forms.DialogResult.Cancel)  //just in case needs reset
                    {
                        saveFileDialog1.FileName = "";
                    }
                    reportFilename = saveFileDialog1.FileName.Trim();

                    fileNameIsGood = true;
                    try
                    {
                        aFileInfo = new System.IO.FileInfo(reportFilename);
                        // The chosen folder must exist. When it does, it becomes the starting
                        // folder for the next save in this session, even if the overwrite prompt
                        // is then cancelled.
                        if (!System.IO.Directory.Exists(aFileInfo.DirectoryName))
                        {
                            fileNameIsGood = false;
                        }
                        else
                        {
                            aSavePath = aFileInfo.DirectoryName;
                            if (System.IO.File.Exists(reportFilename))
                            {
                                msg = "File already exists:" + Convert.ToChar(10);
                                msg = msg + "  " + reportFilename + Convert.ToChar(10);
                                msg = msg + Convert.ToChar(10);
                                msg = msg + "Overwrite ?" + Convert.ToChar(10);
                                result1 = MessageBox.Show(msg, "PntBreak2; Curve Fit Report File Save:", MessageBoxButtons.OKCancel);
                                if (result1 == DialogResult.Cancel) { fileNameIsGood = false; }
                            }
                        }
                    }
                    catch
                    {
                        fileNameIsGood = false;
                    }


                    if (fileNameIsGood)
                    {
                    
                        boolReportOpen = false;
                        // The file is created outside the inner try, so a failure to create it is
                        // handled by the outer catch. boolReportOpen tells the inner catch whether
                        // the writer still needs closing.
                        aSW = System.IO.File.CreateText(reportFilename);
                        boolReportOpen = true;
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // The time is taken once, so the START and END lines show the same
                            // timestamp.
                            RptTime = DateTime.Now;
                            aSW.WriteLine("Report START: " + RptTime.ToString());
                            aSW.WriteLine("report file= " + reportFilename.Trim());
                            aSW.WriteLine();
                            // Dots in the file name, not in its folder, are replaced so the image
                            // name keeps the report name as a stem. For example, "a.txt" becomes
                            // "a~txt.bmp".
                            plotImageFileName = Path.Combine(Path.GetDirectoryName(reportFilename), Path.GetFileName(reportFilename).Replace(".", "~")).Trim() + ".bmp";
                            using (Image plotImage = chart1.MasterPane.GetImage()) { plotImage.Save(plotImageFileName); }
                            aSW.WriteLine("plot image=  " + plotImageFileName);
                            aSW.WriteLine();
                            aSW.WriteLine(msgReport);  //get solutions params
                            aSW.WriteLine();
                            if (boolWantDistToline)
                            {
                                aSW.WriteLine("Orthogonal Distance between fit points and fitted Line:");
                                k = 0;
                                // Point numbers in this listing start at 0, while the worst-fit
                                // point in the results text is found by a 1-based index.
                                for (k = 0; k <= aOrthoDistFit.GetUpperBound(0); k++)
                                {
                                    aSW.WriteLine("Pt# " + k.ToString().Trim() + " (" + xPlotCoordLine[k].ToString() + ", " + yPlotCoordLine[k].ToString() + ")  :  Fit= " + (aOrthoDistFit[k]).ToString());
                                }
                                aSW.WriteLine();
                            }
                            aSW.WriteLine("report file= " + reportFilename.Trim());
                            aSW.WriteLine("Report END: " + RptTime.ToString());
                            aSW.Close();
                            boolReportOpen = false;

                            msg = "Line Fit Report:" + Convert.ToChar(10);
                            msg = msg + "  " + reportFilename.Trim() + Convert.ToChar(10);
                            msg = msg + Convert.ToChar(10);
                            msg = msg + "Line Fit Plot Image:" + Convert.ToChar(10);
                            msg = msg + "  " + plotImageFileName.Trim() + Convert.ToChar(10);
                            msg = msg + Convert.ToChar(10);
                            msg = msg + " {Report+Image may be consolidated/edited within Wordpad or similar;" + Convert.ToChar(10);
                            msg = msg + "  This message copied to the Clipboard}";
                            // The confirmation text is copied to the clipboard as well as shown,
                            // so both file paths can be pasted elsewhere.
                            Clipboard.SetText(msg.Trim());
                            MessageBox.Show(msg, "PntBreak2; Line Fit Report Confirmation:");
                        }
                        catch (System.Exception a_ex)
                        {
                            // Closes a half-written report so the file handle is released before
                            // the error is shown. The image may already have been saved at this
                            // point.
                            if (boolReportOpen) { aSW.Close(); boolReportOpen = false; }
                            Cursor.Current = Cursors.Default;
                            msg = "Problem producing Report:" + Convert.ToChar(10);
                            msg = msg + " error desc: " + a_ex.Message + Convert.ToChar(10);
                            MessageBox.Show(msg, "PntBreak2; Line Fit Exception:");
                        }
                    }
                    else
                    {
                        // One message covers all three causes of a bad file name: a cancelled
                        // dialog, a missing folder and a refused overwrite.
                        msg = "[Cancel] selected  -or-" + Convert.ToChar(10);
                        msg = msg + "File Path NOT found  -or-" + Convert.ToChar(10);
                        msg = msg + "File Exists w/ No user Overwrite." + Convert.ToChar(10);
                        msg = msg + Convert.ToChar(10);
                        msg = msg + "     path or file prompt/entry (ref):" + Convert.ToChar(10);
                        msg = msg + "      " + aSavePath + Convert.ToChar(10);
                        msg = msg + Convert.ToChar(10);
                        msg = msg + Convert.ToChar(10);
                        msg = msg + "Line Fit Report SAVE TERMINATED;" + Convert.ToChar(10);
                        MessageBox.Show(msg, "PntBreak2; Line Fit Report SAVE:");
                    }
                }
                else
                {
                    // Reached when the NLREG compile or compute did not succeed. No curve is
                    // stored or plotted on this path.
                    Cursor.Current = Cursors.Default;
                    msg = "Unable to fit the data." + Convert.ToChar(10);
                    msg = msg + "Procedure Terminated.";
                    MessageBox.Show(msg, "Fit Line Equation:");
                }
            }
            catch (Exception e1)
            {
                msg = "Unable to properly perform task:" + Convert.ToChar(10);
                msg = msg + "  Exception Description: " + e1.Message + Convert.ToChar(10);
                MessageBox.Show(msg, "Line Calculate:");
            }
            // Restores the cursor after every path that reaches the end of the method, including
            // those that went through either catch.
            Cursor.Current = Cursors.Default;
        }
    }
}
