/*
 * Checks frmPickBox, the list from which points are chosen for viewing, both through the main
 * window's Tools menu and on its own. Pick builds a dialog handler that selects the given list
 * rows and presses OK, so a test can queue it with Ui.Answer ahead of the menu command.
 */
using System.Linq;
using System.Windows.Forms;
using PickBox;
using Xunit;

namespace PntBreak2.Tests
{
    public class PickBoxTests
    {
        static System.Action<Form> Pick(params int[] items)
        {
            return f =>
            {
                var box = (frmPickBox)f;
                // SetSelected adds each given row to the selection; with no rows, OK is pressed on
                // an empty selection.
                foreach (int i in items) { box.listBox1.SetSelected(i, true); }
                Ui.Press("btnOK")(box);
            };
        }

        [Fact]
        public void PickingThreePointsPlotsExactlyThose()
        {
            Ui.With(f =>
            {
                Ui.Answer(Pick(13, 2, 7), Ui.Ok);
                Ui.Menu(f, "Tools", "Pick Points to View");
                // Three rows are chosen and three are found; the scatter then holds only those
                // points, with their names as tags and their x values.
                Assert.StartsWith("\n3 of 3 ITEMs found", Ui.Seen[1]);
                var points = Ui.Scatter(f).Points;
                Assert.Equal(new[] { "P-x", "P+x+y+z", "C1" }, Enumerable.Range(0, points.Count).Select(i => (string)points[i].Tag));
                Assert.Equal(new[] { -100.003, 100.008, -25.001 }, Enumerable.Range(0, points.Count).Select(i => points[i].X));
            });
        }

        [Fact]
        public void PickingNothingSaysNothingSelected()
        {
            Ui.With(f =>
            {
                // With no row selected, OK ends in a "Nothing Selected" message instead of a plot.
                Ui.Answer(Pick(), Ui.Ok);
                Ui.Menu(f, "Tools", "Pick Points to View");
                Assert.StartsWith("Nothing Selected", Ui.Seen[1]);
            });
        }

        [Fact]
        public void ListAllListsEveryPointWithItsCoordinates()
        {
            Ui.With(f =>
            {
                string[] listed = null;
                Ui.Answer(b =>
                {
                    listed = ((frmPickBox)b).listBox1.Items.Cast<string>().ToArray();
                    Ui.Press("btnOK")(b);
                });
                Ui.Menu(f, "Tools", "Data", "List ALL");
                // 17 entries; each row reads index, colon, name, then x, y and z separated by
                // commas, as row 1 shows.
                Assert.Equal(17, listed.Length);
                Assert.Equal("1:  P+x, 100.002, 0.002, 0.002", listed[1]);
            });
        }

        [Fact]
        public void ThePickBoxLoadsFiftyThousandRecordsAtATime()
        {
            Ui.Run(() =>
            {
                // With 50,001 records the box shows the first 50,000 and enables btnLoad50K; one
                // click adds the last record and disables the button because nothing remains.
                var box = new frmPickBox { ListBoxRecord = Enumerable.Range(0, 50001).Select(i => i.ToString()).ToArray() };
                box.Show();
                Assert.Equal(50000, box.listBox1.Items.Count);
                Assert.True(box.btnLoad50K.Enabled);
                box.btnLoad50K.PerformClick();
                Assert.Equal(50001, box.listBox1.Items.Count);
                Assert.False(box.btnLoad50K.Enabled);
                box.Dispose();
            });
        }
    }
}
