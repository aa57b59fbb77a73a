/*
 * Fits a sine curve Y = O + A·sin(F·(X + Phi)) to the selected 2D points with the NLREG COM
 * regression engine, then plots the fitted curve and can save a text report with a chart image. A
 * single menu handler does the work in order: it clears the old fit, packages the points, derives
 * starting values for the four parameters from the data, writes them with the data into a command
 * file, and has NLREG compile and compute that file. The fitted parameters then feed the per-point
 * residuals, the zero-slope point estimates, the evenly spaced curve points stored in GlobalVars,
 * and the report text. The horizontal-units string in GlobalVars picks degree, gon or radian sine
 * at every stage, and the curve density in GlobalVars sets how many curve points are generated.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime;
using System.Runtime.InteropServices;


namespace PntBreak2
{
  public partial class frmPntBreak2 : Form
  {
    /// <summary>
    /// Runs the whole sine fit for the menu click. The final cursor reset after the try/catch runs
    /// only when control falls through, so each branch that returns early resets the cursor itself.
    /// </summary>
    private void SineCalculate_ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
      int iCS = 0;
      string msg = "";

      int plotcnt = 0;
      string stringX = "";
      string stringY = "";

      double[] dblarrayX;
      double[] dblarrayY;

      double avgX = 0, avgY = 0;
      int i = 0, i1;
      double Ymin;
      double Xmax_at_Ymin;
      double Ymax;
      double Xmin_at_Ymax;

      NLREGCOMLib.NLREG ocom;
      string strfile;
      string strpath;
      System.IO.StreamWriter sw;
      long retVal;

      // Convert the fit's angle argument to radians for Math.Sin: 180 degrees and 200 gons both
      // equal pi radians.
      double degToRad = Math.PI / 180d;
      double gonToRad = Math.PI / 200d;

      try
      {
        #region delete all but BestFit from curvelist
        // Empties the point data of every curve except ScatterPoints. The curve objects stay in
        // CurveList with their data cleared, so the previous fit disappears before the new one is
        // computed.
        for (iCS = 0; iCS <= chart1.GraphPane.CurveList.Count - 1; iCS++)
        {
          if (chart1.GraphPane.CurveList[iCS] != ScatterPoints)
          {
            chart1.GraphPane.CurveList[iCS].Clear();
          }
        }
        // Redraws and pumps the message queue so the cleared chart is visible while the dialogs
        // and the regression below run on the UI thread.
        chart1.Refresh();
        chart1.GraphPane.AxisChange();
        chart1.Invalidate();
        chart1.Refresh();
        System.Windows.Forms.Application.DoEvents();
        #endregion delete all but BestFit from curvelist

        #region  geenrate Sine fit plot
        GlobalMethods.SetAllCurvesShowToFALSE();

        msg = "";

        // The count comes from the NameCoordToPlot selection, not from the arrays packaged later.
        // Requiring five points leaves at least one more point than the four fitted parameters.
        plotcnt = NameCoordToPlot.GetLength(0);
        if ((plotcnt < 5))
        {
          msg = "Less than 5 Points Found." + '\n';
          msg += "Procedure Terminated.";
          MessageBox.Show(msg, "Sine fit:");
          return;
        }
        msg = "Fit to " + plotcnt.ToString() + " selected points," + '\n';
        msg = msg + "     with coordinate format (Axis1, Axis2, Axis3)" + '\n';
        msg += '\n';
        stringY = "Axis" + GlobalVars.VAxisPlot.ToString().Trim();
        stringX = "Axis" + GlobalVars.HAxisPlot.ToString().Trim();
        msg += "Fit Equation:" + '\n';
        msg = msg + stringY + " = O + (A * Sine[F * (" + stringX + " + Phi)])" + '\n';
        msg += "           -where-" + '\n';
        msg = msg + "       O = sine curve centerline Offset on " + stringY + '\n';
        msg = msg + "       A = Amplitude of sine curve on " + stringY + '\n';
        msg += "       F = sine curve Frequency;" + '\n';
        msg = msg + "       Phi = Phase shift on " + stringX + '\n';
        msg += "       Sine wave travels/repeats Horizontally.";
        // msgEqn keeps the equation text for the final report, because msg is reused for later
        // dialogs.
        string msgEqn = msg;

        Cursor.Current = Cursors.WaitCursor;
        Application.DoEvents();

        dblarrayX = new double[0];
        dblarrayY = new double[0];
        // Fills both arrays together, so index i of the X array pairs with index i of the Y array
        // everywhere below.
        Package2DcoordinatesForFitting(out dblarrayX, out dblarrayY);

        #region guess params
        // get mean x and y
        avgX = 0;
        avgY = 0;
        int cnter = 0;
        for (int idx = 0; idx <= dblarrayX.GetUpperBound(0); idx++)
        {
          cnter = idx + 1;
          // Running mean: after n points the average is (old average × (n−1) + new value) / n. For
          // example, X values 2 and 4 give 2, then (2×1 + 4)/2 = 3.
          avgX = (avgX * (cnter - 1) + dblarrayX[idx]) / cnter;
          avgY = (avgY * (cnter - 1) + dblarrayY[idx]) / cnter;
        }
        // The centerline offset starts at the mean of the Y values.
        double sineInitialOffset = avgY;

        Ymin = dblarrayY.Min();
        // Both X positions start at this marker value. The fallback passes below replace a
        // position only if it still holds the marker.
        Xmax_at_Ymin = 9191.1919;
        Ymax = dblarrayY.Max();
        Xmin_at_Ymax = 9191.1919;

        i = 0;
        // Ymin starts at the smallest Y and is replaced by each strictly larger Y, so it ends as
        // the largest Y with the X of its first occurrence. Ymax ends as the smallest Y in the
        // same way. For Y {3,1,5,2}, Ymin ends as 5 at X[2] and Ymax ends as 1 at X[1].
        for (i = 0; i <= dblarrayY.GetUpperBound(0); i++)
        {
          if ((dblarrayY[i] > Ymin))
          {
            Ymin = dblarrayY[i];
            Xmax_at_Ymin = dblarrayX[i];
          }
          if ((dblarrayY[i] < Ymax))
          {
            Ymax = dblarrayY[i];
            Xmin_at_Ymax = dblarrayX[i];
          }
        }
        // The marker survives only when no Y exceeds the starting value, which means every Y is
        // equal. The first point then supplies the X position.
        if ((Xmax_at_Ymin == 9191.1919))
        {
          for (i = 0; i <= dblarrayX.GetUpperBound(0); i++)
          {
            if ((dblarrayY[i] == Ymin))
            {
              Xmax_at_Ymin = dblarrayX[i];
              break;
            }
          }
        }
        if ((Xmin_at_Ymax == 9191.1919))
        {
          for (i = 0; i <= dblarrayY.GetUpperBound(0); i++)
          {
            if ((dblarrayY[i] == Ymax))
            {
              Xmin_at_Ymax = dblarrayX[i];
              break;
            }
          }
        }
        // Half the spread between the two extremes. For Y {3,1,5,2} the starting amplitude is |5 −
        // 1| / 2 = 2.
        double sineInitialAmpl = Math.Abs((Ymin - Ymax) / 2);

        // Opens the units dialog modally. The GlobalVars values used below are read after the
        // dialog closes and is disposed.
        frmSineCurveXunits formSineCurveXunits = new PntBreak2.frmSineCurveXunits();
        formSineCurveXunits.ShowDialog();
        formSineCurveXunits.Dispose();
        // Keeps the drawn curve at least one point denser than the data. For example, 20 points
        // with a density of 10 raise the density to 21.
        if (GlobalVars.aSineCurveDensity < dblarrayX.GetLength(0))
        {
          GlobalVars.aSineCurveDensity = dblarrayX.GetLength(0) + 1;
        }

        // A peak and a trough of a sine are half a period apart, so their X distance is doubled.
        // For example, X values 30 and 75 give a period of 90.
        double DblPeriod = Math.Abs((Xmax_at_Ymin - Xmin_at_Ymax) * 2);

        // initial frequency estimate from the horizontal period
        double sineInitialFreq = 1;

        GlobalVars.SineCurveXunits = GlobalVars.SineCurveXunits.Trim();

        // Frequency is in cycle units per X unit. A period of 90 gives F = 360/90 = 4 for DEG,
        // 400/90 for GON and 2π/90 for RAD. Units that match no case keep F = 1.
        if ((GlobalVars.SineCurveXunits == "DEG"))
        {
          sineInitialFreq = 360d / DblPeriod;
        }
        if ((GlobalVars.SineCurveXunits == "GON"))
        {
          sineInitialFreq = 400d / DblPeriod;
        }
        if ((GlobalVars.SineCurveXunits == "RAD"))
        {
          sineInitialFreq = 2 * Math.PI / DblPeriod;
        }
        if (GlobalVars.SineCurveXunits.StartsWith("OTHER,"))
        {
          // "OTHER,<n>" carries the units per cycle after the first comma, but OTHER units are
          // fitted with the degree sine SIND, like DEG, so the starting frequency is 360 /
          // period whatever n is.
          sineInitialFreq = 360d / DblPeriod;
        }

        // Starting phase shift for each unit: 1 for DEG and GON, 0.02 for RAD. Any other string,
        // OTHER included, keeps 0.
        double sineInitialPhi = 0;
        if ((GlobalVars.SineCurveXunits == "DEG"))
        {
          sineInitialPhi = 1;
        }
        if ((GlobalVars.SineCurveXunits == "GON"))
        {
          sineInitialPhi = 1;
        }
        if ((GlobalVars.SineCurveXunits == "RAD"))
        {
          sineInitialPhi = 0.02d;
        }
        #endregion guess params

        Cursor.Current = Cursors.WaitCursor;

        ocom = new NLREGCOMLib.NLREG();
        //generate NLREG commands file
        strfile = "BFsine.txt";
        // The command file sits in the startup folder with a fixed name. File.CreateText
        // overwrites it on every run.
        strpath = Application.StartupPath + '\\' + strfile;
        sw = System.IO.File.CreateText(strpath);

        #region sw.begin

        // Writes the NLREG script in order: variables, parameters, optional constraint, frequency
        // sweep, the function, then a Data section with one "x y" row per point.
        sw.WriteLine(@"Variables X,Y;");
        // Parameters are declared in the order Offset, Amplitude, Frequency, Phi. ParameterValue
        // indices 0 to 3 below rely on this order.
        sw.WriteLine(@"Parameter Offset = " + sineInitialOffset.ToString(CultureInfo.InvariantCulture) + ";");
        sw.WriteLine(@"Parameter Amplitude = " + sineInitialAmpl.ToString(CultureInfo.InvariantCulture) + ";");
        sw.WriteLine(@"Parameter Frequency = " + sineInitialFreq.ToString(CultureInfo.InvariantCulture) + ";");
        sw.WriteLine(@"Parameter Phi = " + sineInitialPhi.ToString(CultureInfo.InvariantCulture) + ";");

        // With a user frequency range, F is constrained to FreqMin..FreqMax and swept over that
        // range in steps of 7% of its midpoint. For example, 2..6 gives a midpoint of 4 and a step
        // of 0.28.
        if (GlobalVars.boolConstrainFreq)
        {
          sw.WriteLine(@"Constrain Frequency = " + GlobalVars.FreqMin.ToString(CultureInfo.InvariantCulture) + ", " + GlobalVars.FreqMax.ToString(CultureInfo.InvariantCulture) + ";");

          double localfreqset = (GlobalVars.FreqMin + GlobalVars.FreqMax) / 2;
          sw.WriteLine(@"Sweep Frequency = " + GlobalVars.FreqMin.ToString(CultureInfo.InvariantCulture) + "," + GlobalVars.FreqMax.ToString(CultureInfo.InvariantCulture) + "," + (0.07d * localfreqset).ToString(CultureInfo.InvariantCulture) + ";");
        } else
        {
          // Without a constraint, the sweep covers a quarter to four times the estimate in steps
          // of 7% of the estimate. For example, F = 4 sweeps 1 to 16 in steps of 0.28.
          sw.WriteLine(@"Sweep Frequency = " + (sineInitialFreq / 4).ToString(CultureInfo.InvariantCulture) + "," + (sineInitialFreq * 4).ToString(CultureInfo.InvariantCulture) + "," + (0.07d * sineInitialFreq).ToString(CultureInfo.InvariantCulture) + ";");
        }

        // The function line must match the units. GON reuses the degree sine SIND by scaling the
        // angle by 360/400, which turns gons into degrees.
        if ((GlobalVars.SineCurveXunits == "DEG"))
        {
          sw.WriteLine(@"Function Y = Offset + Amplitude * SIND(Frequency * (X + Phi));");
        }
        if ((GlobalVars.SineCurveXunits == "GON"))
        {
          sw.WriteLine(@"Function Y = Offset + Amplitude * SIND((360/400) * Frequency * (X + Phi));");
        }
        if ((GlobalVars.SineCurveXunits == "RAD"))
        {
          sw.WriteLine(@"Function Y = Offset + Amplitude * SIN(Frequency * (X + Phi));");
        }
        if (GlobalVars.SineCurveXunits.StartsWith("OTHER,"))
        {
          sw.WriteLine(@"Function Y = Offset + Amplitude * SIND(Frequency * (X + Phi));");
        }
        sw.WriteLine(@"Data;");
        i = 0;
        // Data rows use invariant culture so the decimal point is always '.', whatever the user's
        // locale.
        for (i = 0; i <= dblarrayX.GetUpperBound(0); i++)
        {
          sw.WriteLine(dblarrayX[i].ToString(CultureInfo.InvariantCulture) + " " + dblarrayY[i].ToString(CultureInfo.InvariantCulture));
        }
        // Closing flushes the file, so CompileFile below reads the complete script.
        sw.Close();
        #endregion sw.end

        #region run NLREG process

        retVal = 0;
        retVal = ocom.Initialize(0);
        // The CompileFile and Compute results gate the reporting below; the Initialize result is
        // overwritten.
        retVal = ocom.CompileFile((strpath));

        // prelim compute to set all params to var='s
        long computeRet = ocom.Compute();

        #region report mean values
        // Fitted values are reported only when both the compile and the compute return 1 or more.
        if ((retVal >= 1) && (computeRet >= 1))
        {
          double Fo, A, F, Phi;
          // The first argument selects the parameter in declaration order: 0 Offset, 1 Amplitude,
          // 2 Frequency, 3 Phi.
          Fo = ocom.ParameterValue(0, 0);
          A = ocom.ParameterValue(1, 0);
          F = ocom.ParameterValue(2, 0);
          Phi = ocom.ParameterValue(3, 0);
          // strSineAxis1 names the vertical axis and strSineAxis2 the horizontal one in the
          // equation text. An axis number outside 1 to 3 leaves the name empty.
          string strSineAxis1 = "";
          string strSineAxis2 = "";

          // horiz & vertical axes; use conversions

          if ((GlobalVars.VAxisPlot == 1))
          {
            strSineAxis1 = "Axis1";
          }
          if ((GlobalVars.VAxisPlot == 2))
          {
            strSineAxis1 = "Axis2";
          }
          if ((GlobalVars.VAxisPlot == 3))
          {
            strSineAxis1 = "Axis3";
          }
          if ((GlobalVars.HAxisPlot == 1))
          {
            strSineAxis2 = "Axis1";
          }
          if ((GlobalVars.HAxisPlot == 2))
          {
            strSineAxis2 = "Axis2";
          }
          if ((GlobalVars.HAxisPlot == 3))
          {
            strSineAxis2 = "Axis3";
          }
          // rounding to sig decimals:
          int iVH_Decimal = GlobalVars.Hdecimal;
          // The equation text uses the larger of the horizontal and vertical decimal settings. The
          // parameter list in the report uses plain ToString at full precision instead.
          if ((GlobalVars.Vdecimal > iVH_Decimal))
          {
            iVH_Decimal = GlobalVars.Vdecimal;
          }
          string cmd_Xunits_Formatted = "";
          genDecimalFormat(iVH_Decimal, out cmd_Xunits_Formatted);

          bool BoolinflectionX1 = false;
          bool BoolinflectionX2 = false;
          double inflectionX1 = 0, inflectionY1 = 0;
          double inflectionX2 = 0, inflectionY2 = 0;
          double vpt, worstdV;
          int worstdVpt;
          string strFn;
          double[] dVs;

          // A zero frequency leaves both flags false, and the report then says the zero-slope
          // points were not calculated.
          if ((F != 0))
          {
            BoolinflectionX1 = true;
            BoolinflectionX2 = true;
          }
          worstdVpt = 0;
          strFn = "";
          worstdV = 9191.1919;

          #region SINE SPECIFICS
          // generate Function then inflection point calcs

          dVs = new double[0];
          // dVs holds one absolute vertical residual per data point, in the same order as the
          // data.
          Array.Resize(ref dVs, dblarrayY.GetLength(0));

          vpt = 9191.1919;
          // Evaluates the fitted curve at each data X. strFn depends only on the fitted
          // parameters, so rebuilding it on each pass gives the same text every time. For example,
          // Y = 7 against a model value of 6.5 gives dV = 0.5.
          for (int ipt = 0; ipt <= dblarrayX.GetUpperBound(0); ipt++)
          {
            if (GlobalVars.SineCurveXunits == "DEG")
            {
              vpt = Fo + A * Math.Sin(F * (dblarrayX[ipt] + Phi) * degToRad);
              strFn = strSineAxis1 + " = " + Fo.ToString(cmd_Xunits_Formatted) + " + " + A.ToString(cmd_Xunits_Formatted) +
                    " *  SinDeg( " + F.ToString(cmd_Xunits_Formatted) + " * ( " + strSineAxis2 + " + " + Phi.ToString(cmd_Xunits_Formatted) + " ))";
            } else if (GlobalVars.SineCurveXunits == "GON")
            {
              vpt = Fo + A * Math.Sin(F * (dblarrayX[ipt] + Phi) * gonToRad);
              strFn = strSineAxis1 + " = " + Fo.ToString(cmd_Xunits_Formatted) + " + " + A.ToString(cmd_Xunits_Formatted) +
                    " *  SinGon( " + F.ToString(cmd_Xunits_Formatted) + " * ( " + strSineAxis2 + " + " + Phi.ToString(cmd_Xunits_Formatted) + " ))";
            } else if (GlobalVars.SineCurveXunits == "RAD")
            {
              vpt = Fo + A * Math.Sin(F * (dblarrayX[ipt] + Phi));
              strFn = strSineAxis1 + " = " + Fo.ToString(cmd_Xunits_Formatted) + " + " + A.ToString(cmd_Xunits_Formatted) +
                    " *  SinRad( " + F.ToString(cmd_Xunits_Formatted) + " * ( " + strSineAxis2 + " + " + Phi.ToString(cmd_Xunits_Formatted) + " ))";
            } else if (GlobalVars.SineCurveXunits.StartsWith("OTHER,"))
            {
              vpt = Fo + A * Math.Sin(F * (dblarrayX[ipt] + Phi) * degToRad);
              strFn = strSineAxis1 + " = " + Fo.ToString(cmd_Xunits_Formatted) + " + " + A.ToString(cmd_Xunits_Formatted) +
                    " *  SinDeg( " + F.ToString(cmd_Xunits_Formatted) + " * ( " + strSineAxis2 + " + " + Phi.ToString(cmd_Xunits_Formatted) + " ))";
            }
            dVs[ipt] = Math.Abs(dblarrayY[ipt] - vpt);
            if (ipt == 0)
            {
              worstdV = dVs[ipt];
              // worstdVpt is 1-based, so the report's lookup subtracts 1. The first point seeds the
              // maximum, so ties keep the earliest point.
              worstdVpt = ipt + 1;
            } else if (dVs[ipt] > worstdV)
            {
              worstdV = dVs[ipt];
              worstdVpt = ipt + 1;
            }
          }

          // Zero-slope points sit where the phase F·(X + Phi) equals 90 and 270 degrees, so X =
          // (90 − F·Phi)/F. For example, F = 4 and Phi = 10 give X1 = 12.5 and X2 = 57.5.
          if (GlobalVars.SineCurveXunits == "DEG")
          {
            inflectionX1 = (90d - F * Phi) / F;
            inflectionX2 = (270d - F * Phi) / F;
            // Passes the data's X maximum and minimum along with the fitted parameters; both X
            // estimates come back by ref, and the Y values are computed from the model at the
            // returned positions.
            FindInflectionX_SineCurve(dblarrayX.Max(), dblarrayX.Min(), F, Phi, Fo, A, ref inflectionX1, ref inflectionX2);
            inflectionY1 = Fo + A * Math.Sin(F * (inflectionX1 + Phi) * degToRad);
            inflectionY2 = Fo + A * Math.Sin(F * (inflectionX2 + Phi) * degToRad);
          } else if (GlobalVars.SineCurveXunits == "GON")
          {
            // 100 and 300 gons are the quarter and three-quarter points of a 400-gon cycle.
            inflectionX1 = (100d - F * Phi) / F;
            inflectionX2 = (300d - F * Phi) / F;
            FindInflectionX_SineCurve(dblarrayX.Max(), dblarrayX.Min(), F, Phi, Fo, A, ref inflectionX1, ref inflectionX2);
            inflectionY1 = Fo + A * Math.Sin(F * (inflectionX1 + Phi) * gonToRad);
            inflectionY2 = Fo + A * Math.Sin(F * (inflectionX2 + Phi) * gonToRad);
          } else if (GlobalVars.SineCurveXunits == "RAD")
          {
            // π/2 and 3π/2 radians are the quarter and three-quarter points of a cycle.
            inflectionX1 = (Math.PI / 2 - F * Phi) / F;
            inflectionX2 = (3 * Math.PI / 2 - F * Phi) / F;
            FindInflectionX_SineCurve(dblarrayX.Max(), dblarrayX.Min(), F, Phi, Fo, A, ref inflectionX1, ref inflectionX2);
            inflectionY1 = Fo + A * Math.Sin(F * (inflectionX1 + Phi));
            inflectionY2 = Fo + A * Math.Sin(F * (inflectionX2 + Phi));
          } else if (GlobalVars.SineCurveXunits.StartsWith("OTHER,"))
          {
            inflectionX1 = (90d - F * Phi) / F;
            inflectionX2 = (270d - F * Phi) / F;
            FindInflectionX_SineCurve(dblarrayX.Max(), dblarrayX.Min(), F, Phi, Fo, A, ref inflectionX1, ref inflectionX2);
            inflectionY1 = Fo + A * Math.Sin(F * (inflectionX1 + Phi) * degToRad);
            inflectionY2 = Fo + A * Math.Sin(F * (inflectionX2 + Phi) * degToRad);
          }
          #endregion SINE SPECIFICS

          #region establish application fitted curve points

          // Both curve arrays are sized to the density before the clamp below, so their length
          // keeps the value set earlier.
          GlobalVars.CurvePtX = new double[0];
          GlobalVars.CurvePtY = new double[0];
          Array.Resize(ref GlobalVars.CurvePtX, GlobalVars.aSineCurveDensity);
          Array.Resize(ref GlobalVars.CurvePtY, GlobalVars.aSineCurveDensity);

          // A density of at least 2 keeps the divisor in the step calculation at 1 or more.
          if ((GlobalVars.aSineCurveDensity <= 1))
            GlobalVars.aSineCurveDensity = 2;

          // Even spacing across the data's X range. For example, X from 0 to 100 with a density of
          // 21 gives dx = 5 and points 0, 5, …, 100.
          double dx = Math.Abs((dblarrayX.Max() - dblarrayX.Min()) / (GlobalVars.aSineCurveDensity - 1));
          i1 = 0;
          for (i1 = 0; i1 <= GlobalVars.CurvePtX.GetUpperBound(0); i1++)
          {
            if ((i1 == 0))
            {
              GlobalVars.CurvePtX[0] = dblarrayX.Min();
            } else
            {
              // Each X is the previous one plus dx, starting at the smallest data X.
              GlobalVars.CurvePtX[i1] = GlobalVars.CurvePtX[i1 - 1] + dx;
            }
            if ((GlobalVars.SineCurveXunits == "DEG"))
            {
              GlobalVars.CurvePtY[i1] = Fo + A * Math.Sin(F * (GlobalVars.CurvePtX[i1] + Phi) * degToRad);
            } else if ((GlobalVars.SineCurveXunits == "GON"))
            {
              GlobalVars.CurvePtY[i1] = Fo + A * Math.Sin(F * (GlobalVars.CurvePtX[i1] + Phi) * gonToRad);
            } else if ((GlobalVars.SineCurveXunits == "RAD"))
            {
              GlobalVars.CurvePtY[i1] = Fo + A * Math.Sin(F * (GlobalVars.CurvePtX[i1] + Phi));
            } else if (GlobalVars.SineCurveXunits.StartsWith("OTHER,"))
            {
              GlobalVars.CurvePtY[i1] = Fo + A * Math.Sin(F * (GlobalVars.CurvePtX[i1] + Phi) * degToRad);
            }
          }
          #endregion establish application fitted curve points

          // The formula text and the show flag are stored in GlobalVars before the chart is
          // redrawn.
          GlobalVars.theSineCurveFormula = strFn;
          GlobalVars.showSineCurve = true;

          // Redraws the selected points from the raw coordinate arrays, then restores the pane's
          // scale.
          PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot);
          chart1.RestoreScale(chart1.GraphPane);

          #region  display frame
          // display a frame with the fit and values
          msg = "ref:" + '\n';
          // The report starts with the current info-box text as its reference.
          msg += lblInfoBox.Text.Trim() + '\n';
          msg += '\n';
          msg += msgEqn + '\n';
          msg += '\n';
          msg += '\n';
          msg += "user Sine Curve Settings:" + '\n';
          msg += "   Horizontal Axis Units {est}=  " + GlobalVars.SineCurveXunits + '\n';

          if ((GlobalVars.boolConstrainFreq))
          {
            msg += "   Frequency Constraint:  " + GlobalVars.FreqMin.ToString() + " <= F <= " + GlobalVars.FreqMax.ToString() + '\n';
          }
          msg += "   Sine Curve Density=  " + GlobalVars.aSineCurveDensity.ToString() + '\n';
          msg += '\n';
          msg += "Fitted Equation (rounded per user settings):" + '\n';
          msg = msg + "   " + strFn + '\n';
          msg += '\n';
          msg += "Fitted Parameters:*" + '\n';
          // The parameters are listed unrounded, unlike the rounded equation text above.
          msg = msg + "    O= " + Fo.ToString() + '\n';
          msg = msg + "    A= " + A.ToString() + '\n';
          msg = msg + "    F= " + F.ToString() + '\n';
          msg = msg + "    Phi= " + Phi.ToString() + '\n';
          msg += "   *per: 'PB2-NIST_trace.pdf' @install folder" + '\n';
          if ((GlobalVars.boolConstrainFreq))
          {
            msg += "    {user constraints may deviate 'Best-Fit'}" + '\n';
          }
          msg += '\n';
          msg += "Curve points @ 1st derivative = 0  {Inflections}:" + '\n';
          // Both flags are false only when F is 0.
          if (!BoolinflectionX1 && !BoolinflectionX2)
          {
            msg += "Inflections Not Calculated." + '\n';
          }
          if (BoolinflectionX1)
          {
            msg = msg + "   (H1, V1)= (" + inflectionX1.ToString() + ", " + inflectionY1.ToString() + ")" + '\n';
          }
          if (BoolinflectionX2)
          {
            msg = msg + "   (H2, V2)= (" + inflectionX2.ToString() + ", " + inflectionY2.ToString() + ")" + '\n';
          }
          msg += '\n';
          // worstdVpt is 1-based, so the array lookup subtracts 1.
          msg = msg + "WorstFit (dV)= " + worstdV.ToString() + '\n';
          msg = msg + "      @ fit point (" + dblarrayX[worstdVpt - 1].ToString() + ", " + dblarrayY[worstdVpt - 1].ToString() + ")" + '\n';
          msg += '\n';
          msg += '\n';
          // msgReport is the saved report text, taken before the save question is appended.
          string msgReport = msg;
          msg += "save  Report & Image  for this curve  ?";

          // OK goes on to saving. Cancel leaves the fitted curve on the chart and stops.
          System.Windows.Forms.DialogResult Response = MessageBox.Show(msg,
                "Fitted Sinusoidal Equation Parameters/Statistics:", System.Windows.Forms.MessageBoxButtons.OKCancel);
          bool boolWantDistToCurve = false;
          string FullPath = "";
          #endregion display frame

          #region register best fit Sine curve values; msg
          string FileSpec = "";

          bool fileNameIsGood = false;
          bool boolReportOpen = false;
          System.IO.StreamWriter strWriter;

          // This return skips the final cursor reset, so the cursor is reset here.
          if ((Response == System.Windows.Forms.DialogResult.Cancel))
          {
            msg = "SAVE Curve Fit has been CANCELED by user." + '\n';
            msg += "Save procedure Terminated.";
            MessageBox.Show(msg, "PntBreak2; Curve Fit:");
            Cursor.Current = Cursors.Default;
            return;
          }
          GlobalVars.theSineCurveFormula = strFn;

          string s = "Include listing of the " + dVs.GetLength(0).ToString() + " point Fits in Report?";
          // Button2 makes "No" the default answer, so the point listing is left out unless the
          // user picks Yes.
          Response = MessageBox.Show(s, "Best-Fit Sine Curve Report:", System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
          if ((Response == System.Windows.Forms.DialogResult.Yes))
          {
            boolWantDistToCurve = true;
          }

          DateTime dtNow = System.DateTime.Now;
          // The suggested file name comes from the current local date and time: spaces become
          // underscores and colons are removed.
          string sID = "PlotRpt-" + dtNow.ToString().Trim() + ".txt";
          sID = sID.Replace(" ", "_");
          sID = sID.Replace(":", "");

          // With no remembered folder, the save starts from the parent of the application-data
          // folder. On Windows version 6 and later it moves up one more level, out of AppData.
          if (aSavePath.Trim() == "")
          {
            aSavePath = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;

            if ((Environment.OSVersion.Version.Major >= 6))
            {
              // newer Windows O/S version; "\AppData" subpath used for config & user subfolders
              aSavePath = System.IO.Directory.GetParent(aSavePath).ToString();
            }
          }
          // Replaces any path separators or colons left in the culture-formatted date and time, so
          // the suggested name has no folder parts.
          sID = sID.Replace('/', 'x');
          sID = sID.Replace('\\', 'x');
          sID = sID.Replace(':', 'x');
          FileSpec = aSavePath + '\\' + sID;
          SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
          SaveFileDialog1.Title = "PntBreak2 Plot Report; select filename/path for Report Save:";
          SaveFileDialog1.DefaultExt = "txt";
          SaveFileDialog1.CheckPathExists = true;
          SaveFileDialog1.InitialDirectory = aSavePath;
          SaveFileDialog1.FileName = sID;

          Response = System.Windows.Forms.DialogResult.None;

          Response = SaveFileDialog1.ShowDialog(this);
          // Cancel blanks the file name. new FileInfo("") then throws, and the catch below marks
          // the name as unusable.
          if ((Response == System.Windows.Forms.DialogResult.Cancel))
          {
            SaveFileDialog1.FileName = "";
          }
          FullPath = SaveFileDialog1.FileName.Trim();

          fileNameIsGood = true;
          try
          {
            // check for exists & overwrite as part of standard:
            FileInfo finfo = new FileInfo(FullPath);
            // A name whose folder does not exist is rejected without writing anything.
            if (((!System.IO.Directory.Exists(finfo.DirectoryName))))
            {
              fileNameIsGood = false;
            } else
            {
              // Remembers the chosen folder as the starting point for the next save.
              aSavePath = finfo.DirectoryName;
              if (System.IO.File.Exists(FullPath))
              {
                msg = "File already exists:" + '\n';
                msg += "  " + FullPath + '\n';
                msg += '\n';
                msg += "Overwrite ?" + '\n';
                Response = MessageBox.Show(msg,
                      "PntBreak2; Curve Fit Report File Save:", System.Windows.Forms.MessageBoxButtons.OKCancel);
                if (Response == System.Windows.Forms.DialogResult.Cancel)
                {
                  fileNameIsGood = false;
                }
              }
            }
          } catch
          {
            fileNameIsGood = false;
          }

          if (fileNameIsGood)
          {
            boolReportOpen = false;
            // Created outside the inner try, so a failure to create the file is reported by the
            // outer catch.
            strWriter = System.IO.File.CreateText(FullPath);
            // boolReportOpen marks an open writer, so the catch block closes it exactly once.
            boolReportOpen = true;
            try
            {
              Cursor.Current = Cursors.WaitCursor;
              DateTime dt = System.DateTime.Now;
              strWriter.WriteLine("Report START: " + dt.ToString());
              strWriter.WriteLine("report file= " + FullPath.Trim());
              strWriter.WriteLine();
              // The image sits beside the report: dots in the file name, not in its folder,
              // become "~" and ".bmp" is appended. For example, "rpt.txt" becomes "rpt~txt.bmp".
              s = Path.Combine(Path.GetDirectoryName(FullPath), Path.GetFileName(FullPath).Replace(".", "~")).Trim() + ".bmp";
              // The using block disposes the chart image once it has been saved.
              using (Image plotImage = chart1.MasterPane.GetImage()) { plotImage.Save(s); }
              strWriter.WriteLine("plot image=  " + s);
              strWriter.WriteLine();
              strWriter.WriteLine(msgReport);

              if (boolWantDistToCurve)
              {
                strWriter.WriteLine("Vertical Axis Delta between fit points and fitted Curve:");
                i1 = 0;
                // Point numbers in this listing start at 0, while the worst-fit index above is
                // 1-based.
                for (i1 = 0; i1 <= dVs.GetUpperBound(0); i1++)
                {
                  strWriter.WriteLine("Pt# " + i1.ToString().Trim() + " (" + dblarrayX[i1].ToString() + ", " + dblarrayY[i1].ToString() +
                        ")  :  Fit= " + dVs[i1].ToString());
                }
                strWriter.WriteLine();
              }

              strWriter.WriteLine();
              strWriter.WriteLine("report file= " + FullPath.Trim());
              strWriter.WriteLine("Report END: " + dt.ToString());
              // Cleared right after Close so the catch below does not close the writer a second
              // time.
              strWriter.Close();
              boolReportOpen = false;
              msg = "Curve Fit Report:" + '\n';
              msg = msg + "  " + FullPath.Trim() + '\n';
              msg += '\n';
              msg += "Curve Fit Plot Image:" + '\n';
              msg = msg + "  " + s.Trim() + '\n';
              msg += '\n';
              msg += " {Report+Image may be consolidated/edited within Wordpad or similar;" + '\n';
              msg += "  This message copied to the Clipboard}";
              // Copies the confirmation text so the user can paste the report and image paths
              // elsewhere.
              Clipboard.SetText(msg.Trim());
              MessageBox.Show(msg, "PntBreak2; Curve Fit Report Confirmation:");
            } catch (Exception exSW)
            {
              if (boolReportOpen)
              {
                strWriter.Close();
                boolReportOpen = false;
              }
              Cursor.Current = Cursors.Default;
              msg = "Problem producing Report:" + '\n';
              msg = msg + " error desc: " + exSW.Message + '\n';
              MessageBox.Show(msg, "PntBreak2; Curve Fit Exception:");
            }
          } else
          {
            // One message covers all three causes, because a cancelled dialog, a missing folder
            // and a refused overwrite each leave fileNameIsGood false.
            msg = "[Cancel] selected  -or-" + '\n';
            msg += "File Path NOT found  -or-" + '\n';
            msg += "File Exists w/ No user Overwrite." + '\n';
            msg += '\n';
            msg += "     path or file prompt/entry (ref):" + '\n';
            msg = msg + "      " + aSavePath + '\n';
            msg += '\n';
            msg += '\n';
            msg += "Curve Fit Report SAVE TERMINATED;" + '\n';
            MessageBox.Show(msg, "PntBreak2; Curve Fit Report SAVE:");
          }
          #endregion register best fit Sine curve values; msg
        } else
        {
          // Reached when CompileFile or Compute returned less than 1; the chart has already been
          // cleared.
          Cursor.Current = Cursors.Default;
          msg = "Unable to fit the data." + '\n';
          msg += "Procedure Terminated.";
          MessageBox.Show(msg, "Fit Sine Equation:");
        }
        #endregion report mean values

        #endregion run NLREG process

        #endregion  geenrate Sine fit plot
      }
      catch (Exception exp)
      {
        // Any exception not caught by the report's own handler ends the procedure with its message
        // shown to the user.
        string szMsg;
        szMsg = "Unable to properly perform task:" + '\n';
        szMsg = szMsg + "  Exception Description: " + exp.Message + '\n';
        System.Windows.Forms.MessageBox.Show(szMsg, "Sine Curve Calculate:");
      }
      // Reached after normal completion or the outer catch. Branches that return have already
      // reset the cursor.
      Cursor.Current = Cursors.Default;
    }
  }
}
