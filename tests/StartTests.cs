/*
 * Tests that start the frmPntBreak2 window through the Ui helper and check the plot, the info
 * label, the menu, the message boxes and the window position archive. Ui.With hands a started form
 * to the checks, with an optional file argument. Ui.Run runs code on which the test builds its own
 * form. Ui.Answer is set before a step that raises a message box, and Ui.Seen then holds that
 * box's text. The whiskers test sets static GlobalVars flags before plotting.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PntBreak2.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWithoutFilePlotsTheDemoPointsWithNamesOnHover()
        {
            Ui.With(f =>
            {
                Assert.Equal("embedded Test Data:", f.lblInfoBox.Text);
                Assert.Equal("Axis1 | Axis2", f.chart1.GraphPane.Title.Text);
                var points = Ui.Scatter(f).Points;
                Assert.Equal(17, points.Count);
                Assert.Equal(100.002, points[1].X);
                Assert.Equal(100.004, points[3].Y);
                Assert.True(f.chart1.IsShowPointValues);
                // The point's Tag carries its name, which the chart shows on hover because
                // IsShowPointValues is on.
                Assert.Equal("P+x", points[1].Tag);
                // the chart follows the window that the start resized
                Assert.True(f.chart1.Width > 0.9 * f.ClientSize.Width, f.chart1.Width + " of " + f.ClientSize.Width);
                Assert.True(f.chart1.Height > 0.8 * f.ClientSize.Height, f.chart1.Height + " of " + f.ClientSize.Height);
            });
        }

        [Fact]
        public void WindowPositionIsRestoredFromTheArchiveAndSavedOnClose()
        {
            string loc = Path.Combine(Ui.ExeFolder, "PntBreak2_Screens.loc");
            Ui.Run(() =>
            {
                var screen = Screen.PrimaryScreen.Bounds;
                // Ten lines: screen height and width, then two groups of four. The form takes its
                // bounds from the second group, read as top, left, height, width, so 60,70,520,720
                // become Top 60, Left 70, Height 520, Width 720.
                File.WriteAllLines(loc, new[] { screen.Height, screen.Width, 40, 50, 500, 700, 60, 70, 520, 720 }.Select(i => i.ToString()));
                var f = new frmPntBreak2();
                f.Show();
                // A filled info label marks the end of startup.
                Ui.Pump(() => f.lblInfoBox.Text != "");
                Assert.Equal(new[] { 70, 60, 720, 520 }, new[] { f.Left, f.Top, f.Width, f.Height });
                f.Left = 90;
                f.Activate();
                Ui.Pump(() => Form.ActiveForm == f);
                f.Close();
                // An empty Seen means closing raised no message box.
                Assert.Equal("", string.Join("|", Ui.Seen));
                // Index 7 holds the left edge of the second group, so the move to 90 must be
                // written back.
                Assert.Equal("90", File.ReadAllLines(loc)[7]);
            });
        }

        [Fact]
        public void StartWithPointsFileShowsTheDemonstrationNoticeAndPlotsTheDemoPoints()
        {
            string file = Path.GetTempFileName();
            // Even a readable points file leads to the demonstration notice and the embedded
            // points.
            File.WriteAllText(file, "A,1,2,3\nB,4,5,6\n");
            Ui.Answer(Ui.Ok);
            Ui.With(f =>
            {
                Assert.StartsWith("PntBreak2 is in demonstration mode", Ui.Seen.Single());
                Assert.False(f.MainMenuStrip.Items[0].Enabled);
                Assert.Equal(17, Ui.Scatter(f).Points.Count);
                Assert.Equal("embedded Test Data:", f.lblInfoBox.Text);
            }, file);
        }

        [Fact]
        public void ReadDataFileReadsCommaAndTabFieldsSkipsShortLinesAndReportsMissingFiles()
        {
            string file = Path.GetTempFileName();
            // The "short,1" line has too few fields and the blank line is skipped, while the
            // tab-separated Q2 line is read, so two points remain.
            File.WriteAllText(file, "P1,100.0005,200,-123.9, Point named 'P1'\nshort,1\n\nQ2\t-1.5\t2\t3\n");
            MethodInfo read = typeof(frmPntBreak2).GetMethod("ReadDataFile", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui.Run(() =>
            {
                var f = new frmPntBreak2();
                // ReadDataFile fills its arrays and count through by-ref parameters, which Invoke
                // writes back into args.
                object[] args = { file, new string[0], new double[0], new double[0], new double[0], 0 };
                read.Invoke(f, args);
                Assert.Equal(new[] { "P1", "Q2" }, (string[])args[1]);
                Assert.Equal(new[] { 100.0005, -1.5 }, (double[])args[2]);
                Assert.Equal(new[] { 200.0, 2 }, (double[])args[3]);
                Assert.Equal(new[] { -123.9, 3 }, (double[])args[4]);
                Assert.Equal(2, args[5]);

                Ui.Answer(Ui.Ok);
                args = new object[] { file + ".missing", new string[0], new double[0], new double[0], new double[0], 0 };
                read.Invoke(f, args);
                Assert.Equal("Data Base Not Found", Ui.Seen.Last());
                // A missing file leaves one empty name.
                Assert.Equal(new[] { "" }, (string[])args[1]);
                f.Dispose();
            });
        }

        [Fact]
        public void TheWhiskersViewShowsTheWorstFitWithoutScalesOrHoverText()
        {
            Ui.With(f =>
            {
                GlobalVars.DoingWhiskers = true;
                GlobalVars.Whiskers_aWorstFit = 0.25;
                // The name's spaces are trimmed in the label, giving "@ P7".
                GlobalVars.Whiskers_aWorstFitPtName = " P7 ";
                Ui.Plot(f, new[] { 1.0, 2, 3 }, new[] { 4.0, 5, 6 });
                Assert.Equal("Whiskers, WorstFit= 0.25 @ P7", f.lblInfoBox.Text);
                Assert.False(f.chart1.IsShowPointValues);
                Assert.False(f.chart1.GraphPane.XAxis.Scale.IsVisible);
                Assert.Equal(3, Ui.Scatter(f).Points.Count);
            });
        }
    }
}
