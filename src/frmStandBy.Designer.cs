namespace PntBreak2
{
    partial class frmStandBy
    {
        public System.Windows.Forms.Label theStdBy_Message;

        private void InitializeComponent()
        {
            this.theStdBy_Message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // theStdBy_Message
            // 
            this.theStdBy_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theStdBy_Message.Name = "theStdBy_Message";
            this.theStdBy_Message.Text = "Stand--By";
            this.theStdBy_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmStandBy
            // 
            this.ClientSize = new System.Drawing.Size(260, 70);
            this.Controls.Add(this.theStdBy_Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmStandBy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PntBreak2";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
