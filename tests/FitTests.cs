/*
 * Drives the fit commands of frmPntBreak2 through its menus and checks the formulas, drawn curves,
 * messages and saved files they produce. Each test plots points with Ui.Plot and queues dialog
 * handlers with Ui.Answer before running the menu command. It then reads the results from
 * GlobalVars and from the message texts collected in Ui.Seen. FitSine and FitLine wrap this
 * sequence: the caller's handlers answer the fit's own dialog, and a fixed Cancel, Ok pair answers
 * the two that follow.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PntBreak2.Tests
{
    public class FitTests
    {
        /// <summary>Plots a dozen points on y = 5 + 3 sin(2 (x + 10)), x in degrees, and fits a sinusoid to them.</summary>
        static void FitSine(frmPntBreak2 f, params Action<Form>[] dialogs)
        {
            // Twelve x values, 0, 15, ..., 165 degrees; at frequency 2 they span 330 degrees of
            // phase, nearly one full cycle.
            double[] x = Enumerable.Range(0, 12).Select(i => i * 15.0).ToArray();
            Ui.Plot(f, x, x.Select(v => 5 + 3 * Math.Sin(2 * (v + 10) * Math.PI / 180)).ToArray());
            Ui.Answer(dialogs);
            // These fixed answers come after the caller's handlers, so every sine test ends with
            // the fit's save step canceled.
            Ui.Answer(Ui.Cancel, Ui.Ok);
            Ui.Menu(f, "Analysis", "Fit", "Sinusoid", "Calculate");
        }

        [Fact]
        public void SineFitFindsOffsetAmplitudeAndFrequencyAndDrawsTheCurve()
        {
            Ui.With(f =>
            {
                FitSine(f, Ui.Press("btnOK"));
                // Only the offset 5, amplitude 3 and frequency 2 are compared, rounded to three
                // places; the phase after "Axis1 + " is left unchecked.
                Assert.StartsWith("Axis2 = 5.000 + 3.000 *  SinDeg( 2.000 * ( Axis1 + ", GlobalVars.theSineCurveFormula);
                Assert.Contains("Fitted Equation (rounded per user settings):\n   " + GlobalVars.theSineCurveFormula, Ui.Seen[1]);
                Assert.StartsWith("SAVE Curve Fit has been CANCELED", Ui.Seen[2]);
                // The drawn curve has 100 points, and the last one lands on the last data x, 165:
                // 5 + 3 sin(2 * 175°) = 5 + 3 sin 350° ≈ 4.479, compared to three places.
                Assert.Equal(100, GlobalVars.aSineCurve.Points.Count);
                Assert.Equal(5 + 3 * Math.Sin(2 * (165 + 10) * Math.PI / 180), GlobalVars.aSineCurve.Points[99].Y, 3);
                Assert.Equal(GlobalVars.theSineCurveFormula, f.chart1.GraphPane.Title.Text);
                Assert.True(f.Enabled, "the main window takes clicks after the fit");
                // the points are drawn once, not also by the scatter curve from before the fit
                Assert.Single(f.chart1.GraphPane.CurveList.Where(c => c.Points.Count > 0 && ((ZedGraph.LineItem)c).Symbol.Type == ZedGraph.SymbolType.Plus));

                // Clear empties the curve and restores the plain axis title that the fit had
                // replaced with the formula.
                Ui.Menu(f, "Analysis", "Fit", "Clear");
                Assert.Equal(0, GlobalVars.aSineCurve.Points.Count);
                Assert.Equal("Axis1 | Axis2", f.chart1.GraphPane.Title.Text);
            });
        }

        [Fact]
        public void TheSineFitWorksWithinAFrequencyConstraint()
        {
            Ui.With(f =>
            {
                // The bounds 1.5 to 2.5 bracket the true frequency 2, so the fit must still find
                // it and report the bounds in its result text.
                FitSine(f, s =>
                {
                    Ui.Find<CheckBox>(s, "cbConstrainFreq").Checked = true;
                    Ui.Find<TextBox>(s, "txtFreqMin").Text = "1.5";
                    Ui.Find<TextBox>(s, "txtFreqMax").Text = "2.5";
                    Ui.Press("btnOK")(s);
                });
                Assert.Contains("Frequency Constraint:  1.5 <= F <= 2.5", Ui.Seen[1]);
                Assert.StartsWith("Axis2 = 5.000 + 3.000 *  SinDeg( 2.000 * ( Axis1 + ", GlobalVars.theSineCurveFormula);
            });
        }

        [Fact]
        public void OtherUnitsFitWhateverTheirCycleAndARefusedCycleIsNotKept()
        {
            Ui.With(f =>
            {
                FitSine(f, s =>
                {
                    // Zero x units per cycle is invalid; BeginInvoke defers the click and the
                    // close to the dialog's message loop, and Ui.Ok answers the refusal shown in
                    // between.
                    Ui.Find<RadioButton>(s, "rbOTHER").Checked = true;
                    Ui.Find<TextBox>(s, "txtXunitsPerCycle").Text = "0";
                    // the refusal keeps the dialog open; the user then closes it
                    s.BeginInvoke(new Action(() => { Ui.Find<Button>(s, "btnOK").PerformClick(); s.Close(); }));
                }, Ui.Ok);
                Assert.StartsWith("Problem with OTHER x units definition.", Ui.Seen[1]);
                // The refused setting leaves the x units at "DEG".
                Assert.Equal("DEG", GlobalVars.SineCurveXunits);

                FitSine(f, s =>
                {
                    Ui.Find<RadioButton>(s, "rbOTHER").Checked = true;
                    Ui.Find<TextBox>(s, "txtXunitsPerCycle").Text = "10";
                    Ui.Press("btnOK")(s);
                });
                // A valid cycle length is stored as "OTHER," followed by the number, and on the
                // same data the offset, amplitude and frequency come out as they do in degrees.
                Assert.Equal("OTHER,10", GlobalVars.SineCurveXunits);
                Assert.StartsWith("Axis2 = 5.000 + 3.000 *  SinDeg( 2.000 * ( Axis1 + ", GlobalVars.theSineCurveFormula);
            });
        }

        [Fact]
        public void TheFitsWorkWhereTheDecimalSeparatorIsAComma()
        {
            Ui.With(f =>
            {
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Under de-DE, decimals are written with a comma; the finally block restores the
                // thread's culture even when an assertion fails, so the change does not outlast
                // this test.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    FitSine(f, Ui.Press("btnOK"));
                    Assert.StartsWith("Axis2 = 5,000 + 3,000 *  SinDeg( 2,000 * ( Axis1 + ", GlobalVars.theSineCurveFormula);
                    // Under the comma culture, a fractional x of 0.5 and y = 2x + 1 must still
                    // give slope 2,000 and intercept 1,000.
                    double[] x = { 0, 0.5, 2, 3, 4 };
                    FitLine(f, x, x.Select(v => 2 * v + 1).ToArray(), Ui.Press("btnOK"));
                    Assert.Equal("Axis2 =  ( 2,000 * Axis1 ) + 1,000", GlobalVars.theLineCurveFormula);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            });
        }

        [Fact]
        public void FewerThanFivePointsStopTheSineFitAndFewerThanTwoTheLineFit()
        {
            Ui.With(f =>
            {
                // Four points are one short of the sine fit's minimum of five, and one point is
                // one short of the line fit's two; each command shows only its refusal, which
                // Ui.Ok acknowledges.
                Ui.Plot(f, new[] { 1.0, 2, 3, 4 }, new[] { 1.0, 2, 1, 2 });
                Ui.Answer(Ui.Ok);
                Ui.Menu(f, "Analysis", "Fit", "Sinusoid", "Calculate");
                Ui.Plot(f, new[] { 1.0 }, new[] { 1.0 });
                Ui.Answer(Ui.Ok);
                Ui.Menu(f, "Analysis", "Fit", "Line", "Calculate");
                // Seen holding exactly these two texts shows that neither command went on to open
                // further dialogs.
                Assert.Equal(new[] { "Less than 5 Points Found.\nProcedure Terminated.", "Less than 2 Points Found.\nProcedure Terminated." }, Ui.Seen);
            });
        }

        /// <summary>
        /// Plots the points, runs Line, Calculate and returns the second-to-last collected message,
        /// which the tests read as the line fit's report.
        /// </summary>
        static string FitLine(frmPntBreak2 f, double[] x, double[] y, params Action<Form>[] dialogs)
        {
            Ui.Plot(f, x, y);
            Ui.Answer(dialogs);
            Ui.Answer(Ui.Cancel, Ui.Ok);
            Ui.Menu(f, "Analysis", "Fit", "Line", "Calculate");
            return Ui.Seen[Ui.Seen.Count - 2];
        }

        [Fact]
        public void LineFitFindsSlopeAndInterceptWithItsWorstFit()
        {
            double[] x = { 0, 1, 2, 3, 4 };
            Ui.With(f =>
            {
                // y = 2x + 1 exactly, so the fit has slope 2, intercept 1 and no residual.
                string result = FitLine(f, x, x.Select(v => 2 * v + 1).ToArray(), Ui.Press("btnOK"));
                Assert.Equal("Axis2 =  ( 2.000 * Axis1 ) + 1.000", GlobalVars.theLineCurveFormula);
                Assert.Contains("    M= 2", result);
                Assert.Contains("WorstFit (OrthoD)= ", result);
                Assert.True(GlobalVars.alineCurve.Points.Count > 0);
                Assert.True(f.Enabled, "the main window takes clicks after the fit");

                // one point 1 above the line: its orthogonal distance is 1/sqrt(5) less what the fit takes
                result = FitLine(f, x, new[] { 1.0, 3, 6, 7, 9 }, Ui.Press("btnOK"));
                Assert.Contains("@ fit point (2, 6)", result);
            });
        }

        [Fact]
        public void AConstraintPointOffTheDataPullsTheLineTowardIt()
        {
            double[] x = { 0, 1, 2, 3, 4 };
            double[] y = x.Select(v => 2 * v + 1).ToArray();
            Ui.With(f =>
            {
                string result = FitLine(f, x, y, s =>
                {
                    Ui.Find<CheckBox>(s, "cbConstrainPt").Checked = true;
                    Ui.Find<TextBox>(s, "txtConstrainX").Text = "2";
                    Ui.Find<TextBox>(s, "txtConstrainY").Text = "15";
                    Ui.Press("btnOK")(s);
                });
                Assert.True(GlobalVars.boolConstrainLine);
                // Splitting "Axis2 =  ( m * Axis1 ) + b" on these separators puts m at index 1 and
                // b at index 3.
                string[] line = GlobalVars.theLineCurveFormula.Split(new[] { "( ", " * ", " ) + " }, StringSplitOptions.None);
                double m = double.Parse(line[1]), b = double.Parse(line[3]);
                // the constraint point (2, 15) lies 10 above the unconstrained line 2x + 1 at x = 2
                Assert.True(m * 2 + b > 5 + 1, GlobalVars.theLineCurveFormula);
                Assert.Contains("calc'd dist {PC to fitted line}= ", result);

                // a coordinate that is not a number is refused, and the line is fitted without the constraint
                FitLine(f, x, y, s =>
                {
                    Ui.Find<CheckBox>(s, "cbConstrainPt").Checked = true;
                    Ui.Find<TextBox>(s, "txtConstrainX").Text = "two";
                    Ui.Press("btnOK")(s);
                }, Ui.Ok);
                // The report and the message after it, which FitLine reads from the end, both
                // follow the refusal, so the refusal is third from last.
                Assert.StartsWith("Problem with Line Constraint:", Ui.Seen[Ui.Seen.Count - 3]);
                Assert.False(GlobalVars.boolConstrainLine);
                Assert.Equal("Axis2 =  ( 2.000 * Axis1 ) + 1.000", GlobalVars.theLineCurveFormula);
            });
        }

        [Fact]
        public void PointsThatShareOneXGiveTheVerticalLine()
        {
            Ui.With(f =>
            {
                // Three points at x = 3 have no finite slope, so the fit gives "Axis1 = 3.000" and
                // draws a vertical segment at x = 3 that reaches the highest y, 9.
                FitLine(f, new[] { 3.0, 3, 3 }, new[] { 1.0, 5, 9 }, Ui.Press("btnOK"));
                Assert.Equal("Axis1 = 3.000", GlobalVars.theLineCurveFormula);
                Assert.True(((ZedGraph.PointPairList)GlobalVars.alineCurve.Points).All(p => p.X == 3));
                Assert.Equal(9, ((ZedGraph.PointPairList)GlobalVars.alineCurve.Points).Max(p => p.Y), 6);
            });
        }

        [Fact]
        public void TheLineFitSavesItsReportAndImageWhereTheUserSays()
        {
            // a dot in the folder's name stays; the one in the file's name makes the image's name
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pb2.reports")).FullName;
            string report = Path.Combine(folder, "line-report.txt");
            string image = Path.Combine(folder, "line-report~txt.bmp");
            // Old files are deleted first so that files left by an earlier run cannot satisfy the
            // assertions.
            File.Delete(report);
            File.Delete(image);
            Ui.With(f =>
            {
                Ui.Plot(f, new[] { 0.0, 1, 2 }, new[] { 1.0, 3, 5 });
                // Answers in order: OK on the fit dialog, Ok on the next message, Yes on the
                // following form, then the save dialog, whose editable combo box takes the path
                // before Save is clicked, and finally Ok on the closing notice.
                Ui.Answer(Ui.Press("btnOK"), Ui.Ok, f2 => f2.DialogResult = DialogResult.Yes, d =>
                {
                    d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = report;
                    d.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                }, Ui.Ok);
                Ui.Menu(f, "Analysis", "Fit", "Line", "Calculate");
                Assert.StartsWith("Line Fit Report:\n  " + report, Ui.Seen.Last());
                string text = File.ReadAllText(report);
                Assert.Contains("plot image=  " + image, text);
                Assert.Contains(GlobalVars.theLineCurveFormula, text);
                // The report numbers points from 0, so the third point, (2, 5), is Pt# 2.
                Assert.Contains("Pt# 2 (2, 5)", text);
                Assert.True(new FileInfo(image).Length > 0);
            });
        }
    }
}
