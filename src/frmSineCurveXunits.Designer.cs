namespace PntBreak2
{
    partial class frmSineCurveXunits
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSineCurveXunits));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblUnitsPrompt = new System.Windows.Forms.Label();
            this.txtXunitsPerCycle = new System.Windows.Forms.TextBox();
            this.rbOTHER = new System.Windows.Forms.RadioButton();
            this.rbRADIANs = new System.Windows.Forms.RadioButton();
            this.rbGONs = new System.Windows.Forms.RadioButton();
            this.rbDEGREEs = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtSineCurveDensity = new System.Windows.Forms.TextBox();
            this.lblSineCurveDensity = new System.Windows.Forms.Label();
            this.txtFreqMin = new System.Windows.Forms.TextBox();
            this.txtFreqMax = new System.Windows.Forms.TextBox();
            this.cbConstrainFreq = new System.Windows.Forms.CheckBox();
            this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblConstrainFreq = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblUnitsPrompt);
            this.groupBox1.Controls.Add(this.txtXunitsPerCycle);
            this.groupBox1.Controls.Add(this.rbOTHER);
            this.groupBox1.Controls.Add(this.rbRADIANs);
            this.groupBox1.Controls.Add(this.rbGONs);
            this.groupBox1.Controls.Add(this.rbDEGREEs);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 170);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Horizontal Axis Units:";
            // 
            // lblUnitsPrompt
            // 
            this.lblUnitsPrompt.AutoSize = true;
            this.lblUnitsPrompt.Location = new System.Drawing.Point(46, 136);
            this.lblUnitsPrompt.Name = "lblUnitsPrompt";
            this.lblUnitsPrompt.Size = new System.Drawing.Size(242, 17);
            this.lblUnitsPrompt.TabIndex = 5;
            this.lblUnitsPrompt.Text = "Aprox # of Horiz units for 1 full cycle=";
            // 
            // txtXunitsPerCycle
            // 
            this.txtXunitsPerCycle.Enabled = false;
            this.txtXunitsPerCycle.Location = new System.Drawing.Point(294, 136);
            this.txtXunitsPerCycle.Name = "txtXunitsPerCycle";
            this.txtXunitsPerCycle.Size = new System.Drawing.Size(104, 22);
            this.txtXunitsPerCycle.TabIndex = 4;
            this.txtXunitsPerCycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtXunitsPerCycle, "Enter aprox # of Xunits for 1 full Sine wave cycle.");
            // 
            // rbOTHER
            // 
            this.rbOTHER.AutoSize = true;
            this.rbOTHER.Location = new System.Drawing.Point(23, 109);
            this.rbOTHER.Name = "rbOTHER";
            this.rbOTHER.Size = new System.Drawing.Size(69, 21);
            this.rbOTHER.TabIndex = 3;
            this.rbOTHER.Text = "Other:";
            this.toolTip1.SetToolTip(this.rbOTHER, "Define your unique horizontal axis units.");
            this.rbOTHER.UseVisualStyleBackColor = true;
            this.rbOTHER.Click += new System.EventHandler(this.rbOTHER_Click);
            // 
            // rbRADIANs
            // 
            this.rbRADIANs.AutoSize = true;
            this.rbRADIANs.Location = new System.Drawing.Point(23, 82);
            this.rbRADIANs.Name = "rbRADIANs";
            this.rbRADIANs.Size = new System.Drawing.Size(186, 21);
            this.rbRADIANs.TabIndex = 2;
            this.rbRADIANs.Text = "arc_RADIANs (2Pi/circle)";
            this.toolTip1.SetToolTip(this.rbRADIANs, "The point data horizontal coordinates are in RADIAN units.");
            this.rbRADIANs.UseVisualStyleBackColor = true;
            this.rbRADIANs.Click += new System.EventHandler(this.rbRADIANs_Click);
            // 
            // rbGONs
            // 
            this.rbGONs.AutoSize = true;
            this.rbGONs.Location = new System.Drawing.Point(23, 55);
            this.rbGONs.Name = "rbGONs";
            this.rbGONs.Size = new System.Drawing.Size(171, 21);
            this.rbGONs.TabIndex = 1;
            this.rbGONs.Text = "arc_GONs (400/circle)";
            this.toolTip1.SetToolTip(this.rbGONs, "The point data horizontal coordinates are in GON units.");
            this.rbGONs.UseVisualStyleBackColor = true;
            this.rbGONs.Click += new System.EventHandler(this.rbGONs_Click);
            // 
            // rbDEGREEs
            // 
            this.rbDEGREEs.AutoSize = true;
            this.rbDEGREEs.Location = new System.Drawing.Point(23, 28);
            this.rbDEGREEs.Name = "rbDEGREEs";
            this.rbDEGREEs.Size = new System.Drawing.Size(197, 21);
            this.rbDEGREEs.TabIndex = 0;
            this.rbDEGREEs.Text = "arc_DEGREEs (360/circle)";
            this.toolTip1.SetToolTip(this.rbDEGREEs, "The point data horizontal coordinates are in DEGREE units.");
            this.rbDEGREEs.UseVisualStyleBackColor = true;
            this.rbDEGREEs.Click += new System.EventHandler(this.rbDEGREEs_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(384, 304);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(59, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.toolTip1.SetToolTip(this.btnOK, "Select to continue, using selected.");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtSineCurveDensity
            // 
            this.txtSineCurveDensity.Location = new System.Drawing.Point(171, 304);
            this.txtSineCurveDensity.Name = "txtSineCurveDensity";
            this.txtSineCurveDensity.Size = new System.Drawing.Size(119, 22);
            this.txtSineCurveDensity.TabIndex = 7;
            this.txtSineCurveDensity.Text = "100";
            this.txtSineCurveDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtSineCurveDensity, "Enter line density (# = line density ~= acuity)\r\nDefault = 100.");
            // 
            // lblSineCurveDensity
            // 
            this.lblSineCurveDensity.AutoSize = true;
            this.lblSineCurveDensity.Location = new System.Drawing.Point(29, 304);
            this.lblSineCurveDensity.Name = "lblSineCurveDensity";
            this.lblSineCurveDensity.Size = new System.Drawing.Size(136, 17);
            this.lblSineCurveDensity.TabIndex = 6;
            this.lblSineCurveDensity.Text = "Sine Curve Density=";
            this.toolTip1.SetToolTip(this.lblSineCurveDensity, "Display of the curve LINE accuracy.");
            // 
            // txtFreqMin
            // 
            this.txtFreqMin.Enabled = false;
            this.txtFreqMin.Location = new System.Drawing.Point(28, 51);
            this.txtFreqMin.Name = "txtFreqMin";
            this.txtFreqMin.Size = new System.Drawing.Size(104, 22);
            this.txtFreqMin.TabIndex = 1;
            this.txtFreqMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtFreqMin, "enter Frequency LOWER limit");
            // 
            // txtFreqMax
            // 
            this.txtFreqMax.Enabled = false;
            this.txtFreqMax.Location = new System.Drawing.Point(291, 51);
            this.txtFreqMax.Name = "txtFreqMax";
            this.txtFreqMax.Size = new System.Drawing.Size(104, 22);
            this.txtFreqMax.TabIndex = 2;
            this.txtFreqMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtFreqMax, "enter Frequency UPPER limit");
            // 
            // cbConstrainFreq
            // 
            this.cbConstrainFreq.AutoSize = true;
            this.cbConstrainFreq.Location = new System.Drawing.Point(29, 25);
            this.cbConstrainFreq.Name = "cbConstrainFreq";
            this.cbConstrainFreq.Size = new System.Drawing.Size(161, 21);
            this.cbConstrainFreq.TabIndex = 3;
            this.cbConstrainFreq.Text = "Constrain Frequency";
            this.toolTip1.SetToolTip(this.cbConstrainFreq, "Check this IF you want calculated frequency within certain range; \r\nResult may Not be true Optimization, but aid Desired for certain data.");
            this.cbConstrainFreq.UseVisualStyleBackColor = true;
            this.cbConstrainFreq.CheckedChanged += new System.EventHandler(this.cbConstrainFreq_CheckedChanged);
            // 
            // slResizer1
            // 
            this.slResizer1.MainContainer = this;
            this.slResizer1.MainContainerStartSize = new System.Drawing.Size(459, 352);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbConstrainFreq);
            this.groupBox2.Controls.Add(this.txtFreqMax);
            this.groupBox2.Controls.Add(this.txtFreqMin);
            this.groupBox2.Controls.Add(this.lblConstrainFreq);
            this.groupBox2.Location = new System.Drawing.Point(15, 194);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(428, 86);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Frequency control:";
            // 
            // lblConstrainFreq
            // 
            this.lblConstrainFreq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblConstrainFreq.Location = new System.Drawing.Point(138, 51);
            this.lblConstrainFreq.Name = "lblConstrainFreq";
            this.lblConstrainFreq.Size = new System.Drawing.Size(147, 23);
            this.lblConstrainFreq.TabIndex = 0;
            this.lblConstrainFreq.Text = " <=   Frequency   <= ";
            this.lblConstrainFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConstrainFreq.Click += new System.EventHandler(this.lblConstrainFreq_Click);
            // 
            // frmSineCurveXunits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 352);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSineCurveDensity);
            this.Controls.Add(this.lblSineCurveDensity);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSineCurveXunits";
            this.Text = "Sine Curve settings:";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSineCurveXunits_Load);
            this.Shown += new System.EventHandler(this.frmSineCurveXunits_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbGONs;
        private System.Windows.Forms.RadioButton rbDEGREEs;
        private System.Windows.Forms.RadioButton rbRADIANs;
        private System.Windows.Forms.RadioButton rbOTHER;
        private System.Windows.Forms.TextBox txtXunitsPerCycle;
        private System.Windows.Forms.Label lblUnitsPrompt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnOK;
        private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;
        private System.Windows.Forms.TextBox txtSineCurveDensity;
        private System.Windows.Forms.Label lblSineCurveDensity;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblConstrainFreq;
        private System.Windows.Forms.TextBox txtFreqMax;
        private System.Windows.Forms.TextBox txtFreqMin;
        private System.Windows.Forms.CheckBox cbConstrainFreq;
    }
}
