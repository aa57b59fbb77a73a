/*
 * Shows the caller's ListBoxRecord strings in a multi-select list, adding them in batches of up to
 * 50,000: once when the form loads, then once per press of the load button. On OK it copies the
 * selected items into PickedListBoxRecord and sets DialogResult.OK. ListBoxRecord must therefore
 * be filled before the form is shown.
 */
using System;
using System.Windows.Forms;

namespace PickBox { 
    /// <summary>
    /// Lists ListBoxRecord, 50,000 records at a time, and hands back the picked ones.
    /// </summary>
    public partial class frmPickBox : Form {
        public string[] ListBoxRecord = new string[0];
        public string[] PickedListBoxRecord = new string[0];

        private const int RecordsPerLoad = 50000;

        public frmPickBox(){
            InitializeComponent();
        }

        private void frmPickBox_Load(object sender, EventArgs e){
            LoadNextRecords();
        }

        private void btnLoad50K_Click(object sender, EventArgs e){
            LoadNextRecords();
        }

        private void LoadNextRecords(){
            // The number already listed is the offset of the next batch. For example, 120,000
            // records load as 50,000, 50,000 and then 20,000, after which the button is disabled.
            int first = listBox1.Items.Count;
            int count = Math.Min(RecordsPerLoad, ListBoxRecord.Length - first);
            string[] next = new string[count];
            Array.Copy(ListBoxRecord, first, next, 0, count);
            listBox1.Items.AddRange(next);
            btnLoad50K.Enabled = listBox1.Items.Count < ListBoxRecord.Length;
        }

        private void btnOK_Click(object sender, EventArgs e){
            PickedListBoxRecord = new string[listBox1.SelectedItems.Count];
            listBox1.SelectedItems.CopyTo(PickedListBoxRecord, 0);
            this.DialogResult = DialogResult.OK;
        }
    }
}
