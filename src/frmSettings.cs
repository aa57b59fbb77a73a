/*
 * Edits and persists the plot settings held in GlobalVars. ReadSettings loads them from a
 * nine-line text file beside the executable. The Shown handler copies the GlobalVars values into
 * the controls each time the form appears. OK copies the controls back, writes the file and sets
 * DialogResult.OK. The line order that WriteSettings writes must match the indexes ReadSettings
 * parses.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PntBreak2 { 
    public partial class frmSettings : Form {
        public frmSettings(){
            InitializeComponent();
        }

        /// <summary>
        /// The settings file sits beside the executable, like PntBreak2_Screens.loc; one value a line.
        /// </summary>
        private static string SettingsFilespec(){
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "PntBreak2_Settings.txt");
        }

        /// <summary>
        /// Loads the plot settings; a missing or unreadable file leaves the current values.
        /// </summary>
        public void ReadSettings(){
            try{
                string[] s = File.ReadAllLines(SettingsFilespec());
                // All five numbers are parsed before any field is set. A bad number, or a file
                // shorter than nine lines, therefore throws before anything changes. The string
                // lines at indexes 2, 3, 6 and 7 are taken as they are.
                int h = int.Parse(s[0]), v = int.Parse(s[1]), hd = int.Parse(s[4]), vd = int.Parse(s[5]), nth = int.Parse(s[8]);
                GlobalVars.HAxisPlot = h;
                GlobalVars.VAxisPlot = v;
                GlobalVars.HAxisDir = s[2];
                GlobalVars.VAxisDir = s[3];
                GlobalVars.Hdecimal = hd;
                GlobalVars.Vdecimal = vd;
                GlobalVars.HoverPts = s[6];
                GlobalVars.LabelPts = s[7];
                GlobalVars.LabelEveryNthPoint = nth;
            }
            catch{
            }
        }

        public void WriteSettings(){
            try{
                File.WriteAllLines(SettingsFilespec(), new string[] {
                    GlobalVars.HAxisPlot.ToString(), GlobalVars.VAxisPlot.ToString(),
                    GlobalVars.HAxisDir, GlobalVars.VAxisDir,
                    GlobalVars.Hdecimal.ToString(), GlobalVars.Vdecimal.ToString(),
                    GlobalVars.HoverPts, GlobalVars.LabelPts, GlobalVars.LabelEveryNthPoint.ToString() });
            }
            catch (Exception ex){
                // The new values stay in GlobalVars even when the save fails, and the OK handler
                // still goes on to set DialogResult.
                MessageBox.Show(ex.Message + '\n' + "Full Read & Write Access must be available to the folder where PntBreak2 is installed.", "Save Settings:");
            }
        }

        private void frmSettings_Shown(object sender, EventArgs e){
            // The stored values must lie within the controls' ranges: axis 1 to 3, decimals 0 to
            // 10, and Nth at least 1. ReadSettings does not check them, and an out-of-range
            // SelectedIndex or Value throws here.
            cmbHAxis.SelectedIndex = GlobalVars.HAxisPlot - 1;
            cmbVAxis.SelectedIndex = GlobalVars.VAxisPlot - 1;
            // Only "RL" and "TB" select the second entry. Anything else, including an empty
            // string, shows LR or BT.
            cmbHAxisDir.SelectedIndex = GlobalVars.HAxisDir.Trim() == "RL" ? 1 : 0;
            cmbVAxisDir.SelectedIndex = GlobalVars.VAxisDir.Trim() == "TB" ? 1 : 0;
            nudHdecimal.Value = GlobalVars.Hdecimal;
            nudVdecimal.Value = GlobalVars.Vdecimal;
            cbHoverName.Checked = GlobalVars.HoverPts.Contains("N");
            cbHoverCoord.Checked = GlobalVars.HoverPts.Contains("C");
            cbLabelName.Checked = GlobalVars.LabelPts.Contains("N");
            cbLabelCoord.Checked = GlobalVars.LabelPts.Contains("C");
            nudEveryNth.Value = GlobalVars.LabelEveryNthPoint;
        }

        /// <summary>
        /// Stores the choices and saves them; the form is only hidden, since it is shown again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e){
            // Adds back the 1 subtracted in the Shown handler, so Axis1 is stored as 1.
            GlobalVars.HAxisPlot = cmbHAxis.SelectedIndex + 1;
            GlobalVars.VAxisPlot = cmbVAxis.SelectedIndex + 1;
            // The Text of a DropDownList combo is its selected item, so this stores exactly one of
            // the listed values, for example "LR" or "RL".
            GlobalVars.HAxisDir = cmbHAxisDir.Text;
            GlobalVars.VAxisDir = cmbVAxisDir.Text;
            GlobalVars.Hdecimal = (int)nudHdecimal.Value;
            GlobalVars.Vdecimal = (int)nudVdecimal.Value;
            // Builds the letter flags in N-then-C order. Both boxes ticked gives "NC", and none
            // gives "".
            GlobalVars.HoverPts = (cbHoverName.Checked ? "N" : "") + (cbHoverCoord.Checked ? "C" : "");
            GlobalVars.LabelPts = (cbLabelName.Checked ? "N" : "") + (cbLabelCoord.Checked ? "C" : "");
            GlobalVars.LabelEveryNthPoint = (int)nudEveryNth.Value;
            WriteSettings();
            this.DialogResult = DialogResult.OK;
        }
    }
}
