/*
 * Collects the settings for a best-fit line, read from and written back to GlobalVars: an optional
 * point the line must pass through and a line density. When the form is shown, its boxes are
 * filled from GlobalVars. The check box enables only the coordinate boxes for the axes currently
 * plotted, given by HAxisPlot and VAxisPlot with values 1 to 3. OK validates those coordinates,
 * sets boolConstrainLine, stores the density and closes the form, so callers read the results from
 * GlobalVars afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PntBreak2 { 
    public partial class frmLineCurveSettings : Form {
        public frmLineCurveSettings(){
            InitializeComponent();
        }

        /// <summary>
        /// All three boxes are disabled first so that unchecking, or a change in plotted axes,
        /// leaves only the plotted axes enabled; for example HAxisPlot=1 and VAxisPlot=3 enables X
        /// and Z while Y stays disabled.
        /// </summary>
        private void cbConstrainPt_CheckedChanged(object sender, EventArgs e){
            txtConstrainX.Enabled = false;
            txtConstrainY.Enabled = false;
            txtConstrainZ.Enabled = false;
            if (cbConstrainPt.Checked){
                if(GlobalVars.HAxisPlot==1){ txtConstrainX.Enabled = true; }
                if(GlobalVars.HAxisPlot==2){ txtConstrainY.Enabled = true; }
                if(GlobalVars.HAxisPlot==3){ txtConstrainZ.Enabled = true; }
                if(GlobalVars.VAxisPlot==1){ txtConstrainX.Enabled = true; }
                if(GlobalVars.VAxisPlot==2){ txtConstrainY.Enabled = true; }
                if(GlobalVars.VAxisPlot==3){ txtConstrainZ.Enabled = true; }
            
            }
        
        }

        /// <summary>
        /// Any required coordinate left blank or not a number sets IsValidEntry to false, which
        /// reports the problem and switches the constraint off rather than keeping old values.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e){
            bool IsValidEntry;
            IsValidEntry = true;
            if (cbConstrainPt.Checked){
                GlobalVars.boolConstrainLine = false;
            
                double aCoordinate;
                // One variable is reused for all three parses; each coordinate is stored only if
                // its own parse succeeds.
                aCoordinate =0;
                // Each coordinate is stored as soon as it parses, even if a later one fails; for
                // example, with axes 1 and 2 plotted, X "3.5" and Y "abc", LineConstrainX becomes
                // 3.5 but the constraint is still switched off.
                if (txtConstrainX.Text != null && txtConstrainX.Text.Trim() != "" ){
                if(GlobalVars.HAxisPlot==1 || GlobalVars.VAxisPlot==1){
                        // A text that does not parse falls through and counts as invalid below.
                        if (double.TryParse(txtConstrainX.Text,out aCoordinate)){
                            GlobalVars.LineConstrainX = aCoordinate;
                            // Skipping ahead avoids marking a valid, required coordinate as invalid.
                            goto XChecked;
                        }
                        }
                }
                // Reached when the box is blank or not a number, or the axis is not plotted; only
                // a required axis counts as invalid.
                if(GlobalVars.HAxisPlot==1 || GlobalVars.VAxisPlot==1){
                    IsValidEntry = false; }
            XChecked:

            if (txtConstrainY.Text != null && txtConstrainY.Text.Trim() != "" ){
                // The same check as for X, applied to axis 2.
                if(GlobalVars.HAxisPlot==2 || GlobalVars.VAxisPlot==2){
                        if (double.TryParse(txtConstrainY.Text,out aCoordinate)){
                            GlobalVars.LineConstrainY = aCoordinate;
                            goto YChecked;
                        }
                        }
                }
                 if(GlobalVars.HAxisPlot==2 || GlobalVars.VAxisPlot==2){
                    IsValidEntry = false; }
            YChecked:

            if (txtConstrainZ.Text != null && txtConstrainZ.Text.Trim() != "" ){
                // The same check as for X, applied to axis 3.
                if(GlobalVars.HAxisPlot==3 || GlobalVars.VAxisPlot==3){
                        if (double.TryParse(txtConstrainZ.Text,out aCoordinate)){
                            GlobalVars.LineConstrainZ = aCoordinate;
                            goto ZChecked;
                        }
                        }
                }
                 if(GlobalVars.HAxisPlot==3 || GlobalVars.VAxisPlot==3){
                    IsValidEntry = false; }
            ZChecked:

                if (IsValidEntry == false){
                GlobalVars.boolConstrainLine = false;
                // The message is built with '\n' characters so each part shows on its own line in
                // the box.
                string strmsg;
                strmsg = "Problem with Line Constraint:" + '\n';
                strmsg = strmsg + '\n';
                strmsg = strmsg + "Point Coordinates NOT acceptable;" + '\n';
                strmsg = strmsg + "  insure coordinates are valid NUMBERS." + '\n';
                strmsg = strmsg + '\n';
                strmsg = strmsg + "Line Constraint Terminated." + '\n';
                MessageBox.Show(strmsg, "Best-Fit Line Constraint:");
                }else{ GlobalVars.boolConstrainLine = true; }
        }else{ GlobalVars.boolConstrainLine = false;}

            int density;
            // A blank or non-integer density falls back to 100, and a negative one is made
            // positive, so "-250" becomes 250; "0" is kept as 0.
            if (this.txtLineCurveDensity.Text.Trim() != "" && int.TryParse(this.txtLineCurveDensity.Text.Trim(), out density)){
                    GlobalVars.aLineCurveDensity = Math.Abs(density);
            }else{ GlobalVars.aLineCurveDensity = 100;}
            
            // The form has no control box, so OK is the only way to close it, and settings are
            // saved to GlobalVars before closing.
            this.Close();
        }
        /// <summary>
        /// The boxes are refilled from GlobalVars each time the form is shown, so the previous
        /// settings appear again.
        /// </summary>
        private void frmLineCurveSettings_Shown(object sender, EventArgs e){
            txtConstrainX.Text = "";
            txtConstrainY.Text = "";
            txtConstrainZ.Text = "";
            if (GlobalVars.LineConstrainX != null){
                txtConstrainX.Text = GlobalVars.LineConstrainX.ToString(); }
            if (GlobalVars.LineConstrainY != null){
                txtConstrainY.Text = GlobalVars.LineConstrainY.ToString(); }
            if (GlobalVars.LineConstrainZ != null){
                txtConstrainZ.Text = GlobalVars.LineConstrainZ.ToString(); }

            // Checked changes raise CheckedChanged, which enables the boxes for the plotted axes;
            // the coordinate texts are set before this so they are already filled when enabled.
            cbConstrainPt.Checked = false;
            if (GlobalVars.boolConstrainLine == true){
                cbConstrainPt.Checked = true; }

            // A stored density of zero or less is shown as 100, the same default that OK applies
            // to blank input.
            txtLineCurveDensity.Text = "100";
            if (GlobalVars.aLineCurveDensity > 0) {
                txtLineCurveDensity.Text = GlobalVars.aLineCurveDensity.ToString().Trim(); }
        }

        /// <summary>
        /// Left empty; all initial values are set in the Shown handler.
        /// </summary>
        private void frmLineCurveSettings_Load(object sender, EventArgs e){

        }
    }
}
