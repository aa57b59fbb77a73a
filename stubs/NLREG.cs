// Stand-in for NLREGCOMLib.NLREG, the COM library of a nonlinear regression engine that no
// registry serves and that cannot run here. It reads the command files that PntBreak2's sine and
// line fit handlers write (Variables, Parameter, Double, Tolerance, Constrain, Sweep, assignments,
// Function, Data) and fits them, handing the least-squares minimisation to MathNet.Numerics.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.Optimization;

namespace NLREGCOMLib
{
    public class NLREG
    {
        private Dictionary<string, int> slots;          // every name: variable, parameter, double
        private List<double> startValues;               // start value of each slot
        private List<int> variables;                    // slots of the data columns, in order
        private List<int> parameters;                   // slots of the parameters, in order
        private List<KeyValuePair<int, Func<double[], double>>> assignments;
        private Func<double[], double> residual;
        private List<double[]> rows;
        private List<KeyValuePair<int, double[]>> constraints;  // parameter index, low and high
        private double[] lowerBounds, upperBounds;
        private int sweepParameter;
        private double sweepLow, sweepHigh, sweepStep;
        private double tolerance;
        private double[] fitted;

        public NLREG()
        {
            Reset();
        }

        public int Initialize(int flags)
        {
            return Reset();
        }

        public int Initialize(ref object flags)
        {
            return Reset();
        }

        private int Reset()
        {
            slots = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            startValues = new List<double>();
            variables = new List<int>();
            parameters = new List<int>();
            assignments = new List<KeyValuePair<int, Func<double[], double>>>();
            residual = null;
            rows = new List<double[]>();
            constraints = new List<KeyValuePair<int, double[]>>();
            sweepParameter = -1;
            tolerance = 1E-15;
            fitted = new double[0];
            return 1;
        }

        /// <summary>Reads a command file; 1 when it was understood, else 0.</summary>
        public int CompileFile(string path)
        {
            try
            {
                Reset();
                string text = File.ReadAllText(path);
                int dataAt = text.IndexOf("Data;", StringComparison.OrdinalIgnoreCase);
                if (dataAt < 0) { return 0; }
                foreach (string raw in text.Substring(0, dataAt).Split(';'))
                {
                    if (raw.Trim() != "") { Statement(raw.Trim()); }
                }
                lowerBounds = new double[parameters.Count];
                upperBounds = new double[parameters.Count];
                for (int i = 0; i < parameters.Count; i++)
                {
                    lowerBounds[i] = double.NegativeInfinity;
                    upperBounds[i] = double.PositiveInfinity;
                }
                foreach (KeyValuePair<int, double[]> c in constraints)
                {
                    lowerBounds[c.Key] = c.Value[0];
                    upperBounds[c.Key] = c.Value[1];
                }
                foreach (string line in text.Substring(dataAt + 5).Split('\n'))
                {
                    string[] cells = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    if (cells.Length == 0) { continue; }
                    if (cells.Length != variables.Count) { return 0; }
                    double[] row = new double[cells.Length];
                    for (int i = 0; i < cells.Length; i++) { row[i] = Number(cells[i]); }
                    rows.Add(row);
                }
                return (residual != null && parameters.Count > 0 && rows.Count > 0) ? 1 : 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private void Statement(string s)
        {
            string word = s.Split(' ', '\t')[0];
            string rest = s.Substring(word.Length).Trim();
            switch (word.ToUpperInvariant())
            {
                case "VARIABLES":
                    foreach (string name in rest.Split(',')) { variables.Add(Declare(name.Trim(), 0)); }
                    return;
                case "PARAMETER":
                    string[] p = Split2(rest);
                    parameters.Add(Declare(p[0], Number(p[1])));
                    return;
                case "DOUBLE":
                    foreach (string item in rest.Split(','))
                    {
                        string[] d = item.Split('=');
                        Declare(d[0].Trim(), d.Length > 1 ? Number(d[1].Trim()) : 0);
                    }
                    return;
                case "TOLERANCE":
                    tolerance = Number(rest);
                    return;
                case "CONSTRAIN":
                    string[] c = Split2(rest);
                    string[] range = c[1].Split(',');
                    constraints.Add(new KeyValuePair<int, double[]>(parameters.IndexOf(slots[c[0]]),
                        new[] { Number(range[0].Trim()), Number(range[1].Trim()) }));
                    return;
                case "SWEEP":
                    string[] w = Split2(rest);
                    string[] values = w[1].Split(',');
                    sweepParameter = parameters.IndexOf(slots[w[0]]);
                    sweepLow = Number(values[0].Trim());
                    sweepHigh = Number(values[1].Trim());
                    sweepStep = Number(values[2].Trim());
                    return;
                case "FUNCTION":
                    if (rest.Contains("="))
                    {
                        string[] f = Split2(rest);
                        int observed = slots[f[0]];
                        Func<double[], double> model = new Parser(f[1], slots).Parse();
                        residual = v => v[observed] - model(v);
                    }
                    else
                    {
                        int value = slots[rest];
                        residual = v => v[value];
                    }
                    return;
            }
            string[] a = Split2(s);
            assignments.Add(new KeyValuePair<int, Func<double[], double>>(slots[a[0]], new Parser(a[1], slots).Parse()));
        }

        private static string[] Split2(string s)
        {
            int at = s.IndexOf('=');
            if (at < 0) { throw new FormatException(s); }
            return new[] { s.Substring(0, at).Trim(), s.Substring(at + 1).Trim() };
        }

        /// <summary>Numbers in a command file take a decimal point, whatever the machine's culture.</summary>
        private static double Number(string s)
        {
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private int Declare(string name, double start)
        {
            if (name == "" || !char.IsLetter(name[0])) { throw new FormatException(name); }
            if (!slots.ContainsKey(name))
            {
                slots[name] = startValues.Count;
                startValues.Add(start);
            }
            startValues[slots[name]] = start;
            return slots[name];
        }

        /// <summary>
        /// Minimises the sum of the squared residuals from the parameters' start values; with a
        /// Sweep, also from each value of the swept parameter, keeping the smallest sum. Sums
        /// within 1E-9 of each other count as equal, and the earlier fit stays.
        /// </summary>
        public int Compute()
        {
            if (residual == null) { return 0; }
            double[] start = new double[parameters.Count];
            for (int i = 0; i < start.Length; i++) { start[i] = startValues[parameters[i]]; }
            fitted = (double[])start.Clone();
            double best = double.PositiveInfinity;
            List<double> sweep = new List<double> { double.NaN };  // first from the start values
            if (sweepParameter >= 0 && sweepStep > 0)
            {
                for (double x = sweepLow; x <= sweepHigh + sweepStep * 1E-9; x += sweepStep) { sweep.Add(x); }
            }
            foreach (double x in sweep)
            {
                if (!double.IsNaN(x)) { start[sweepParameter] = x; }
                double[] p = Fit(start);
                double sum = SumOfSquares(p);
                if (double.IsInfinity(best) ? sum < best : sum < best - 1E-9 * (1 + best))
                {
                    best = sum;
                    fitted = p;
                }
            }
            return double.IsInfinity(best) ? 0 : 1;
        }

        /// <summary>
        /// One least-squares fit from the given start. A constrained parameter is fitted through
        /// u, with the parameter = low + (high - low) * (sin(u) + 1) / 2, so it stays in range.
        /// </summary>
        private double[] Fit(double[] start)
        {
            double[] first = new double[start.Length];
            for (int i = 0; i < first.Length; i++)
            {
                double p = Math.Min(Math.Max(start[i], lowerBounds[i]), upperBounds[i]);
                first[i] = !Bounded(i) ? p : upperBounds[i] > lowerBounds[i]
                    ? Math.Asin(2 * (p - lowerBounds[i]) / (upperBounds[i] - lowerBounds[i]) - 1) : 0;
            }
            Vector<double> index = Vector<double>.Build.Dense(rows.Count, i => i);
            IObjectiveModel objective = ObjectiveFunction.NonlinearModel(
                (u, x) =>
                {
                    Vector<double> p = External(u);
                    return Vector<double>.Build.Dense(x.Count, i => Residual(p, rows[(int)x[i]]));
                },
                index, Vector<double>.Build.Dense(rows.Count));
            Vector<double> found = Vector<double>.Build.DenseOfArray(first);
            try
            {
                found = new LevenbergMarquardtMinimizer(1E-3, tolerance, tolerance, tolerance, 1000)
                    .FindMinimum(objective, found).MinimizingPoint;
            }
            catch (Exception)
            {
            }
            return External(found).ToArray();
        }

        private bool Bounded(int i)
        {
            return !double.IsInfinity(lowerBounds[i]) && !double.IsInfinity(upperBounds[i]);
        }

        private Vector<double> External(Vector<double> u)
        {
            return Vector<double>.Build.Dense(u.Count, i => Bounded(i)
                ? lowerBounds[i] + (upperBounds[i] - lowerBounds[i]) * (Math.Sin(u[i]) + 1) / 2 : u[i]);
        }

        private double Residual(Vector<double> p, double[] row)
        {
            double[] v = startValues.ToArray();
            for (int i = 0; i < parameters.Count; i++) { v[parameters[i]] = p[i]; }
            for (int i = 0; i < variables.Count; i++) { v[variables[i]] = row[i]; }
            foreach (KeyValuePair<int, Func<double[], double>> a in assignments) { v[a.Key] = a.Value(v); }
            return residual(v);
        }

        private double SumOfSquares(double[] p)
        {
            double sum = 0;
            Vector<double> pv = Vector<double>.Build.DenseOfArray(p);
            foreach (double[] row in rows)
            {
                double r = Residual(pv, row);
                sum += r * r;
            }
            return double.IsNaN(sum) ? double.PositiveInfinity : sum;
        }

        /// <summary>Fitted value of the index-th declared parameter.</summary>
        public double ParameterValue(int index, int which)
        {
            return fitted[index];
        }

        public double get_ParameterValue(ref object index, ref object which)
        {
            return ParameterValue(Convert.ToInt32(index), Convert.ToInt32(which));
        }

        /// <summary>
        /// Expressions: numbers, names, + - * / ^, parentheses, sqrt, SIN (radians), SIND (degrees).
        /// </summary>
        private class Parser
        {
            private readonly string text;
            private readonly Dictionary<string, int> names;
            private int at;

            public Parser(string text, Dictionary<string, int> names)
            {
                this.text = text;
                this.names = names;
            }

            public Func<double[], double> Parse()
            {
                Func<double[], double> e = Sum();
                Skip();
                if (at != text.Length) { throw new FormatException(text); }
                return e;
            }

            private void Skip()
            {
                while (at < text.Length && char.IsWhiteSpace(text[at])) { at++; }
            }

            private bool Take(char c)
            {
                Skip();
                if (at < text.Length && text[at] == c) { at++; return true; }
                return false;
            }

            private Func<double[], double> Sum()
            {
                Func<double[], double> left = Product();
                while (true)
                {
                    Func<double[], double> l = left;
                    if (Take('+')) { Func<double[], double> r = Product(); left = v => l(v) + r(v); }
                    else if (Take('-')) { Func<double[], double> r = Product(); left = v => l(v) - r(v); }
                    else { return left; }
                }
            }

            private Func<double[], double> Product()
            {
                Func<double[], double> left = Unary();
                while (true)
                {
                    Func<double[], double> l = left;
                    if (Take('*')) { Func<double[], double> r = Unary(); left = v => l(v) * r(v); }
                    else if (Take('/')) { Func<double[], double> r = Unary(); left = v => l(v) / r(v); }
                    else { return left; }
                }
            }

            private Func<double[], double> Unary()
            {
                if (Take('-')) { Func<double[], double> e = Unary(); return v => -e(v); }
                if (Take('+')) { return Unary(); }
                return Power();
            }

            private Func<double[], double> Power()
            {
                Func<double[], double> b = Atom();
                if (Take('^')) { Func<double[], double> x = Unary(); return v => Math.Pow(b(v), x(v)); }
                return b;
            }

            private Func<double[], double> Atom()
            {
                Skip();
                if (Take('('))
                {
                    Func<double[], double> e = Sum();
                    if (!Take(')')) { throw new FormatException(text); }
                    return e;
                }
                int start = at;
                if (at < text.Length && (char.IsDigit(text[at]) || text[at] == '.'))
                {
                    while (at < text.Length && (char.IsDigit(text[at]) || text[at] == '.')) { at++; }
                    if (at < text.Length && (text[at] == 'E' || text[at] == 'e'))
                    {
                        at++;
                        if (at < text.Length && (text[at] == '+' || text[at] == '-')) { at++; }
                        while (at < text.Length && char.IsDigit(text[at])) { at++; }
                    }
                    double n = Number(text.Substring(start, at - start));
                    return v => n;
                }
                while (at < text.Length && (char.IsLetterOrDigit(text[at]) || text[at] == '_')) { at++; }
                string name = text.Substring(start, at - start);
                if (name == "") { throw new FormatException(text); }
                if (Take('('))
                {
                    Func<double[], double> arg = Sum();
                    if (!Take(')')) { throw new FormatException(text); }
                    switch (name.ToUpperInvariant())
                    {
                        case "SQRT": return v => Math.Sqrt(arg(v));
                        case "SIN": return v => Math.Sin(arg(v));
                        case "SIND": return v => Math.Sin(arg(v) * Math.PI / 180);
                    }
                    throw new FormatException(name);
                }
                int slot = names[name];
                return v => v[slot];
            }
        }
    }
}
