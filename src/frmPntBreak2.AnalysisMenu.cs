/*
 * Holds the analysis-menu handlers of the main form, along with a helper that finds, for a fitted
 * sine, the x values nearest the middle of the fit range where the sine's argument reaches a
 * quarter turn and a three-quarter turn. The helper reads its angle unit from
 * GlobalVars.SineCurveXunits and returns its answers through its two ref parameters. The clear
 * handler empties every chart curve except ScatterPoints, resets the shared curve-point arrays in
 * GlobalVars and redraws the raw points.
 */
using System;
using System.Windows.Forms;
using ZedGraph;

namespace PntBreak2
{
	public partial class frmPntBreak2 : Form
	{
		private void lblInfoBox_Click(object sender, EventArgs e)
		{
			// The text is trimmed before copying, so surrounding whitespace never reaches the
			// clipboard; an empty text, which the clipboard refuses, copies nothing.
			if (lblInfoBox.Text.Trim() != "") { Clipboard.SetText(lblInfoBox.Text.Trim()); }
		}
		private void fit_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void analysis_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// While the whiskers flag is set, opening the menu disables the fit item; this handler
			// never enables it again.
			if (GlobalVars.DoingWhiskers == true)
			{
				fit_ToolStripMenuItem.Enabled = false;
			}
		}
		/// <summary>
		/// Each candidate solves aFrequency*(x + aPhi) = quarter + k*turn, where turn is 360, 400
		/// or 2π depending on the unit. The candidate closest to the middle of the fit range is
		/// kept. aOffSet and aAmplitude take no part in the result.
		/// </summary>
		private void FindInflectionX_SineCurve(double FitXmax, double FitXmin, double aFrequency, double aPhi, double aOffSet, double aAmplitude, ref double X1, ref double X2)
		{
			double multiplier = 0;
			// The incoming X1 and X2 only set the period estimate used to choose k; their old
			// values are otherwise overwritten.
			multiplier = Math.Abs(X1 - X2) * 2;
			// Equal inputs would divide by zero below, so X1 and X2 are then returned unchanged.
			if (multiplier == 0) { return; }
			double dn = 0;
			// This equals (FitXmin + FitXmax) / 2.
			double xmidpt = FitXmax - (FitXmax - FitXmin) / 2;
			dn = xmidpt / multiplier;
			// Math.Round rounds halves to even by default, so 2.5 becomes 2. The absolute value
			// keeps dn non-negative, which makes the seven k values 0, ±dn, ±(dn-1) and ±(dn+1).
			dn = Math.Abs(Math.Round(dn, 0));
			double CandidateX = 0;
			double[] xCandidate = new double[0];
			double[] xCandidate2 = new double[0];
			Array.Resize(ref xCandidate, 7);
			Array.Resize(ref xCandidate2, 7);
			// Example in degrees with f=1, phi=0, range 0..720, X1=0 and X2=180: the multiplier is
			// 360, the midpoint 360 and dn 1. The X1 candidates are 90, 450, -270, 90, -630, 90
			// and 810, so 450 wins. The X2 candidates are 270, 630, -90, 270, -450, 270 and 990,
			// so 270 wins.
			if (GlobalVars.SineCurveXunits == "DEG")
			{
				xCandidate[0] = (90 - (aFrequency * aPhi)) / aFrequency;
				xCandidate[1] = (90 + (dn * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[2] = (90 - (dn * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[3] = (90 - ((dn - 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[4] = (90 - ((dn + 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[5] = (90 + ((dn - 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[6] = (90 + ((dn + 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				CandidateX = xCandidate[0];
				for (int i = 1; i <= xCandidate.GetUpperBound(0); i++)
				{
					// The strict less-than keeps the earlier candidate on a tie, so index 0 (k=0)
					// is preferred among equals.
					if (Math.Abs(xCandidate[i] - xmidpt) < Math.Abs(CandidateX - xmidpt))
					{
						CandidateX = xCandidate[i];
					}
				}
				X1 = CandidateX;
				xCandidate2[0] = (270 - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[1] = (270 + (dn * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[2] = (270 - (dn * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[3] = (270 - ((dn - 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[4] = (270 - ((dn + 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[5] = (270 + ((dn - 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[6] = (270 + ((dn + 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				CandidateX = xCandidate2[0];
				for (int i = 1; i <= xCandidate2.GetUpperBound(0); i++)
				{
					if (Math.Abs(xCandidate2[i] - xmidpt) < Math.Abs(CandidateX - xmidpt))
					{
						CandidateX = xCandidate2[i];
					}
				}
				X2 = CandidateX;
			}
			else if (GlobalVars.SineCurveXunits == "GON")
			{
				xCandidate[0] = (100 - (aFrequency * aPhi)) / aFrequency;
				xCandidate[1] = (100 + (dn * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[2] = (100 - (dn * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[3] = (100 - ((dn - 1) * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[4] = (100 - ((dn + 1) * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[5] = (100 + ((dn - 1) * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[6] = (100 + ((dn + 1) * 400) - (aFrequency * aPhi)) / aFrequency;
				CandidateX = xCandidate[0];
				for (int i = 1; i <= xCandidate.GetUpperBound(0); i++)
				{
					if (Math.Abs(xCandidate[i] - xmidpt) < Math.Abs(CandidateX - xmidpt))
					{
						CandidateX = xCandidate[i];
					}
				}
				X1 = CandidateX;
				xCandidate2[0] = (300 - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[1] = (300 + (dn * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[2] = (300 - (dn * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[3] = (300 - ((dn - 1) * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[4] = (300 - ((dn + 1) * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[5] = (300 + ((dn - 1) * 400) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[6] = (300 + ((dn + 1) * 400) - (aFrequency * aPhi)) / aFrequency;
				CandidateX = xCandidate2[0];
				for (int i = 1; i <= xCandidate2.GetUpperBound(0); i++)
				{
					if (Math.Abs(xCandidate2[i] - xmidpt) < Math.Abs(CandidateX - xmidpt))
					{
						CandidateX = xCandidate2[i];
					}
				}
				X2 = CandidateX;
			}
			else if (GlobalVars.SineCurveXunits == "RAD")
			{
				xCandidate[0] = (Math.PI / 2 - (aFrequency * aPhi)) / aFrequency;
				xCandidate[1] = (Math.PI / 2 + (dn * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[2] = (Math.PI / 2 - (dn * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[3] = (Math.PI / 2 - ((dn - 1) * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[4] = (Math.PI / 2 - ((dn + 1) * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[5] = (Math.PI / 2 + ((dn - 1) * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[6] = (Math.PI / 2 + ((dn + 1) * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				CandidateX = xCandidate[0];
				for (int i = 1; i <= xCandidate.GetUpperBound(0); i++)
				{
					if (Math.Abs(xCandidate[i] - xmidpt) < Math.Abs(CandidateX - xmidpt))
					{
						CandidateX = xCandidate[i];
					}
				}
				X1 = CandidateX;
				xCandidate2[0] = (3 * Math.PI / 2 - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[1] = (3 * Math.PI / 2 + (dn * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[2] = (3 * Math.PI / 2 - (dn * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[3] = (3 * Math.PI / 2 - ((dn - 1) * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[4] = (3 * Math.PI / 2 - ((dn + 1) * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[5] = (3 * Math.PI / 2 + ((dn - 1) * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[6] = (3 * Math.PI / 2 + ((dn + 1) * 2 * Math.PI) - (aFrequency * aPhi)) / aFrequency;
				CandidateX = xCandidate2[0];
				for (int i = 1; i <= xCandidate2.GetUpperBound(0); i++)
				{
					if (Math.Abs(xCandidate2[i] - xmidpt) < Math.Abs(CandidateX - xmidpt))
					{
						CandidateX = xCandidate2[i];
					}
				}
				X2 = CandidateX;
			}
			else if (GlobalVars.SineCurveXunits.StartsWith("OTHER,"))
			{
				xCandidate[0] = (90 - (aFrequency * aPhi)) / aFrequency;
				xCandidate[1] = (90 + (dn * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[2] = (90 - (dn * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[3] = (90 - ((dn - 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[4] = (90 - ((dn + 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[5] = (90 + ((dn - 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate[6] = (90 + ((dn + 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				CandidateX = xCandidate[0];
				for (int i = 1; i <= xCandidate.GetUpperBound(0); i++)
				{
					if (Math.Abs(xCandidate[i] - xmidpt) < Math.Abs(CandidateX - xmidpt))
					{
						CandidateX = xCandidate[i];
					}
				}
				X1 = CandidateX;
				xCandidate2[0] = (270 - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[1] = (270 + (dn * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[2] = (270 - (dn * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[3] = (270 - ((dn - 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[4] = (270 - ((dn + 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[5] = (270 + ((dn - 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				xCandidate2[6] = (270 + ((dn + 1) * 360) - (aFrequency * aPhi)) / aFrequency;
				CandidateX = xCandidate2[0];
				for (int i = 1; i <= xCandidate2.GetUpperBound(0); i++)
				{
					if (Math.Abs(xCandidate2[i] - xmidpt) < Math.Abs(CandidateX - xmidpt))
					{
						CandidateX = xCandidate2[i];
					}
				}
				X2 = CandidateX;
			}
		}
		private void clearToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			//remove any curves
			for (int i = 0; i <= chart1.GraphPane.CurveList.Count - 1; i++)
			{
				// The scatter series is skipped so the measured points survive while every fitted
				// or drawn curve loses its points. The curve objects themselves stay in CurveList.
				if (chart1.GraphPane.CurveList[i] != ScatterPoints)
				{
					chart1.GraphPane.CurveList[i].Clear();
				}
			}
			chart1.Refresh();
			// The shared curve-point arrays are emptied as well, so later code that reads them
			// finds no leftover curve.
			Array.Resize<double>(ref GlobalVars.CurvePtX, 0);
			Array.Resize<double>(ref GlobalVars.CurvePtY, 0);
			GlobalMethods.SetAllCurvesShowToFALSE();
			// The raw points are redrawn from the form's current coordinate arrays after all curve
			// show flags have been turned off.
			PlotPoints(NameCoordToPlot, XrawCoordToPlot, YrawCoordToPlot, ZrawCoordToPlot);
			// This undoes any zoom or pan, so the view fits the replotted data again.
			chart1.RestoreScale(chart1.GraphPane);
		}
	}
}
