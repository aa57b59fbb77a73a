/*
 * Checks frmSettings both as a dialog opened from the Tools menu and as the reader and writer of
 * the settings file. Choices made in the dialog replot the chart from GlobalVars. WriteSettings
 * and ReadSettings move those same GlobalVars values to and from PntBreak2_Settings.txt in
 * Ui.ExeFolder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PntBreak2.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ChoosingAxis1OverAxis3ReplotsTheZCoordinatesWithCoordinateHoverText()
        {
            Ui.With(f =>
            {
                Ui.Answer(s =>
                {
                    // The vertical axis starts at index 1; index 2 switches it to Axis3, and
                    // horizontal direction index 1 reverses the x axis.
                    Assert.Equal(1, Ui.Find<ComboBox>(s, "cmbVAxis").SelectedIndex);
                    Ui.Find<ComboBox>(s, "cmbVAxis").SelectedIndex = 2;
                    Ui.Find<ComboBox>(s, "cmbHAxisDir").SelectedIndex = 1;
                    Ui.Find<NumericUpDown>(s, "nudHdecimal").Value = 1;
                    Ui.Find<CheckBox>(s, "cbHoverName").Checked = false;
                    Ui.Find<CheckBox>(s, "cbHoverCoord").Checked = true;
                    Ui.Press("btnOK")(s);
                });
                Ui.Menu(f, "Tools", "Settings");
                Assert.Equal("Axis1 | Axis3", f.chart1.GraphPane.Title.Text);
                var points = Ui.Scatter(f).Points;
                Assert.Equal(17, points.Count);
                Assert.Equal(100.006, points[5].Y);
                Assert.True(f.chart1.GraphPane.XAxis.Scale.IsReverse);
                // The hover text now shows coordinates with one decimal instead of names; point 1
                // reads 100.0 and 0.0 for Axis1 and Axis3.
                Assert.Equal("100.0\n#\n0.0", points[1].Tag);
                // The settings form stays undisposed after OK, so it can be shown again.
                Assert.False(f.theSettings.IsDisposed);
            });
        }

        [Fact]
        public void WrittenSettingsComeBackAfterARestartAndAnUnreadableFileChangesNothing()
        {
            Ui.With(f =>
            {
                GlobalVars.HAxisPlot = 3;
                GlobalVars.VAxisDir = "TB";
                GlobalVars.Vdecimal = 0;
                GlobalVars.HoverPts = "";
                GlobalVars.LabelPts = "NC";
                GlobalVars.LabelEveryNthPoint = 4;
                f.theSettings.WriteSettings();
                // Values are changed after writing so that reading back must restore them; a fresh
                // frmSettings reads the same file.
                GlobalVars.HAxisPlot = 1;
                GlobalVars.VAxisDir = "BT";
                GlobalVars.HoverPts = "N";
                GlobalVars.LabelPts = "";
                new frmSettings().ReadSettings();
                Assert.Equal(new object[] { 3, 2, "LR", "TB", 3, 0, "", "NC", 4 }, new object[] {
                    GlobalVars.HAxisPlot, GlobalVars.VAxisPlot, GlobalVars.HAxisDir, GlobalVars.VAxisDir, GlobalVars.Hdecimal,
                    GlobalVars.Vdecimal, GlobalVars.HoverPts, GlobalVars.LabelPts, GlobalVars.LabelEveryNthPoint });

                // A three-line file holds too few values, and reading it leaves every setting as
                // it was instead of taking the first lines.
                File.WriteAllText(Path.Combine(Ui.ExeFolder, "PntBreak2_Settings.txt"), "1\n1\nLR\n");
                new frmSettings().ReadSettings();
                Assert.Equal(3, GlobalVars.HAxisPlot);
                Assert.Equal(2, GlobalVars.VAxisPlot);
            });
        }
    }
}
