using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PntBreak2.Tests
{
    /// <summary>
    /// Runs every test on one UI thread, starts the main form as Program.Main does, clicks its
    /// menus and answers the modal dialogs that they open.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly ConcurrentQueue<Action<Form>> answers = new ConcurrentQueue<Action<Form>>();
        static readonly HashSet<Form> answered = new HashSet<Form>();
        static readonly HashSet<Form> waiting = new HashSet<Form>();

        /// <summary>Text of each modal form met, in order (a message box's message).</summary>
        public static readonly List<string> Seen = new List<string>();

        public static readonly string ExeFolder = Path.GetDirectoryName(typeof(frmPntBreak2).Assembly.Location);

        static Ui()
        {
            Thread t = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (o, e) => AnswerOpenForms();
                timer.Start();
                foreach (Action a in work.GetConsumingEnumerable()) { a(); }
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>Starts the main form, as with the given command-line file, runs the test, closes it.</summary>
        public static void With(Action<frmPntBreak2> test, string commandLineFile = "")
        {
            Run(() =>
            {
                GlobalVars.strCommandLineFileSpec = commandLineFile;
                frmPntBreak2 f = new frmPntBreak2();
                try
                {
                    f.Show();
                    Pump(() => f.lblInfoBox.Text != "");
                    test(f);
                }
                finally
                {
                    while (answers.TryDequeue(out Action<Form> left)) { }
                    f.Close();
                    f.Dispose();
                }
            });
        }

        /// <summary>Runs a test on the UI thread from the program's starting settings, with no files beside it.</summary>
        public static void Run(Action test)
        {
            Exception failure = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    Reset();
                    test();
                }
                catch (Exception e) { failure = e; }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromMinutes(3))) { throw new TimeoutException("the UI thread is blocked"); }
            if (failure != null) { ExceptionDispatchInfo.Capture(failure).Throw(); }
        }

        static void Reset()
        {
            File.Delete(Path.Combine(ExeFolder, "PntBreak2_Settings.txt"));
            File.Delete(Path.Combine(ExeFolder, "PntBreak2_Screens.loc"));
            Seen.Clear();
            GlobalVars.HAxisPlot_cmdLine = 0;
            GlobalVars.VAxisPlot_cmdLine = 0;
            GlobalVars.HAxisPlot = 1;
            GlobalVars.VAxisPlot = 2;
            GlobalVars.HAxisDir = "LR";
            GlobalVars.VAxisDir = "BT";
            GlobalVars.Hdecimal = 3;
            GlobalVars.Vdecimal = 3;
            GlobalVars.HoverPts = "N";
            GlobalVars.LabelPts = "";
            GlobalVars.LabelEveryNthPoint = 1;
            GlobalVars.DoingWhiskers = false;
            GlobalMethods.SetAllCurvesShowToFALSE();
            GlobalVars.SineCurveXunits = "DEG";
            GlobalVars.boolConstrainFreq = false;
            GlobalVars.aSineCurveDensity = 100;
            GlobalVars.boolConstrainLine = false;
            GlobalVars.LineConstrainX = GlobalVars.LineConstrainY = GlobalVars.LineConstrainZ = null;
            GlobalVars.aLineCurveDensity = 100;
            GlobalVars.aPressedKey = "";
        }

        /// <summary>Queues the answers to the next modal forms; one left unanswered is cancelled.</summary>
        public static void Answer(params Action<Form>[] steps)
        {
            foreach (Action<Form> s in steps) { answers.Enqueue(s); }
        }

        /// <summary>A modal form is answered on the tick after the one that first sees it, once it is shown.</summary>
        static void AnswerOpenForms()
        {
            answered.RemoveWhere(f => !f.Visible);
            waiting.RemoveWhere(f => !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || answered.Contains(f)) { continue; }
                if (waiting.Add(f)) { continue; }
                waiting.Remove(f);
                answered.Add(f);
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(message != null ? (string)message.GetValue(f) : f.Text);
                Action<Form> answer;
                if (answers.TryDequeue(out answer)) { answer(f); }
                else { f.DialogResult = DialogResult.Cancel; }
            }
        }

        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        /// <summary>Clicks a button after the answer returns, so a message box that the click opens is answered too.</summary>
        public static Action<Form> Press(string button)
        {
            return f => f.BeginInvoke(new Action(() => Find<Button>(f, button).PerformClick()));
        }

        public static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a menu item by its captions, e.g. "Tools", "Settings".</summary>
        public static void Menu(frmPntBreak2 f, params string[] path)
        {
            f.Activate();
            Pump(() => Form.ActiveForm == f);
            ToolStripItemCollection items = f.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string caption in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
                items = item.DropDownItems;
            }
            item.PerformClick();
            Pump(() => true);
        }

        public static void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (!until() && DateTime.Now < end);
        }

        /// <summary>Raises a control's event as a user's click or key does.</summary>
        public static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
            Pump(() => true);
        }

        /// <summary>The curve of the points plotted last.</summary>
        public static LineItem Scatter(frmPntBreak2 f)
        {
            return f.chart1.GraphPane.CurveList.OfType<LineItem>().Last(c => c.Symbol.Type == SymbolType.Plus);
        }

        /// <summary>Loads points as the program holds them and replots them with Zoom/Pan > Extents.</summary>
        public static void Plot(frmPntBreak2 f, double[] x, double[] y)
        {
            GlobalVars.NameCoord = x.Select((v, i) => "T" + i).ToArray();
            GlobalVars.XrawCoord = x;
            GlobalVars.YrawCoord = y;
            GlobalVars.ZrawCoord = new double[x.Length];
            Menu(f, "Tools", "Zoom/Pan", "Extents");
        }
    }
}
