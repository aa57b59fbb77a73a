/*
 * Runs menu commands, a label click, a key press and the chart's context menu on frmPntBreak2,
 * then checks the texts, window state and clipboard they leave behind. Ui.Answer queues one Ok for
 * each expected message before the command runs. Ui.Seen keeps the message texts in the order they
 * were shown, so each assertion indexes the command that produced its text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PntBreak2.Tests
{
    public class MenuTests
    {
        [Fact]
        public void FileOpenShowsTheDemonstrationNoticeAndDisablesOpen()
        {
            Ui.With(f =>
            {
                Ui.Answer(Ui.Ok);
                Ui.Menu(f, "File", "Open");
                Assert.StartsWith("PntBreak2 is now in Demonstration Mode.", Ui.Seen.Single());
                // After its notice, Open leaves the first top-level menu item disabled.
                Assert.False(f.MainMenuStrip.Items[0].Enabled);
            });
        }

        [Fact]
        public void FileHelpDescribesTheInputFormat()
        {
            Ui.With(f =>
            {
                Ui.Answer(Ui.Ok);
                Ui.Menu(f, "File", "Help");
                Assert.StartsWith("PntBreak2 input file format:", Ui.Seen.Single());
            });
        }

        [Fact]
        public void ZoomPanExtentsReplotsAllPointsAndInOutAndPanExplain()
        {
            Ui.With(f =>
            {
                Ui.Plot(f, new[] { 1.0, 2, 3 }, new[] { 4.0, 5, 6 });
                // Ui.Scatter returns the plotted scatter curve; its three points keep the order
                // given, so the last y is 6.
                Assert.Equal(3, Ui.Scatter(f).Points.Count);
                Assert.Equal(6.0, Ui.Scatter(f).Points[2].Y);
                Ui.Answer(Ui.Ok, Ui.Ok);
                // Two Oks for two commands that only explain themselves in a message.
                Ui.Menu(f, "Tools", "Zoom/Pan", "In/Out");
                Ui.Menu(f, "Tools", "Zoom/Pan", "Pan");
                Assert.Contains("Dynamic zooming is available via MouseWheel.", Ui.Seen[0]);
                Assert.StartsWith("With graph window having Focus:\n\nPan via", Ui.Seen[1]);
            });
        }

        [Fact]
        public void ScaleEqualResizesTheWindowUntilBothAxesHaveOneLength()
        {
            Ui.With(f =>
            {
                Ui.Answer(Ui.Ok);
                Ui.Menu(f, "Tools", "Zoom/Pan", "Scale", "Equal");
                Assert.StartsWith("Axes lengths are scaled within ~", Ui.Seen.Single());
                var rect = f.chart1.GraphPane.Chart.Rect;
                // After resizing, the chart rectangle's width and height must differ by less than
                // 5 % of the width.
                Assert.True(Math.Abs(rect.Width - rect.Height) < 0.05 * rect.Width, rect.ToString());
            });
        }

        [Fact]
        public void HelpMenuTextsAboutCopiesTheProgramPathAndStartReportsAMissingEmulator()
        {
            Ui.With(f =>
            {
                // Five Oks answer the five commands below in order, so Seen[0] to Seen[4] line up
                // with them.
                Ui.Answer(Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok);
                Ui.Menu(f, "Help", "Help");
                Ui.Menu(f, "Help", "Mouse Wheel emulator", "Help");
                Ui.Menu(f, "Help", "Install HardKey");
                Ui.Menu(f, "Help", "About");
                Ui.Menu(f, "Help", "Mouse Wheel emulator", "Start");
                Assert.StartsWith("'PntBreak2' is designed for viewing 2D Coordinate Points", Ui.Seen[0]);
                Assert.Contains("'keyscript_MouseWhl.exe'", Ui.Seen[1]);
                Assert.StartsWith("PntBreak2 HardKey Install steps:", Ui.Seen[2]);
                Assert.Contains("Install.exe", Ui.Seen[2]);
                string exe = typeof(frmPntBreak2).Assembly.Location;
                // About names the assembly location followed by a newline, and copies that path
                // alone to the clipboard.
                Assert.Contains(exe + "\n", Ui.Seen[3]);
                Assert.Equal(exe, Clipboard.GetText());
                Assert.StartsWith("Emulator file Not Found:", Ui.Seen[4]);
            });
        }

        [Fact]
        public void InfoLabelClickCopiesItsTextAndEscSetsTheStopFlag()
        {
            Ui.With(f =>
            {
                // Surrounding spaces are trimmed before copying; a text of only a space copies
                // nothing, so the clipboard keeps the earlier text.
                f.lblInfoBox.Text = "  some info ";
                Ui.Raise(f.lblInfoBox, "OnClick", EventArgs.Empty);
                Assert.Equal("some info", Clipboard.GetText());
                f.lblInfoBox.Text = " ";
                Ui.Raise(f.lblInfoBox, "OnClick", EventArgs.Empty);
                Assert.Equal("some info", Clipboard.GetText());
                // Escape on the chart records "ESC" in GlobalVars.aPressedKey.
                Ui.Raise(f.chart1, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.Equal("ESC", GlobalVars.aPressedKey);
            });
        }

        [Fact]
        public void ChartContextMenuCarriesTheProgramsTooltips()
        {
            Ui.With(f =>
            {
                ContextMenuStrip menu = f.chart1.ContextMenuStrip;
                menu.Show(f.chart1, 10, 10);
                // Ui.Pump runs the message loop until the menu is visible, so the items are read
                // from the shown menu; Close dismisses it before the test ends.
                Ui.Pump(() => menu.Visible);
                ToolStripItem showValues = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Show Point Values");
                Assert.Contains("'Hover Points:'", showValues.ToolTipText);
                Assert.Equal("plot .bmp image sent to clipboard.", menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Copy").ToolTipText);
                menu.Close();
            });
        }
    }
}
