/*
 * Holds the program-wide state as static fields, so every form reads and writes the same values
 * without passing them between forms. The fields cover the loaded point arrays, the plot settings
 * that frmSettings loads, edits and saves, and the fitted-curve points, formulas and ZedGraph
 * LineItem objects.
 */
using ZedGraph;

namespace PntBreak2
{
    /// <summary>
    /// State shared by the forms: the loaded points, the plot settings and the fitted curves.
    /// </summary>
    public static class GlobalVars
    {
        // command line
        public static string strCommandLineFileSpec = "";
        public static int HAxisPlot_cmdLine;
        public static int VAxisPlot_cmdLine;
        public static string strInComingPointsFile = "";
        public static string aPressedKey = "";
        public static int aMaxAxisValue;

        // points
        public static string[] NameCoord = { };
        public static double[] XrawCoord = { };
        public static double[] YrawCoord = { };
        public static double[] ZrawCoord = { };

        // settings (frmSettings)
        public static int HAxisPlot = 1;
        /// <summary>
        /// Axis numbers are 1-based, like HAxisPlot. frmSettings stores the combo's SelectedIndex +
        /// 1, so Axis1 to Axis3 become 1 to 3.
        /// </summary>
        public static int VAxisPlot = 2;
        /// <summary>
        /// Only "RL" here, and "TB" for VAxisDir, are tested. frmSettings shows any other value as
        /// LR or BT.
        /// </summary>
        public static string HAxisDir = "LR";
        public static string VAxisDir = "BT";
        /// <summary>
        /// Kept within 0 to 10 when set from the form's spinners. A value read from the settings
        /// file is taken unchecked.
        /// </summary>
        public static int Hdecimal = 3;
        public static int Vdecimal = 3;
        /// <summary>
        /// Letter flags tested with Contains: "N" for name and "C" for coordinates. So "NC" means
        /// both and "" means neither. LabelPts works the same way.
        /// </summary>
        public static string HoverPts = "N";
        public static string LabelPts = "";
        /// <summary>
        /// At least 1 when set from the form's spinner. A value read from the settings file is
        /// taken unchecked.
        /// </summary>
        public static int LabelEveryNthPoint = 1;

        // whiskers view
        public static bool DoingWhiskers;
        public static double Whiskers_aWorstFit;
        public static string Whiskers_aWorstFitPtName = "";

        // fitted curves
        public static double[] CurvePtX = { };
        public static double[] CurvePtY = { };
        public static bool showSineCurve;
        public static bool showLineCurve;
        public static LineItem aSineCurve;
        public static LineItem alineCurve;
        public static string theSineCurveFormula = "";
        public static string theLineCurveFormula = "";

        // sine fit (frmSineCurveXunits)
        public static string SineCurveXunits = "DEG";
        public static bool boolConstrainFreq;
        public static double FreqMin;
        public static double FreqMax;
        public static int aSineCurveDensity = 100;

        // line fit (frmLineCurveSettings)
        public static bool boolConstrainLine;
        public static double? LineConstrainX;
        public static double? LineConstrainY;
        public static double? LineConstrainZ;
        public static int aLineCurveDensity = 100;
    }
}
