/*
 * Dialog that edits shared sine-curve settings held in GlobalVars: the horizontal units code, the
 * frequency limits and their on/off flag, and the curve density. On Shown it copies the current
 * GlobalVars values into the controls. OK validates the entries, writes them back and closes the
 * form. The radio-button and check-box handlers only enable or disable the text boxes that belong
 * to the selected option. The units code is "DEG", "GON", "RAD" or "OTHER," followed by the number
 * of x units per cycle, and Shown parses the same format that OK writes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PntBreak2
{
    public partial class frmSineCurveXunits : System.Windows.Forms.Form
    {
        public frmSineCurveXunits()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The old code is kept so it can be put back if the Other entry is rejected, because
            // the field is cleared before the radio buttons are checked.
            string previousXunits = GlobalVars.SineCurveXunits;
            GlobalVars.SineCurveXunits = "";
            if (rbDEGREEs.Checked)
            {
                GlobalVars.SineCurveXunits = "DEG";
            }
            else if (rbGONs.Checked)
            {
                GlobalVars.SineCurveXunits = "GON";
            }
            else if (rbRADIANs.Checked)
            {
                GlobalVars.SineCurveXunits = "RAD";
            }
            else if (rbOTHER.Checked)
            {
                //need to check that txtOTHER is valid
                if (txtXunitsPerCycle.Text == null)
                {
                    // A missing or blank entry becomes "0", so it fails the positive-number test
                    // below instead of being accepted.
                    txtXunitsPerCycle.Text = "0";
                }
                else
                {
                    if (txtXunitsPerCycle.Text.Trim() == "")
                    {
                        txtXunitsPerCycle.Text = "0";
                    }
                }

                double aDouble = 0;
                // A failed parse leaves aDouble at 0, which is rejected the same way as zero or a
                // negative number. For example, "12.5" is stored as "OTHER,12.5".
                double.TryParse(txtXunitsPerCycle.Text, out aDouble);
                if (aDouble > 0)
                {
                    GlobalVars.SineCurveXunits = "OTHER," + txtXunitsPerCycle.Text.Trim();
                }
                else
                {
                    string prompt = "Problem with OTHER x units definition." + (Char)10;
                    prompt = prompt + "Expecting a positive number." + (Char)10;
                    prompt = prompt + "[Ok] terminated.";
                    MessageBox.Show(prompt, "Sine Curve X Units, estimate:");
                    // The rejected text is not kept: the setting goes back to its value before
                    // OK. The return skips Close, so the dialog stays open for a corrected entry
                    // and the frequency and density fields are left unsaved.
                    GlobalVars.SineCurveXunits = previousXunits;
                    return; //do not go any further
                }
            }

            // Both limits are parsed whether or not the box is checked, so Shown can show them
            // again next time. Blank or unparsable text stores 0.
            GlobalVars.boolConstrainFreq = false;
            GlobalVars.FreqMin = 0;
            if (txtFreqMin.Text != null)
            {
                if (txtFreqMin.Text.Trim() != "")
                {
                    double.TryParse(txtFreqMin.Text, out GlobalVars.FreqMin);
                }
            }
            GlobalVars.FreqMax = 0;
            if (txtFreqMax.Text != null)
            {
                if (txtFreqMax.Text.Trim() != "")
                {
                    double.TryParse(txtFreqMax.Text, out GlobalVars.FreqMax);
                }
            }
            if (cbConstrainFreq.Checked)
            {
                bool boolOK = true;
                //verify that paramerters are acceptable
                if (GlobalVars.FreqMin > GlobalVars.FreqMax)
                {
                    boolOK = false;
                }

                if (boolOK == false)
                {
                    GlobalVars.boolConstrainFreq = false;
                    string sPrompt = "Problem with Frequency Constraint:" + (Char)10;
                    sPrompt = sPrompt + (Char)10;
                    sPrompt = sPrompt + "Entered Range NOT acceptable." + (Char)10;
                    sPrompt = sPrompt + "Lower range value must be less than Upper range value." + (Char)10;
                    sPrompt = sPrompt + (Char)10;
                    sPrompt = sPrompt + "Frequency Constraint Terminated." + (Char)10;
                    MessageBox.Show(sPrompt, "Sine Curve Frequency Constraint:");
                }
                else
                {
                    GlobalVars.boolConstrainFreq = true;
                }
            }
            else
            {
                GlobalVars.boolConstrainFreq = false;
            }

            if (txtSineCurveDensity.Text.Trim() != "")
            {
                int aDensity;
                // A negative entry is made positive, so "-50" is stored as 50, and 0 stays 0. Text
                // that is not a whole number, such as "12.5", falls back to 100.
                if (int.TryParse(txtSineCurveDensity.Text, out aDensity))
                {
                    GlobalVars.aSineCurveDensity = Math.Abs(aDensity);
                }
                else
                {
                    GlobalVars.aSineCurveDensity = 100;
                }
            }
            else
            {
                GlobalVars.aSineCurveDensity = 100;
            }
            this.Close();
        }

        private void rbOTHER_Click(object sender, EventArgs e)
        {
            // Clicking a radio button leaves it checked, so in practice this branch enables the
            // box.
            if (rbOTHER.Checked)
            {
                txtXunitsPerCycle.Enabled = true;
            }
            else
            {
                txtXunitsPerCycle.Enabled = false;
            }
        }

        private void rbRADIANs_Click(object sender, EventArgs e)
        {
            txtXunitsPerCycle.Enabled = false;
        }

        private void rbGONs_Click(object sender, EventArgs e)
        {
            txtXunitsPerCycle.Enabled = false;
        }

        private void rbDEGREEs_Click(object sender, EventArgs e)
        {
            txtXunitsPerCycle.Enabled = false;
        }

        private void lblConstrainFreq_Click(object sender, EventArgs e)
        {

        }

        private void cbConstrainFreq_CheckedChanged(object sender, EventArgs e)
        {
            if (cbConstrainFreq.Checked)
            {
                txtFreqMin.Enabled = true;
                txtFreqMax.Enabled = true;
            }
            else
            {
                txtFreqMin.Enabled = false;
                txtFreqMax.Enabled = false;
            }
        }

        private void frmSineCurveXunits_Shown(object sender, EventArgs e)
        {
            // The box first receives the whole code. For "DEG", "GON" or "RAD" that text stays in
            // the box while it is disabled.
            if (GlobalVars.SineCurveXunits != null)
            {
                txtXunitsPerCycle.Text = GlobalVars.SineCurveXunits.Trim();
            }
            txtXunitsPerCycle.Text = txtXunitsPerCycle.Text.Trim();
            if (txtXunitsPerCycle.Text.StartsWith("OTHER,"))
            {
                string[] arrString = new string[0];
                arrString = txtXunitsPerCycle.Text.Split(',');
                // Only "OTHER,n" with exactly one comma keeps n. Any other split clears the box.
                if (arrString.GetUpperBound(0) == 1)
                {
                    txtXunitsPerCycle.Text = arrString[1];
                }
                else
                {
                    txtXunitsPerCycle.Text = "";
                }

                txtXunitsPerCycle.Text = txtXunitsPerCycle.Text.Trim();
                // Setting Checked from code below does not raise the Click handler, so the box is
                // enabled here for Other.
                txtXunitsPerCycle.Enabled = true;
            }

            // A missing or blank code is written back as "DEG" as soon as the form is shown, even
            // if OK is never pressed.
            if (GlobalVars.SineCurveXunits == null)
            {
                GlobalVars.SineCurveXunits = "DEG";
            }
            else if (GlobalVars.SineCurveXunits.Trim() == "")
            {
                GlobalVars.SineCurveXunits = "DEG";
            }

            if (GlobalVars.SineCurveXunits == "DEG")
            {
                rbDEGREEs.Checked = true;
            }
            else if (GlobalVars.SineCurveXunits == "GON")
            {
                rbGONs.Checked = true;
            }
            else if (GlobalVars.SineCurveXunits == "RAD")
            {
                rbRADIANs.Checked = true;
            }
            else
            {
                // Every code other than the three fixed ones selects Other, including the "OTHER,"
                // form.
                rbOTHER.Checked = true;
            }

            txtFreqMin.Text = "";
            txtFreqMax.Text = "";
            // A stored limit of 0 or less shows as an empty box.
            if (GlobalVars.FreqMin > 0)
            {
                txtFreqMin.Text = GlobalVars.FreqMin.ToString().Trim();
            }
            if (GlobalVars.FreqMax > 0)
            {
                txtFreqMax.Text = GlobalVars.FreqMax.ToString().Trim();
            }
            cbConstrainFreq.Checked = false;
            if (GlobalVars.boolConstrainFreq)
            {
                // Setting Checked raises CheckedChanged, which enables the two limit boxes.
                cbConstrainFreq.Checked = true;
            }

            txtSineCurveDensity.Text = "100";
            // A stored density of 0 or less shows the default of 100.
            if (GlobalVars.aSineCurveDensity > 0)
            {
                txtSineCurveDensity.Text = GlobalVars.aSineCurveDensity.ToString().Trim();
            }
        }

        private void frmSineCurveXunits_Load(object sender, EventArgs e)
        {

        }

    }
}
